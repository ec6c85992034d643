// Stands in for Sunny.UI (not served by any registry): UIForm with its tip and dialog helpers.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        private bool showTitle = true;

        public Rectangle ZoomScaleRect { get; set; }
        public bool ShowRect { get; set; } = true;
        public bool ShowRadius { get; set; } = true;
        public bool AllowShowTitle { get; set; } = true;

        /// <summary>False takes the title bar and border away, as for a form shown inside another.</summary>
        public bool ShowTitle
        {
            get { return showTitle; }
            set
            {
                showTitle = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.None;
            }
        }

        public void ShowSuccessTip(string text)
        {
            UIMessageTip.ShowOk(text);
        }

        public void ShowErrorTip(string text)
        {
            UIMessageTip.ShowError(text);
        }

        public void ShowErrorDialog(string text)
        {
            MessageBox.Show(this, text, UILocalize.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
