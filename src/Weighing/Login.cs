/*
 * Handles sign-in for the weighing application. On load, a per-user registry expiry date decides
 * whether the red registration label is shown; while it is shown, login is refused. Otherwise the
 * typed password is DES-encrypted and matched against the users table, and the chosen
 * save-password and auto-login settings are written to the INI file. On a later load those
 * settings refill the fields and, with auto-login on, run the login handler straight away.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using NLog;
using Microsoft.Win32;

namespace Weighing
{
    public partial class Login : Form
    {
        //登录界面

        const string KEY_64 = "CHANGEME";//注意了，必须是8位 
        const string IV_64 = "CHANGEME";


        public Login()
        {
            InitializeComponent();
        }

        // 使用DES加密的CBC模式
        public string Encode(string data)
        {
            // The key and IV each give 8 ASCII bytes, the 64-bit size DES takes. They are fixed,
            // so the same plaintext always yields the same Base64 text, which lets the login query
            // compare stored ciphertext directly.
            byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);
            byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(IV_64);
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            int i = cryptoProvider.KeySize;
            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cst);
            sw.Write(data);
            sw.Flush();
            // FlushFinalBlock pads and writes the last block; without it the output would be cut
            // short and would not decrypt.
            cst.FlushFinalBlock();
            sw.Flush();
            // GetBuffer can be longer than the data written, so only ms.Length bytes are encoded.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        // 使用DES解密的CBC模式
        public string Decode(string data)
        {
            byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);
            byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(IV_64);
            byte[] byEnc;
            try
            {
                // Input that is not Base64 gives null instead of an exception. A wrong key or
                // corrupt ciphertext is not caught here and fails later, while reading.
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                return null;
            }

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            return sr.ReadToEnd();
        }

        //MD5 32位十六进制
        public static string StrMD5(string source)
        {
            byte[] bufMD5 = System.Text.Encoding.UTF8.GetBytes(source);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // The hash is 16 bytes; each becomes two lowercase hex digits (0x0A gives "0a"), so
            // the result is 32 characters.
            byte[] JieGuo = md5.ComputeHash(bufMD5);
            System.Text.StringBuilder sb = new System.Text.StringBuilder(40);
            for (int i = 0; i < JieGuo.Length; i++)
            {
                sb.Append(JieGuo[i].ToString("x2"));
            }
            md5.Dispose();
            return sb.ToString();
        }

        private void Btn_Login_Click(object sender, EventArgs e)
        {
            // The label is shown by Login_Load when the registration check fails, so it doubles as
            // the "not licensed" flag.
            if (lab_reg.Visible == true)
            {
                MessageBox.Show("软件未注册或已经到期，请单击登录界面下方红色字注册并注册软件!");
                return;
            }
            string UserName1 = this.Txt_UserName.Text;
            string UserPassword1 = this.Txt_Pwd.Text;
            if (UserName1.Equals("") || UserPassword1.Equals(""))
            {
                MessageBox.Show("用户名或密码不能为空!");
            }
            else
            {
                Main main = new Main();
                // Doubling single quotes keeps each value inside its SQL string literal. The
                // password is compared in encrypted form, the same form Encode produced when it
                // was stored.
                string strSelect = "SELECT * FROM users where username='" + UserName1.Replace("'", "''") + "' and password='" + Encode(UserPassword1).Replace("'", "''") + "'";

                DataSet ds = main.DatabaseCmd(strSelect, main.DatabasePath, false);

                // DatabaseCmd reports failure through a table named "Error". The first three cells
                // of its first row are joined for the log, and the user gets no message box.
                if (ds.Tables.Contains("Error"))
                {
                    Logger logger = LogManager.GetLogger("Error_Nlog");
                    logger.Error(ds.Tables["Error"].Rows[0][0].ToString() + ds.Tables["Error"].Rows[0][1].ToString() + ds.Tables["Error"].Rows[0][2].ToString());
                }
                else if (ds.Tables["data"].Rows.Count < 1)
                {
                    Logger logger = LogManager.GetLogger("Error_Nlog");
                    logger.Error("用户名或密码不正确，请重新输入!" + UserName1);
                    MessageBox.Show("用户名或密码不正确，请重新输入!");
                }
                else
                {
                    if (this.CHB_SavePwd.Checked == true)
                    {
                        RWini.WriteIniData("System", "UserName", this.Txt_UserName.Text, main.IniFilePsth);
                        RWini.WriteIniData("System", "Password", Encode(this.Txt_Pwd.Text), main.IniFilePsth);
                        RWini.WriteIniData("System", "SavePwd", "true", main.IniFilePsth);
                    }
                    else
                    {
                        // With save-password off, the stored name and password are blanked, so an
                        // earlier saved login does not come back on the next load.
                        RWini.WriteIniData("System", "UserName", "", main.IniFilePsth);
                        RWini.WriteIniData("System", "Password", "", main.IniFilePsth);
                        RWini.WriteIniData("System", "SavePwd", "false", main.IniFilePsth);
                    }
                    if (this.CHB_AutoLogin.Checked == true)
                        RWini.WriteIniData("System", "AutoLogin", "true", main.IniFilePsth);
                    else
                        RWini.WriteIniData("System", "AutoLogin", "false", main.IniFilePsth);
                    // Setting DialogResult to OK tells the caller that login succeeded.
                    DialogResult = DialogResult.OK;
                    this.Dispose();
                    this.Close();
                }
            }
        }

        private void Btn_Cacel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            DateTime Localday = System.DateTime.Now;////取得本地日期
            Localday = Localday.Date;
            // Converting through the short date string leaves a midnight DateTime, so only whole
            // days count in the expiry check.
            DateTime now = Convert.ToDateTime(Localday.ToShortDateString());


            RegistryKey hkml = Registry.CurrentUser;
            RegistryKey reg = hkml.CreateSubKey("software\\DordaDorSystem");
            if (reg == null)
            {
                lab_reg.Visible = true;
                MessageBox.Show("软件未注册或已经到期，请单击登录界面下方红色字注册并注册软件!");

            }
            else
            {
                lab_reg.Visible = false;
                try
                {


                    // A missing ExpireDate or unreadable date lands in the catch and is treated as
                    // expired. A positive difference means today is past the expiry date: expiry
                    // on the 10th and today the 12th gives 2, so the software counts as expired.
                    // Expiry today gives 0 and is still allowed.
                    DateTime date = Convert.ToDateTime(reg.GetValue("ExpireDate").ToString()); //到期时间
                    int resultday = now.Subtract(date).Days;
                    if (resultday > 0)
                    {
                        lab_reg.Visible = true;
                        MessageBox.Show("软件已经到期，请单击登录界面下方红色字注册并注册软件!");
                    }

                }
                catch
                {
                    lab_reg.Visible = true;
                    MessageBox.Show("软件已经到期，请单击登录界面下方红色字注册并注册软件!");
                }
            }
            reg.Close();
            
            this.Txt_UserName.Focus();
            Main main = new Main();
            if (RWini.ReadIniData("System", "SavePwd", "", main.IniFilePsth) == "true")
            {
                this.Txt_UserName.Text = RWini.ReadIniData("System", "UserName", "", main.IniFilePsth);
                // The saved password was written with Encode, so Decode restores the plain text
                // for the field.
                this.Txt_Pwd.Text = Decode(RWini.ReadIniData("System", "Password", "", main.IniFilePsth));
                this.CHB_SavePwd.Checked = true;
            }
            else
                this.CHB_SavePwd.Checked = false;
            if (RWini.ReadIniData("System", "AutoLogin", "", main.IniFilePsth) == "true")
            {
                this.CHB_AutoLogin.Checked = true;
                // With auto-login on, the login handler runs during Load, using the refilled
                // fields and the registration state just set above.
                Btn_Login_Click(null, null);
            }
            else
                this.CHB_AutoLogin.Checked = false;
        }

        private void Txt_UserId_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 13 is Enter. It moves focus to the next field rather than submitting.
            if (e.KeyValue == 13)
            {
                Txt_Pwd.Focus();
            }
        }

        private void Txt_Pwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                // Enter only focuses the login button; a second Enter then presses it.
                Btn_Login.Focus();
            }
        }

        private void lab_reg_Click(object sender, EventArgs e)
        {
            // Opens the native license dialog. Its result is ignored, and the label stays visible
            // until the form is loaded again.
            LicenseManage.OpenLicenseConfig();
        }


        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The form is shown modeless, so the login form stays usable while it is open.
            TmpReg tmpReg = new TmpReg();
            tmpReg.Show();
        }
    }
}
