using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A small notice window of the WeighingMainForm version: shows one message at the lower right of
/// the screen until it is closed.
/// </summary>
public sealed class NotificationPopup : Form
{
    public NotificationPopup(string text)
    {
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        StartPosition = FormStartPosition.Manual;
        ShowInTaskbar = false;
        TopMost = true;
        Size = new Size(320, 140);
        Rectangle area = Screen.PrimaryScreen.WorkingArea;
        Location = new Point(area.Right - Width, area.Bottom - Height);
        Controls.Add(new Label { Dock = DockStyle.Fill, Text = text, TextAlign = ContentAlignment.MiddleCenter });
    }

    /// <summary>Opens a notice window with the message.</summary>
    public static void ShowNotification(string text)
    {
        new NotificationPopup(text).Show();
    }
}
