using System;

namespace Weighing
{
    /// <summary>Text forms of the bytes that cameras report.</summary>
    public static class ByteToString
    {
        /// <summary>
        /// The value's bits as 8 binary digits (0x05 gives "00000101"); an empty string when no bit is
        /// set, so that callers append it only when it carries something.
        /// </summary>
        public static string FormatBinary(int value)
        {
            return value == 0 ? string.Empty : Convert.ToString(value, 2).PadLeft(8, '0');
        }
    }
}
