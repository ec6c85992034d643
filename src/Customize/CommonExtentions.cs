/*
 * String helpers: a Chinese success or failure label for a bool, Base64 of a string's bytes, and a
 * contains-any test.
 */
using System;
using System.Text;

namespace Customize;

public static class CommonExtentions
{
    public static string SuccessMsg(this bool success)
    {
        if (!success)
        {
            // Returns the failure label; true falls through to the success label.
            return "失败";
        }

        return "成功";
    }

    public static string ? ToBase64(this string str, Encoding? encoding)
    {
        // A null input returns null; a null encoding falls back to Encoding.Default.
        string result = null;
        if (str != null)
        {
            encoding = encoding ?? Encoding.Default;
            byte[] bytes = encoding.GetBytes(str);
            result = Convert.ToBase64String(bytes);
        }

        return result;
    }

    /// <summary>
    /// True when the string contains any of the given texts; false for a null string.
    /// </summary>
    public static bool ContainsAny(this string str, params string[] values)
    {
        if (str == null || values == null)
        {
            return false;
        }

        foreach (var v in values)
        {
            // Null entries are skipped; an empty entry matches any non-null string, since
            // Contains("") is true.
            if (v != null && str.Contains(v))
            {
                return true;
            }
        }

        return false;
    }
}
