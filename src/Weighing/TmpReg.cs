using System;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>临时注册：opens the licence settings of LicenseConfig.dll, as the red label of Login does.</summary>
    public class TmpReg : Form
    {
        public TmpReg()
        {
            Name = "TmpReg";
            Load += TmpReg_Load;
        }

        private void TmpReg_Load(object sender, EventArgs e)
        {
            try
            {
                LicenseManage.OpenLicenseConfig();
            }
            catch (Exception ex)
            {
                NLog.LogManager.GetLogger("Error_Nlog").Error("注册程序打开失败|" + ex.Message);
                MessageBox.Show("注册程序打开失败：" + ex.Message);
            }
            BeginInvoke(new Action(Close));
        }
    }
}
