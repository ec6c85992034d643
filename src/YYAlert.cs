using System.Drawing;
using System.Windows.Forms;
using Weighing;

/// <summary>
/// The alarm window of the WeighingMainForm version: RaiseAlarm shows it for every alarm that is
/// not of type None, with the alarm's type and text, until it is closed (ResumeWaring closes the
/// ones still open when the normal state is back).
/// </summary>
public sealed class YYAlert : Form
{
    public YYAlert(WaringModel waring)
    {
        Text = MultiLanguage.Translate("警告", string.Empty) + " " + waring.AlarmTypeName;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterScreen;
        MaximizeBox = false;
        MinimizeBox = false;
        TopMost = true;
        Size = new Size(420, 200);
        var closeButton = new Button { Text = MultiLanguage.Translate("确定", string.Empty), Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        Controls.Add(new Label { Dock = DockStyle.Fill, Text = waring.AlarmContent, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Red });
        Controls.Add(closeButton);
        AcceptButton = closeButton;
    }
}
