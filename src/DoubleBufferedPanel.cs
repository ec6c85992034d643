/*
 * Panel that paints through an off-screen buffer in a single paint pass and redraws fully on every
 * resize.
 */
using System.Windows.Forms;

public sealed class DoubleBufferedPanel : Panel
{
    public DoubleBufferedPanel()
    {
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor,
            true);
    }
}
