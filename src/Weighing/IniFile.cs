using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Weighing
{
    /// <summary>
    /// Reads and writes values of an INI file ("[Section]" lines, then "Key=Value" lines), the way
    /// the profile-string API does: a missing file, section or key gives the default, and a write
    /// creates whatever is missing. Values are typed by the default passed to Read and written with
    /// ToString. Implemented over the file text, so it works on any platform.
    /// </summary>
    public class IniFile
    {
        private static readonly object FileLock = new object();
        private readonly string _path;
        private readonly int _buffSize;

        /// <summary>Text encoding of the file; the system's default code page unless set.</summary>
        public Encoding Encoding { get; set; } = Encoding.Default;

        /// <param name="path">File path, relative to the working folder unless absolute.</param>
        /// <param name="buffSize">Longest value read back, in characters including the terminator, as with the profile API.</param>
        public IniFile(string path, int buffSize = 1024)
        {
            _path = Path.GetFullPath(path);
            _buffSize = buffSize;
        }

        public string Read(string section, string key)
        {
            return Read(section, key, string.Empty);
        }

        /// <summary>
        /// Value of key in section, converted to the type of defVal; defVal when the key is missing,
        /// empty or not convertible.
        /// </summary>
        public T Read<T>(string section, string key, T defVal)
        {
            string text = ReadRaw(section, key);
            if (string.IsNullOrEmpty(text))
                return defVal;
            if (text.Length > _buffSize - 1)
                text = text.Substring(0, Math.Max(_buffSize - 1, 0));
            try
            {
                Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                if (type == typeof(string))
                    return (T)(object)text;
                if (type.IsEnum)
                    return (T)Enum.Parse(type, text, true);
                return (T)Convert.ChangeType(text, type);
            }
            catch (Exception)
            {
                return defVal;
            }
        }

        /// <summary>Sets key in section to value.ToString(), creating the file, section or key as needed.</summary>
        public bool Write<T>(string section, string key, T value)
        {
            string text = value == null ? string.Empty : value.ToString();
            lock (FileLock)
            {
                List<string> lines = File.Exists(_path) ? new List<string>(File.ReadAllLines(_path, Encoding)) : new List<string>();
                int sectionLine = -1;
                int insertAt = -1;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (IsSection(line))
                    {
                        if (sectionLine >= 0)
                            break;
                        if (string.Equals(SectionName(line), section, StringComparison.OrdinalIgnoreCase))
                        {
                            sectionLine = i;
                            insertAt = i + 1;
                        }
                        continue;
                    }
                    if (sectionLine < 0)
                        continue;
                    if (line.Length > 0)
                        insertAt = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + text;
                        return Save(lines);
                    }
                }
                if (sectionLine < 0)
                {
                    lines.Add("[" + section + "]");
                    insertAt = lines.Count;
                }
                lines.Insert(insertAt, key + "=" + text);
                return Save(lines);
            }
        }

        private string ReadRaw(string section, string key)
        {
            lock (FileLock)
            {
                if (!File.Exists(_path))
                    return null;
                bool inSection = false;
                foreach (string raw in File.ReadAllLines(_path, Encoding))
                {
                    string line = raw.Trim();
                    if (IsSection(line))
                    {
                        inSection = string.Equals(SectionName(line), section, StringComparison.OrdinalIgnoreCase);
                        continue;
                    }
                    if (!inSection || line.StartsWith(";"))
                        continue;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
                return null;
            }
        }

        private bool Save(List<string> lines)
        {
            try
            {
                string dir = Path.GetDirectoryName(_path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                File.WriteAllLines(_path, lines, Encoding);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("写入配置文件失败：" + _path + " " + ex.Message);
                return false;
            }
        }

        private static bool IsSection(string line)
        {
            return line.StartsWith("[") && line.EndsWith("]");
        }

        private static string SectionName(string line)
        {
            return line.Substring(1, line.Length - 2).Trim();
        }
    }
}
