using System.Drawing;
using System.Windows.Forms;

namespace Weighing.UserControls
{
    /// <summary>
    /// The middle panel of the kiosk pages: a prompt line (ClientData.WeightMessage, which starts
    /// with an icon-font character) above the weight on the scale (Value, the text the pages read
    /// back before they accept a weighing).
    /// </summary>
    public class WeightViewer : UserControl
    {
        private readonly Label lblMessage = new Label();
        private readonly Label lblValue = new Label();

        public WeightViewer()
        {
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Height = 60;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Font = new Font(DefaultFont.FontFamily, 28F);
            lblMessage.ForeColor = Color.FromArgb(0, 9, 40);
            lblValue.Dock = DockStyle.Fill;
            lblValue.TextAlign = ContentAlignment.MiddleCenter;
            lblValue.Font = new Font(DefaultFont.FontFamily, 60F, FontStyle.Bold);
            lblValue.ForeColor = Color.Coral;
            Controls.Add(lblValue);
            Controls.Add(lblMessage);
        }

        /// <summary>Shows the prompt line.</summary>
        public void ShowMessage(string message)
        {
            lblMessage.Text = message;
        }

        /// <summary>The weight shown.</summary>
        public string Value
        {
            get { return lblValue.Text; }
            set { lblValue.Text = value; }
        }
    }
}
