/*
 * Dialog that takes a typed amount for one customer. The caller sets CurrentValue and Caption;
 * Load shows CurrentValue in a read-only box and translates the controls. OK passes both values
 * with the amount to the recharge step. Keystrokes into the amount box are filtered as they are
 * typed, and Escape or Cancel close the dialog without a change.
 */
using Weighing.BLL;
using Weighing.Entity;
using System;
using System.Windows.Forms;
using Weighing;

public sealed partial class TextInputDialog : System.Windows.Forms.Form
{
    private string caption;

    private string currentValue;
    private WeighingMainForm target;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel outerPanel;
    private System.Windows.Forms.Panel contentPanel;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.TextBox currentValueTextBox;
    private System.Windows.Forms.Label currentValueLabel;
    private System.Windows.Forms.TextBox quantityTextBox;
    private System.Windows.Forms.Label quantityLabel;
    public TextInputDialog()
    {
        this.InitializeComponent();
        // The skin is applied after InitializeComponent, once the controls exist.
        SkinManager.ApplySkin(this, true);
    }

    public string Caption
    {
        get
        {
            return this.caption;
        }
        set
        {
            this.caption = value;
        }
    }

    /// <summary>
    /// 经手人
    /// </summary>
    public string CurrentValue
    {
        get
        {
            return this.currentValue;
        }
        set
        {
            this.currentValue = value;
        }
    }

    public WeighingMainForm GetTarget()
    {
        return this.target;
    }

    public void SetTarget(WeighingMainForm a)
    {
        this.target = a;
    }

    private void CancelButton_Click(object sender, System.EventArgs e)
    {
        // Cancel is set explicitly so the caller can tell it from OK.
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Tops up the customer the dialog was opened for (number CurrentValue, name Caption) with the
    /// amount typed (RechangeInfoBLL.Recharge: the balance and its history row), then closes with
    /// OK; an amount that does not parse, or a failed top-up, keeps the dialog open.
    /// </summary>
    private void OkButton_Click(object sender, System.EventArgs e)
    {
        if (!decimal.TryParse(this.quantityTextBox.Text, out decimal amount))
        {
            MessageBox.Show(StringResources.gwx(0));
            return;
        }
        var model = new RechangeInfoHisEntity
        {
            CustNumber = this.CurrentValue,
            CustName = this.Caption,
            RechangeValue = amount
        };
        if (!RechangeInfoBLL.Instance.Recharge(model))
        {
            MessageBox.Show(StringResources.gwx(0));
            return;
        }
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
    }

    private void TextInputDialog_Load(object sender, System.EventArgs e)
    {
        // The caller must set CurrentValue before the dialog loads, since it is copied only here.
        this.currentValueTextBox.Text = this.CurrentValue;//经手人
        Weighing.MultiLanguage.Translate(this.Name, this, true);
    }

    private void QuantityTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {

        // Rejects a second '.' or '-'. A '-' is not limited to the front, so text such as 1-2 can
        // be typed and is then refused by the parse in the OK handler.
        if (e.KeyChar == '.' && this.quantityTextBox.Text.IndexOf(".") != -1)
        {
            e.Handled = true;
        }

        if (e.KeyChar == '-' && this.quantityTextBox.Text.IndexOf("-") != -1)
        {
            e.Handled = true;
        }

        // Any other non-digit except backspace (code 8) is swallowed, e.g. 'a' or ','; only typed
        // keys pass through this filter, not pasted text.
        if (e.KeyChar < '0' || e.KeyChar > '9')
        {
            if ((e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }
    }

    private void TextInputDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // KeyPreview is on, so Escape reaches the form even while a text box has focus.
        if (Keys.Escape == e.KeyCode)
        {
            this.Close();
        }
    }

    protected override void Dispose(bool a)
    {
        if (a && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(a);
    }
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextInputDialog));
        this.outerPanel = new System.Windows.Forms.Panel();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new System.Windows.Forms.Button();
        this.quantityTextBox = new System.Windows.Forms.TextBox();
        this.quantityLabel = new System.Windows.Forms.Label();
        this.currentValueTextBox = new System.Windows.Forms.TextBox();
        this.currentValueLabel = new System.Windows.Forms.Label();
        this.okButton = new System.Windows.Forms.Button();
        this.outerPanel.SuspendLayout();
        this.contentPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // outerPanel
        // 
        this.outerPanel.Controls.Add(this.contentPanel);
        this.outerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.outerPanel.Location = new System.Drawing.Point(0, 0);
        this.outerPanel.Name = "iwi";

        this.outerPanel.Size = new System.Drawing.Size(351, 226);
        this.outerPanel.TabIndex = 0;
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.cancelButton);
        this.contentPanel.Controls.Add(this.quantityTextBox);
        this.contentPanel.Controls.Add(this.quantityLabel);
        this.contentPanel.Controls.Add(this.currentValueTextBox);
        this.contentPanel.Controls.Add(this.currentValueLabel);
        this.contentPanel.Controls.Add(this.okButton);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(0, 0);
        this.contentPanel.Name = "iwj";

        this.contentPanel.Size = new System.Drawing.Size(351, 226);
        this.contentPanel.TabIndex = 2;
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(199, 127);
        this.cancelButton.Name = "iwl";

        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 19;
        this.cancelButton.Text = "取消";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // quantityTextBox
        // 
        this.quantityTextBox.Location = new System.Drawing.Point(101, 66);
        this.quantityTextBox.Name = "iwo";

        this.quantityTextBox.Size = new System.Drawing.Size(227, 21);
        this.quantityTextBox.TabIndex = 0;
        this.quantityTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.QuantityTextBox_KeyPress);
        // 
        // quantityLabel
        // 
        this.quantityLabel.AutoSize = true;
        this.quantityLabel.BackColor = System.Drawing.Color.Transparent;

        this.quantityLabel.ForeColor = System.Drawing.Color.White;
        this.quantityLabel.Location = new System.Drawing.Point(4, 70);
        this.quantityLabel.Name = "iwp";

        this.quantityLabel.Size = new System.Drawing.Size(95, 12);
        this.quantityLabel.TabIndex = 18;
        this.quantityLabel.Text = "货物数量(必填)：";
        // 
        // currentValueTextBox
        // 
        this.currentValueTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
        this.currentValueTextBox.Location = new System.Drawing.Point(101, 31);
        this.currentValueTextBox.Name = "iwm";

        this.currentValueTextBox.ReadOnly = true;
        this.currentValueTextBox.Size = new System.Drawing.Size(227, 21);
        this.currentValueTextBox.TabIndex = 15;
        // 
        // currentValueLabel
        // 
        this.currentValueLabel.AutoSize = true;
        this.currentValueLabel.BackColor = System.Drawing.Color.Transparent;

        this.currentValueLabel.ForeColor = System.Drawing.Color.White;
        this.currentValueLabel.Location = new System.Drawing.Point(40, 35);
        this.currentValueLabel.Name = "iwn";
        this.currentValueLabel.Size = new System.Drawing.Size(59, 12);
        this.currentValueLabel.TabIndex = 16;
        this.currentValueLabel.Text = "业务员：";
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(99, 127);
        this.okButton.Name = "iwk";

        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 0;
        this.okButton.Text = "确定";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // TextInputDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(351, 226);
        this.Controls.Add(this.outerPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "wo";

        this.Text = "唯一码";
        this.Load += new System.EventHandler(this.TextInputDialog_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextInputDialog_KeyDown);
        this.outerPanel.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        this.contentPanel.PerformLayout();
        this.ResumeLayout(false);

    }
}
