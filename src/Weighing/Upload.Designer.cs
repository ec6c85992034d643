using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Weighing
{
    partial class Upload 
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Grp_JalleLix = new System.Windows.Forms.GroupBox();
            this.Btn_DordadorSave = new System.Windows.Forms.Button();
            this.Btn_DordadorTryConnection = new System.Windows.Forms.Button();
            this.Chk_DordadorEnble = new System.Windows.Forms.CheckBox();
            this.Txt_DordadorPasswords = new System.Windows.Forms.TextBox();
            this.Lbl_DordadorPasswords = new System.Windows.Forms.Label();
            this.Txt_DordadorUserName = new System.Windows.Forms.TextBox();
            this.Lbl_DordadorUserName = new System.Windows.Forms.Label();
            this.Txt_DordadorStationid = new System.Windows.Forms.TextBox();
            this.Lbl_DordadorStationid = new System.Windows.Forms.Label();
            this.Txt_stationname = new System.Windows.Forms.TextBox();
            this.Lbl_stationname = new System.Windows.Forms.Label();
            this.Txt_DordadorURL = new System.Windows.Forms.TextBox();
            this.Lbl_DordadorURL = new System.Windows.Forms.Label();
            this.Grp_ZC = new System.Windows.Forms.GroupBox();
            this.Chk_UploadVideo = new System.Windows.Forms.CheckBox();
            this.Chk_UpLoadData = new System.Windows.Forms.CheckBox();
            this.Btn_ZCSave = new System.Windows.Forms.Button();
            this.Btn_ZCTryConnection = new System.Windows.Forms.Button();
            this.Chk_UploadPicture = new System.Windows.Forms.CheckBox();
            this.Txt_ZCLaneNum = new System.Windows.Forms.TextBox();
            this.Lbl_ZCLaneNum = new System.Windows.Forms.Label();
            this.Txt_ZCStationSite = new System.Windows.Forms.TextBox();
            this.Lbl_ZCStationSite = new System.Windows.Forms.Label();
            this.Txt_ZCstationid = new System.Windows.Forms.TextBox();
            this.Lbl_ZCstationid = new System.Windows.Forms.Label();
            this.Txt_ZCURL = new System.Windows.Forms.TextBox();
            this.Lbl_ZCURL = new System.Windows.Forms.Label();
            this.Grp_JalleLix.SuspendLayout();
            this.Grp_ZC.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grp_JalleLix
            // 
            this.Grp_JalleLix.Controls.Add(this.Btn_DordadorSave);
            this.Grp_JalleLix.Controls.Add(this.Btn_DordadorTryConnection);
            this.Grp_JalleLix.Controls.Add(this.Chk_DordadorEnble);
            this.Grp_JalleLix.Controls.Add(this.Txt_DordadorPasswords);
            this.Grp_JalleLix.Controls.Add(this.Lbl_DordadorPasswords);
            this.Grp_JalleLix.Controls.Add(this.Txt_DordadorUserName);
            this.Grp_JalleLix.Controls.Add(this.Lbl_DordadorUserName);
            this.Grp_JalleLix.Controls.Add(this.Txt_DordadorStationid);
            this.Grp_JalleLix.Controls.Add(this.Lbl_DordadorStationid);
            this.Grp_JalleLix.Controls.Add(this.Txt_stationname);
            this.Grp_JalleLix.Controls.Add(this.Lbl_stationname);
            this.Grp_JalleLix.Controls.Add(this.Txt_DordadorURL);
            this.Grp_JalleLix.Controls.Add(this.Lbl_DordadorURL);
            this.Grp_JalleLix.ForeColor = System.Drawing.Color.White;
            this.Grp_JalleLix.Location = new System.Drawing.Point(21, 37);
            this.Grp_JalleLix.Name = "Grp_JalleLix";
            this.Grp_JalleLix.Size = new System.Drawing.Size(367, 359);
            this.Grp_JalleLix.TabIndex = 0;
            this.Grp_JalleLix.TabStop = false;
            this.Grp_JalleLix.Text = "科达云平台";
            // 
            // Btn_DordadorSave
            // 
            this.Btn_DordadorSave.ForeColor = System.Drawing.Color.Black;
            this.Btn_DordadorSave.Location = new System.Drawing.Point(270, 305);
            this.Btn_DordadorSave.Name = "Btn_DordadorSave";
            this.Btn_DordadorSave.Size = new System.Drawing.Size(75, 23);
            this.Btn_DordadorSave.TabIndex = 12;
            this.Btn_DordadorSave.Text = "保存";
            this.Btn_DordadorSave.UseVisualStyleBackColor = true;
            this.Btn_DordadorSave.Click += new System.EventHandler(this.Btn_DordadorSave_Click);
            // 
            // Btn_DordadorTryConnection
            // 
            this.Btn_DordadorTryConnection.ForeColor = System.Drawing.Color.Black;
            this.Btn_DordadorTryConnection.Location = new System.Drawing.Point(177, 305);
            this.Btn_DordadorTryConnection.Name = "Btn_DordadorTryConnection";
            this.Btn_DordadorTryConnection.Size = new System.Drawing.Size(75, 23);
            this.Btn_DordadorTryConnection.TabIndex = 11;
            this.Btn_DordadorTryConnection.Text = "测试连接";
            this.Btn_DordadorTryConnection.UseVisualStyleBackColor = true;
            this.Btn_DordadorTryConnection.Click += new System.EventHandler(this.Btn_DordadorTryConnection_Click);
            // 
            // Chk_DordadorEnble
            // 
            this.Chk_DordadorEnble.AutoSize = true;
            this.Chk_DordadorEnble.Location = new System.Drawing.Point(19, 41);
            this.Chk_DordadorEnble.Name = "Chk_DordadorEnble";
            this.Chk_DordadorEnble.Size = new System.Drawing.Size(48, 16);
            this.Chk_DordadorEnble.TabIndex = 10;
            this.Chk_DordadorEnble.Text = "启用";
            this.Chk_DordadorEnble.UseVisualStyleBackColor = true;
            // 
            // Txt_DordadorPasswords
            // 
            this.Txt_DordadorPasswords.Location = new System.Drawing.Point(77, 257);
            this.Txt_DordadorPasswords.Name = "Txt_DordadorPasswords";
            this.Txt_DordadorPasswords.PasswordChar = '●';
            this.Txt_DordadorPasswords.Size = new System.Drawing.Size(267, 21);
            this.Txt_DordadorPasswords.TabIndex = 9;
            // 
            // Lbl_DordadorPasswords
            // 
            this.Lbl_DordadorPasswords.AutoSize = true;
            this.Lbl_DordadorPasswords.Location = new System.Drawing.Point(29, 261);
            this.Lbl_DordadorPasswords.Name = "Lbl_DordadorPasswords";
            this.Lbl_DordadorPasswords.Size = new System.Drawing.Size(29, 12);
            this.Lbl_DordadorPasswords.TabIndex = 8;
            this.Lbl_DordadorPasswords.Text = "密码";
            // 
            // Txt_DordadorUserName
            // 
            this.Txt_DordadorUserName.Location = new System.Drawing.Point(77, 213);
            this.Txt_DordadorUserName.Name = "Txt_DordadorUserName";
            this.Txt_DordadorUserName.Size = new System.Drawing.Size(267, 21);
            this.Txt_DordadorUserName.TabIndex = 7;
            // 
            // Lbl_DordadorUserName
            // 
            this.Lbl_DordadorUserName.AutoSize = true;
            this.Lbl_DordadorUserName.Location = new System.Drawing.Point(23, 217);
            this.Lbl_DordadorUserName.Name = "Lbl_DordadorUserName";
            this.Lbl_DordadorUserName.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DordadorUserName.TabIndex = 6;
            this.Lbl_DordadorUserName.Text = "用户名";
            // 
            // Txt_DordadorStationid
            // 
            this.Txt_DordadorStationid.Location = new System.Drawing.Point(77, 169);
            this.Txt_DordadorStationid.Name = "Txt_DordadorStationid";
            this.Txt_DordadorStationid.Size = new System.Drawing.Size(267, 21);
            this.Txt_DordadorStationid.TabIndex = 5;
            // 
            // Lbl_DordadorStationid
            // 
            this.Lbl_DordadorStationid.AutoSize = true;
            this.Lbl_DordadorStationid.Location = new System.Drawing.Point(17, 173);
            this.Lbl_DordadorStationid.Name = "Lbl_DordadorStationid";
            this.Lbl_DordadorStationid.Size = new System.Drawing.Size(53, 12);
            this.Lbl_DordadorStationid.TabIndex = 4;
            this.Lbl_DordadorStationid.Text = "站点编号";
            // 
            // Txt_stationname
            // 
            this.Txt_stationname.Location = new System.Drawing.Point(77, 125);
            this.Txt_stationname.Name = "Txt_stationname";
            this.Txt_stationname.Size = new System.Drawing.Size(267, 21);
            this.Txt_stationname.TabIndex = 3;
            // 
            // Lbl_stationname
            // 
            this.Lbl_stationname.AutoSize = true;
            this.Lbl_stationname.Location = new System.Drawing.Point(17, 129);
            this.Lbl_stationname.Name = "Lbl_stationname";
            this.Lbl_stationname.Size = new System.Drawing.Size(53, 12);
            this.Lbl_stationname.TabIndex = 2;
            this.Lbl_stationname.Text = "站点名称";
            // 
            // Txt_DordadorURL
            // 
            this.Txt_DordadorURL.Location = new System.Drawing.Point(77, 81);
            this.Txt_DordadorURL.Name = "Txt_DordadorURL";
            this.Txt_DordadorURL.Size = new System.Drawing.Size(267, 21);
            this.Txt_DordadorURL.TabIndex = 1;
            // 
            // Lbl_DordadorURL
            // 
            this.Lbl_DordadorURL.AutoSize = true;
            this.Lbl_DordadorURL.Location = new System.Drawing.Point(32, 85);
            this.Lbl_DordadorURL.Name = "Lbl_DordadorURL";
            this.Lbl_DordadorURL.Size = new System.Drawing.Size(23, 12);
            this.Lbl_DordadorURL.TabIndex = 0;
            this.Lbl_DordadorURL.Text = "URL";
            // 
            // Grp_ZC
            // 
            this.Grp_ZC.Controls.Add(this.Chk_UploadVideo);
            this.Grp_ZC.Controls.Add(this.Chk_UpLoadData);
            this.Grp_ZC.Controls.Add(this.Btn_ZCSave);
            this.Grp_ZC.Controls.Add(this.Btn_ZCTryConnection);
            this.Grp_ZC.Controls.Add(this.Chk_UploadPicture);
            this.Grp_ZC.Controls.Add(this.Txt_ZCLaneNum);
            this.Grp_ZC.Controls.Add(this.Lbl_ZCLaneNum);
            this.Grp_ZC.Controls.Add(this.Txt_ZCStationSite);
            this.Grp_ZC.Controls.Add(this.Lbl_ZCStationSite);
            this.Grp_ZC.Controls.Add(this.Txt_ZCstationid);
            this.Grp_ZC.Controls.Add(this.Lbl_ZCstationid);
            this.Grp_ZC.Controls.Add(this.Txt_ZCURL);
            this.Grp_ZC.Controls.Add(this.Lbl_ZCURL);
            this.Grp_ZC.ForeColor = System.Drawing.Color.White;
            this.Grp_ZC.Location = new System.Drawing.Point(411, 37);
            this.Grp_ZC.Name = "Grp_ZC";
            this.Grp_ZC.Size = new System.Drawing.Size(367, 359);
            this.Grp_ZC.TabIndex = 1;
            this.Grp_ZC.TabStop = false;
            this.Grp_ZC.Text = "源头治超平台";
            // 
            // Chk_UploadVideo
            // 
            this.Chk_UploadVideo.AutoSize = true;
            this.Chk_UploadVideo.Location = new System.Drawing.Point(201, 259);
            this.Chk_UploadVideo.Name = "Chk_UploadVideo";
            this.Chk_UploadVideo.Size = new System.Drawing.Size(72, 16);
            this.Chk_UploadVideo.TabIndex = 27;
            this.Chk_UploadVideo.Text = "上传视频";
            this.Chk_UploadVideo.UseVisualStyleBackColor = true;
            // 
            // Chk_UpLoadData
            // 
            this.Chk_UpLoadData.AutoSize = true;
            this.Chk_UpLoadData.Location = new System.Drawing.Point(25, 259);
            this.Chk_UpLoadData.Name = "Chk_UpLoadData";
            this.Chk_UpLoadData.Size = new System.Drawing.Size(72, 16);
            this.Chk_UpLoadData.TabIndex = 26;
            this.Chk_UpLoadData.Text = "上传数据";
            this.Chk_UpLoadData.UseVisualStyleBackColor = true;
            // 
            // Btn_ZCSave
            // 
            this.Btn_ZCSave.ForeColor = System.Drawing.Color.Black;
            this.Btn_ZCSave.Location = new System.Drawing.Point(267, 305);
            this.Btn_ZCSave.Name = "Btn_ZCSave";
            this.Btn_ZCSave.Size = new System.Drawing.Size(75, 23);
            this.Btn_ZCSave.TabIndex = 25;
            this.Btn_ZCSave.Text = "保存";
            this.Btn_ZCSave.UseVisualStyleBackColor = true;
            this.Btn_ZCSave.Click += new System.EventHandler(this.Btn_ZCSave_Click);
            // 
            // Btn_ZCTryConnection
            // 
            this.Btn_ZCTryConnection.ForeColor = System.Drawing.Color.Black;
            this.Btn_ZCTryConnection.Location = new System.Drawing.Point(174, 305);
            this.Btn_ZCTryConnection.Name = "Btn_ZCTryConnection";
            this.Btn_ZCTryConnection.Size = new System.Drawing.Size(75, 23);
            this.Btn_ZCTryConnection.TabIndex = 24;
            this.Btn_ZCTryConnection.Text = "测试连接";
            this.Btn_ZCTryConnection.UseVisualStyleBackColor = true;
            this.Btn_ZCTryConnection.Click += new System.EventHandler(this.Btn_ZCTryConnection_Click);
            // 
            // Chk_UploadPicture
            // 
            this.Chk_UploadPicture.AutoSize = true;
            this.Chk_UploadPicture.Location = new System.Drawing.Point(113, 259);
            this.Chk_UploadPicture.Name = "Chk_UploadPicture";
            this.Chk_UploadPicture.Size = new System.Drawing.Size(72, 16);
            this.Chk_UploadPicture.TabIndex = 23;
            this.Chk_UploadPicture.Text = "上传图片";
            this.Chk_UploadPicture.UseVisualStyleBackColor = true;
            // 
            // Txt_ZCLaneNum
            // 
            this.Txt_ZCLaneNum.Location = new System.Drawing.Point(84, 213);
            this.Txt_ZCLaneNum.Name = "Txt_ZCLaneNum";
            this.Txt_ZCLaneNum.Size = new System.Drawing.Size(267, 21);
            this.Txt_ZCLaneNum.TabIndex = 20;
            // 
            // Lbl_ZCLaneNum
            // 
            this.Lbl_ZCLaneNum.AutoSize = true;
            this.Lbl_ZCLaneNum.Location = new System.Drawing.Point(14, 217);
            this.Lbl_ZCLaneNum.Name = "Lbl_ZCLaneNum";
            this.Lbl_ZCLaneNum.Size = new System.Drawing.Size(53, 12);
            this.Lbl_ZCLaneNum.TabIndex = 19;
            this.Lbl_ZCLaneNum.Text = "车道编号";
            // 
            // Txt_ZCStationSite
            // 
            this.Txt_ZCStationSite.Location = new System.Drawing.Point(84, 169);
            this.Txt_ZCStationSite.Name = "Txt_ZCStationSite";
            this.Txt_ZCStationSite.Size = new System.Drawing.Size(267, 21);
            this.Txt_ZCStationSite.TabIndex = 18;
            // 
            // Lbl_ZCStationSite
            // 
            this.Lbl_ZCStationSite.AutoSize = true;
            this.Lbl_ZCStationSite.Location = new System.Drawing.Point(8, 173);
            this.Lbl_ZCStationSite.Name = "Lbl_ZCStationSite";
            this.Lbl_ZCStationSite.Size = new System.Drawing.Size(65, 12);
            this.Lbl_ZCStationSite.TabIndex = 17;
            this.Lbl_ZCStationSite.Text = "检测点编号";
            // 
            // Txt_ZCstationid
            // 
            this.Txt_ZCstationid.Location = new System.Drawing.Point(84, 125);
            this.Txt_ZCstationid.Name = "Txt_ZCstationid";
            this.Txt_ZCstationid.Size = new System.Drawing.Size(267, 21);
            this.Txt_ZCstationid.TabIndex = 16;
            // 
            // Lbl_ZCstationid
            // 
            this.Lbl_ZCstationid.AutoSize = true;
            this.Lbl_ZCstationid.Location = new System.Drawing.Point(8, 129);
            this.Lbl_ZCstationid.Name = "Lbl_ZCstationid";
            this.Lbl_ZCstationid.Size = new System.Drawing.Size(65, 12);
            this.Lbl_ZCstationid.TabIndex = 15;
            this.Lbl_ZCstationid.Text = "检测站编号";
            // 
            // Txt_ZCURL
            // 
            this.Txt_ZCURL.Location = new System.Drawing.Point(84, 81);
            this.Txt_ZCURL.Name = "Txt_ZCURL";
            this.Txt_ZCURL.ReadOnly = true;
            this.Txt_ZCURL.Size = new System.Drawing.Size(267, 21);
            this.Txt_ZCURL.TabIndex = 14;
            this.Txt_ZCURL.Text = "http://uploadservice.example:7028/Service/WebService.asmx";
            // 
            // Lbl_ZCURL
            // 
            this.Lbl_ZCURL.AutoSize = true;
            this.Lbl_ZCURL.Location = new System.Drawing.Point(29, 85);
            this.Lbl_ZCURL.Name = "Lbl_ZCURL";
            this.Lbl_ZCURL.Size = new System.Drawing.Size(23, 12);
            this.Lbl_ZCURL.TabIndex = 13;
            this.Lbl_ZCURL.Text = "URL";
            // 
            // Upload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.Grp_ZC);
            this.Controls.Add(this.Grp_JalleLix);
            this.Name = "Upload";
            this.Text = "Upload";
            this.Load += new System.EventHandler(this.Upload_Load);
            this.Grp_JalleLix.ResumeLayout(false);
            this.Grp_JalleLix.PerformLayout();
            this.Grp_ZC.ResumeLayout(false);
            this.Grp_ZC.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox Grp_JalleLix;
        private System.Windows.Forms.Button Btn_DordadorSave;
        private System.Windows.Forms.Button Btn_DordadorTryConnection;
        private System.Windows.Forms.CheckBox Chk_DordadorEnble;
        private System.Windows.Forms.TextBox Txt_DordadorPasswords;
        private System.Windows.Forms.Label Lbl_DordadorPasswords;
        private System.Windows.Forms.TextBox Txt_DordadorUserName;
        private System.Windows.Forms.Label Lbl_DordadorUserName;
        private System.Windows.Forms.TextBox Txt_DordadorStationid;
        private System.Windows.Forms.Label Lbl_DordadorStationid;
        private System.Windows.Forms.TextBox Txt_stationname;
        private System.Windows.Forms.Label Lbl_stationname;
        private System.Windows.Forms.TextBox Txt_DordadorURL;
        private System.Windows.Forms.Label Lbl_DordadorURL;
        private System.Windows.Forms.GroupBox Grp_ZC;
        private System.Windows.Forms.Button Btn_ZCSave;
        private System.Windows.Forms.Button Btn_ZCTryConnection;
        private System.Windows.Forms.CheckBox Chk_UploadPicture;
        private System.Windows.Forms.TextBox Txt_ZCLaneNum;
        private System.Windows.Forms.Label Lbl_ZCLaneNum;
        private System.Windows.Forms.TextBox Txt_ZCStationSite;
        private System.Windows.Forms.Label Lbl_ZCStationSite;
        private System.Windows.Forms.TextBox Txt_ZCstationid;
        private System.Windows.Forms.Label Lbl_ZCstationid;
        private System.Windows.Forms.TextBox Txt_ZCURL;
        private System.Windows.Forms.Label Lbl_ZCURL;
        private System.Windows.Forms.CheckBox Chk_UploadVideo;
        private System.Windows.Forms.CheckBox Chk_UpLoadData;

    }
}
