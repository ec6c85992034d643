using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SydaDor.Common;

namespace Weighing.UserControls
{
    /// <summary>
    /// One key of the kiosk keyboards: shows the key picture (SetFontImage, a file path; ".png" is
    /// tried after it) or else the key text, carries the key text in Tag (SetFontTag) and raises
    /// FontClick with itself as sender.
    /// </summary>
    public class FontControl : UserControl
    {
        private readonly Label lblFont = new Label();

        public event ClickHandle FontClick;

        public FontControl()
        {
            lblFont.Dock = DockStyle.Fill;
            lblFont.TextAlign = ContentAlignment.MiddleCenter;
            lblFont.BackColor = Color.Transparent;
            lblFont.Font = new Font(DefaultFont.FontFamily, 18F);
            lblFont.BackgroundImageLayout = ImageLayout.Stretch;
            lblFont.Click += (s, e) => FontClick?.Invoke(this, EventArgs.Empty);
            Controls.Add(lblFont);
        }

        public int SetWidth { set { lblFont.Width = value; } }

        public int SetHeight { set { lblFont.Height = value; } }

        public string SetFontImage
        {
            set
            {
                string file = File.Exists(value) ? value : value + ".png";
                if (File.Exists(file))
                {
                    lblFont.BackgroundImage = Image.FromFile(file);
                    lblFont.Text = string.Empty;
                }
            }
        }

        public string SetFontTag
        {
            set
            {
                Tag = value;
                if (lblFont.BackgroundImage == null)
                    lblFont.Text = value;
            }
        }
    }
}
