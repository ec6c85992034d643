/*
 * Static helpers for building message payloads: a base-36 code encoder, a CRC-16 checksum, hex and
 * byte conversions, AES in ECB mode with zero padding (Base64 or hex form), Unix timestamps, and
 * reflection property readers. The static constructor fills the two character tables that Encode
 * and EncodeHex read, so those methods accept only characters found in s1 and s2. Crc16Hex and the
 * hex AES methods are built on ToHexString and StrToHexByte.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace Weighing.Comm
{
    /// <summary>
    /// 说明：魔百盒通信服务
    /// </summary>
    public class CityIoTHelper
    {
        #region 信令编码

        /// <summary>
        /// 信令编码共有8位  包含换页错误码以及信令数量有效计数
        /// </summary>
        static readonly string s1 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        // 字符集转化，意思是 0——0；1——1； 。。。 ；Z——35；【依此类推转为36进制数据】
        static Dictionary<char, int> dict1 = new Dictionary<char, int>();

        /// <summary>
        /// Reversed uppercase alphabet; dict2 is read only for the first character in EncodeHex.
        /// </summary>
        static readonly string s2 = "ZYXWVUTSRQPONMLKJIHGFEDCBA";
        static Dictionary<char, int> dict2 = new Dictionary<char, int>();

        /// <summary>
        /// Runs once before first use, so the tables are complete before any encode call; a
        /// repeated character would make Add throw.
        /// </summary>
        static CityIoTHelper()
        {
            int s1Len = s1.Length;
            for (int i = 0; i < s1Len; i++)
            {
                dict1.Add(s1[i], i);
            }
            int s2Len = s2.Length;
            for (int i = 0; i < s2Len; i++)
            {
                // 意思是 Z——1；Y——2 ；。。。 ；A——26
                dict2.Add(s2[i], i + 1);
            }
        }

        /// <summary>
        /// 编码为HEX字符串
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string EncodeHex(string source)
        {
            // The first character must be an uppercase A–Z letter, or the dict2 lookup throws
            // KeyNotFoundException; an empty source throws on the index.
            char firstChar = source[0];
            var value = Encode(source.Substring(1));

            // Two hex digits for the letter, then at least ten for the rest. Example: "Z10" gives
            // dict2['Z']=1 → "01", and Encode("10")=36=0x24 → "0000000024", so the result is
            // "010000000024". Up to seven trailing characters fit in ten digits (36^7−1 < 16^10);
            // longer tails widen the output.
            return $"{dict2[firstChar]:X2}" + $"{value:X10}";
        }

        /// <summary>
        /// Reads the string as base 36 by Horner's rule: "1Z" gives 1*36+35=71. Only digits and
        /// uppercase letters are keys, so lowercase throws. Empty input gives 0, and more than
        /// twelve characters can exceed the long range.
        /// </summary>
        public static long Encode(string source)
        {
            long result = 0;
            foreach (var ch in source.ToCharArray())
            {
                result = result * 36 + dict1[ch];
            }
            return result;
        }
        /// <summary>
        /// CRC-16 with initial value 0xFFFF and the reflected polynomial 0xA001, processed bit by
        /// bit from the low end with no final XOR; empty data yields 0xFFFF.
        /// </summary>
        public static byte[] Crc16(byte[] data)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < data.Length; i++)
            {
                crc ^= (data[i] & 0xff);
                for (int j = 0; j < 8; j++)
                {
                    int T = crc & 1;
                    crc >>= 1;
                    if (T > 0) { crc ^= 0xA001; }
                }
            }

            // Returned high byte first; a crc of 0x1234 gives {0x12, 0x34}.
            return new byte[] { (byte)(crc >> 8), (byte)(crc) };
        }

        /// <summary>
        /// CRC16校验(字节数组转16进制字符查)
        /// </summary>
        public static string Crc16Hex(byte[] data)
        {
            return ToHexString(Crc16(data));
        }

        /// <summary>
        /// CRC16校验(16进制字符串转16进制字符串)
        /// </summary>
        public static string Crc16Hex(string hexData)
        {
            // The input is hex text; spaces are allowed and removed by StrToHexByte.
            return ToHexString(Crc16(StrToHexByte(hexData)));
        }

        /// <summary>
        /// 字符串 字节对齐 若 source.length % 16 == 0 直接返回该数据 ， 若有余数则 对余数部分进行扩展至 16 字节后返回
        /// </summary>
        /// <param name="source">原始字符串</param>
        /// <returns>处理后的字节数组 长度为16的整数</returns>
        public static byte[] AlignByte(string source)
        {
            // The length is counted in UTF-8 bytes, so multi-byte characters count more than once.
            byte[] bigByte = Encoding.UTF8.GetBytes(source);

            int modLen = bigByte.Length % 16;

            if (modLen == 0) { return bigByte; }
            // 创建 新的比特
            byte[] nBigByte = new byte[bigByte.Length + (16 - modLen)];
            Array.Copy(bigByte, 0, nBigByte, 0, bigByte.Length);

            return nBigByte;

        }

        /// <summary>
        /// 字节数组转换为字符串
        /// </summary>
        /// <param name="bytes">字节数组</param>
        /// <returns>16进制字符串</returns>
        public static string ToHexString(byte[] bytes)
        {

            // A null array yields an empty string; each byte becomes two uppercase hex digits.
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();

                for (int i = 0; i < bytes.Length; i++)
                {
                    strB.Append(bytes[i].ToString("X2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }

        /// <summary>
        /// 字节数组的前length个字节转换为字符串
        /// </summary>
        /// <param name="bytes">字节数组</param>
        /// <param name="length">转换的字节数</param>
        /// <returns>16进制字符串</returns>
        public static string ToHexString(byte[] bytes, int length)
        {
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();

                // The length must not exceed bytes.Length, or indexing throws.
                for (int i = 0; i < length; i++)
                {
                    strB.Append(bytes[i].ToString("X2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }

        /// <summary>
        /// 字符串转16进制字节数组
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] StrToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            return returnBytes;
        }

        /// <summary>
        /// 采用AES ECB模式对字符串做加密操作
        /// </summary>
        /// <param name="EncryptStr">需要加密的字符串;TEXT</param>
        /// <param name="Key">用于加密或者解密的密钥;密钥TEXT</param>
        /// <returns></returns>
        public static string AesEncryptor_Base64(string EncryptStr, string Key)
        {
            //待加密的原字符串必须是16字节的倍数，否则报错.解密同理：根据AES是可逆的,即如果加密过程采用0填充，则解密后会得到多个空格,trim去除即可

            try
            {
                // The key text is Base64 and must decode to 16, 24 or 32 bytes. Any failure,
                // whether bad Base64 or a wrong key size, is swallowed and null is returned.
                byte[] keyArray = Convert.FromBase64String(Key);
                byte[] byteEnStr = Encoding.UTF8.GetBytes(EncryptStr);
                RijndaelManaged encryptor = new RijndaelManaged()
                {
                    Key = keyArray,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.Zeros
                };

                ICryptoTransform cTransform = encryptor.CreateEncryptor();
                // With PaddingMode.Zeros the plaintext is padded with zero bytes to a 16-byte
                // multiple.
                byte[] resultArray = cTransform.TransformFinalBlock(byteEnStr, 0, byteEnStr.Length);
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// 采用AES ECB 模式对字符串做解密操作
        /// </summary>
        /// <param name="DecryptStr"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static string AesDecryptor_Base64(string DecryptStr, string Key)
        {
            //待加密的原字符串必须是16字节的倍数，否则报错.解密同理：根据AES是可逆的,即如果加密过程采用0填充，则解密后会得到多个空格,trim去除即可

            try
            {
                byte[] keyArray = Convert.FromBase64String(Key);
                byte[] byteDec = Convert.FromBase64String(DecryptStr);

                RijndaelManaged encryptor = new RijndaelManaged()
                {
                    Key = keyArray,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.Zeros
                };
                ICryptoTransform cTransform = encryptor.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(byteDec, 0, byteDec.Length);
                // Trailing zero padding survives as "\0" characters here, unlike AesDecryptor_Hex,
                // which strips them.
                return Encoding.UTF8.GetString(resultArray, 0, resultArray.Length);
            }
            catch (Exception) { }

            return null;
        }
        /// <summary>
        /// 采用AES ECB模式对字符串做加密操作
        /// 转16进制
        /// </summary>
        /// <param name="str">需要加密的字符串;TEXT</param>
        /// <param name="key">用于加密或者解密的密钥;密钥TEXT</param>
        /// <returns></returns>
        public static string AesEncryptor_Hex(string str, string key)
        {
            // Null or empty input returns null before the key is read.
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            //待加密的原字符串必须是16字节的倍数，否则报错.解密同理：根据AES是可逆的,即如果加密过程采用0填充，则解密后会得到多个空格,trim去除即可
            byte[] strArry = Encoding.UTF8.GetBytes(str);
            RijndaelManaged encryptor = new RijndaelManaged()
            {
                Key = Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.Zeros
            };
            ICryptoTransform cTransform = encryptor.CreateEncryptor();
            byte[] data = cTransform.TransformFinalBlock(strArry, 0, strArry.Length);

            return ToHexString(data);
        }

        /// <summary>
        /// 采用AES ECB 模式对字符串做解密操作
        /// </summary>
        /// <param name="str"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string AesDecryptor_Hex(string str, string key)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            var hexBytes = StrToHexByte(str);
            RijndaelManaged encryptor = new RijndaelManaged()
            {
                Key = Encoding.UTF8.GetBytes(key),
                Mode = CipherMode.ECB,
                Padding = PaddingMode.Zeros
            };

            ICryptoTransform cTransform = encryptor.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(hexBytes, 0, hexBytes.Length);
            // Removes every "\0", both the padding and any embedded in the plaintext.
            return Encoding.UTF8.GetString(resultArray).Replace("\0", string.Empty);
        }
        #endregion


        /// <summary>
        /// 根据指定的DateTime返回1970之后的秒数
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>1970年至今的秒数</returns>
        public static int GetTimestamp(DateTime dt)
        {
            // A Local or Unspecified DateTime is read in the machine's time zone. Seconds above
            // 2147483647 make Convert.ToInt32 throw OverflowException.
            DateTimeOffset dateTimeOffset = new DateTimeOffset(dt);

            return Convert.ToInt32(dateTimeOffset.ToUnixTimeSeconds());
        }
        /// <summary>
        /// 根据当前系统时间，返回1970年之后的秒数
        /// </summary>
        /// <returns>1970年至今的秒数</returns>
        public static int GetTimestamp()
        {
            // Same as the overload, for the current local time.
            DateTimeOffset dateTimeOffset = new DateTimeOffset(DateTime.Now);

            return Convert.ToInt32(dateTimeOffset.ToUnixTimeSeconds());
        }

        /// <summary>
        /// 通过反射获取实体的字段名称与值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static PropertyInfo[] GetPropertyInfoArray<T>(T t)
        {
            PropertyInfo[] propertyInfoArray = null;
            try
            {
                Type type = typeof(T);
                // Properties come from the static type T, not from the argument's runtime type. A
                // T without a usable parameterless constructor makes CreateInstance throw, which
                // is caught, and null is returned.
                object o = Activator.CreateInstance(type);
                propertyInfoArray = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            }
            catch (Exception) { }

            return propertyInfoArray;
        }

        /// <summary>
        /// 获取PropertyInfo的值
        /// </summary>
        /// <param name="prop"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static object GetPropertyValue(PropertyInfo prop, object obj)
        {
            // Returns the raw value without conversion; indexed properties are not supported,
            // since no index arguments are passed.
            return prop.GetValue(obj, null);
        }

        /// <summary>
        /// The property's value converted to T (a number as its text for string); null stays null.
        /// </summary>
        public static T GetPropertyValue<T>(PropertyInfo prop, object obj)
        {
            object value = prop.GetValue(obj, null);
            // Conversion failures, such as text that is not a number or a type without
            // IConvertible, throw to the caller. For value types, null maps to default(T), so int
            // returns 0.
            return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
