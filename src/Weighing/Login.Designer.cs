namespace Weighing
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Txt_UserName = new System.Windows.Forms.TextBox();
            this.Lbl_start1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Txt_Pwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Btn_Login = new System.Windows.Forms.Button();
            this.Btn_Cacel = new System.Windows.Forms.Button();
            this.CHB_SavePwd = new System.Windows.Forms.CheckBox();
            this.CHB_AutoLogin = new System.Windows.Forms.CheckBox();
            this.lab_reg = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Txt_UserName
            // 
            this.Txt_UserName.AcceptsTab = true;
            this.Txt_UserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.Txt_UserName.Location = new System.Drawing.Point(154, 117);
            this.Txt_UserName.Name = "Txt_UserName";
            this.Txt_UserName.Size = new System.Drawing.Size(121, 21);
            this.Txt_UserName.TabIndex = 21;
            this.Txt_UserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_UserId_KeyDown);
            // 
            // Lbl_start1
            // 
            this.Lbl_start1.AutoSize = true;
            this.Lbl_start1.ForeColor = System.Drawing.Color.White;
            this.Lbl_start1.Location = new System.Drawing.Point(85, 120);
            this.Lbl_start1.Name = "Lbl_start1";
            this.Lbl_start1.Size = new System.Drawing.Size(47, 12);
            this.Lbl_start1.TabIndex = 20;
            this.Lbl_start1.Text = "登录名:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(85, 179);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "密  码:";
            // 
            // Txt_Pwd
            // 
            this.Txt_Pwd.AcceptsTab = true;
            this.Txt_Pwd.Location = new System.Drawing.Point(154, 176);
            this.Txt_Pwd.Name = "Txt_Pwd";
            this.Txt_Pwd.PasswordChar = '*';
            this.Txt_Pwd.Size = new System.Drawing.Size(121, 21);
            this.Txt_Pwd.TabIndex = 23;
            this.Txt_Pwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Pwd_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(35, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(326, 27);
            this.label2.TabIndex = 24;
            this.label2.Text = "恒 远 智 能 称 重 系 统";
            // 
            // Btn_Login
            // 
            this.Btn_Login.Location = new System.Drawing.Point(69, 270);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(75, 23);
            this.Btn_Login.TabIndex = 25;
            this.Btn_Login.Text = "登  录";
            this.Btn_Login.UseVisualStyleBackColor = true;
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // Btn_Cacel
            // 
            this.Btn_Cacel.Location = new System.Drawing.Point(227, 270);
            this.Btn_Cacel.Name = "Btn_Cacel";
            this.Btn_Cacel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cacel.TabIndex = 26;
            this.Btn_Cacel.Text = "取  消";
            this.Btn_Cacel.UseVisualStyleBackColor = true;
            this.Btn_Cacel.Click += new System.EventHandler(this.Btn_Cacel_Click);
            // 
            // CHB_SavePwd
            // 
            this.CHB_SavePwd.AutoSize = true;
            this.CHB_SavePwd.ForeColor = System.Drawing.Color.White;
            this.CHB_SavePwd.Location = new System.Drawing.Point(87, 229);
            this.CHB_SavePwd.Name = "CHB_SavePwd";
            this.CHB_SavePwd.Size = new System.Drawing.Size(72, 16);
            this.CHB_SavePwd.TabIndex = 27;
            this.CHB_SavePwd.Text = "保存密码";
            this.CHB_SavePwd.UseVisualStyleBackColor = true;
            // 
            // CHB_AutoLogin
            // 
            this.CHB_AutoLogin.AutoSize = true;
            this.CHB_AutoLogin.ForeColor = System.Drawing.Color.White;
            this.CHB_AutoLogin.Location = new System.Drawing.Point(207, 229);
            this.CHB_AutoLogin.Name = "CHB_AutoLogin";
            this.CHB_AutoLogin.Size = new System.Drawing.Size(72, 16);
            this.CHB_AutoLogin.TabIndex = 28;
            this.CHB_AutoLogin.Text = "自动登录";
            this.CHB_AutoLogin.UseVisualStyleBackColor = true;
            // 
            // lab_reg
            // 
            this.lab_reg.AutoSize = true;
            this.lab_reg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_reg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_reg.ForeColor = System.Drawing.Color.Red;
            this.lab_reg.Location = new System.Drawing.Point(166, 315);
            this.lab_reg.Name = "lab_reg";
            this.lab_reg.Size = new System.Drawing.Size(40, 16);
            this.lab_reg.TabIndex = 29;
            this.lab_reg.Text = "注册";
            this.lab_reg.Visible = false;
            this.lab_reg.Click += new System.EventHandler(this.lab_reg_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(259, 309);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 30;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(388, 348);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lab_reg);
            this.Controls.Add(this.CHB_AutoLogin);
            this.Controls.Add(this.CHB_SavePwd);
            this.Controls.Add(this.Btn_Cacel);
            this.Controls.Add(this.Btn_Login);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Txt_Pwd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Txt_UserName);
            this.Controls.Add(this.Lbl_start1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox Txt_UserName;
        private System.Windows.Forms.Label Lbl_start1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Txt_Pwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Btn_Login;
        private System.Windows.Forms.Button Btn_Cacel;
        private System.Windows.Forms.CheckBox CHB_SavePwd;
        private System.Windows.Forms.CheckBox CHB_AutoLogin;
        private System.Windows.Forms.Label lab_reg;
        private System.Windows.Forms.Button button1;
    }
}
