/*
 * A settings dialog that edits the upload options held by the shared NorveZo instance. Loading
 * copies the instance's values into the controls. Save writes them back and asks the instance to
 * persist them. The token button logs in with whatever values the instance currently holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Weighing;

namespace Customize.sollavan {
    public class FormSetting : Form {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btn保存;
        private Button btn关闭;
        private Label label1;
        private TextBox txtDomain;
        private TextBox txtUser;
        private CheckBox ckbUploadWeight;
        private Label label2;
        private Label label3;
        private TextBox txtPassword;
        private CheckBox ckbUploadCarPlan;
        private Label label4;
        private TextBox txtInterval;
        private Button btn获取TOKEN;

        /// <summary>
        /// Every handler reads and writes this one shared instance, so any value assigned here is
        /// seen at once by the timer and upload code.
        /// </summary>
        private NorveZo ctx = NorveZo.Instance;

        public FormSetting() {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the stored options of the shared NorveZo instance into the controls, so the
        /// window always opens on the last saved values.
        /// </summary>
        private void Form_Load(object sender, EventArgs e) {
            this.txtDomain.Text = ctx.ApiDomain;
            this.txtUser.Text = ctx.ApiUser;
            this.txtPassword.Text = ctx.ApiPassword;
            this.ckbUploadWeight.Checked = ctx.IsUploadWeight;
            this.ckbUploadCarPlan.Checked = ctx.IsUploadCarPlan;
            this.txtInterval.Text = ctx.TimerInterval.ToString();
        }

        private void Btn关闭_Click(object sender, EventArgs e) {
            Close();
        }

        private void Btn保存_Click(object sender, EventArgs e) {
            ctx.ApiDomain = this.txtDomain.Text;
            ctx.ApiUser = this.txtUser.Text;
            ctx.ApiPassword = this.txtPassword.Text;
            ctx.IsUploadWeight = this.ckbUploadWeight.Checked;
            ctx.IsUploadCarPlan = this.ckbUploadCarPlan.Checked;
            // The properties are set before persisting. If SaveDBOptions returns 0, the instance
            // still holds the edited values while the dialog stays open.
            ctx.TimerInterval = this.txtInterval.Text.ToInt32();
            // The result is read as a count of saved options, and only a positive count closes the
            // dialog with OK.
            var rt = ctx.SaveDBOptions();
            if ( rt > 0) {

                MessageBox.Show($"成功保存{rt}个设置项。");
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else {
                MessageBox.Show("未保存设置。");
            }
        }

        private void Btn获取TOKEN_Click(object sender, EventArgs e) {
            try {
                // The login uses the instance's current properties, not the unsaved text boxes, so
                // an edit affects this test only after Save. A blank ApiDomain shows an empty
                // message.
                MessageBox.Show(ctx.GetToken());
            } catch (Exception ex) {

                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a grid of 4 equal 25% columns and 8 fixed-height rows. Labels sit in column 0,
        /// inputs start in column 1, and the three buttons share row 6.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.btn关闭 = new Button();
            this.txtDomain = new TextBox();
            this.txtUser = new TextBox();
            this.label2 = new Label();
            this.btn保存 = new Button();
            this.label4 = new Label();
            this.txtInterval = new TextBox();
            this.ckbUploadWeight = new CheckBox();
            this.ckbUploadCarPlan = new CheckBox();
            this.label3 = new Label();
            this.txtPassword = new TextBox();
            this.btn获取TOKEN = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn关闭, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtDomain, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtUser, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn保存, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtInterval, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ckbUploadWeight, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ckbUploadCarPlan, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn获取TOKEN, 0, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(543, 341);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(58, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(74, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "域名：";
            // 
            // btn关闭
            // 
            this.btn关闭.Anchor = AnchorStyles.None;
            this.btn关闭.Location = new Point(287, 247);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new Size(100, 35);
            this.btn关闭.TabIndex = 1;
            this.btn关闭.Text = "关闭";
            this.btn关闭.UseVisualStyleBackColor = true;
            this.btn关闭.Click += new EventHandler(this.Btn关闭_Click);
            // 
            // txtDomain
            // 
            this.txtDomain.Anchor = AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.txtDomain, 3);
            this.txtDomain.Location = new Point(138, 7);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new Size(402, 25);
            this.txtDomain.TabIndex = 3;
            // 
            // txtUser
            // 
            this.txtUser.Anchor = AnchorStyles.Left;
            this.txtUser.Location = new Point(138, 47);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(129, 25);
            this.txtUser.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(84, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "用户名：";
            // 
            // btn保存
            // 
            this.btn保存.Anchor = AnchorStyles.None;
            this.btn保存.Location = new Point(152, 247);
            this.btn保存.Name = "btn保存";
            this.btn保存.Size = new Size(100, 35);
            this.btn保存.TabIndex = 0;
            this.btn保存.Text = "保存";
            this.btn保存.UseVisualStyleBackColor = true;
            this.btn保存.Click += new EventHandler(this.Btn保存_Click);
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(52, 170);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 19);
            this.label4.TabIndex = 11;
            this.label4.Text = "上传间隔：";
            // 
            // txtInterval
            // 
            this.txtInterval.Anchor = AnchorStyles.Left;
            this.txtInterval.Location = new Point(138, 167);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new Size(129, 25);
            this.txtInterval.TabIndex = 12;
            this.txtInterval.TextAlign = HorizontalAlignment.Center;
            // 
            // ckbUploadWeight
            // 
            this.ckbUploadWeight.Anchor = AnchorStyles.Left;
            this.ckbUploadWeight.AutoSize = true;
            this.ckbUploadWeight.Location = new Point(138, 128);
            this.ckbUploadWeight.Name = "ckbUploadWeight";
            this.ckbUploadWeight.Size = new Size(106, 23);
            this.ckbUploadWeight.TabIndex = 5;
            this.ckbUploadWeight.Text = "上传重车";
            this.ckbUploadWeight.UseVisualStyleBackColor = true;
            // 
            // ckbUploadCarPlan
            // 
            this.ckbUploadCarPlan.Anchor = AnchorStyles.Left;
            this.ckbUploadCarPlan.AutoSize = true;
            this.ckbUploadCarPlan.Location = new Point(273, 128);
            this.ckbUploadCarPlan.Name = "ckbUploadCarPlan";
            this.ckbUploadCarPlan.Size = new Size(106, 23);
            this.ckbUploadCarPlan.TabIndex = 10;
            this.ckbUploadCarPlan.Text = "上传派车单";
            this.ckbUploadCarPlan.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(97, 90);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "密码：";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Left;
            this.txtPassword.Location = new Point(138, 87);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(129, 25);
            this.txtPassword.TabIndex = 8;
            // 
            // btn获取TOKEN
            // 
            this.btn获取TOKEN.Anchor = AnchorStyles.None;
            this.btn获取TOKEN.Location = new Point(17, 247);
            this.btn获取TOKEN.Name = "btn获取TOKEN";
            this.btn获取TOKEN.Size = new Size(100, 35);
            this.btn获取TOKEN.TabIndex = 13;
            this.btn获取TOKEN.Text = "获取TOKEN";
            this.btn获取TOKEN.UseVisualStyleBackColor = true;
            this.btn获取TOKEN.Click += new EventHandler(this.Btn获取TOKEN_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(563, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormSetting";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.Load += new EventHandler(this.Form_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
