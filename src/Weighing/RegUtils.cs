/*
 * Reads and writes string values under the current user's registry key Software\ followed by
 * Application.ProductName.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace Weighing
{
    public class RegUtils
    {
        /// <summary>
        /// 读取注册表内容
        /// </summary>
        /// <param name="RegKey">键名</param>
        public static string ReadRegSetting(string RegKey)
        {
            string strValue = string.Empty;
            //读CurrentUser
            RegistryKey rsg = Registry.CurrentUser.OpenSubKey("Software\\" + Application.ProductName);

            // A missing key returns an empty string, a missing value returns null, and a
            // non-string value makes the cast throw.
            if (rsg != null)
            {
                //读取注册表项，并保存在strValue中

                strValue = (string)rsg.GetValue(RegKey);
                rsg.Close();
            }

            return strValue;
        }

        public static void SaveSettingToReg(string RegKey, string RegVal)
        {
            try
            {
                // CreateSubKey opens the key or creates it; any failure is ignored, so the caller
                // cannot tell whether the value was saved.
                RegistryKey rsg = Registry.CurrentUser.CreateSubKey("Software\\" + Application.ProductName);
                //建立注册表项，并赋值为RegVal
                rsg.SetValue(RegKey, RegVal);
                rsg.Close();
            }
            catch
            {
                //写注册表失败
            }
        }
    }
}
