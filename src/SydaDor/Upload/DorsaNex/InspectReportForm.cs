/*
 * A settings dialog that shows the shared VoiceModel options in five text boxes and writes the
 * edited values back. The values come from OptionsHelper when the form is built. On Save, the
 * trimmed text is copied into the same object and persisted. InspectReportJob reads the request
 * URL, station id and WebSocket address from these options.
 */
using SydaDor.Plugin;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;


namespace SydaDor.Upload.DorsaNex
{
    /// <summary>
    /// 审核报告下载配置窗口
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public class InspectReportForm : ConfigForm
    {
        /// <summary>
        /// This field stays null unless components are added to it, which is why Dispose checks it
        /// before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public InspectReportForm()
        {
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// The options object read here is the one that btnSave_Click changes in place before
        /// SaveAllOptions writes it out.
        /// </summary>
        private VoiceModel opt { get; set; } = OptionsHelper<VoiceModel>.Options;

        /// <summary>
        /// Runs after InitializeComponent in the constructor, because the text boxes must exist
        /// before they can be filled.
        /// </summary>
        private void InitControl()
        {
            txtWsUrl.Text = opt.WebSocketUrl;
            txtDordadorUrl.Text = opt.DordadorURL;
            txtUserName.Text = opt.DordadorUserName;
            txtPassword.Text = opt.DordadorPassword;
            txtStationId.Text = opt.DordadorStationId;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every value is trimmed so stray spaces never reach the saved URL, credentials or
            // station id. InspectReportJob also strips trailing slashes from the URL before
            // appending its API paths.
            opt.WebSocketUrl = txtWsUrl.Text.Trim();
            opt.DordadorURL = txtDordadorUrl.Text.Trim();
            opt.DordadorUserName = txtUserName.Text.Trim();
            opt.DordadorPassword = txtPassword.Text.Trim();
            opt.DordadorStationId = txtStationId.Text.Trim();
            // All five fields are assigned before this single save, so every edited value is
            // persisted together.
            OptionsHelper<VoiceModel>.SaveAllOptions();
            // If the save throws, the method stops before this line, so no success tip appears.
            App.SuccessTip("保存成功");
        }

        /// <summary>
        /// Releases designer-created components only on an explicit dispose, then lets the base
        /// form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        UIButton btnSave;
        UITextBox txtWsUrl;
        UILabel lblWsUrl;
        UILabel lblDordadorUrl;
        private UITextBox txtDordadorUrl;
        private UILabel lblUserName;
        private UITextBox txtUserName;
        private UILabel lblPassword;
        private UITextBox txtPassword;
        private UILabel lblStationId;
        private UITextBox txtStationId;

        /// <summary>
        /// Labels sit at x=31 and boxes at x=166. The rows are 44 pixels apart, from the request
        /// URL at y=56 down to the WebSocket address at y=232. The password box masks its input
        /// with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new Sunny.UI.UIButton();
            this.txtWsUrl = new Sunny.UI.UITextBox();
            this.lblWsUrl = new Sunny.UI.UILabel();
            this.lblDordadorUrl = new Sunny.UI.UILabel();
            this.txtDordadorUrl = new Sunny.UI.UITextBox();
            this.lblUserName = new Sunny.UI.UILabel();
            this.txtUserName = new Sunny.UI.UITextBox();
            this.lblPassword = new Sunny.UI.UILabel();
            this.txtPassword = new Sunny.UI.UITextBox();
            this.lblStationId = new Sunny.UI.UILabel();
            this.txtStationId = new Sunny.UI.UITextBox();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(166, 281);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 35);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtWsUrl
            // 
            this.txtWsUrl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtWsUrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWsUrl.Location = new System.Drawing.Point(166, 232);
            this.txtWsUrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtWsUrl.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtWsUrl.Name = "txtWsUrl";
            this.txtWsUrl.Padding = new System.Windows.Forms.Padding(5);
            this.txtWsUrl.ShowText = false;
            this.txtWsUrl.Size = new System.Drawing.Size(300, 29);
            this.txtWsUrl.TabIndex = 4;
            this.txtWsUrl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtWsUrl.Watermark = "";
            // 
            // lblWsUrl
            // 
            this.lblWsUrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWsUrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lblWsUrl.Location = new System.Drawing.Point(31, 235);
            this.lblWsUrl.Name = "lblWsUrl";
            this.lblWsUrl.Size = new System.Drawing.Size(128, 23);
            this.lblWsUrl.TabIndex = 3;
            this.lblWsUrl.Text = "播报地址：";
            this.lblWsUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDordadorUrl
            // 
            this.lblDordadorUrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDordadorUrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lblDordadorUrl.Location = new System.Drawing.Point(31, 59);
            this.lblDordadorUrl.Name = "lblDordadorUrl";
            this.lblDordadorUrl.Size = new System.Drawing.Size(128, 23);
            this.lblDordadorUrl.TabIndex = 3;
            this.lblDordadorUrl.Text = "请求地址：";
            this.lblDordadorUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDordadorUrl
            // 
            this.txtDordadorUrl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDordadorUrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDordadorUrl.Location = new System.Drawing.Point(166, 56);
            this.txtDordadorUrl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDordadorUrl.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtDordadorUrl.Name = "txtDordadorUrl";
            this.txtDordadorUrl.Padding = new System.Windows.Forms.Padding(5);
            this.txtDordadorUrl.ShowText = false;
            this.txtDordadorUrl.Size = new System.Drawing.Size(300, 29);
            this.txtDordadorUrl.TabIndex = 4;
            this.txtDordadorUrl.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDordadorUrl.Watermark = "";
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lblUserName.Location = new System.Drawing.Point(31, 103);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(128, 23);
            this.lblUserName.TabIndex = 3;
            this.lblUserName.Text = "用户名：";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUserName
            // 
            this.txtUserName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUserName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserName.Location = new System.Drawing.Point(166, 100);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUserName.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Padding = new System.Windows.Forms.Padding(5);
            this.txtUserName.ShowText = false;
            this.txtUserName.Size = new System.Drawing.Size(300, 29);
            this.txtUserName.TabIndex = 4;
            this.txtUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtUserName.Watermark = "";
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lblPassword.Location = new System.Drawing.Point(31, 147);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(128, 23);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "密码：";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPassword.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPassword.Location = new System.Drawing.Point(166, 144);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPassword.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Padding = new System.Windows.Forms.Padding(5);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ShowText = false;
            this.txtPassword.Size = new System.Drawing.Size(300, 29);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPassword.Watermark = "";
            // 
            // lblStationId
            // 
            this.lblStationId.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStationId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lblStationId.Location = new System.Drawing.Point(31, 191);
            this.lblStationId.Name = "lblStationId";
            this.lblStationId.Size = new System.Drawing.Size(128, 23);
            this.lblStationId.TabIndex = 3;
            this.lblStationId.Text = "站点编号：";
            this.lblStationId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStationId
            // 
            this.txtStationId.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtStationId.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStationId.Location = new System.Drawing.Point(166, 188);
            this.txtStationId.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtStationId.MinimumSize = new System.Drawing.Size(1, 16);
            this.txtStationId.Name = "txtStationId";
            this.txtStationId.Padding = new System.Windows.Forms.Padding(5);
            this.txtStationId.ShowText = false;
            this.txtStationId.Size = new System.Drawing.Size(300, 29);
            this.txtStationId.TabIndex = 4;
            this.txtStationId.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtStationId.Watermark = "";
            // 
            // InspectReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(519, 333);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtStationId);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtDordadorUrl);
            this.Controls.Add(this.txtWsUrl);
            this.Controls.Add(this.lblStationId);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblDordadorUrl);
            this.Controls.Add(this.lblWsUrl);
            this.Name = "InspectReportForm";
            this.Text = "下载审核报告配置";
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
