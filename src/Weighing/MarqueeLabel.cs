using System;
using System.Drawing;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// The prompt line of the kiosk choice pages: a text that scrolls from right to left when it is
    /// wider than the control, and stands centred otherwise.
    /// </summary>
    public class MarqueeLabel : Control
    {
        private readonly Timer timer = new Timer { Interval = 30 };
        private int offset;

        public MarqueeLabel()
        {
            DoubleBuffered = true;
            Font = new Font(DefaultFont.FontFamily, 36F);
            timer.Tick += (s, e) => { offset -= 2; Invalidate(); };
            timer.Start();
        }

        /// <summary>Sets the text and starts it again from the right edge.</summary>
        public void Chanage(string text)
        {
            Text = text;
            offset = Width;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SizeF size = e.Graphics.MeasureString(Text, Font);
            float y = (Height - size.Height) / 2;
            if (size.Width <= Width)
            {
                e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), (Width - size.Width) / 2, y);
                return;
            }
            if (offset < -size.Width)
                offset = Width;
            e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), offset, y);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
