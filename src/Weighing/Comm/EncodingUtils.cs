/*
 * Checks whether a byte array follows the UTF-8 byte layout, counting how many continuation bytes
 * each lead byte still requires.
 */
namespace Weighing.Comm
{
    /// <summary>
    /// 字符编码处理工具类
    /// </summary>
    public class EncodingUtils
    {

        /// <summary>
        /// Each mask/value pair tests a bit prefix: 0xxxxxxx is a one-byte character, and 110xxxxx,
        /// 1110xxxx and 11110xxx start two-, three- and four-byte sequences.
        /// </summary>
        private static byte _UTF8_1_MASK = 0X80;

        private static byte _UTF8_1_MASK_VAL = 0X00;

        private static byte _UTF8_2_MASK = 0XE0;

        private static byte _UTF8_2_MASK_VAL = 0XC0;

        private static byte _UTF8_3_MASK = 0XF0;

        private static byte _UTF8_3_MASK_VAL = 0XE0;

        private static byte _UTF8_4_MASK = 0XF8;

        private static byte _UTF8_4_MASK_VAL = 0XF0;

        /// <summary>
        /// Continuation bytes must match 10xxxxxx; any other byte where one is expected fails the
        /// check.
        /// </summary>
        private static byte _UTF8_MASK = 0XC0;

        private static byte _UTF8_MASK_VAL = 0X80;

        public static bool IsUTF8Bytes(byte[] bytes)
        {
            // i holds the number of continuation bytes still owed by the most recent lead byte.
            short i = 0;
            foreach (byte b in bytes)
            {
                if (i > 0)
                {
                    i--;
                    if ((b & _UTF8_MASK) != _UTF8_MASK_VAL)
                    {
                        return false;
                    }
                }
                else if ((b & _UTF8_1_MASK) == _UTF8_1_MASK_VAL)
                {
                    continue;
                }
                else if ((b & _UTF8_2_MASK) == _UTF8_2_MASK_VAL)
                {
                    i = 1;
                }
                else if ((b & _UTF8_3_MASK) == _UTF8_3_MASK_VAL)
                {
                    i = 2;
                }
                else if ((b & _UTF8_4_MASK) == _UTF8_4_MASK_VAL)
                {
                    i = 3;
                }
                else
                {
                    return false;
                }
            }
            // A sequence cut short at the end fails. E4 B8 AD passes, while E4 B8 leaves i at 1
            // and returns false. An empty array returns true, and a null array throws when foreach
            // starts.
            return i == 0;
        }
    }
}
