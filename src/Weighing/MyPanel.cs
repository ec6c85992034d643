/*
 * A Panel that paints itself with double buffering, repaints its whole area on resize, and accepts
 * a transparent BackColor, which reduces flicker when it redraws.
 */
using System.Windows.Forms;

namespace Weighing
{
    internal class MyPanel : Panel
    {
        public MyPanel()
        {
            SetStyle(
            ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer |        // 双缓冲
            ControlStyles.ResizeRedraw |                 // 调整大小时重绘
            ControlStyles.SupportsTransparentBackColor,  // 透明背景支持
            true);
        }
    }
}
