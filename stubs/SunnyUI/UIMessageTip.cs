// Stands in for Sunny.UI (not served by any registry): UIMessageTip, UINotifierHelper, UINotifierType
// and UILocalize, the short messages that show and close by themselves.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public static class UILocalize
    {
        public static string InfoTitle = "提示";
        public static string SuccessTitle = "正确";
        public static string WarningTitle = "警告";
        public static string ErrorTitle = "错误";
    }

    public enum UINotifierType
    {
        INFO,
        OK,
        WARNING,
        ERROR
    }

    public static class UIMessageTip
    {
        public static void ShowOk(string text, int delay = 1000, bool floating = true)
        {
            TipForm.Popup(null, text, Color.FromArgb(110, 190, 40), delay);
        }

        public static void ShowError(string text, int delay = 1000, bool floating = true)
        {
            TipForm.Popup(null, text, Color.FromArgb(230, 80, 80), delay);
        }

        public static void ShowWarning(string text, int delay = 1000, bool floating = true)
        {
            TipForm.Popup(null, text, Color.FromArgb(220, 155, 40), delay);
        }
    }

    public static class UINotifierHelper
    {
        public static void ShowNotifier(string desc, UINotifierType type, string title, bool isDialog, int timeout)
        {
            if (isDialog)
            {
                MessageBox.Show(desc, title, MessageBoxButtons.OK, IconOf(type));
                return;
            }

            TipForm.Popup(title, desc, ColorOf(type), timeout);
        }

        private static MessageBoxIcon IconOf(UINotifierType type)
        {
            switch (type)
            {
                case UINotifierType.OK: return MessageBoxIcon.Information;
                case UINotifierType.WARNING: return MessageBoxIcon.Warning;
                case UINotifierType.ERROR: return MessageBoxIcon.Error;
                default: return MessageBoxIcon.Information;
            }
        }

        private static Color ColorOf(UINotifierType type)
        {
            switch (type)
            {
                case UINotifierType.OK: return Color.FromArgb(110, 190, 40);
                case UINotifierType.WARNING: return Color.FromArgb(220, 155, 40);
                case UINotifierType.ERROR: return Color.FromArgb(230, 80, 80);
                default: return Color.FromArgb(80, 160, 255);
            }
        }
    }

    /// <summary>A borderless top-most window that shows a message and closes itself after a delay.</summary>
    internal class TipForm : Form
    {
        private readonly Timer timer = new Timer();

        private TipForm(string title, string text, Color color, int delay)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = color;
            ForeColor = Color.White;
            Padding = new Padding(12);
            Font = new Font("微软雅黑", 11F);

            var label = new Label
            {
                AutoSize = true,
                Location = new Point(12, 12),
                MaximumSize = new Size(480, 0),
                Text = string.IsNullOrEmpty(title) ? text : title + "\r\n" + text
            };
            Controls.Add(label);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            timer.Interval = delay > 0 ? delay : 1000;
            timer.Tick += (s, e) => Close();
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Dispose();
            base.OnFormClosed(e);
        }

        internal static void Popup(string title, string text, Color color, int delay)
        {
            // A call from a worker thread is moved onto the thread of the program's first window.
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new MethodInvoker(() => new TipForm(title, text, color, delay).Show()));
                return;
            }

            new TipForm(title, text, color, delay).Show();
        }
    }
}
