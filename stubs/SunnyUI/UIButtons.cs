// Stands in for Sunny.UI (not served by any registry): UIButton, UISymbolButton, UIImageButton, UICheckBox.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIButton : Button
    {
        public Rectangle ZoomScaleRect { get; set; }
        public Font TipsFont { get; set; }
    }

    /// <summary>A button with a font-icon symbol; the symbol only styles, so it is kept as a number.</summary>
    public class UISymbolButton : UIButton
    {
        public int Symbol { get; set; }
        public int SymbolSize { get; set; } = 24;
        public Point SymbolOffset { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; } = UICornerRadiusSides.LeftTop | UICornerRadiusSides.RightTop | UICornerRadiusSides.RightBottom | UICornerRadiusSides.LeftBottom;
    }

    /// <summary>A picture that acts as a button and shows its text over the image.</summary>
    public class UIImageButton : PictureBox
    {
        public Rectangle ZoomScaleRect { get; set; }

        [System.ComponentModel.Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class UICheckBox : CheckBox
    {
        public Rectangle ZoomScaleRect { get; set; }
    }
}
