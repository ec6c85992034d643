using System;
using System.Windows.Forms;

/// <summary>
/// The on-screen keyboard window of the WeighingMainForm version: the SoftKey keypad in a window
/// that does not take the focus, so each key goes to the box being typed in ("回删" deletes the
/// character before the caret, "关闭" closes the keyboard).
/// </summary>
public sealed class SoftKeyForm : Form
{
    private const int WS_EX_NOACTIVATE = 0x08000000;
    private readonly SoftKey.softkey keypad = new SoftKey.softkey { Dock = DockStyle.Fill };

    public SoftKeyForm()
    {
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        StartPosition = FormStartPosition.CenterScreen;
        ShowInTaskbar = false;
        TopMost = true;
        ClientSize = keypad.Size;
        Controls.Add(keypad);
        keypad.UserControlBtnClicked += SendKey;
    }

    protected override bool ShowWithoutActivation => true;

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;
            createParams.ExStyle |= WS_EX_NOACTIVATE;
            return createParams;
        }
    }

    private void SendKey(object sender, EventArgs e)
    {
        switch (keypad.Txt)
        {
            case "关闭":
                Close();
                break;
            case "回删":
                SendKeys.Send("{BACKSPACE}");
                break;
            default:
                SendKeys.Send(keypad.Txt);
                break;
        }
    }
}
