// Stands in for NPinyin (not served by any registry): Pinyin.GetInitials, the first letters of the
// pinyin of Chinese text. It reads the GB2312 code of each character: the 3755 level-1 characters
// of GB2312 are ordered by pinyin, so the code range gives the first letter. Other characters are
// kept as they are.
using System.Text;

namespace NPinyin
{
    public static class Pinyin
    {
        // The first GB2312 code of each initial letter, level-1 characters (0xB0A1 to 0xD7F9).
        private static readonly int[] Starts =
        {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC,
            0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1
        };
        private const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
        private const int End = 0xD7FA;

        private static Encoding gb2312;

        public static string GetInitials(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            if (gb2312 == null)
                gb2312 = Encoding.GetEncoding(936);

            var initials = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c < 0x4E00 || c > 0x9FA5)
                {
                    initials.Append(c);
                    continue;
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                int code = bytes.Length == 2 ? (bytes[0] << 8) | bytes[1] : 0;
                initials.Append(code >= Starts[0] && code < End ? Initial(code) : c);
            }
            return initials.ToString();
        }

        private static char Initial(int code)
        {
            int i = Starts.Length - 1;
            while (code < Starts[i])
                i--;
            return Letters[i];
        }
    }
}
