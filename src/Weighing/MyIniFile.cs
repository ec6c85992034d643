/*
 * Reads and writes INI values through the kernel32 profile-string functions. Section, key and
 * value are encoded as bytes in the chosen encoding, UTF-8 by default, and results are decoded the
 * same way.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Weighing
{
    public class MyIniFile
    {
        private readonly string _originalIniPath;
        private readonly Encoding _encoding;

        public int BuffSize
        {
            get => _buffSize;
            // Values of 256 or below are ignored, so a constructor argument of 100 leaves the size
            // at 10240.
            set
            {
                if (value > 256)
                {
                    _buffSize = value;
                }
            }
        }

        private int _buffSize = 10240;

        public MyIniFile(string iniPath, Encoding encoding = null, int buffSize = 10240)
        {
            // The path is stored as a full path, because the profile functions look for a bare
            // file name in the Windows directory.
            _originalIniPath = Path.GetFullPath(iniPath);
            _encoding = encoding ?? Encoding.UTF8;
            BuffSize = buffSize;
        }

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(byte[] section, byte[] key, byte[] val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(byte[] section, byte[] key, byte[] val, byte[] retVal, int size, string filePath);

        public string Read(string Section, string Key, string defVal)
        {
            string text = defVal ?? string.Empty;
            if (!string.IsNullOrEmpty(_originalIniPath))
            {
                byte[] array = new byte[_buffSize];
                int privateProfileString = GetPrivateProfileString(this.ToBytes(Section), this.ToBytes(Key), this.ToBytes(defVal), array, _buffSize, _originalIniPath);
                // Only the returned count of bytes is decoded, then trimmed. A missing key returns
                // the default that was passed in.
                text = _encoding.GetString(array, 0, privateProfileString).Trim();
            }

            return text;
        }

        public bool Write(string Section, string Key, string Value)
        {
            return WritePrivateProfileString(this.ToBytes(Section), this.ToBytes(Key), this.ToBytes(Value), _originalIniPath) != 0;
        }

        private byte[] ToBytes(string s)
        {
            return _encoding.GetBytes(s ?? string.Empty);
        }
    }
}
