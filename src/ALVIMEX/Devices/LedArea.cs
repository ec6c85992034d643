/*
 * Holds the position, size, text, colour and font size of one screen area, with Right and Bottom
 * derived from the other values.
 */
namespace ALVIMEX.Devices
{
    public class LedArea
    {
        public LedArea()
        { }

        public LedArea(int left, int top, int width, int height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public int AreaId { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// Edges are inclusive: Left 0 with Width 64 gives Right 63. Bottom is computed the same
        /// way from Top and Height.
        /// </summary>
        public int Right { get { return Left + Width - 1; } }

        public int Bottom { get { return Top + Height - 1; } }

        public int FontSize { get; set; }

        /// <summary>
        /// 关闭/红色
        /// </summary>
        public LEDColor Color { get; set; }

        public string Text { get; set; }
    }	
}
