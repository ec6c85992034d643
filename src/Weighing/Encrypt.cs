/*
 * Encrypts and decrypts strings with DES in the provider's default CBC mode and PKCS7 padding,
 * writing cipher text as lowercase hex. The parameterless constructor installs a built-in 8-byte
 * key and IV, and the other constructor takes both from the caller. doEncrypt goes from UTF-8 to
 * DES to hex and returns an empty string on failure. doDecrypt goes from hex to DES to UTF-8 and
 * returns its input unchanged on failure, so text that was never encrypted passes through.
 */
using System.Security.Cryptography;
using System.Text;
using System;

namespace Weighing
{
    /// <summary>
    /// Encrypt 的摘要说明。
    /// </summary>
    public class Encrypt
    {
        private byte[] mIV = new byte[8];

        private byte[] mKey = new byte[8];

        private DESCryptoServiceProvider DES =
        new DESCryptoServiceProvider();

        public Encrypt()
        {
            mKey[0] = 1;

            mKey[1] = 35;

            mKey[2] = 69;

            mKey[3] = 103;

            mKey[4] = 137;

            mKey[5] = 171;

            mKey[6] = 205;

            mKey[7] = 239;

            mIV[0] = 18;

            mIV[1] = 52;

            mIV[2] = 86;

            mIV[3] = 120;

            mIV[4] = 144;

            mIV[5] = 171;

            mIV[6] = 205;

            mIV[7] = 239;

            DES.Key = mKey;

            DES.IV = mIV;
        }

        /// <summary>
        /// The DES setters throw CryptographicException for anything but 8-byte values, so
        /// wrong-sized arguments fail here rather than later.
        /// </summary>
        public Encrypt(byte[] iba_mIV, byte[] iba_mKey)

        {
            DES.IV = iba_mIV;

            DES.Key = iba_mKey;
        }

        public string doDecrypt(string as_Data)

        {
            ICryptoTransform CT = DES.CreateDecryptor(DES.Key, DES.IV);

            try

            {
                // Hex parsing sits inside the try, so a non-hex or wrongly padded input falls back
                // to returning as_Data.
                byte[] Buffer = Hex2Bytes(as_Data);

                byte[] Buf = CT.TransformFinalBlock(Buffer, 0, Buffer.Length);

                return Encoding.UTF8.GetString(Buf);
            }

            catch
            {
                return as_Data;
            }
        }

        public string doEncrypt(string as_Data)

        {
            ICryptoTransform CT = DES.CreateEncryptor(DES.Key, DES.IV);

            try

            {
                byte[] Buffer = Encoding.UTF8.GetBytes(as_Data);

                byte[] Buf = CT.TransformFinalBlock(Buffer, 0, Buffer.Length);

                return Bytes2Hex(Buf);
            }

            catch
            {
                return String.Empty;
            }
        }

        private byte[] Hex2Bytes(string as_Data)
        {
            // Integer division halves the length, so an odd trailing character is ignored: "0a1"
            // gives the single byte 0x0A.
            byte[] buffer = new byte[Convert.ToInt32(as_Data.Length / 2)];

            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = Convert.ToByte(as_Data.Substring(i * 2, 2), 16);
            }

            return buffer;
        }

        private string Bytes2Hex(byte[] aba_Data)

        {
            StringBuilder sb = new StringBuilder();

            foreach (byte b in aba_Data)
            {
                // Convert.ToString(b, 16) drops the leading zero, so 10 becomes "a" and the
                // padding turns it into "0a". Each byte therefore yields two characters, and one
                // 8-byte block yields sixteen.
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            }

            return sb.ToString();
        }
    }
}
