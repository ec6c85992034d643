/*
 * String extension helpers over Regex: one returns every match of a pattern, the other the digits
 * at the start of a string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;


namespace Weighing
{
    /// <summary>
    /// 正则表达式工具类
    /// </summary>
    public static class RegExpHelper
    {

        /// <summary>
        /// 获取字符串中所有匹配的值
        /// </summary>
        /// <param name="str">目标字符串</param>
        /// <param name="pattern">pattern</param>
        /// <returns>所有匹配的字符串值集</returns>
        public static IEnumerable<Match> Matches(this string str, string pattern)
        {
            IEnumerable<Match> matches = new Match[0];
            // A null or empty input or pattern yields an empty sequence, not null.
            if (!string.IsNullOrEmpty(str) && !string.IsNullOrEmpty(pattern))
            {
                //获取匹配集合
                matches = Regex.Matches(str, pattern).Cast<Match>();
            }
           return matches;
        }


        /// <summary>
        /// 从开始位置获取字符串中的所有连续的数字
        /// </summary>
        public static string MatchBeginInt(this string str)
        {
            string val = null;
            if (!string.IsNullOrEmpty(str))
            {
                // The lookahead can match empty, so it adds no condition: "12.5kg" gives "12",
                // text not starting with a digit gives "", and null or empty input gives null.
                val = Regex.Match(str, @"^\d+(?=\.{0,1})")?.Value;
            }
            return val;

        }
    }
}
