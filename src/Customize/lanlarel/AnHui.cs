/*
 * Lets a user edit the upload and interface settings held by the shared GarmeRia instance. The
 * form's Load handler copies each setting into a control. The OK button copies every control back,
 * saves through SaveDBOptions, reports the outcome and closes the form. Both handlers work on the
 * same static object, so other code sees the edits at once, even before saving. Two plain data
 * classes follow: one holds replies from the DY interface, and one extends the shared vehicle
 * upload record.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Weighing;

namespace Customize.lanlarel
{
    public class FrmGarmeRia : Form
    {
        #region 字段
        /// <summary>
        /// One shared instance: every edit made here changes the settings that the rest of the
        /// program reads from the same object.
        /// </summary>
        private static GarmeRia DY = GarmeRia.Instance;
        #endregion	
        /// <summary>
        /// InitializeComponent must run here, before Load fires. The Load handler writes into the
        /// controls that InitializeComponent creates, and InitializeComponent is also what
        /// subscribes that handler.
        /// </summary>
        public FrmGarmeRia()
        {
            InitializeComponent();
        }

        #region 事件

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void FrmFuNingSet_Load(object sender, EventArgs e)
        {

            // The hidden boxes txtuploadName, txtuploadPassword, txtauthorizeId, txtLocalPic and
            // txtfileUploadUrl are filled here too, so their stored values pass back through a
            // save even though the user cannot see or edit them.
            this.txtZhichShendDomain.Text = DY.ZCURL;
            this.txtZhuanckFile.Text = DY.ZCURLFile;
            this.txtZhichStationId.Text = DY.ZCStaionId;
            this.txtZhichSation.Text = DY.ZCStationSite;
            this.txtZhichLine.Text = DY.ZCLaneNum;
            this.txtuploadName.Text = DY.UploadUserName;
            this.txtuploadPassword.Text = DY.UploadPassword;
            this.txtauthorizeId.Text = DY.ZCAuthorizeId;
            this.txtLocalPic.Text = DY.ZCLocalPicUrl;
            this.txtPrefixCode.Text = DY.PrefixCode;
            this.txtGDYIZC_authorizeId.Text = DY.GDYIZC_AuthorizeId;
            this.txtfileUploadUrl.Text = DY.FileUploadUrl;
            this.txtWeighingUrl.Text = DY.WeighingUrl;
            txtOutVehicleUrl.Text = DY.OutVehicleUrl;
            // The setting is stored as a string and is shown through the control's Text. The
            // control allows 0 to 600 and starts at 2 before this line runs.
            this.numericUpDown_TimeOut.Text = DY.Num_TimeOut;

            // txtHelp holds the heartbeat address. The control's name does not match what it
            // stores.
            this.txtHelp.Text = DY.SendHeartbeatUrl;
            this.checkBox_EnableScreenSecurity.Checked = DY.EnableScreenSecurity;
		}
        #endregion

        /// <summary>
        /// Writes every control back into the shared settings before saving. The mapping must stay
        /// the same as in the load handler, or values will swap fields on the next save.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            DY.ZCURL = this.txtZhichShendDomain.Text;
            DY.ZCURLFile = this.txtZhuanckFile.Text;
            DY.ZCStaionId = this.txtZhichStationId.Text;
            DY.ZCStationSite = this.txtZhichSation.Text;
            DY.ZCLaneNum = this.txtZhichLine.Text;
            DY.UploadUserName = this.txtuploadName.Text;
            DY.UploadPassword = this.txtuploadPassword.Text;
            DY.ZCAuthorizeId = this.txtauthorizeId.Text;
            DY.ZCLocalPicUrl = this.txtLocalPic.Text;
            DY.PrefixCode = this.txtPrefixCode.Text;
            DY.GDYIZC_AuthorizeId = this.txtGDYIZC_authorizeId.Text;
            DY.FileUploadUrl = this.txtfileUploadUrl.Text;
            DY.WeighingUrl = this.txtWeighingUrl.Text;
            DY.OutVehicleUrl = this.txtOutVehicleUrl.Text;
            // The control's Text is stored, not its Value, so the setting receives the displayed
            // digits as a string, for example "2" when the box is left at its starting value.
            DY.Num_TimeOut= this.numericUpDown_TimeOut.Text;
            DY.SendHeartbeatUrl = this.txtHelp.Text;
            DY.EnableScreenSecurity = this.checkBox_EnableScreenSecurity.Checked;
            // A SaveOptions result above zero counts as success. Zero or a negative result shows
            // the failure message. The settings object keeps the edited values either way.
            MessageBox.Show(DY.SaveDBOptions() > 0 ? "配置更改成功！" : "配置更改失败！");
            // The window closes even when saving fails.
            Close();
		}

        /// <summary>
        /// Releases the designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does any work.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, suspending layout and the number box's initialization while
        /// properties are set and resuming them at the end. It also subscribes the Load handler and
        /// the OK click. Without the first, the boxes open blank; without the second, nothing is
        /// ever saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableScreenSecurity = new System.Windows.Forms.CheckBox();
            this.numericUpDown_TimeOut = new System.Windows.Forms.NumericUpDown();
            this.label_nVideoLiveType = new System.Windows.Forms.Label();
            this.txtPrefixCode = new System.Windows.Forms.TextBox();
            this.label_PrefixCode = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtOutVehicleUrl = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtWeighingUrl = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGDYIZC_authorizeId = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtfileUploadUrl = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLocalPic = new System.Windows.Forms.TextBox();
            this.lblUpdateNum = new System.Windows.Forms.Label();
            this.txtuploadPassword = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtuploadName = new System.Windows.Forms.TextBox();
            this.lblSaveImage = new System.Windows.Forms.Label();
            this.txtZhuanckFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtauthorizeId = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtZhichLine = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtZhichSation = new System.Windows.Forms.TextBox();
            this.label_nLaneNum = new System.Windows.Forms.Label();
            this.txtZhichStationId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtZhichShendDomain = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeOut)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_EnableScreenSecurity);
            this.groupBox3.Controls.Add(this.numericUpDown_TimeOut);
            this.groupBox3.Controls.Add(this.label_nVideoLiveType);
            this.groupBox3.Controls.Add(this.txtPrefixCode);
            this.groupBox3.Controls.Add(this.label_PrefixCode);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.txtLocalPic);
            this.groupBox3.Controls.Add(this.lblUpdateNum);
            this.groupBox3.Controls.Add(this.txtuploadPassword);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtuploadName);
            this.groupBox3.Controls.Add(this.lblSaveImage);
            this.groupBox3.Controls.Add(this.txtZhuanckFile);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtauthorizeId);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.btnOk);
            this.groupBox3.Controls.Add(this.txtZhichLine);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtZhichSation);
            this.groupBox3.Controls.Add(this.label_nLaneNum);
            this.groupBox3.Controls.Add(this.txtZhichStationId);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtZhichShendDomain);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(370, 623);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "中储顺德配置";
            // 
            // checkBox_EnableScreenSecurity
            // 
            this.checkBox_EnableScreenSecurity.AutoSize = true;
            this.checkBox_EnableScreenSecurity.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_EnableScreenSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox_EnableScreenSecurity.Location = new System.Drawing.Point(30, 554);
            this.checkBox_EnableScreenSecurity.Name = "checkBox_EnableScreenSecurity";
            this.checkBox_EnableScreenSecurity.Size = new System.Drawing.Size(72, 16);
            this.checkBox_EnableScreenSecurity.TabIndex = 66;
            this.checkBox_EnableScreenSecurity.Text = "语音引导";
            this.checkBox_EnableScreenSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_EnableScreenSecurity.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_TimeOut
            // 
            this.numericUpDown_TimeOut.Location = new System.Drawing.Point(89, 510);
            this.numericUpDown_TimeOut.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDown_TimeOut.Name = "numericUpDown_TimeOut";
            this.numericUpDown_TimeOut.Size = new System.Drawing.Size(261, 21);
            this.numericUpDown_TimeOut.TabIndex = 65;
            this.numericUpDown_TimeOut.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_nVideoLiveType
            // 
            this.label_nVideoLiveType.AutoSize = true;
            this.label_nVideoLiveType.Location = new System.Drawing.Point(13, 514);
            this.label_nVideoLiveType.Name = "label_nVideoLiveType";
            this.label_nVideoLiveType.Size = new System.Drawing.Size(77, 12);
            this.label_nVideoLiveType.TabIndex = 64;
            this.label_nVideoLiveType.Text = "等待语音时长";
            // 
            // txtPrefixCode
            // 
            this.txtPrefixCode.Location = new System.Drawing.Point(82, 292);
            this.txtPrefixCode.Name = "txtPrefixCode";
            this.txtPrefixCode.Size = new System.Drawing.Size(267, 21);
            this.txtPrefixCode.TabIndex = 52;
            // 
            // label_PrefixCode
            // 
            this.label_PrefixCode.AutoSize = true;
            this.label_PrefixCode.Location = new System.Drawing.Point(10, 297);
            this.label_PrefixCode.Name = "label_PrefixCode";
            this.label_PrefixCode.Size = new System.Drawing.Size(41, 12);
            this.label_PrefixCode.TabIndex = 51;
            this.label_PrefixCode.Text = "前缀码";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtHelp);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.txtOutVehicleUrl);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txtWeighingUrl);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txtGDYIZC_authorizeId);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txtfileUploadUrl);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Location = new System.Drawing.Point(9, 319);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(351, 177);
            this.panel1.TabIndex = 49;
            // 
            // txtHelp
            // 
            this.txtHelp.Location = new System.Drawing.Point(75, 137);
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.Size = new System.Drawing.Size(260, 21);
            this.txtHelp.TabIndex = 63;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(-2, 141);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 12);
            this.label17.TabIndex = 62;
            this.label17.Text = "称重接收URL";
            // 
            // txtOutVehicleUrl
            // 
            this.txtOutVehicleUrl.Location = new System.Drawing.Point(75, 107);
            this.txtOutVehicleUrl.Name = "txtOutVehicleUrl";
            this.txtOutVehicleUrl.Size = new System.Drawing.Size(261, 21);
            this.txtOutVehicleUrl.TabIndex = 61;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(-1, 111);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 60;
            this.label16.Text = "出厂登记URL";
            // 
            // txtWeighingUrl
            // 
            this.txtWeighingUrl.Location = new System.Drawing.Point(75, 75);
            this.txtWeighingUrl.Name = "txtWeighingUrl";
            this.txtWeighingUrl.Size = new System.Drawing.Size(261, 21);
            this.txtWeighingUrl.TabIndex = 59;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(-1, 79);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 58;
            this.label15.Text = "过磅回调URL";
            // 
            // txtGDYIZC_authorizeId
            // 
            this.txtGDYIZC_authorizeId.Location = new System.Drawing.Point(73, 10);
            this.txtGDYIZC_authorizeId.Name = "txtGDYIZC_authorizeId";
            this.txtGDYIZC_authorizeId.Size = new System.Drawing.Size(269, 21);
            this.txtGDYIZC_authorizeId.TabIndex = 57;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 56;
            this.label14.Text = "日志URL";
            // 
            // txtfileUploadUrl
            // 
            this.txtfileUploadUrl.Location = new System.Drawing.Point(75, 44);
            this.txtfileUploadUrl.Name = "txtfileUploadUrl";
            this.txtfileUploadUrl.Size = new System.Drawing.Size(260, 21);
            this.txtfileUploadUrl.TabIndex = 55;
            this.txtfileUploadUrl.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(-2, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 12);
            this.label11.TabIndex = 54;
            this.label11.Text = "升级下载URL";
            this.label11.Visible = false;
            // 
            // txtLocalPic
            // 
            this.txtLocalPic.Location = new System.Drawing.Point(83, 258);
            this.txtLocalPic.Name = "txtLocalPic";
            this.txtLocalPic.Size = new System.Drawing.Size(267, 21);
            this.txtLocalPic.TabIndex = 39;
            this.txtLocalPic.Visible = false;
            // 
            // lblUpdateNum
            // 
            this.lblUpdateNum.AutoSize = true;
            this.lblUpdateNum.Location = new System.Drawing.Point(7, 263);
            this.lblUpdateNum.Name = "lblUpdateNum";
            this.lblUpdateNum.Size = new System.Drawing.Size(71, 12);
            this.lblUpdateNum.TabIndex = 38;
            this.lblUpdateNum.Text = "升级通知地址";
            this.lblUpdateNum.Visible = false;
            // 
            // txtuploadPassword
            // 
            this.txtuploadPassword.Location = new System.Drawing.Point(241, 190);
            this.txtuploadPassword.Name = "txtuploadPassword";
            this.txtuploadPassword.PasswordChar = '*';
            this.txtuploadPassword.Size = new System.Drawing.Size(109, 21);
            this.txtuploadPassword.TabIndex = 37;
            this.txtuploadPassword.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(207, 194);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 36;
            this.label13.Text = "密码";
            this.label13.Visible = false;
            // 
            // txtuploadName
            // 
            this.txtuploadName.Location = new System.Drawing.Point(83, 190);
            this.txtuploadName.Name = "txtuploadName";
            this.txtuploadName.Size = new System.Drawing.Size(101, 21);
            this.txtuploadName.TabIndex = 35;
            this.txtuploadName.Visible = false;
            // 
            // lblSaveImage
            // 
            this.lblSaveImage.AutoSize = true;
            this.lblSaveImage.Location = new System.Drawing.Point(13, 195);
            this.lblSaveImage.Name = "lblSaveImage";
            this.lblSaveImage.Size = new System.Drawing.Size(41, 12);
            this.lblSaveImage.TabIndex = 34;
            this.lblSaveImage.Text = "账户";
            this.lblSaveImage.Visible = false;
            // 
            // txtZhuanckFile
            // 
            this.txtZhuanckFile.Location = new System.Drawing.Point(83, 54);
            this.txtZhuanckFile.Name = "txtZhuanckFile";
            this.txtZhuanckFile.Size = new System.Drawing.Size(267, 21);
            this.txtZhuanckFile.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "ZCURL：";
            // 
            // txtauthorizeId
            // 
            this.txtauthorizeId.Location = new System.Drawing.Point(83, 224);
            this.txtauthorizeId.Name = "txtauthorizeId";
            this.txtauthorizeId.Size = new System.Drawing.Size(267, 21);
            this.txtauthorizeId.TabIndex = 31;
            this.txtauthorizeId.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 30;
            this.label10.Text = "图片保存地址";
            this.label10.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Location = new System.Drawing.Point(276, 554);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // txtZhichLine
            // 
            this.txtZhichLine.Location = new System.Drawing.Point(83, 156);
            this.txtZhichLine.Name = "txtZhichLine";
            this.txtZhichLine.Size = new System.Drawing.Size(267, 21);
            this.txtZhichLine.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 19;
            this.label6.Text = "授权秘钥";
            // 
            // txtZhichSation
            // 
            this.txtZhichSation.Location = new System.Drawing.Point(83, 122);
            this.txtZhichSation.Name = "txtZhichSation";
            this.txtZhichSation.Size = new System.Drawing.Size(267, 21);
            this.txtZhichSation.TabIndex = 18;
            // 
            // label_nLaneNum
            // 
            this.label_nLaneNum.AutoSize = true;
            this.label_nLaneNum.Location = new System.Drawing.Point(7, 127);
            this.label_nLaneNum.Name = "label_nLaneNum";
            this.label_nLaneNum.Size = new System.Drawing.Size(65, 12);
            this.label_nLaneNum.TabIndex = 17;
            this.label_nLaneNum.Text = "文件上传密码";
            // 
            // txtZhichStationId
            // 
            this.txtZhichStationId.Location = new System.Drawing.Point(83, 88);
            this.txtZhichStationId.Name = "txtZhichStationId";
            this.txtZhichStationId.Size = new System.Drawing.Size(267, 21);
            this.txtZhichStationId.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "文件上传账户";
            // 
            // txtZhichShendDomain
            // 
            this.txtZhichShendDomain.Location = new System.Drawing.Point(83, 20);
            this.txtZhichShendDomain.Name = "txtZhichShendDomain";
            this.txtZhichShendDomain.Size = new System.Drawing.Size(267, 21);
            this.txtZhichShendDomain.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "FileURL";
            // 
            // FrmGarmeRia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(403, 664);
            this.Controls.Add(this.groupBox3);
            this.Name = "FrmGarmeRia";
            this.Text = "顺德卸货场";
            this.Load += new System.EventHandler(this.FrmFuNingSet_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeOut)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private IContainer components;

        /// <summary>
        /// Each control field stays null until InitializeComponent runs, and both handlers above
        /// rely on it having run.
        /// </summary>
        private GroupBox groupBox3;
        private NumericUpDown numericUpDown_TimeOut;
        private Label label_nVideoLiveType;
        private TextBox txtPrefixCode;
        private Label label_PrefixCode;
        private Panel panel1;
        private TextBox txtHelp;
        private Label label17;
        private TextBox txtOutVehicleUrl;
        private Label label16;
        private TextBox txtWeighingUrl;
        private Label label15;
        private TextBox txtGDYIZC_authorizeId;
        private Label label14;
        private TextBox txtfileUploadUrl;
        private Label label11;
        private TextBox txtLocalPic;
        private Label lblUpdateNum;
        private TextBox txtuploadPassword;
        private Label label13;
        private TextBox txtuploadName;
        private Label lblSaveImage;
        private TextBox txtZhuanckFile;
        private Label label1;
        private TextBox txtauthorizeId;
        private Label label10;
        private Button btnOk;
        private TextBox txtZhichLine;
        private Label label6;
        private TextBox txtZhichSation;
        private Label label_nLaneNum;
        private TextBox txtZhichStationId;
        private Label label5;
        private TextBox txtZhichShendDomain;
        private Label label9;
        private CheckBox checkBox_EnableScreenSecurity;
    }

    /// <summary>
    /// DY接口typr
    /// </summary>
    public class ReturnMsg
    {
        /// <summary>
        /// Reply returned by the DY interface. Check code and msg before using data or result.
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// data is kept as a plain string; nothing in this class parses it.
        /// </summary>
        public string data { get; set; }
        public Weighing.DyResult result { get; set; }
        public string msg { get; set; }
    }

    /// <summary>
    /// Adds lane-measurement fields to the shared vehicle record sent by upload.
    /// </summary>
    public class UpLoadIxreriaDataEntry : Weighing.Pribera.UpLoadRalvolinDataModel.VehicleData
    {
        /// <summary>
        /// dataIsCredible and isDirect are strings rather than bools, so any text can be set, and
        /// this class fixes no unit for the three double size values.
        /// </summary>
        public string dataIsCredible { get; set; }
        public int drivingDirection { get; set; }
        public string isDirect { get; set; }
        public int passCode { get; set; }
        public double vehicleHeight { get; set; }
        public double vehicleLong { get; set; }
        public double vehicleWidth { get; set; }
    }
}
