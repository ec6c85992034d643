using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.ElroLix
{
    /// <summary>
    /// Table and process names that QRWeighing sets up. The QR code table is QRCodeBLL's table;
    /// the process name is not shown in the code and is read through the hidden-string table.
    /// </summary>
    public static class TablesConst
    {
        public static readonly string QRCodeTable = Customize.jaldaro.QRCodeBLL.Instance.TableName;
    }

    /// <summary>
    /// Upload process names of ControlProcess (hidden strings).
    /// </summary>
    public static class WebUploadEvents
    {
        public static readonly string UploadQRCodeToLocalService = az.sf(0);
    }

    /// <summary>
    /// data_status of a weighing record as QRWeighing reads it (ToEnum, ignoring case): the
    /// numbers are this build's stored values (DataState: '0' weighed once, '1' completed).
    /// </summary>
    public enum WeighDataStatus
    {
        FirstReceived = 0,
        SecondCompleted = 1
    }

    /// <summary>
    /// QRWeighing's options form: shows its options and saves them with SaveAllOptions, as the
    /// other customizations' option forms do.
    /// </summary>
    public class FrmCustomizeOptions : Form
    {
        private readonly QRWeighing _Service = QRWeighing.Instance;
        private readonly TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly CheckBox cbResetAfterFirstWeigh = new CheckBox { Text = "一次称重后复位" };
        private readonly CheckBox cbAutoObsolete = new CheckBox { Text = "自动作废超限数据" };
        private readonly TextBox txtStdWeight = new TextBox();
        private readonly TextBox txtMinWeight = new TextBox();
        private readonly TextBox txtMaxWeight = new TextBox();
        private readonly TextBox txtExpireHours = new TextBox();
        private readonly TextBox txtTipNotExists = new TextBox();
        private readonly TextBox txtTipIsUsed = new TextBox();
        private readonly TextBox txtTipExpired = new TextBox();
        private readonly TextBox txtTipShort = new TextBox();
        private readonly TextBox txtTipOver = new TextBox();
        private readonly Button btnSave = new Button { Text = "保存" };

        public FrmCustomizeOptions()
        {
            Text = "扫码称重设置";
            Width = 520;
            Height = 460;
            StartPosition = FormStartPosition.CenterParent;
            panel.Controls.Add(cbResetAfterFirstWeigh);
            panel.Controls.Add(cbAutoObsolete);
            AddRow("标准净重", txtStdWeight);
            AddRow("最小净重", txtMinWeight);
            AddRow("最大净重", txtMaxWeight);
            AddRow("计划有效小时", txtExpireHours);
            AddRow("二维码不存在提示", txtTipNotExists);
            AddRow("二维码已使用提示", txtTipIsUsed);
            AddRow("二维码已过期提示", txtTipExpired);
            AddRow("净重不足提示", txtTipShort);
            AddRow("净重超出提示", txtTipOver);
            panel.Controls.Add(btnSave);
            Controls.Add(panel);
            Load += FrmCustomizeOptions_Load;
            btnSave.Click += BtnSave_Click;
        }

        private void AddRow(string label, TextBox box)
        {
            box.Width = 300;
            panel.Controls.Add(new Label { Text = label, AutoSize = true });
            panel.Controls.Add(box);
        }

        private void FrmCustomizeOptions_Load(object sender, EventArgs e)
        {
            cbResetAfterFirstWeigh.Checked = _Service.ResetAfterFirstWeigh;
            cbAutoObsolete.Checked = _Service.AutoObsoleteInvalidWeight;
            txtStdWeight.Text = _Service.StdWeight.ToString();
            txtMinWeight.Text = _Service.MinWeight.ToString();
            txtMaxWeight.Text = _Service.MaxWeight.ToString();
            txtExpireHours.Text = _Service.PlanExpireHours.ToString();
            txtTipNotExists.Text = _Service.TipQRCodeNotExists;
            txtTipIsUsed.Text = _Service.TipQRCodeIsUsed;
            txtTipExpired.Text = _Service.TipQRCodeExpired;
            txtTipShort.Text = _Service.TipNetWeightShort;
            txtTipOver.Text = _Service.TipNetWeightOver;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            _Service.ResetAfterFirstWeigh = cbResetAfterFirstWeigh.Checked;
            _Service.AutoObsoleteInvalidWeight = cbAutoObsolete.Checked;
            _Service.StdWeight = txtStdWeight.Text.ToDouble();
            _Service.MinWeight = txtMinWeight.Text.ToDouble();
            _Service.MaxWeight = txtMaxWeight.Text.ToDouble();
            _Service.PlanExpireHours = txtExpireHours.Text.ToInt32();
            _Service.TipQRCodeNotExists = txtTipNotExists.Text;
            _Service.TipQRCodeIsUsed = txtTipIsUsed.Text;
            _Service.TipQRCodeExpired = txtTipExpired.Text;
            _Service.TipNetWeightShort = txtTipShort.Text;
            _Service.TipNetWeightOver = txtTipOver.Text;
            if (OptionsHelper.SaveAllOptions(_Service) > 0)
            {
                TipHelper.ShowOk("保存成功！");
                Close();
            }
            else
            {
                TipHelper.ShowError("保存失败，请检查！");
            }
        }
    }
}
