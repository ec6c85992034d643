using System;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;

/// <summary>
/// 票据纸张设置: edits ChangePaperBLL.PaperSettings (opened from PaperCountControl) and saves them
/// with ChangePaperBLL.UpdateSetting.
/// </summary>
public sealed class PaperSettingsForm : Form
{
    private readonly CheckBox chkEnabled = new CheckBox { Text = "启用换纸提醒", AutoSize = true };
    private readonly NumericUpDown numPaperLength = new NumericUpDown { Maximum = 100000, DecimalPlaces = 2 };
    private readonly NumericUpDown numReceiptLength = new NumericUpDown { Maximum = 100000, DecimalPlaces = 2 };
    private readonly NumericUpDown numTotal = new NumericUpDown { Maximum = 1000000 };
    private readonly NumericUpDown numNotify = new NumericUpDown { Maximum = 1000000 };

    public PaperSettingsForm()
    {
        this.Text = "票据纸张设置";
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
        table.Controls.Add(this.chkEnabled, 1, 0);
        this.AddRow(table, "纸张长度(厘米)", this.numPaperLength);
        this.AddRow(table, "调整后长度(厘米)", this.numReceiptLength);
        this.AddRow(table, "总票据纸张数", this.numTotal);
        this.AddRow(table, "提醒剩余张数", this.numNotify);
        Button btnOk = new Button { Text = "保存", DialogResult = DialogResult.OK };
        Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
        btnOk.Click += this.BtnOk_Click;
        table.RowCount++;
        table.Controls.Add(btnOk, 0, table.RowCount);
        table.Controls.Add(btnCancel, 1, table.RowCount);
        this.Controls.Add(table);
        this.AcceptButton = btnOk;
        this.CancelButton = btnCancel;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

        PaperSettings settings = ChangePaperBLL.Instance.PaperSettings;
        this.chkEnabled.Checked = settings.EnabledNotification;
        this.numPaperLength.Value = Math.Max(0, Math.Min(this.numPaperLength.Maximum, settings.PaperLength));
        this.numReceiptLength.Value = Math.Max(0, Math.Min(this.numReceiptLength.Maximum, settings.ReceiptLength));
        this.numTotal.Value = Math.Max(0, Math.Min(this.numTotal.Maximum, settings.TotalPaperCnt));
        this.numNotify.Value = Math.Max(0, Math.Min(this.numNotify.Maximum, settings.NotifyPaperCnt));
    }

    private void AddRow(TableLayoutPanel table, string caption, Control input)
    {
        table.RowCount++;
        table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount);
        table.Controls.Add(input, 1, table.RowCount);
    }

    private void BtnOk_Click(object sender, EventArgs e)
    {
        PaperSettings settings = ChangePaperBLL.Instance.PaperSettings;
        settings.EnabledNotification = this.chkEnabled.Checked;
        settings.PaperLength = this.numPaperLength.Value;
        settings.ReceiptLength = this.numReceiptLength.Value;
        settings.TotalPaperCnt = (int)this.numTotal.Value;
        settings.NotifyPaperCnt = (int)this.numNotify.Value;
        ChangePaperBLL.Instance.UpdateSetting();
    }
}
