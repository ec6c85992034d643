/*
 * Edits the "DB" section of the owning form's INI file and mirrors it onto that form. When the
 * dialog loads, it reads the keys Model, IP, Port, UserName, PassWords, DatabaseName, SignMethod
 * and LocalPath into the controls. The Save button writes the same keys back and then copies the
 * values onto the matching fields of the owning Main form. The password is kept only as the
 * lowercase MD5 hex string from StrMD5. The browse button only fills the local path box; nothing
 * is stored until Save is pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace Weighing
{
    /// <summary>
    /// The controls below are created and placed by InitializeComponent, and their values come only
    /// from the INI file read in NetSettings_Load.
    /// </summary>
    public class NetSettings : Form
    {
        #region 变量声明

        private Label Lbl_Model;
        private Label Lbl_IP;
        private Label Lbl_Port;
        private Label Lbl_UserName;
        private Label Lbl_PassWord;
        private ComboBox Cmb_Model;
        private TextBox Txt_IP;
        private TextBox Txt_Port;
        private TextBox Txt_UserName;
        private TextBox Txt_PassWord;
        private Button Btn_Save;
        private TextBox Txt_DatabaseName;
        private Label Lbl_SignMethod;
        private Label Lbl_DatabaseName;
        private ComboBox Cmb_SignMethod;
        private TextBox Txt_LocalPath;
        private Label Lbl_LocalPath;
        private Button Btn_LocalPath;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion 

        /// <summary>
        /// The constructor only builds the controls; they stay empty until the Load event, because
        /// filling them needs the Owner form and its INI path.
        /// </summary>
        public NetSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载时读取配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NetSettings_Load(object sender, EventArgs e)
        {
            // If the dialog is shown without an owner, parent is null and the first INI read below
            // throws a NullReferenceException.
            Main parent = (Main)this.Owner;
            // Any value other than the two known model names, including a missing key (empty
            // default), selects index 0.
            string result = RWini.ReadIniData("DB", "Model", "", parent.IniFilePsth);
            switch (result)
            {
                case "rtcMWServer":
                    Cmb_Model.SelectedIndex = 0;
                    break;
                case "Local":
                    Cmb_Model.SelectedIndex = 1;
                    break;
                default:
                    Cmb_Model.SelectedIndex = 0;
                    break;
            }
            Txt_IP.Text          = RWini.ReadIniData("DB", "IP", "", parent.IniFilePsth);
            Txt_Port.Text        = RWini.ReadIniData("DB", "Port", "", parent.IniFilePsth);
            Txt_UserName.Text    = RWini.ReadIniData("DB", "UserName", "", parent.IniFilePsth);
            // The stored value is the MD5 hex digest, not the plain password, so the box shows the
            // hash after loading.
            Txt_PassWord.Text    = RWini.ReadIniData("DB", "PassWords", "", parent.IniFilePsth);
            Txt_DatabaseName.Text = RWini.ReadIniData("DB", "DatabaseName", "", parent.IniFilePsth);
            // Cmb_SignMethod is a drop-down list holding "md5" and "hmac", so the stored text is
            // matched against those two items rather than typed in freely.
            Cmb_SignMethod.Text = RWini.ReadIniData("DB", "SignMethod", "", parent.IniFilePsth);
            Txt_LocalPath.Text = RWini.ReadIniData("DB", "LocalPath", "", parent.IniFilePsth);
        }

        /// <summary>
        /// 保存参数设置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Owner must be the Main form that opened this dialog; both handlers cast it and read
            // IniFilePsth from it.
            Main parent = (Main)this.Owner;

            // Every branch of the switch below assigns this value again, so this initial value is
            // never the one written.
            string DatabaseModel = "Local";
            // Index 0 maps to "rtcMWServer" and 1 to "Local", matching the load mapping; the combo
            // is a drop-down list, so other indexes only occur when nothing is selected.
            switch (Cmb_Model.SelectedIndex)
            {
                case 0:
                    DatabaseModel = "rtcMWServer";
                    break;
                case 1:
                    DatabaseModel = "Local";
                    break;
                default:
                    DatabaseModel = "Local";
                    break;
            }
            // Each key is written with its own call, so if a later write fails, the keys before it
            // are already saved.
            RWini.WriteIniData("DB", "Model",        DatabaseModel,      parent.IniFilePsth);
            RWini.WriteIniData("DB", "LocalPath",    Txt_LocalPath.Text, parent.IniFilePsth);
            RWini.WriteIniData("DB", "IP",           Txt_IP.Text,        parent.IniFilePsth);
            RWini.WriteIniData("DB", "Port",         Txt_Port.Text,      parent.IniFilePsth);
            RWini.WriteIniData("DB", "DatabaseName", Txt_DatabaseName.Text, parent.IniFilePsth);
            RWini.WriteIniData("DB", "UserName",     Txt_UserName.Text,  parent.IniFilePsth);
            RWini.WriteIniData("DB", "SignMethod", Cmb_SignMethod.Text, parent.IniFilePsth);
            //MD5加密密码

            parent.DatabaseModel  = DatabaseModel;
            // These assignments copy the same text that was just written to the INI file, so the
            // owner's fields and the file agree after a save, apart from the password.
            parent.DatabasePath   = Txt_LocalPath.Text;
            parent.DatabaseURL    = Txt_IP.Text;
            parent.DatabasePort   = Txt_Port.Text;
            parent.DatabaseUser   = Txt_UserName.Text;
            parent.DatabaseName   = Txt_DatabaseName.Text;
            parent.sign_method = Cmb_SignMethod.Text;
            // A password field left unchanged still holds the stored hash read on load, so it
            // matches the INI value and is not hashed a second time; any typed change is hashed
            // and stored. The owner's DatabasePassword is only updated on that branch.
            if (Txt_PassWord.Text != RWini.ReadIniData("DB", "PassWords", "", parent.IniFilePsth))
            {
                // The box text is hashed twice, once for the file and once for the owner, and both
                // give the same 32-character string. For example, a typed "abc" is stored as a
                // 32-character lowercase hex digest, not as "abc".
                RWini.WriteIniData("DB", "PassWords", StrMD5(Txt_PassWord.Text), parent.IniFilePsth);
                parent.DatabasePassword = (StrMD5(Txt_PassWord.Text));
            }
            // The message is shown only after all the writes above have returned, and the dialog
            // stays open afterwards.
            MessageBox.Show("保存成功");
        }
        /// <summary>
        /// md5加密算法
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string StrMD5(string source)
        {
            // Input is encoded as UTF-8 before hashing, so the same text gives the same digest
            // regardless of system code page.
            byte[] sor = Encoding.UTF8.GetBytes(source);
            // Each call creates its own MD5 instance and disposes of it after use, so no hashing
            // state is shared between calls.
            MD5 md5 = MD5.Create();
            byte[] result = md5.ComputeHash(sor);
            StringBuilder strbul = new StringBuilder(40);
            for (int i = 0; i < result.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, so the 16-byte MD5 digest always
                // yields a 32-character string; the builder capacity of 40 covers that.
                strbul.Append(result[i].ToString("x2"));//加密结果"x2"结果为32位,"x3"结果为48位,"x4"结果为64位
            }
            md5.Dispose();

            return strbul.ToString();
        }

        /// <summary>
        /// Lets the user pick the local database file; a cancelled dialog leaves the path box as it
        /// was.
        /// </summary>
        private void Btn_LocalPath_Click(object sender, EventArgs e)
        {
            // The using block disposes of the dialog whether or not a file was chosen.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Assigning Text replaces the whole box with the chosen path.
                    Txt_LocalPath.Text = dialog.FileName;
                }
            }
        }

        #region 窗体生成代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added components that need disposal, so the
            // check avoids calling Dispose on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lbl_Model = new System.Windows.Forms.Label();
            this.Lbl_IP = new System.Windows.Forms.Label();
            this.Lbl_Port = new System.Windows.Forms.Label();
            this.Lbl_UserName = new System.Windows.Forms.Label();
            this.Lbl_PassWord = new System.Windows.Forms.Label();
            this.Cmb_Model = new System.Windows.Forms.ComboBox();
            this.Txt_IP = new System.Windows.Forms.TextBox();
            this.Txt_Port = new System.Windows.Forms.TextBox();
            this.Txt_UserName = new System.Windows.Forms.TextBox();
            this.Txt_PassWord = new System.Windows.Forms.TextBox();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Txt_DatabaseName = new System.Windows.Forms.TextBox();
            this.Lbl_SignMethod = new System.Windows.Forms.Label();
            this.Lbl_DatabaseName = new System.Windows.Forms.Label();
            this.Cmb_SignMethod = new System.Windows.Forms.ComboBox();
            this.Txt_LocalPath = new System.Windows.Forms.TextBox();
            this.Lbl_LocalPath = new System.Windows.Forms.Label();
            this.Btn_LocalPath = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lbl_Model
            // 
            this.Lbl_Model.AutoSize = true;
            this.Lbl_Model.Location = new System.Drawing.Point(96, 50);
            this.Lbl_Model.Name = "Lbl_Model";
            this.Lbl_Model.Size = new System.Drawing.Size(65, 12);
            this.Lbl_Model.TabIndex = 0;
            this.Lbl_Model.Text = "数据库类型";
            // 
            // Lbl_IP
            // 
            this.Lbl_IP.AutoSize = true;
            this.Lbl_IP.Location = new System.Drawing.Point(144, 99);
            this.Lbl_IP.Name = "Lbl_IP";
            this.Lbl_IP.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP.TabIndex = 1;
            this.Lbl_IP.Text = "IP";
            // 
            // Lbl_Port
            // 
            this.Lbl_Port.AutoSize = true;
            this.Lbl_Port.Location = new System.Drawing.Point(132, 148);
            this.Lbl_Port.Name = "Lbl_Port";
            this.Lbl_Port.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port.TabIndex = 2;
            this.Lbl_Port.Text = "端口";
            // 
            // Lbl_UserName
            // 
            this.Lbl_UserName.AutoSize = true;
            this.Lbl_UserName.Location = new System.Drawing.Point(120, 197);
            this.Lbl_UserName.Name = "Lbl_UserName";
            this.Lbl_UserName.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName.TabIndex = 3;
            this.Lbl_UserName.Text = "用户名";
            // 
            // Lbl_PassWord
            // 
            this.Lbl_PassWord.AutoSize = true;
            this.Lbl_PassWord.Location = new System.Drawing.Point(132, 246);
            this.Lbl_PassWord.Name = "Lbl_PassWord";
            this.Lbl_PassWord.Size = new System.Drawing.Size(29, 12);
            this.Lbl_PassWord.TabIndex = 4;
            this.Lbl_PassWord.Text = "密码";
            // 
            // Cmb_Model
            // 
            this.Cmb_Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model.FormattingEnabled = true;
            this.Cmb_Model.Items.AddRange(new object[] {
            "中间件",
            "本地sqlite数据库"});
            this.Cmb_Model.Location = new System.Drawing.Point(185, 46);
            this.Cmb_Model.Name = "Cmb_Model";
            this.Cmb_Model.Size = new System.Drawing.Size(100, 20);
            this.Cmb_Model.TabIndex = 5;
            // 
            // Txt_IP
            // 
            this.Txt_IP.Location = new System.Drawing.Point(185, 95);
            this.Txt_IP.Name = "Txt_IP";
            this.Txt_IP.Size = new System.Drawing.Size(100, 21);
            this.Txt_IP.TabIndex = 6;
            // 
            // Txt_Port
            // 
            this.Txt_Port.Location = new System.Drawing.Point(185, 144);
            this.Txt_Port.Name = "Txt_Port";
            this.Txt_Port.Size = new System.Drawing.Size(100, 21);
            this.Txt_Port.TabIndex = 7;
            // 
            // Txt_UserName
            // 
            this.Txt_UserName.Location = new System.Drawing.Point(185, 193);
            this.Txt_UserName.Name = "Txt_UserName";
            this.Txt_UserName.Size = new System.Drawing.Size(100, 21);
            this.Txt_UserName.TabIndex = 8;
            // 
            // Txt_PassWord
            // 
            this.Txt_PassWord.Location = new System.Drawing.Point(185, 242);
            this.Txt_PassWord.Name = "Txt_PassWord";
            this.Txt_PassWord.PasswordChar = '●';
            this.Txt_PassWord.Size = new System.Drawing.Size(100, 21);
            this.Txt_PassWord.TabIndex = 9;
            // 
            // Btn_Save
            // 
            this.Btn_Save.ForeColor = System.Drawing.Color.Black;
            this.Btn_Save.Location = new System.Drawing.Point(687, 405);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save.TabIndex = 10;
            this.Btn_Save.Text = "保存";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Txt_DatabaseName
            // 
            this.Txt_DatabaseName.Location = new System.Drawing.Point(423, 95);
            this.Txt_DatabaseName.Name = "Txt_DatabaseName";
            this.Txt_DatabaseName.Size = new System.Drawing.Size(100, 21);
            this.Txt_DatabaseName.TabIndex = 13;
            // 
            // Lbl_SignMethod
            // 
            this.Lbl_SignMethod.AutoSize = true;
            this.Lbl_SignMethod.Location = new System.Drawing.Point(346, 148);
            this.Lbl_SignMethod.Name = "Lbl_SignMethod";
            this.Lbl_SignMethod.Size = new System.Drawing.Size(53, 12);
            this.Lbl_SignMethod.TabIndex = 12;
            this.Lbl_SignMethod.Text = "验证方式";
            // 
            // Lbl_DatabaseName
            // 
            this.Lbl_DatabaseName.AutoSize = true;
            this.Lbl_DatabaseName.Location = new System.Drawing.Point(334, 99);
            this.Lbl_DatabaseName.Name = "Lbl_DatabaseName";
            this.Lbl_DatabaseName.Size = new System.Drawing.Size(65, 12);
            this.Lbl_DatabaseName.TabIndex = 11;
            this.Lbl_DatabaseName.Text = "数据库名称";
            // 
            // Cmb_SignMethod
            // 
            this.Cmb_SignMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SignMethod.FormattingEnabled = true;
            this.Cmb_SignMethod.Items.AddRange(new object[] {
            "md5",
            "hmac"});
            this.Cmb_SignMethod.Location = new System.Drawing.Point(423, 140);
            this.Cmb_SignMethod.Name = "Cmb_SignMethod";
            this.Cmb_SignMethod.Size = new System.Drawing.Size(100, 20);
            this.Cmb_SignMethod.TabIndex = 14;
            // 
            // Txt_LocalPath
            // 
            this.Txt_LocalPath.Location = new System.Drawing.Point(423, 193);
            this.Txt_LocalPath.Name = "Txt_LocalPath";
            this.Txt_LocalPath.Size = new System.Drawing.Size(297, 21);
            this.Txt_LocalPath.TabIndex = 16;
            // 
            // Lbl_LocalPath
            // 
            this.Lbl_LocalPath.AutoSize = true;
            this.Lbl_LocalPath.Location = new System.Drawing.Point(310, 197);
            this.Lbl_LocalPath.Name = "Lbl_LocalPath";
            this.Lbl_LocalPath.Size = new System.Drawing.Size(89, 12);
            this.Lbl_LocalPath.TabIndex = 15;
            this.Lbl_LocalPath.Text = "本地数据库地址";
            // 
            // Btn_LocalPath
            // 
            this.Btn_LocalPath.ForeColor = System.Drawing.Color.Black;
            this.Btn_LocalPath.Location = new System.Drawing.Point(718, 193);
            this.Btn_LocalPath.Name = "Btn_LocalPath";
            this.Btn_LocalPath.Size = new System.Drawing.Size(21, 21);
            this.Btn_LocalPath.TabIndex = 17;
            this.Btn_LocalPath.Text = "…";
            this.Btn_LocalPath.UseVisualStyleBackColor = true;
            this.Btn_LocalPath.Click += new System.EventHandler(this.Btn_LocalPath_Click);
            // 
            // NetSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.Btn_LocalPath);
            this.Controls.Add(this.Txt_LocalPath);
            this.Controls.Add(this.Lbl_LocalPath);
            this.Controls.Add(this.Cmb_SignMethod);
            this.Controls.Add(this.Txt_DatabaseName);
            this.Controls.Add(this.Lbl_SignMethod);
            this.Controls.Add(this.Lbl_DatabaseName);
            this.Controls.Add(this.Btn_Save);
            this.Controls.Add(this.Txt_PassWord);
            this.Controls.Add(this.Txt_UserName);
            this.Controls.Add(this.Txt_Port);
            this.Controls.Add(this.Txt_IP);
            this.Controls.Add(this.Cmb_Model);
            this.Controls.Add(this.Lbl_PassWord);
            this.Controls.Add(this.Lbl_UserName);
            this.Controls.Add(this.Lbl_Port);
            this.Controls.Add(this.Lbl_IP);
            this.Controls.Add(this.Lbl_Model);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "NetSettings";
            this.Text = "NetSettings";
            this.Load += new System.EventHandler(this.NetSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
