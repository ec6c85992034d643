/*
 * Helpers for LED display text and geometry: GetEscapeColor peels a leading color code off a
 * string, ToRGBColor maps an LEDColor to a System.Drawing color, and LedRectangle holds an area in
 * ushort coordinates with inclusive right and bottom edges.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ALVIMEX.Devices
{
    public static class LedUtils
    {
        public static (LEDColor? ledColor, string text) GetEscapeColor(string text)
        {
            // Every code is exactly four characters long, which the fixed Substring(0, 4) below
            // relies on.
            var escapeDics = new Dictionary<string, LEDColor>
            {
                {"/@CR", LEDColor.Red },
                {"/@CG", LEDColor.Green },
                {"/@CB", LEDColor.Blue },
                {"/@CY", LEDColor.Yellow },
                {"/@CQ", LEDColor.Haze_Blue },
                {"/@CZ", LEDColor.Purple },
                {"/@CW", LEDColor.White},
            };
            LEDColor? ledColor = null;
            // Only text longer than four characters is examined, so "/@CG" alone comes back
            // unchanged with a null color, and null text gives (null, null); "/@CGOpen" gives
            // (Green, "Open").
            if (text?.Length > 4)
            {
                var txtEscape = text.Substring(0, 4);
                if (escapeDics.ContainsKey(txtEscape))
                {
                    text = text.Substring(4);
                    ledColor = escapeDics[txtEscape];
                }
            }
            return (ledColor, text);
        }
        public static Color ToRGBColor(this LEDColor ledColor)
        {
            Color result = Color.Red;
            switch (ledColor)
            {
                case LEDColor.Red: result = Color.Red; break;
                // Lime is the pure 0,255,0 green, while Color.Green would be a darker shade.
                case LEDColor.Green: result = Color.Lime; break;
                case LEDColor.Yellow: result = Color.Yellow; break;
                case LEDColor.Blue: result = Color.Blue; break;
                case LEDColor.Purple: result = Color.Purple; break;
                case LEDColor.Haze_Blue: result = Color.Cyan; break;
                case LEDColor.White: result = Color.White; break;
                default: result = Color.Red; break;

            }
            return result;
        }
    }
    public struct LedRectangle
    {
        public LedRectangle(ushort left, ushort top, ushort width, ushort height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }
        public ushort Left;
        public ushort Top;
        public ushort Width;
        public ushort Height;
        /// <summary>
        /// The edge is inclusive: Left 10 with Width 64 gives Right 73.
        /// </summary>
        public ushort Right =>(ushort)( Left + Width -1);
        public ushort Bottom =>(ushort)(Top + Height-1);
    }
}
