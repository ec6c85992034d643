/*
 * Static helpers that look for JPEG or BMP marker bytes in a buffer, match a string against a
 * resource pattern, and declare the kernel32 working-set call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

public static class ImageFormatChecker
{
    [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]

    public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize); //清理内存方法

    public static bool MatchesPattern(string value)
    {
        return Regex.IsMatch(value, StringResources.gwx(1031565420));
    }

    /// <summary>
    /// Scans the first length bytes and stops at the first FF D9 pair. The result is true only if
    /// an FF D8 pair came before it, so FF D9 FF D8 gives false. length must not exceed
    /// data.Length.
    /// </summary>
    public static bool IsJpeg(byte[] data, int length)
    {
        if (data == null || length <= 2)
        {
            return false;
        }

        bool hasStart = false;
        bool hasEnd = false;
        int i = 0;
        while (i < length)
        {
            bool nextExists = i + 1 < length;
            if (data[i] == 0xFF && nextExists && data[i + 1] == 0xD8)
            {
                hasStart = true;
            }
            else if (data[i] == 0xFF && nextExists && data[i + 1] == 0xD9)
            {
                hasEnd = true;
                break;
            }
            i++;
        }
        return hasStart && hasEnd;
    }

    /// <summary>
    /// Returns true when 'B' and 'M' appear next to each other anywhere in the first length bytes,
    /// not only at offset 0.
    /// </summary>
    public static bool IsBmp(byte[] data, int length)
    {
        if (data == null || length <= 2)
        {
            return false;
        }

        int i = 0;
        while (i < length)
        {
            if (data[i] == (byte)'B' && i + 1 < length && data[i + 1] == (byte)'M')
            {
                return true;
            }
            i++;
        }
        return false;
    }

    public delegate void WorkCallback();
}
