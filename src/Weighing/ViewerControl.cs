using System.Drawing;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// The title panel of the kiosk's face page (FaceAuthentication): one caption line across the
    /// top of the page.
    /// </summary>
    public class ViewerControl : UserControl
    {
        private readonly Label lblCaption = new Label();

        public ViewerControl()
        {
            lblCaption.Dock = DockStyle.Fill;
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            lblCaption.Font = new Font(DefaultFont.FontFamily, 36F, FontStyle.Bold);
            lblCaption.ForeColor = Color.FromArgb(0, 9, 40);
            Controls.Add(lblCaption);
        }

        /// <summary>The caption shown.</summary>
        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public void SetCaption(string caption)
        {
            Caption = caption;
        }
    }
}
