/// <summary>
/// Shows a modal prompt with one text box. ShowInputDialog fills in the caption, label, text and
/// translated button texts, then returns the edited text only when the result is OK. Enter in the
/// box and Escape anywhere in the form both go to OnClick, which sets the result from the button's
/// name and closes the form.
/// </summary>
public sealed class InputDialog : System.Windows.Forms.Form {
    private System.Windows.Forms.TextBox _textBox;
    private System.Windows.Forms.Label _label;
    private System.Windows.Forms.Button _buttonOk;
    private System.Windows.Forms.Button _buttonCancel;
    private System.ComponentModel.Container components;
    /// <summary>
    /// The constructor is private, so instances come only from ShowInputDialog.
    /// </summary>
    private InputDialog() {
        this.InitializeComponent();
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// KeyPreview lets the form's KeyDown see Escape even while the text box has focus.
    /// </summary>
    private void InitializeComponent() {
        _textBox = new System.Windows.Forms.TextBox();
        _label = new System.Windows.Forms.Label();
        _buttonOk = new System.Windows.Forms.Button();
        _buttonCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        _textBox.Location = new System.Drawing.Point(12, 35);
        _textBox.Name = "textBox";
        _textBox.Size = new System.Drawing.Size(330, 21);
        _textBox.TabIndex = 0;
        _textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnInput);
        _label.AutoSize = true;
        _label.Location = new System.Drawing.Point(10, 9);
        _label.Name = "label";
        _label.ForeColor = System.Drawing.Color.Blue;
        _label.Size = new System.Drawing.Size(53, 12);
        _label.TabIndex = 3;
        _label.Text = "TextLabel";
        _buttonOk.Location = new System.Drawing.Point(88, 62);
        _buttonOk.Name = "buttonOK";
        _buttonOk.Size = new System.Drawing.Size(67, 26);
        _buttonOk.TabIndex = 1;
        _buttonOk.Text = "OK";
        _buttonOk.Click += new System.EventHandler(this.OnClick);
        _buttonCancel.Location = new System.Drawing.Point(205, 62);
        _buttonCancel.Name = "buttonCancel";
        _buttonCancel.Size = new System.Drawing.Size(67, 26);
        _buttonCancel.TabIndex = 2;
        _buttonCancel.Text = "Cancel";
        _buttonCancel.Click += new System.EventHandler(this.OnClick);
        AutoScaleBaseSize = new System.Drawing.Size(6, 14);
        ClientSize = new System.Drawing.Size(350, 93);
        this.Controls.Add((System.Windows.Forms.Control)_buttonCancel);
        this.Controls.Add((System.Windows.Forms.Control)_buttonOk);
        this.Controls.Add((System.Windows.Forms.Control)_label);
        this.Controls.Add((System.Windows.Forms.Control)_textBox);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Name = "ModifyDialog";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "ModifyDialog";
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    private void OnInput(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.Return) {
            // Enter acts like clicking OK.
            this.OnClick(_buttonOk, null);
        }
    }
    private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (System.Windows.Forms.Keys.Escape == e.KeyCode) {
            this.OnClick(_buttonCancel, null);
        }
    }
    private void OnClick(object sender, System.EventArgs e) {
        System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
        // The result is chosen by Name, not Text, because ShowInputDialog replaces the Text with a
        // translation.
        DialogResult = button.Name == "buttonOK" ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
        Close();
    }
    public static string ShowInputDialog(string label, string caption, string textstring) {
        InputDialog dlg = new InputDialog();
        // caption must not be null. An empty or whitespace caption falls back to the product name.
        caption = caption.Trim();
        if (string.IsNullOrEmpty(caption)) {
            caption = System.Windows.Forms.Application.ProductName;
        }
        dlg._buttonOk.Text = Weighing.MultiLanguage.Translate("buttonOK", "buttonOK");
        dlg._buttonCancel.Text = Weighing.MultiLanguage.Translate("buttonCancel", "buttonCancel");
        dlg.Text = caption;
        dlg._label.Text = label;
        dlg._textBox.Text = textstring;
        dlg.ShowDialog();
        // Any result other than OK returns the original textstring unchanged.
        if (dlg.DialogResult != System.Windows.Forms.DialogResult.OK) {
            return textstring;
        }
        return dlg._textBox.Text;
    }
}
