/*
 * String helpers that strip whitespace and chosen characters.
 */
using System.Linq;

namespace Weighing.Comm
{
    public class CommonHelper
    {
        public CommonHelper()
        {
        }
        public static string ClearChars(string str, char[] trimStartChars, params char[] trimEndChars)
        {
            // Inner whitespace is removed everywhere, but the given characters are removed only at
            // the ends.
            str = ClearChars(str).TrimStart(trimStartChars).TrimEnd(trimEndChars);
            return str;
        }
        public static string ClearChars(string str, params char[] chars)
        {
            // Splitting on the removed characters and then joining the pieces deletes each
            // occurrence, so "a b\r\nc" becomes "abc".
            str = str.Split(new char[] { '\r', '\n', '\t', ' ', }.Concat(chars).ToArray(), System.StringSplitOptions.None)
                .Aggregate((a, x) => a + x);
            return str;
        }
    }
}
