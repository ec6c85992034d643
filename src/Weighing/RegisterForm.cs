/*
 * Registers this installation with a remote licensing service from a dialog and stores the results
 * in the current user's registry. The register handler checks the required fields, writes an
 * encrypted local key to the registry, and stops early if that key already passes the local check.
 * Otherwise it gets an access key from the service, submits the organisation details with it, and
 * parses the encoded reply into an expiry value and a site code. The lookup handler uses the same
 * access-key request to fill the organisation code from a name search. The verify handler asks the
 * service to send a code to the mobile number.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;

using SydaDor.BLL;
using SydaDor.Common;

namespace Weighing
{
    /// <summary>
    /// 软件注册
    /// </summary>
    public partial class RegisterForm : UIForm
    {
        #region 全局

        /// <summary>
        /// Shared options object; a successful registration sets StationName and DordadorStationId
        /// on it and saves them.
        /// </summary>
        private SydaDor.BLL.SysOptions opt = SydaDor.BLL.OptionsHelper.Options;

        #endregion

        #region 方法

        public RegisterForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the controls are created there.
            InitControl();
        }

        private void InitControl()
        {
        }

        #endregion

        #region 事件

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Only organisation name, site name, mobile and verify code are required, and a
            // whitespace-only value passes this check. Organisation code and site code may be
            // empty and are sent as they are.
            if (string.IsNullOrEmpty(txtOrgName.Text))
            {
                MessageBox.Show("请填写医疗机构名称");
                return;
            }
            if (string.IsNullOrEmpty(txtSiteName.Text))
            {
                MessageBox.Show("请填写站点名称");
                return;
            }
            if (string.IsNullOrEmpty(txtMobile.Text))
            {
                MessageBox.Show("请填写手机号");
                return;
            }
            if (string.IsNullOrEmpty(txtVerifyCode.Text))
            {
                MessageBox.Show("请填写验证码");
                return;
            }

            LogHelper.Trace("医院注册工作开始");

            SydaDor.Common.LicenseManage licene = new SydaDor.Common.LicenseManage();

            string dordador = string.Empty;
            string key = string.Empty;
            try
            {
                // The encrypted key is stored as LocaKey and later sent as both Code and
                // RegisterCode.
                key = SydaDor.Common.LicenseManage.DESEnCode(SydaDor.Common.LicenseManage.GetauthorizeKey());

                RegistryKey loca = Registry.CurrentUser;
                // CreateSubKey opens the subkey if it already exists, so a second registration
                // writes into the same place.
                RegistryKey key1 = loca.CreateSubKey("SoftWare\\MyHospital");
                key1.SetValue("LocaKey", key);

                LogHelper.Debug("key 加密{0}", key);

                // A key that passes checkout counts as a repeat registration. Missing non-blank
                // form values are written to the root of CurrentUser, values already there are
                // never overwritten, and the service is not contacted.
                if (SydaDor.Common.LicenseManage.checkout(key, key, "", ""))
                {
                    LogHelper.Debug("LocaKey已存在 {0}", key);
                    if (loca.GetValue("OrgCode") == null && !string.IsNullOrWhiteSpace(txtOrgCode.Text))
                    {
                        loca.SetValue("OrgCode", txtOrgCode.Text);
                    }

                    if (loca.GetValue("OrgName") == null && !string.IsNullOrWhiteSpace(txtOrgName.Text))
                    {
                        loca.SetValue("OrgName", txtOrgName.Text);
                    }

                    if (loca.GetValue("SiteName") == null && !string.IsNullOrWhiteSpace(txtSiteName.Text))
                    {
                        loca.SetValue("SiteName", txtSiteName.Text);
                    }

                    if (loca.GetValue("Mobile") == null && !string.IsNullOrWhiteSpace(txtMobile.Text))
                    {
                        loca.SetValue("Mobile", txtMobile.Text);
                    }

                    MessageBox.Show("重复注册！");
                    return;
                }

                //获取Key
                string url = licene.JalleLixUrl + "/org?OrgCredNum=" + licene.JalleLixUsername + "&OrgPsw=" + licene.JalleLixPwd;

                // The first request carries an empty key; on success its data field is the access
                // key for the next call.
                string apiJson = SydaDor.Common.LicenseManage.GetWebContent(url, "");

                RootObject root = JsonConvert.DeserializeObject<RootObject>(apiJson);

                LogHelper.Debug("获取Key:示例平台正式环境：{0},{1}", root.code, root.msg);

                // Any code other than "500" ends the registration here with the (401) message.
                if (root.code == "500")
                {
                    //正式环境获取Key

                    string encodeKey = root.data; //Key

                    // ExtCode carries the optional organisation code, and SiteCode the optional
                    // site code.
                    url = licene.JalleLixUrl + "/org/add?CodeType=100002&Code=" + key + "&RegisterCode=" + key + "&OrderFlag=0&ProductVersion=" + licene.version + "&OrgName=" + txtOrgName.Text + "&SiteName=" + txtSiteName.Text + "&SiteCode=" + txtSiteCode.Text + "&Mobile=" + txtMobile.Text + "&VerifyCode=" + txtVerifyCode.Text + "&ExtCode=" + txtOrgCode.Text;

                    LogHelper.Debug("示例平台环境：{0}", url);

                    // The second request is sent with the access key from the first reply.
                    apiJson = SydaDor.Common.LicenseManage.GetWebContent(url, encodeKey);

                    LogHelper.Debug(apiJson);

                    root = JsonConvert.DeserializeObject<RootObject>(apiJson);

                    // "500" stores the encoded payload as "content", "300" shows the server's own
                    // message, and any other code shows the (101) message.
                    if (root.code == "500")
                    {
                        dordador = root.data;

                        key1.SetValue("content", dordador);
                    }
                    else if (root.code == "300")
                    {
                        LogHelper.Trace(root.msg);
                        MessageBox.Show(root.msg);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("服务器返回数据失败！(101)");
                        LogHelper.Trace(root.msg);
                        return;
                    }

                    // An empty payload skips parsing but still reaches the success message below.
                    if (!string.IsNullOrEmpty(dordador))
                    {
                        try
                        {
                            string dordadorDecode = SydaDor.Common.LicenseManage.DESDeCode(dordador);

                            //医院代码解密
                            //获取有效数据
                            var endIndex = dordadorDecode.LastIndexOf("_");
                            // The decoded text is read as fields split by underscores, counted
                            // from the end. For "A_S01_FF_X", the last underscore is at 8, the
                            // search in "A_S01_F" finds the one at 5, and the field between them
                            // is "FF".
                            var startIndex = dordadorDecode.Substring(0, endIndex - 1).LastIndexOf("_");

                            //获取截取后的时间戳
                            string dtime = Convert.ToString(Convert.ToInt32(dordadorDecode.Substring(startIndex + 1, endIndex - startIndex - 1), 16));
                            // The hex field becomes a decimal number, for example FF gives 255.
                            // Its digits are split four, two and two into a midnight date string,
                            // so the number must have at least eight digits or Substring throws.
                            dtime = $@"{dtime.Substring(0, 4)}-{dtime.Substring(4, 2)}-{dtime.Substring(6, 2)} 00:00:00"; //厂家提供天

                            // The expiry value is stored encrypted, not as plain text.
                            key1.SetValue("exptime", SydaDor.Common.LicenseManage.DESEnCode(dtime.ToString()));
                            //站点代码
                            var startIndexType = dordadorDecode.Substring(0, startIndex - 1).LastIndexOf("_");
                            //站点代码
                            var typeCode = dordadorDecode.Substring(startIndexType + 1, startIndex - startIndexType - 1);
                            // In the example, the field before the hex field is "S01": the
                            // underscore at 1 and the one at 5 enclose it. The value is stored as
                            // unitkey and also becomes DordadorStationId.
                            key1.SetValue("unitkey", typeCode);

                            // Unlike the repeat path, these form values are always written, into
                            // the subkey, replacing older ones.
                            key1.SetValue("SiteName", txtSiteName.Text);
                            key1.SetValue("OrgName", txtOrgName.Text);
                            key1.SetValue("OrgCode", txtOrgCode.Text);
                            key1.SetValue("Mobile", txtMobile.Text);


                            opt.StationName = txtSiteName.Text;
                            opt.DordadorStationId = typeCode;
                            // Only the two named options are saved.
                            SydaDor.BLL.OptionsHelper.SaveOption(new[] { "StationName", "DordadorStationId" });
                        }
                        catch (Exception ex)
                        {
                            // A parse failure returns without a message, and the LocaKey and
                            // content values written earlier stay in the registry.
                            LogHelper.Error("分析服务器返回数据！示例平台环境{0}", ex);
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("获取Key,服务器返回数据失败！(401)");
                    return;
                }

                loca.Close();
                // "请重新启动" is the caption of the box; the text says the registration succeeded.
                MessageBox.Show("注册成功", "请重新启动");

                Close();
            }
            catch
            {
                // Network, JSON and registry errors end up here and are only logged; the user sees
                // no message.
                LogHelper.Error("注册工作出错！");
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            //查询机构编码
            string orgName = txtOrgName.Text.Trim();

            // The name is trimmed before the check, so a name of only spaces is rejected here.
            if (string.IsNullOrEmpty(orgName))
            {
                MessageBox.Show("请填写医疗机构名称");
                return;
            }

            SydaDor.Common.LicenseManage licene = new SydaDor.Common.LicenseManage();

            //获取Key
            string url = licene.JalleLixUrl + "/org?OrgCredNum=" + licene.JalleLixUsername + "&OrgPsw=" + licene.JalleLixPwd;

            string apiJson = SydaDor.Common.LicenseManage.GetWebContent(url, "");

            RootObject root = JsonConvert.DeserializeObject<RootObject>(apiJson);
            // If the access-key request returns a code other than "500", nothing is shown to the
            // user.
            if (root.code == "500")
            {
                //正式环境获取Key

                string encodeKey = root.data; //Key

                //获取服务器地址
                url = licene.JalleLixUrl + "/org/list?name=" + orgName;

                apiJson = SydaDor.Common.LicenseManage.GetWebContent(url, encodeKey);

                //解析返回值
                JObject jo = JObject.Parse(apiJson);

                //返回值类型
                string returncode = jo["code"].ToString();

                // rows is read from every reply and shown as the message when the code is not
                // "500".
                string rows = jo["rows"].ToString();

                if (returncode == "500")
                {
                    JArray ja = (JArray)jo["data"];

                    if (ja.Count > 0)
                    {
                        // Only the first match is used when several organisations share the name.
                        string code = ja[0]["code"].ToString();
                        txtOrgCode.Text = code;
                    }
                    else
                        MessageBox.Show("没有机构数据！");
                }
                else
                {
                    MessageBox.Show(rows);
                    LogHelper.Trace(rows);
                }
            }
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMobile.Text))
            {
                MessageBox.Show("请填写手机号");
                return;
            }

            try
            {
                SydaDor.Common.LicenseManage licene = new SydaDor.Common.LicenseManage();

                //获取服务器地址
                string url = licene.JalleLixUrl + "/codeVerify/sendcode?mobile=" + txtMobile.Text;

                string apiJson = SydaDor.Common.LicenseManage.GetWebContent(url, "");

                LogHelper.Debug(apiJson);

                RootObject root = JsonConvert.DeserializeObject<RootObject>(apiJson);
                // A successful send shows nothing, and only a code other than "500" is reported.
                if (root.code != "500")
                {
                    MessageBox.Show("客户端获取验证码失败！");
                    LogHelper.Trace(root.msg);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("客户端获取验证码失败！");
                LogHelper.Error("客户端获取验证码失败！", ex);
            }
        }

        #endregion

        /// <summary>
        /// Closes the form, like btnClose_Click.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }
    }
}
