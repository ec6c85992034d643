using System;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>接口配置：opens the interface settings of InterfaceConfig.dll (LicenseManage).</summary>
    public class InterfaceConfig : Form
    {
        public InterfaceConfig()
        {
            Name = "InterfaceConfig";
            Load += InterfaceConfig_Load;
        }

        private void InterfaceConfig_Load(object sender, EventArgs e)
        {
            try
            {
                LicenseManage.openfrmInterfaceConfig();
            }
            catch (Exception ex)
            {
                NLog.LogManager.GetLogger("Error_Nlog").Error("接口配置打开失败|" + ex.Message);
                MessageBox.Show("接口配置打开失败：" + ex.Message);
            }
            BeginInvoke(new Action(Close));
        }
    }
}
