using System.Windows.Forms;

/// <summary>
/// Dialog in which the serial-number prefix is edited (ComboSelectForm's prefix button):
/// SearchText(text) fills it, SearchText() reads it back, OK closes it with DialogResult.OK.
/// </summary>
public sealed class FieldPickerForm : Form
{
    private readonly TextBox searchBox = new TextBox();

    public FieldPickerForm()
    {
        Button okButton = new Button { Text = "确定", DialogResult = DialogResult.OK, Left = 116, Top = 40 };
        Button cancelButton = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 200, Top = 40 };
        searchBox.SetBounds(12, 12, 263, 21);
        Controls.Add(searchBox);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(287, 75);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
    }

    public void SearchText(string text)
    {
        searchBox.Text = text;
    }

    public string SearchText()
    {
        return searchBox.Text;
    }
}
