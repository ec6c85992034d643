/*
 * Reads a colour from the 配色方案 section of an INI file, whose value for key is four comma-separated
 * integers in alpha, red, green, blue order, such as "255,0,128,255".
 */
using System;
using System.Drawing;

namespace Weighing
{
    public static class SkinUtils
    {
        public static Color GetskinColor(string key, string formulaFile)
        {
            IniFile ini = new IniFile(formulaFile);
            string[] cs = ini.Read("配色方案", key).Split(',');
            int alpha;
            // A part that fails to parse becomes 0.
            int.TryParse(cs[0], out alpha);
            int red;
            int.TryParse(cs[1], out red);
            int green;
            int.TryParse(cs[2], out green);
            int blue;
            int.TryParse(cs[3], out blue);
            return Color.FromArgb(alpha, red, green, blue);
        }
    }
}
