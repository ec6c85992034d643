/*
 * Lets the logged-in operator change their own password. On load the form translates its text and
 * shows the current user name. Save first checks that all three boxes are filled and that the two
 * new entries match. It then loads the user record by name and compares the encoded old entry with
 * the stored value; only on a match does it store the encoded new entry and close. The return
 * button closes the form without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 更改操作员密码
    /// </summary>
    public sealed class ChangePasswordForm : Form
    {
        private IContainer components;
        private Label label21;
        private Label label22;
        private TextBox textBox_OldPassword;
        private TextBox textBox_Password;
        private Label label23;
        private TextBox textBox_AgainPassword;
        private Label label24;
        private Button btn_OK;
        private Button button3;
        private Label starter;
        private TableLayoutPanel OkCancelbutton;
        readonly WeighingMainForm frm = System.Windows.Forms.Application.OpenForms["MainForm"] as WeighingMainForm;
        public ChangePasswordForm()
        {
            InitializeComponent();
            FormExt.EscapeToQuit(this);
            SkinManager.ApplySkin(this, true, new Control[0]);
        }
        private void UserChangePassword_Load(object sender, EventArgs e)
        {
            // The translation key is this.Name, which InitializeComponent sets to
            // "UserChangePassword" rather than the class name.
            Weighing.MultiLanguage.Translate(this.Name, this, true);
            // Replaces the designer placeholder with the name of the user who is logged in.
            starter.Text = UserLoginManager.UserName;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {

            // The checks run in order and the first empty box stops the save; both new-password
            // boxes share the same message key.
            if (textBox_OldPassword.Text == String.Empty)
            {
                MessageBox.Show(MultiLanguage.Translate("OldPasswordIsNull"));
                return;
            }
            else if (textBox_Password.Text == String.Empty)
            {
                MessageBox.Show(MultiLanguage.Translate("NewPasswordIsNull"));
                return;
            }
            else if (textBox_AgainPassword.Text == String.Empty)
            {
                MessageBox.Show(MultiLanguage.Translate("NewPasswordIsNull"));
                return;
            }

            else if (textBox_Password.Text != textBox_AgainPassword.Text)
            {
                // On a mismatch both new-password boxes are cleared but the old-password box keeps
                // its text.
                MessageBox.Show(MultiLanguage.Translate("NewPasswordIsNotConsistent"));
                textBox_Password.Text = String.Empty;
                textBox_AgainPassword.Text = String.Empty;
                return;
            }
            else
            {

                // If no user with the current name is found, nothing is saved, no message is shown
                // and the form stays open.
                UsersEntity entity = BLL.UsersBLL.Instance.Get(i => i.UserName == UserLoginManager.UserName);
                if (entity != null)
                {
                    String defaultPassword = entity.Password;//原来密码

                    // The stored value is encoded, so the typed old password goes through the same
                    // LicenseManage.Encode and the two encoded strings are compared.
                    String password = LicenseManage.Encode(textBox_OldPassword.Text.ToString());
                    if (defaultPassword != password)
                    {
                        LogHelper.Error("原密码错误");
                        MessageBox.Show(MultiLanguage.Translate("OldPasswordIsError"));
                        textBox_OldPassword.Text = String.Empty;
                        return;
                    }
                    entity.Password = LicenseManage.Encode(textBox_Password.Text);
                    // The record is saved under its own UserID, so only this user's row changes.
                    BLL.UsersBLL.Instance.Save(entity, entity.UserID);
                    MessageBox.Show(MultiLanguage.Translate("PasswordSuccess"));
                    this.Close();
                }


            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordForm));
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_OldPassword = new System.Windows.Forms.TextBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_AgainPassword = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.starter = new System.Windows.Forms.Label();
            this.OkCancelbutton = new System.Windows.Forms.TableLayoutPanel();
            this.OkCancelbutton.SuspendLayout();
            this.SuspendLayout();
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(86, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 12);
            this.label21.TabIndex = 32;
            this.label21.Text = "操作员";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(86, 64);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 34;
            this.label22.Text = "原密码";
            // 
            // textBox_OldPassword
            // 
            this.textBox_OldPassword.AcceptsTab = true;
            this.textBox_OldPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox_OldPassword.Location = new System.Drawing.Point(139, 60);
            this.textBox_OldPassword.Name = "textBox_OldPassword";
            this.textBox_OldPassword.PasswordChar = '●';
            this.textBox_OldPassword.Size = new System.Drawing.Size(121, 21);
            this.textBox_OldPassword.TabIndex = 35;
            // 
            // textBox_Password
            // 
            this.textBox_Password.AcceptsTab = true;
            this.textBox_Password.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox_Password.Location = new System.Drawing.Point(139, 107);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '●';
            this.textBox_Password.Size = new System.Drawing.Size(121, 21);
            this.textBox_Password.TabIndex = 37;
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(86, 111);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(47, 12);
            this.label23.TabIndex = 36;
            this.label23.Text = "新密码";
            // 
            // textBox_AgainPassword
            // 
            this.textBox_AgainPassword.AcceptsTab = true;
            this.textBox_AgainPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox_AgainPassword.Location = new System.Drawing.Point(139, 154);
            this.textBox_AgainPassword.Name = "textBox_AgainPassword";
            this.textBox_AgainPassword.PasswordChar = '●';
            this.textBox_AgainPassword.Size = new System.Drawing.Size(121, 21);
            this.textBox_AgainPassword.TabIndex = 39;
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(86, 158);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 12);
            this.label24.TabIndex = 38;
            this.label24.Text = "新密码";
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_OK.Location = new System.Drawing.Point(58, 243);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 33);
            this.btn_OK.TabIndex = 41;
            this.btn_OK.Text = "保存";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button3.Location = new System.Drawing.Point(212, 243);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 33);
            this.button3.TabIndex = 41;
            this.button3.Text = "返回";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // starter
            // 
            this.starter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starter.AutoSize = true;
            this.starter.ForeColor = System.Drawing.Color.White;
            this.starter.Location = new System.Drawing.Point(139, 17);
            this.starter.Name = "starter";
            this.starter.Size = new System.Drawing.Size(41, 12);
            this.starter.TabIndex = 42;
            this.starter.Text = "admin";
            // 
            // OkCancelbutton
            // 
            this.OkCancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OkCancelbutton.ColumnCount = 2;
            this.OkCancelbutton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.OkCancelbutton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.OkCancelbutton.Controls.Add(this.label21, 0, 0);
            this.OkCancelbutton.Controls.Add(this.starter, 1, 0);
            this.OkCancelbutton.Controls.Add(this.label22, 0, 1);
            this.OkCancelbutton.Controls.Add(this.textBox_AgainPassword, 1, 3);
            this.OkCancelbutton.Controls.Add(this.textBox_OldPassword, 1, 1);
            this.OkCancelbutton.Controls.Add(this.label24, 0, 3);
            this.OkCancelbutton.Controls.Add(this.label23, 0, 2);
            this.OkCancelbutton.Controls.Add(this.textBox_Password, 1, 2);
            this.OkCancelbutton.Controls.Add(this.btn_OK, 0, 5);
            this.OkCancelbutton.Controls.Add(this.button3, 1, 5);
            this.OkCancelbutton.Location = new System.Drawing.Point(13, 36);
            this.OkCancelbutton.Name = "OkCancelbutton";
            this.OkCancelbutton.RowCount = 6;
            this.OkCancelbutton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.OkCancelbutton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.OkCancelbutton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.OkCancelbutton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.OkCancelbutton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.OkCancelbutton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.OkCancelbutton.Size = new System.Drawing.Size(363, 284);
            this.OkCancelbutton.TabIndex = 43;
            // 
            // ChangePasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(388, 348);
            this.Controls.Add(this.OkCancelbutton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserChangePassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.UserChangePassword_Load);
            this.OkCancelbutton.ResumeLayout(false);
            this.OkCancelbutton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
