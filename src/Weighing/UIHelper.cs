using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// Small dialog helpers of SysConfigForm: a short tip, and picking a folder into a text box.
    /// </summary>
    public static class UIHelper
    {
        public static void ShowTip(string message)
        {
            TipHelper.ShowOk(message);
        }

        /// <summary>
        /// Shows a folder dialog with the given description, starting at the folder in the box;
        /// the box changes only on OK.
        /// </summary>
        public static void PickFoder(TextBox textBox, string description)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = description;
                dialog.SelectedPath = textBox.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textBox.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
