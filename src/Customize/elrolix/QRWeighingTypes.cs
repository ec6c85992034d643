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
    /// QRWeighing's options form: shows its options and saves them, on the options form that the
    /// other written customization options forms share.
    /// </summary>
    public class FrmCustomizeOptions : OptionsFormBase
    {
        private readonly QRWeighing _Service;
        private readonly CheckBox cbResetAfterFirstWeigh;
        private readonly CheckBox cbAutoObsolete;
        private readonly TextBox txtStdWeight;
        private readonly TextBox txtMinWeight;
        private readonly TextBox txtMaxWeight;
        private readonly TextBox txtExpireHours;
        private readonly TextBox txtTipNotExists;
        private readonly TextBox txtTipIsUsed;
        private readonly TextBox txtTipExpired;
        private readonly TextBox txtTipShort;
        private readonly TextBox txtTipOver;

        public FrmCustomizeOptions() : this(QRWeighing.Instance)
        {
        }

        private FrmCustomizeOptions(QRWeighing service) : base(service, "扫码称重设置")
        {
            _Service = service;
            cbResetAfterFirstWeigh = AddCheck("一次称重后复位", service.ResetAfterFirstWeigh);
            cbAutoObsolete = AddCheck("自动作废超限数据", service.AutoObsoleteInvalidWeight);
            txtStdWeight = AddText("标准净重", service.StdWeight.ToString());
            txtMinWeight = AddText("最小净重", service.MinWeight.ToString());
            txtMaxWeight = AddText("最大净重", service.MaxWeight.ToString());
            txtExpireHours = AddText("计划有效小时", service.PlanExpireHours.ToString());
            txtTipNotExists = AddText("二维码不存在提示", service.TipQRCodeNotExists);
            txtTipIsUsed = AddText("二维码已使用提示", service.TipQRCodeIsUsed);
            txtTipExpired = AddText("二维码已过期提示", service.TipQRCodeExpired);
            txtTipShort = AddText("净重不足提示", service.TipNetWeightShort);
            txtTipOver = AddText("净重超出提示", service.TipNetWeightOver);
        }

        protected override void ApplyOptions()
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
        }
    }
}
