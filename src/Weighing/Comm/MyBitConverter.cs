/*
 * Extension methods that turn Int32 and Int16 values into bytes in a requested byte order.
 */
using System;

using System.Linq;
using System.Text;

namespace Weighing.Comm
{
    public static class MyBitConverter
    {
        public static byte[] ToBytes(this Int32 num, bool isLittleEndian)
        {
            var bytes = BitConverter.GetBytes(num);
            // BitConverter's output is reversed only when the machine order differs from the
            // requested one; 0x01020304 with isLittleEndian false on a little-endian machine gives
            // 01 02 03 04.
            if (BitConverter.IsLittleEndian != isLittleEndian)
            {
                System.Array.Reverse(bytes);
            }
            return bytes;
        }

        public static byte[] ToBytes(this Int16 num, bool isLittleEndian)
        {
            var bytes = BitConverter.GetBytes(num);
            if (BitConverter.IsLittleEndian != isLittleEndian)
            {
                System.Array.Reverse(bytes);
            }
            return bytes;
        }
    }
}
