namespace Weighing
{
    partial class SysSetting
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
            this.Tab_SysSetting = new System.Windows.Forms.TabControl();
            this.Tp_SiteInfo = new System.Windows.Forms.TabPage();
            this.Txt_LaneNum = new System.Windows.Forms.TextBox();
            this.Txt_StationSite = new System.Windows.Forms.TextBox();
            this.Lbl_LaneNum = new System.Windows.Forms.Label();
            this.Lbl_StationSite = new System.Windows.Forms.Label();
            this.Btn_CorporateLogoPath = new System.Windows.Forms.Button();
            this.Btn_VideoPath = new System.Windows.Forms.Button();
            this.Btn_PicturePath = new System.Windows.Forms.Button();
            this.Txt_CorporateLogoPath = new System.Windows.Forms.TextBox();
            this.Lbl_CorporateLogoPath = new System.Windows.Forms.Label();
            this.Txt_VideoPath = new System.Windows.Forms.TextBox();
            this.Txt_PicturePath = new System.Windows.Forms.TextBox();
            this.Lbl_VideoPath = new System.Windows.Forms.Label();
            this.Lbl_PicturePath = new System.Windows.Forms.Label();
            this.Btn_SiteInfo = new System.Windows.Forms.Button();
            this.Txt_stationid = new System.Windows.Forms.TextBox();
            this.Txt_stationname = new System.Windows.Forms.TextBox();
            this.Lbl_stationid = new System.Windows.Forms.Label();
            this.Lbl_stationname = new System.Windows.Forms.Label();
            this.Tp_Voice = new System.Windows.Forms.TabPage();
            this.Lbl_Message = new System.Windows.Forms.Label();
            this.Lv_Field = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.Btn_SaveVoice = new System.Windows.Forms.Button();
            this.Txt_Step5 = new System.Windows.Forms.TextBox();
            this.Lbl_Step5 = new System.Windows.Forms.Label();
            this.Txt_Step4 = new System.Windows.Forms.TextBox();
            this.Txt_Step3 = new System.Windows.Forms.TextBox();
            this.Lbl_Step4 = new System.Windows.Forms.Label();
            this.Lbl_Step3 = new System.Windows.Forms.Label();
            this.Txt_Step2 = new System.Windows.Forms.TextBox();
            this.Txt_Step1 = new System.Windows.Forms.TextBox();
            this.Lbl_Step2 = new System.Windows.Forms.Label();
            this.Lbl_Step1 = new System.Windows.Forms.Label();
            this.Chk_SpeakEnble = new System.Windows.Forms.CheckBox();
            this.Tab_SysSetting.SuspendLayout();
            this.Tp_SiteInfo.SuspendLayout();
            this.Tp_Voice.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tab_SysSetting
            // 
            this.Tab_SysSetting.Controls.Add(this.Tp_SiteInfo);
            this.Tab_SysSetting.Controls.Add(this.Tp_Voice);
            this.Tab_SysSetting.Location = new System.Drawing.Point(0, 0);
            this.Tab_SysSetting.Margin = new System.Windows.Forms.Padding(4);
            this.Tab_SysSetting.Name = "Tab_SysSetting";
            this.Tab_SysSetting.SelectedIndex = 0;
            this.Tab_SysSetting.Size = new System.Drawing.Size(1067, 560);
            this.Tab_SysSetting.TabIndex = 0;
            // 
            // Tp_SiteInfo
            // 
            this.Tp_SiteInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Tp_SiteInfo.Controls.Add(this.Txt_LaneNum);
            this.Tp_SiteInfo.Controls.Add(this.Txt_StationSite);
            this.Tp_SiteInfo.Controls.Add(this.Lbl_LaneNum);
            this.Tp_SiteInfo.Controls.Add(this.Lbl_StationSite);
            this.Tp_SiteInfo.Controls.Add(this.Btn_CorporateLogoPath);
            this.Tp_SiteInfo.Controls.Add(this.Btn_VideoPath);
            this.Tp_SiteInfo.Controls.Add(this.Btn_PicturePath);
            this.Tp_SiteInfo.Controls.Add(this.Txt_CorporateLogoPath);
            this.Tp_SiteInfo.Controls.Add(this.Lbl_CorporateLogoPath);
            this.Tp_SiteInfo.Controls.Add(this.Txt_VideoPath);
            this.Tp_SiteInfo.Controls.Add(this.Txt_PicturePath);
            this.Tp_SiteInfo.Controls.Add(this.Lbl_VideoPath);
            this.Tp_SiteInfo.Controls.Add(this.Lbl_PicturePath);
            this.Tp_SiteInfo.Controls.Add(this.Btn_SiteInfo);
            this.Tp_SiteInfo.Controls.Add(this.Txt_stationid);
            this.Tp_SiteInfo.Controls.Add(this.Txt_stationname);
            this.Tp_SiteInfo.Controls.Add(this.Lbl_stationid);
            this.Tp_SiteInfo.Controls.Add(this.Lbl_stationname);
            this.Tp_SiteInfo.Location = new System.Drawing.Point(4, 25);
            this.Tp_SiteInfo.Margin = new System.Windows.Forms.Padding(4);
            this.Tp_SiteInfo.Name = "Tp_SiteInfo";
            this.Tp_SiteInfo.Padding = new System.Windows.Forms.Padding(4);
            this.Tp_SiteInfo.Size = new System.Drawing.Size(1059, 531);
            this.Tp_SiteInfo.TabIndex = 0;
            this.Tp_SiteInfo.Text = "tabPage1";
            // 
            // Txt_LaneNum
            // 
            this.Txt_LaneNum.Location = new System.Drawing.Point(167, 162);
            this.Txt_LaneNum.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_LaneNum.Name = "Txt_LaneNum";
            this.Txt_LaneNum.Size = new System.Drawing.Size(301, 25);
            this.Txt_LaneNum.TabIndex = 17;
            // 
            // Txt_StationSite
            // 
            this.Txt_StationSite.Location = new System.Drawing.Point(167, 121);
            this.Txt_StationSite.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_StationSite.Name = "Txt_StationSite";
            this.Txt_StationSite.Size = new System.Drawing.Size(301, 25);
            this.Txt_StationSite.TabIndex = 16;
            // 
            // Lbl_LaneNum
            // 
            this.Lbl_LaneNum.AutoSize = true;
            this.Lbl_LaneNum.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_LaneNum.ForeColor = System.Drawing.Color.White;
            this.Lbl_LaneNum.Location = new System.Drawing.Point(88, 168);
            this.Lbl_LaneNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_LaneNum.Name = "Lbl_LaneNum";
            this.Lbl_LaneNum.Size = new System.Drawing.Size(67, 15);
            this.Lbl_LaneNum.TabIndex = 15;
            this.Lbl_LaneNum.Text = "车道编号";
            // 
            // Lbl_StationSite
            // 
            this.Lbl_StationSite.AutoSize = true;
            this.Lbl_StationSite.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_StationSite.ForeColor = System.Drawing.Color.White;
            this.Lbl_StationSite.Location = new System.Drawing.Point(72, 126);
            this.Lbl_StationSite.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_StationSite.Name = "Lbl_StationSite";
            this.Lbl_StationSite.Size = new System.Drawing.Size(82, 15);
            this.Lbl_StationSite.TabIndex = 14;
            this.Lbl_StationSite.Text = "检测点编号";
            // 
            // Btn_CorporateLogoPath
            // 
            this.Btn_CorporateLogoPath.Location = new System.Drawing.Point(477, 286);
            this.Btn_CorporateLogoPath.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_CorporateLogoPath.Name = "Btn_CorporateLogoPath";
            this.Btn_CorporateLogoPath.Size = new System.Drawing.Size(29, 26);
            this.Btn_CorporateLogoPath.TabIndex = 13;
            this.Btn_CorporateLogoPath.Text = "...";
            this.Btn_CorporateLogoPath.UseVisualStyleBackColor = true;
            this.Btn_CorporateLogoPath.Click += new System.EventHandler(this.Btn_Path_Click);
            // 
            // Btn_VideoPath
            // 
            this.Btn_VideoPath.Location = new System.Drawing.Point(477, 245);
            this.Btn_VideoPath.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_VideoPath.Name = "Btn_VideoPath";
            this.Btn_VideoPath.Size = new System.Drawing.Size(29, 26);
            this.Btn_VideoPath.TabIndex = 12;
            this.Btn_VideoPath.Text = "...";
            this.Btn_VideoPath.UseVisualStyleBackColor = true;
            this.Btn_VideoPath.Click += new System.EventHandler(this.Btn_Path_Click);
            // 
            // Btn_PicturePath
            // 
            this.Btn_PicturePath.Location = new System.Drawing.Point(477, 204);
            this.Btn_PicturePath.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_PicturePath.Name = "Btn_PicturePath";
            this.Btn_PicturePath.Size = new System.Drawing.Size(29, 26);
            this.Btn_PicturePath.TabIndex = 11;
            this.Btn_PicturePath.Text = "...";
            this.Btn_PicturePath.UseVisualStyleBackColor = true;
            this.Btn_PicturePath.Click += new System.EventHandler(this.Btn_Path_Click);
            // 
            // Txt_CorporateLogoPath
            // 
            this.Txt_CorporateLogoPath.Location = new System.Drawing.Point(167, 286);
            this.Txt_CorporateLogoPath.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_CorporateLogoPath.Name = "Txt_CorporateLogoPath";
            this.Txt_CorporateLogoPath.Size = new System.Drawing.Size(301, 25);
            this.Txt_CorporateLogoPath.TabIndex = 10;
            // 
            // Lbl_CorporateLogoPath
            // 
            this.Lbl_CorporateLogoPath.AutoSize = true;
            this.Lbl_CorporateLogoPath.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CorporateLogoPath.ForeColor = System.Drawing.Color.White;
            this.Lbl_CorporateLogoPath.Location = new System.Drawing.Point(56, 291);
            this.Lbl_CorporateLogoPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_CorporateLogoPath.Name = "Lbl_CorporateLogoPath";
            this.Lbl_CorporateLogoPath.Size = new System.Drawing.Size(99, 15);
            this.Lbl_CorporateLogoPath.TabIndex = 9;
            this.Lbl_CorporateLogoPath.Text = "公司Logo路径";
            // 
            // Txt_VideoPath
            // 
            this.Txt_VideoPath.Location = new System.Drawing.Point(167, 245);
            this.Txt_VideoPath.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_VideoPath.Name = "Txt_VideoPath";
            this.Txt_VideoPath.Size = new System.Drawing.Size(301, 25);
            this.Txt_VideoPath.TabIndex = 8;
            // 
            // Txt_PicturePath
            // 
            this.Txt_PicturePath.Location = new System.Drawing.Point(167, 204);
            this.Txt_PicturePath.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_PicturePath.Name = "Txt_PicturePath";
            this.Txt_PicturePath.Size = new System.Drawing.Size(301, 25);
            this.Txt_PicturePath.TabIndex = 7;
            // 
            // Lbl_VideoPath
            // 
            this.Lbl_VideoPath.AutoSize = true;
            this.Lbl_VideoPath.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_VideoPath.ForeColor = System.Drawing.Color.White;
            this.Lbl_VideoPath.Location = new System.Drawing.Point(56, 250);
            this.Lbl_VideoPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_VideoPath.Name = "Lbl_VideoPath";
            this.Lbl_VideoPath.Size = new System.Drawing.Size(97, 15);
            this.Lbl_VideoPath.TabIndex = 6;
            this.Lbl_VideoPath.Text = "录像保存路径";
            // 
            // Lbl_PicturePath
            // 
            this.Lbl_PicturePath.AutoSize = true;
            this.Lbl_PicturePath.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_PicturePath.ForeColor = System.Drawing.Color.White;
            this.Lbl_PicturePath.Location = new System.Drawing.Point(56, 209);
            this.Lbl_PicturePath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_PicturePath.Name = "Lbl_PicturePath";
            this.Lbl_PicturePath.Size = new System.Drawing.Size(97, 15);
            this.Lbl_PicturePath.TabIndex = 5;
            this.Lbl_PicturePath.Text = "图片保存路径";
            // 
            // Btn_SiteInfo
            // 
            this.Btn_SiteInfo.Location = new System.Drawing.Point(929, 471);
            this.Btn_SiteInfo.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_SiteInfo.Name = "Btn_SiteInfo";
            this.Btn_SiteInfo.Size = new System.Drawing.Size(100, 29);
            this.Btn_SiteInfo.TabIndex = 4;
            this.Btn_SiteInfo.Text = "button1";
            this.Btn_SiteInfo.UseVisualStyleBackColor = true;
            this.Btn_SiteInfo.Click += new System.EventHandler(this.Btn_SiteInfo_Click);
            // 
            // Txt_stationid
            // 
            this.Txt_stationid.Location = new System.Drawing.Point(167, 80);
            this.Txt_stationid.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_stationid.Name = "Txt_stationid";
            this.Txt_stationid.Size = new System.Drawing.Size(301, 25);
            this.Txt_stationid.TabIndex = 3;
            // 
            // Txt_stationname
            // 
            this.Txt_stationname.Location = new System.Drawing.Point(167, 39);
            this.Txt_stationname.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_stationname.Name = "Txt_stationname";
            this.Txt_stationname.Size = new System.Drawing.Size(301, 25);
            this.Txt_stationname.TabIndex = 2;
            // 
            // Lbl_stationid
            // 
            this.Lbl_stationid.AutoSize = true;
            this.Lbl_stationid.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_stationid.ForeColor = System.Drawing.Color.White;
            this.Lbl_stationid.Location = new System.Drawing.Point(72, 85);
            this.Lbl_stationid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_stationid.Name = "Lbl_stationid";
            this.Lbl_stationid.Size = new System.Drawing.Size(82, 15);
            this.Lbl_stationid.TabIndex = 1;
            this.Lbl_stationid.Text = "检测站编号";
            // 
            // Lbl_stationname
            // 
            this.Lbl_stationname.AutoSize = true;
            this.Lbl_stationname.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_stationname.ForeColor = System.Drawing.Color.White;
            this.Lbl_stationname.Location = new System.Drawing.Point(88, 44);
            this.Lbl_stationname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_stationname.Name = "Lbl_stationname";
            this.Lbl_stationname.Size = new System.Drawing.Size(67, 15);
            this.Lbl_stationname.TabIndex = 0;
            this.Lbl_stationname.Text = "站点名称";
            // 
            // Tp_Voice
            // 
            this.Tp_Voice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Tp_Voice.Controls.Add(this.Lbl_Message);
            this.Tp_Voice.Controls.Add(this.Lv_Field);
            this.Tp_Voice.Controls.Add(this.Btn_SaveVoice);
            this.Tp_Voice.Controls.Add(this.Txt_Step5);
            this.Tp_Voice.Controls.Add(this.Lbl_Step5);
            this.Tp_Voice.Controls.Add(this.Txt_Step4);
            this.Tp_Voice.Controls.Add(this.Txt_Step3);
            this.Tp_Voice.Controls.Add(this.Lbl_Step4);
            this.Tp_Voice.Controls.Add(this.Lbl_Step3);
            this.Tp_Voice.Controls.Add(this.Txt_Step2);
            this.Tp_Voice.Controls.Add(this.Txt_Step1);
            this.Tp_Voice.Controls.Add(this.Lbl_Step2);
            this.Tp_Voice.Controls.Add(this.Lbl_Step1);
            this.Tp_Voice.Controls.Add(this.Chk_SpeakEnble);
            this.Tp_Voice.Location = new System.Drawing.Point(4, 25);
            this.Tp_Voice.Margin = new System.Windows.Forms.Padding(4);
            this.Tp_Voice.Name = "Tp_Voice";
            this.Tp_Voice.Padding = new System.Windows.Forms.Padding(4);
            this.Tp_Voice.Size = new System.Drawing.Size(1059, 531);
            this.Tp_Voice.TabIndex = 1;
            this.Tp_Voice.Text = "tabPage2";
            // 
            // Lbl_Message
            // 
            this.Lbl_Message.AutoSize = true;
            this.Lbl_Message.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Message.ForeColor = System.Drawing.Color.White;
            this.Lbl_Message.Location = new System.Drawing.Point(769, 20);
            this.Lbl_Message.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Message.Name = "Lbl_Message";
            this.Lbl_Message.Size = new System.Drawing.Size(172, 15);
            this.Lbl_Message.TabIndex = 16;
            this.Lbl_Message.Text = "双击添加相应的字段播报";
            // 
            // Lv_Field
            // 
            this.Lv_Field.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.Lv_Field.Location = new System.Drawing.Point(757, 51);
            this.Lv_Field.Margin = new System.Windows.Forms.Padding(4);
            this.Lv_Field.Name = "Lv_Field";
            this.Lv_Field.Size = new System.Drawing.Size(289, 468);
            this.Lv_Field.TabIndex = 15;
            this.Lv_Field.UseCompatibleStateImageBehavior = false;
            this.Lv_Field.View = System.Windows.Forms.View.Details;
            this.Lv_Field.DoubleClick += new System.EventHandler(this.Lv_Field_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "字段名称";
            this.columnHeader1.Width = 105;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "数据库名称";
            this.columnHeader2.Width = 105;
            // 
            // Btn_SaveVoice
            // 
            this.Btn_SaveVoice.Location = new System.Drawing.Point(632, 449);
            this.Btn_SaveVoice.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_SaveVoice.Name = "Btn_SaveVoice";
            this.Btn_SaveVoice.Size = new System.Drawing.Size(100, 29);
            this.Btn_SaveVoice.TabIndex = 14;
            this.Btn_SaveVoice.Text = "button1";
            this.Btn_SaveVoice.UseVisualStyleBackColor = true;
            this.Btn_SaveVoice.Click += new System.EventHandler(this.Btn_SaveVoice_Click);
            // 
            // Txt_Step5
            // 
            this.Txt_Step5.Location = new System.Drawing.Point(175, 382);
            this.Txt_Step5.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_Step5.Name = "Txt_Step5";
            this.Txt_Step5.Size = new System.Drawing.Size(556, 25);
            this.Txt_Step5.TabIndex = 13;
            this.Txt_Step5.Click += new System.EventHandler(this.Txt_Step_Click);
            this.Txt_Step5.Leave += new System.EventHandler(this.Txt_Step_Leave);
            // 
            // Lbl_Step5
            // 
            this.Lbl_Step5.AutoSize = true;
            this.Lbl_Step5.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Step5.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step5.Location = new System.Drawing.Point(4, 386);
            this.Lbl_Step5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Step5.Name = "Lbl_Step5";
            this.Lbl_Step5.Size = new System.Drawing.Size(142, 15);
            this.Lbl_Step5.TabIndex = 12;
            this.Lbl_Step5.Text = "流程步骤五（复位）";
            // 
            // Txt_Step4
            // 
            this.Txt_Step4.Location = new System.Drawing.Point(175, 314);
            this.Txt_Step4.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_Step4.Name = "Txt_Step4";
            this.Txt_Step4.Size = new System.Drawing.Size(556, 25);
            this.Txt_Step4.TabIndex = 11;
            this.Txt_Step4.Click += new System.EventHandler(this.Txt_Step_Click);
            this.Txt_Step4.Leave += new System.EventHandler(this.Txt_Step_Leave);
            // 
            // Txt_Step3
            // 
            this.Txt_Step3.Location = new System.Drawing.Point(175, 245);
            this.Txt_Step3.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_Step3.Name = "Txt_Step3";
            this.Txt_Step3.Size = new System.Drawing.Size(556, 25);
            this.Txt_Step3.TabIndex = 10;
            this.Txt_Step3.Click += new System.EventHandler(this.Txt_Step_Click);
            this.Txt_Step3.Leave += new System.EventHandler(this.Txt_Step_Leave);
            // 
            // Lbl_Step4
            // 
            this.Lbl_Step4.AutoSize = true;
            this.Lbl_Step4.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Step4.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step4.Location = new System.Drawing.Point(4, 318);
            this.Lbl_Step4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Step4.Name = "Lbl_Step4";
            this.Lbl_Step4.Size = new System.Drawing.Size(142, 15);
            this.Lbl_Step4.TabIndex = 9;
            this.Lbl_Step4.Text = "流程步骤四（出场）";
            // 
            // Lbl_Step3
            // 
            this.Lbl_Step3.AutoSize = true;
            this.Lbl_Step3.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Step3.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step3.Location = new System.Drawing.Point(4, 249);
            this.Lbl_Step3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Step3.Name = "Lbl_Step3";
            this.Lbl_Step3.Size = new System.Drawing.Size(142, 15);
            this.Lbl_Step3.TabIndex = 8;
            this.Lbl_Step3.Text = "流程步骤三（称重）";
            // 
            // Txt_Step2
            // 
            this.Txt_Step2.Location = new System.Drawing.Point(175, 176);
            this.Txt_Step2.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_Step2.Name = "Txt_Step2";
            this.Txt_Step2.Size = new System.Drawing.Size(556, 25);
            this.Txt_Step2.TabIndex = 7;
            this.Txt_Step2.Click += new System.EventHandler(this.Txt_Step_Click);
            this.Txt_Step2.Leave += new System.EventHandler(this.Txt_Step_Leave);
            // 
            // Txt_Step1
            // 
            this.Txt_Step1.Location = new System.Drawing.Point(175, 108);
            this.Txt_Step1.Margin = new System.Windows.Forms.Padding(4);
            this.Txt_Step1.Name = "Txt_Step1";
            this.Txt_Step1.Size = new System.Drawing.Size(556, 25);
            this.Txt_Step1.TabIndex = 6;
            this.Txt_Step1.Click += new System.EventHandler(this.Txt_Step_Click);
            this.Txt_Step1.Leave += new System.EventHandler(this.Txt_Step_Leave);
            // 
            // Lbl_Step2
            // 
            this.Lbl_Step2.AutoSize = true;
            this.Lbl_Step2.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Step2.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step2.Location = new System.Drawing.Point(4, 180);
            this.Lbl_Step2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Step2.Name = "Lbl_Step2";
            this.Lbl_Step2.Size = new System.Drawing.Size(142, 15);
            this.Lbl_Step2.TabIndex = 5;
            this.Lbl_Step2.Text = "流程步骤二（进场）";
            // 
            // Lbl_Step1
            // 
            this.Lbl_Step1.AutoSize = true;
            this.Lbl_Step1.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_Step1.ForeColor = System.Drawing.Color.White;
            this.Lbl_Step1.Location = new System.Drawing.Point(4, 111);
            this.Lbl_Step1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Step1.Name = "Lbl_Step1";
            this.Lbl_Step1.Size = new System.Drawing.Size(142, 15);
            this.Lbl_Step1.TabIndex = 4;
            this.Lbl_Step1.Text = "流程步骤一（触发）";
            // 
            // Chk_SpeakEnble
            // 
            this.Chk_SpeakEnble.AutoSize = true;
            this.Chk_SpeakEnble.BackColor = System.Drawing.Color.Transparent;
            this.Chk_SpeakEnble.ForeColor = System.Drawing.Color.White;
            this.Chk_SpeakEnble.Location = new System.Drawing.Point(35, 36);
            this.Chk_SpeakEnble.Margin = new System.Windows.Forms.Padding(4);
            this.Chk_SpeakEnble.Name = "Chk_SpeakEnble";
            this.Chk_SpeakEnble.Size = new System.Drawing.Size(149, 19);
            this.Chk_SpeakEnble.TabIndex = 0;
            this.Chk_SpeakEnble.Text = "是否开启语音播报";
            this.Chk_SpeakEnble.UseVisualStyleBackColor = false;
            // 
            // SysSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1067, 562);
            this.Controls.Add(this.Tab_SysSetting);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SysSetting";
            this.Load += new System.EventHandler(this.SysSetting_Load);
            this.Tab_SysSetting.ResumeLayout(false);
            this.Tp_SiteInfo.ResumeLayout(false);
            this.Tp_SiteInfo.PerformLayout();
            this.Tp_Voice.ResumeLayout(false);
            this.Tp_Voice.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
