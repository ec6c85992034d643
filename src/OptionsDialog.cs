/*
 * Dialog that shows an OptionalList above OK and Cancel buttons. Each button sets DialogResult and
 * closes the form, so the caller can read OptionList once OK comes back. Escape also cancels,
 * because cancelButton is the form's CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class OptionsDialog : Form
{
    private IContainer components;
    public DeviceKit.Controls.OptionalList OptionList;
    private Button okButton;
    private Button cancelButton;

    public OptionsDialog()
    {
        InitializeComponent();
        // The skin is applied after InitializeComponent so it reaches controls that already exist.
        SkinManager.ApplySkin(this, true);
    }

    private void OptionsDialog_Load(object sender, EventArgs e)
    {
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        Close();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null) components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(OptionsDialog));
        OptionList = new DeviceKit.Controls.OptionalList();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        OptionList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        OptionList.ItemHeightScale = 1.5f;
        OptionList.LeftTitle = StringResources.gwx(1031696231);
        OptionList.Location = new Point(8, 6);
        OptionList.Name = StringResources.gwx(1031696200);
        OptionList.RightTitle = StringResources.gwx(1031696196);
        OptionList.Size = new Size(537, 391);
        OptionList.TabIndex = 0;
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        okButton.Location = new Point(114, 417);
        okButton.Name = StringResources.gwx(1031696169);
        okButton.Size = new Size(106, 41);
        okButton.TabIndex = 1;
        okButton.Text = StringResources.gwx(1031714302);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += okButton_Click;
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(337, 417);
        cancelButton.Name = StringResources.gwx(1031730487);
        cancelButton.Size = new Size(106, 41);
        cancelButton.TabIndex = 2;
        cancelButton.Text = StringResources.gwx(1031714099);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += cancelButton_Click;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(551, 481);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(OptionList);
        Icon = (Icon) resources.GetObject(StringResources.gwx(1031702691));
        Name = StringResources.gwx(1031696165);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringResources.gwx(1031696139);
        Load += OptionsDialog_Load;
        ResumeLayout(false);
    }
}
