/*
 * Options dialog for the shared RentaLia instance. Load copies its settings into the controls, and
 * OK writes trimmed values back before persisting with SaveDBOptions. Init creates field
 * definitions, and a hidden panel for entering a licence code is revealed by double-clicking the
 * layout.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.RentaLia
{
    public partial class FrmRentaLiaOptions : Form
    {
        #region 初始化 

        /// <summary>
        /// The form edits the shared RentaLia instance directly, so fields set before a failed save
        /// stay changed in memory.
        /// </summary>
        RentaLia rentaLia = RentaLia.Instance;
        public FrmRentaLiaOptions()
        {
            InitializeComponent();
        }
        #endregion


        #region 页面事件
        private void FrmPlateCopyOptions_Load(object sender, EventArgs e)
        {
            txt_OrgName.Text = rentaLia.OrgName;
            txt_RENRIZA_ApiCarPlan.Text = rentaLia.RENRIZAApiCarPlan;
            cb_ReuploadEnable.Checked = rentaLia.ReuploadEnable;
            txt_TimerInterval.Text = rentaLia.TimerInterval.ToString();
            txt_ApiNCWSDL.Text = rentaLia.ApiNCWSDL;
            txt_WErrorRanage.Text = rentaLia.WeightErrorRanage.ToString();
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            rentaLia.OrgName = txt_OrgName.Text.Trim();
            rentaLia.RENRIZAApiCarPlan = txt_RENRIZA_ApiCarPlan.Text.Trim();
            rentaLia.ReuploadEnable = cb_ReuploadEnable.Checked;
            rentaLia.TimerInterval = txt_TimerInterval.Text.ToInt32();
            // Keeps only the text before the first '?', e.g. "svc?wsdl" becomes "svc"; empty input
            // stays "" because Split always returns at least one element.
            rentaLia.ApiNCWSDL = txt_ApiNCWSDL.Text.Trim().Split('?')[0];
            rentaLia.WeightErrorRanage = txt_WErrorRanage.Text.ToSingle();
            
            // The dialog closes only when SaveDBOptions returns a positive count; otherwise it
            // stays open so the user can retry.
            if (rentaLia.SaveDBOptions() > 0)
            {
                TimeoutMessageBox.Show("保存成功");
                Close();
            }
            else
            {
                TimeoutMessageBox.Show("保存失败，请重试");
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void btn_Init_Click(object sender, EventArgs e)
        {
            // The returned count is the number of definitions added; zero is reported as nothing
            // to initialise.
            int count = rentaLia.InitFieldDefinition();
            if(count > 0)
            {
                TimeoutMessageBox.Show(string.Format("初始化 {0} 项成功，字段在订单和地磅页面可用", count));
            }
            else
            {
                TimeoutMessageBox.Show("无需初始化");
            }
        }

        /// <summary>
        /// Double-click counter cycling 0, 1, 2 that controls the licence panel.
        /// </summary>
        byte cb_sdkdevice_detail = 0;
        private void FrmBasicOptions_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            cb_sdkdevice_detail = (byte)((cb_sdkdevice_detail + 1) % 3);
            // The panel starts hidden and the counter starts at 0, so double-clicks go 1 hidden, 2
            // hidden, then 0 visible; the next double-click hides it again.
            tlp_Net.Visible = cb_sdkdevice_detail == 0;
        }

        private void btn_CodeSave_Click(object sender, EventArgs e)
        {
            // The code is not trimmed, though whitespace-only input is rejected; success is shown
            // whenever SaveLicense returns without throwing.
            string licenseCode = txt_Code.Text;
            if (string.IsNullOrWhiteSpace(licenseCode))
            {
                MessageBox.Show("请输入授权码");
                return;
            }
            rentaLia.SaveLicense(licenseCode);
            MessageBox.Show("保存成功");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
