namespace Weighing
{
    partial class CommPort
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

        private void InitializeComponent()
        {
            this.tab = new System.Windows.Forms.TabControl();
            this.Tp_meter1 = new System.Windows.Forms.TabPage();
            this.Btn_Save1 = new System.Windows.Forms.Button();
            this.Txt_display1 = new System.Windows.Forms.TextBox();
            this.Grp_MeterParam1 = new System.Windows.Forms.GroupBox();
            this.Cmb_Order1 = new System.Windows.Forms.ComboBox();
            this.Lbl_Order1 = new System.Windows.Forms.Label();
            this.Txt_decimal1 = new System.Windows.Forms.TextBox();
            this.Txt_end1 = new System.Windows.Forms.TextBox();
            this.Txt_frame1 = new System.Windows.Forms.TextBox();
            this.Txt_start1 = new System.Windows.Forms.TextBox();
            this.Lbl_decimal1 = new System.Windows.Forms.Label();
            this.Lbl_end1 = new System.Windows.Forms.Label();
            this.Lbl_start1 = new System.Windows.Forms.Label();
            this.Lbl_frame1 = new System.Windows.Forms.Label();
            this.Cmb_Model1 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model1 = new System.Windows.Forms.Label();
            this.Grp_ComParam1 = new System.Windows.Forms.GroupBox();
            this.Cmb_ComStopbits1 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComStopbits1 = new System.Windows.Forms.Label();
            this.Cmb_ComParity1 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComParity1 = new System.Windows.Forms.Label();
            this.Cmb_ComDatabits1 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComDatabits1 = new System.Windows.Forms.Label();
            this.Cmb_ComBaudrate1 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComBaudrate1 = new System.Windows.Forms.Label();
            this.Cmb_ComName1 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComName1 = new System.Windows.Forms.Label();
            this.Chk_Enble1 = new System.Windows.Forms.CheckBox();
            this.Tp_meter2 = new System.Windows.Forms.TabPage();
            this.Btn_Save2 = new System.Windows.Forms.Button();
            this.Txt_display2 = new System.Windows.Forms.TextBox();
            this.Grp_MeterParam2 = new System.Windows.Forms.GroupBox();
            this.Cmb_Order2 = new System.Windows.Forms.ComboBox();
            this.Lbl_Order2 = new System.Windows.Forms.Label();
            this.Txt_decimal2 = new System.Windows.Forms.TextBox();
            this.Txt_end2 = new System.Windows.Forms.TextBox();
            this.Txt_frame2 = new System.Windows.Forms.TextBox();
            this.Txt_start2 = new System.Windows.Forms.TextBox();
            this.Lbl_decimal2 = new System.Windows.Forms.Label();
            this.Lbl_end2 = new System.Windows.Forms.Label();
            this.Lbl_start2 = new System.Windows.Forms.Label();
            this.Lbl_frame2 = new System.Windows.Forms.Label();
            this.Cmb_Model2 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model2 = new System.Windows.Forms.Label();
            this.Grp_ComParam2 = new System.Windows.Forms.GroupBox();
            this.Cmb_ComStopbits2 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComStopbits2 = new System.Windows.Forms.Label();
            this.Cmb_ComParity2 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComParity2 = new System.Windows.Forms.Label();
            this.Cmb_ComDatabits2 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComDatabits2 = new System.Windows.Forms.Label();
            this.Cmb_ComBaudrate2 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComBaudrate2 = new System.Windows.Forms.Label();
            this.Cmb_ComName2 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComName2 = new System.Windows.Forms.Label();
            this.Chk_Enble2 = new System.Windows.Forms.CheckBox();
            this.Tp_meter3 = new System.Windows.Forms.TabPage();
            this.Btn_Save3 = new System.Windows.Forms.Button();
            this.Txt_display3 = new System.Windows.Forms.TextBox();
            this.Grp_MeterParam3 = new System.Windows.Forms.GroupBox();
            this.Cmb_Order3 = new System.Windows.Forms.ComboBox();
            this.Lbl_Order3 = new System.Windows.Forms.Label();
            this.Txt_decimal3 = new System.Windows.Forms.TextBox();
            this.Txt_end3 = new System.Windows.Forms.TextBox();
            this.Txt_frame3 = new System.Windows.Forms.TextBox();
            this.Txt_start3 = new System.Windows.Forms.TextBox();
            this.Lbl_decimal3 = new System.Windows.Forms.Label();
            this.Lbl_end3 = new System.Windows.Forms.Label();
            this.Lbl_start3 = new System.Windows.Forms.Label();
            this.Lbl_frame3 = new System.Windows.Forms.Label();
            this.Cmb_Model3 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model3 = new System.Windows.Forms.Label();
            this.Grp_ComParam3 = new System.Windows.Forms.GroupBox();
            this.Cmb_ComStopbits3 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComStopbits3 = new System.Windows.Forms.Label();
            this.Cmb_ComParity3 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComParity3 = new System.Windows.Forms.Label();
            this.Cmb_ComDatabits3 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComDatabits3 = new System.Windows.Forms.Label();
            this.Cmb_ComBaudrate3 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComBaudrate3 = new System.Windows.Forms.Label();
            this.Cmb_ComName3 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComName3 = new System.Windows.Forms.Label();
            this.Chk_Enble3 = new System.Windows.Forms.CheckBox();
            this.Tp_meter4 = new System.Windows.Forms.TabPage();
            this.Btn_Save4 = new System.Windows.Forms.Button();
            this.Txt_display4 = new System.Windows.Forms.TextBox();
            this.Grp_MeterParam4 = new System.Windows.Forms.GroupBox();
            this.Cmb_Order4 = new System.Windows.Forms.ComboBox();
            this.Lbl_Order4 = new System.Windows.Forms.Label();
            this.Txt_decimal4 = new System.Windows.Forms.TextBox();
            this.Txt_end4 = new System.Windows.Forms.TextBox();
            this.Txt_frame4 = new System.Windows.Forms.TextBox();
            this.Txt_start4 = new System.Windows.Forms.TextBox();
            this.Lbl_decimal4 = new System.Windows.Forms.Label();
            this.Lbl_end4 = new System.Windows.Forms.Label();
            this.Lbl_start4 = new System.Windows.Forms.Label();
            this.Lbl_frame4 = new System.Windows.Forms.Label();
            this.Cmb_Model4 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model4 = new System.Windows.Forms.Label();
            this.Grp_ComParam4 = new System.Windows.Forms.GroupBox();
            this.Cmb_ComStopbits4 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComStopbits4 = new System.Windows.Forms.Label();
            this.Cmb_ComParity4 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComParity4 = new System.Windows.Forms.Label();
            this.Cmb_ComDatabits4 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComDatabits4 = new System.Windows.Forms.Label();
            this.Cmb_ComBaudrate4 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComBaudrate4 = new System.Windows.Forms.Label();
            this.Cmb_ComName4 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComName4 = new System.Windows.Forms.Label();
            this.Chk_Enble4 = new System.Windows.Forms.CheckBox();
            this.Tp_IO = new System.Windows.Forms.TabPage();
            this.Btn_Save5 = new System.Windows.Forms.Button();
            this.Txt_display5 = new System.Windows.Forms.TextBox();
            this.Grp_MeterParam5 = new System.Windows.Forms.GroupBox();
            this.Cmb_Order5 = new System.Windows.Forms.ComboBox();
            this.Lbl_Order5 = new System.Windows.Forms.Label();
            this.Txt_decimal5 = new System.Windows.Forms.TextBox();
            this.Txt_end5 = new System.Windows.Forms.TextBox();
            this.Txt_frame5 = new System.Windows.Forms.TextBox();
            this.Txt_start5 = new System.Windows.Forms.TextBox();
            this.Lbl_decimal5 = new System.Windows.Forms.Label();
            this.Lbl_end5 = new System.Windows.Forms.Label();
            this.Lbl_start5 = new System.Windows.Forms.Label();
            this.Lbl_frame5 = new System.Windows.Forms.Label();
            this.Cmb_Model5 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model5 = new System.Windows.Forms.Label();
            this.Grp_ComParam5 = new System.Windows.Forms.GroupBox();
            this.Cmb_ComStopbits5 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComStopbits5 = new System.Windows.Forms.Label();
            this.Cmb_ComParity5 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComParity5 = new System.Windows.Forms.Label();
            this.Cmb_ComDatabits5 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComDatabits5 = new System.Windows.Forms.Label();
            this.Cmb_ComBaudrate5 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComBaudrate5 = new System.Windows.Forms.Label();
            this.Cmb_ComName5 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComName5 = new System.Windows.Forms.Label();
            this.Chk_Enble5 = new System.Windows.Forms.CheckBox();
            this.Tp_Axle = new System.Windows.Forms.TabPage();
            this.Btn_Save6 = new System.Windows.Forms.Button();
            this.Txt_display6 = new System.Windows.Forms.TextBox();
            this.Grp_MeterParam6 = new System.Windows.Forms.GroupBox();
            this.Cmb_Order6 = new System.Windows.Forms.ComboBox();
            this.Lbl_Order6 = new System.Windows.Forms.Label();
            this.Txt_decimal6 = new System.Windows.Forms.TextBox();
            this.Txt_end6 = new System.Windows.Forms.TextBox();
            this.Txt_frame6 = new System.Windows.Forms.TextBox();
            this.Txt_start6 = new System.Windows.Forms.TextBox();
            this.Lbl_decimal6 = new System.Windows.Forms.Label();
            this.Lbl_end6 = new System.Windows.Forms.Label();
            this.Lbl_start6 = new System.Windows.Forms.Label();
            this.Lbl_frame6 = new System.Windows.Forms.Label();
            this.Cmb_Model6 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model6 = new System.Windows.Forms.Label();
            this.Grp_ComParam6 = new System.Windows.Forms.GroupBox();
            this.Cmb_ComStopbits6 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComStopbits6 = new System.Windows.Forms.Label();
            this.Cmb_ComParity6 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComParity6 = new System.Windows.Forms.Label();
            this.Cmb_ComDatabits6 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComDatabits6 = new System.Windows.Forms.Label();
            this.Cmb_ComBaudrate6 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComBaudrate6 = new System.Windows.Forms.Label();
            this.Cmb_ComName6 = new System.Windows.Forms.ComboBox();
            this.Lbl_ComName6 = new System.Windows.Forms.Label();
            this.Chk_Enble6 = new System.Windows.Forms.CheckBox();
            this.tab.SuspendLayout();
            this.Tp_meter1.SuspendLayout();
            this.Grp_MeterParam1.SuspendLayout();
            this.Grp_ComParam1.SuspendLayout();
            this.Tp_meter2.SuspendLayout();
            this.Grp_MeterParam2.SuspendLayout();
            this.Grp_ComParam2.SuspendLayout();
            this.Tp_meter3.SuspendLayout();
            this.Grp_MeterParam3.SuspendLayout();
            this.Grp_ComParam3.SuspendLayout();
            this.Tp_meter4.SuspendLayout();
            this.Grp_MeterParam4.SuspendLayout();
            this.Grp_ComParam4.SuspendLayout();
            this.Tp_IO.SuspendLayout();
            this.Grp_MeterParam5.SuspendLayout();
            this.Grp_ComParam5.SuspendLayout();
            this.Tp_Axle.SuspendLayout();
            this.Grp_MeterParam6.SuspendLayout();
            this.Grp_ComParam6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab
            // 
            this.tab.Controls.Add(this.Tp_meter1);
            this.tab.Controls.Add(this.Tp_meter2);
            this.tab.Controls.Add(this.Tp_meter3);
            this.tab.Controls.Add(this.Tp_meter4);
            this.tab.Controls.Add(this.Tp_IO);
            this.tab.Controls.Add(this.Tp_Axle);
            this.tab.Location = new System.Drawing.Point(0, 4);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(800, 447);
            this.tab.TabIndex = 0;
            // 
            // Tp_meter1
            // 
            this.Tp_meter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Tp_meter1.Controls.Add(this.Btn_Save1);
            this.Tp_meter1.Controls.Add(this.Txt_display1);
            this.Tp_meter1.Controls.Add(this.Grp_MeterParam1);
            this.Tp_meter1.Controls.Add(this.Grp_ComParam1);
            this.Tp_meter1.Controls.Add(this.Chk_Enble1);
            this.Tp_meter1.Location = new System.Drawing.Point(4, 22);
            this.Tp_meter1.Name = "Tp_meter1";
            this.Tp_meter1.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_meter1.Size = new System.Drawing.Size(792, 421);
            this.Tp_meter1.TabIndex = 0;
            this.Tp_meter1.Text = "tabPage1";
            // 
            // Btn_Save1
            // 
            this.Btn_Save1.Location = new System.Drawing.Point(688, 384);
            this.Btn_Save1.Name = "Btn_Save1";
            this.Btn_Save1.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save1.TabIndex = 4;
            this.Btn_Save1.Text = "保存";
            this.Btn_Save1.UseVisualStyleBackColor = true;
            this.Btn_Save1.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Txt_display1
            // 
            this.Txt_display1.Location = new System.Drawing.Point(442, 14);
            this.Txt_display1.Multiline = true;
            this.Txt_display1.Name = "Txt_display1";
            this.Txt_display1.Size = new System.Drawing.Size(340, 344);
            this.Txt_display1.TabIndex = 3;
            // 
            // Grp_MeterParam1
            // 
            this.Grp_MeterParam1.Controls.Add(this.Cmb_Order1);
            this.Grp_MeterParam1.Controls.Add(this.Lbl_Order1);
            this.Grp_MeterParam1.Controls.Add(this.Txt_decimal1);
            this.Grp_MeterParam1.Controls.Add(this.Txt_end1);
            this.Grp_MeterParam1.Controls.Add(this.Txt_frame1);
            this.Grp_MeterParam1.Controls.Add(this.Txt_start1);
            this.Grp_MeterParam1.Controls.Add(this.Lbl_decimal1);
            this.Grp_MeterParam1.Controls.Add(this.Lbl_end1);
            this.Grp_MeterParam1.Controls.Add(this.Lbl_start1);
            this.Grp_MeterParam1.Controls.Add(this.Lbl_frame1);
            this.Grp_MeterParam1.Controls.Add(this.Cmb_Model1);
            this.Grp_MeterParam1.Controls.Add(this.Lbl_Model1);
            this.Grp_MeterParam1.ForeColor = System.Drawing.Color.White;
            this.Grp_MeterParam1.Location = new System.Drawing.Point(10, 183);
            this.Grp_MeterParam1.Name = "Grp_MeterParam1";
            this.Grp_MeterParam1.Size = new System.Drawing.Size(392, 108);
            this.Grp_MeterParam1.TabIndex = 2;
            this.Grp_MeterParam1.TabStop = false;
            this.Grp_MeterParam1.Text = "仪表参数";
            // 
            // Cmb_Order1
            // 
            this.Cmb_Order1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Order1.FormattingEnabled = true;
            this.Cmb_Order1.Items.AddRange(new object[] {
            "正序",
            "倒序"});
            this.Cmb_Order1.Location = new System.Drawing.Point(265, 71);
            this.Cmb_Order1.Name = "Cmb_Order1";
            this.Cmb_Order1.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Order1.TabIndex = 24;
            // 
            // Lbl_Order1
            // 
            this.Lbl_Order1.AutoSize = true;
            this.Lbl_Order1.Location = new System.Drawing.Point(203, 74);
            this.Lbl_Order1.Name = "Lbl_Order1";
            this.Lbl_Order1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Order1.TabIndex = 23;
            this.Lbl_Order1.Text = "数值顺序";
            // 
            // Txt_decimal1
            // 
            this.Txt_decimal1.Location = new System.Drawing.Point(69, 70);
            this.Txt_decimal1.Name = "Txt_decimal1";
            this.Txt_decimal1.Size = new System.Drawing.Size(121, 21);
            this.Txt_decimal1.TabIndex = 22;
            // 
            // Txt_end1
            // 
            this.Txt_end1.Location = new System.Drawing.Point(265, 44);
            this.Txt_end1.Name = "Txt_end1";
            this.Txt_end1.Size = new System.Drawing.Size(121, 21);
            this.Txt_end1.TabIndex = 21;
            // 
            // Txt_frame1
            // 
            this.Txt_frame1.Location = new System.Drawing.Point(265, 18);
            this.Txt_frame1.Name = "Txt_frame1";
            this.Txt_frame1.Size = new System.Drawing.Size(121, 21);
            this.Txt_frame1.TabIndex = 20;
            // 
            // Txt_start1
            // 
            this.Txt_start1.Location = new System.Drawing.Point(69, 44);
            this.Txt_start1.Name = "Txt_start1";
            this.Txt_start1.Size = new System.Drawing.Size(121, 21);
            this.Txt_start1.TabIndex = 19;
            // 
            // Lbl_decimal1
            // 
            this.Lbl_decimal1.AutoSize = true;
            this.Lbl_decimal1.Location = new System.Drawing.Point(15, 74);
            this.Lbl_decimal1.Name = "Lbl_decimal1";
            this.Lbl_decimal1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_decimal1.TabIndex = 18;
            this.Lbl_decimal1.Text = "小数位数";
            // 
            // Lbl_end1
            // 
            this.Lbl_end1.AutoSize = true;
            this.Lbl_end1.Location = new System.Drawing.Point(203, 48);
            this.Lbl_end1.Name = "Lbl_end1";
            this.Lbl_end1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_end1.TabIndex = 16;
            this.Lbl_end1.Text = "终止字节";
            // 
            // Lbl_start1
            // 
            this.Lbl_start1.AutoSize = true;
            this.Lbl_start1.Location = new System.Drawing.Point(15, 48);
            this.Lbl_start1.Name = "Lbl_start1";
            this.Lbl_start1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_start1.TabIndex = 14;
            this.Lbl_start1.Text = "起始字节";
            // 
            // Lbl_frame1
            // 
            this.Lbl_frame1.AutoSize = true;
            this.Lbl_frame1.Location = new System.Drawing.Point(203, 22);
            this.Lbl_frame1.Name = "Lbl_frame1";
            this.Lbl_frame1.Size = new System.Drawing.Size(29, 12);
            this.Lbl_frame1.TabIndex = 12;
            this.Lbl_frame1.Text = "帧长";
            // 
            // Cmb_Model1
            // 
            this.Cmb_Model1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model1.FormattingEnabled = true;
            this.Cmb_Model1.Location = new System.Drawing.Point(69, 18);
            this.Cmb_Model1.Name = "Cmb_Model1";
            this.Cmb_Model1.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Model1.TabIndex = 11;
            this.Cmb_Model1.DropDown += new System.EventHandler(this.Cmb_Model_DropDown);
            this.Cmb_Model1.SelectedIndexChanged += new System.EventHandler(this.Cmb_Model_SelectedIndexChanged);
            // 
            // Lbl_Model1
            // 
            this.Lbl_Model1.AutoSize = true;
            this.Lbl_Model1.Location = new System.Drawing.Point(15, 22);
            this.Lbl_Model1.Name = "Lbl_Model1";
            this.Lbl_Model1.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model1.TabIndex = 10;
            this.Lbl_Model1.Text = "型号";
            // 
            // Grp_ComParam1
            // 
            this.Grp_ComParam1.Controls.Add(this.Cmb_ComStopbits1);
            this.Grp_ComParam1.Controls.Add(this.Lbl_ComStopbits1);
            this.Grp_ComParam1.Controls.Add(this.Cmb_ComParity1);
            this.Grp_ComParam1.Controls.Add(this.Lbl_ComParity1);
            this.Grp_ComParam1.Controls.Add(this.Cmb_ComDatabits1);
            this.Grp_ComParam1.Controls.Add(this.Lbl_ComDatabits1);
            this.Grp_ComParam1.Controls.Add(this.Cmb_ComBaudrate1);
            this.Grp_ComParam1.Controls.Add(this.Lbl_ComBaudrate1);
            this.Grp_ComParam1.Controls.Add(this.Cmb_ComName1);
            this.Grp_ComParam1.Controls.Add(this.Lbl_ComName1);
            this.Grp_ComParam1.ForeColor = System.Drawing.Color.White;
            this.Grp_ComParam1.Location = new System.Drawing.Point(10, 59);
            this.Grp_ComParam1.Name = "Grp_ComParam1";
            this.Grp_ComParam1.Size = new System.Drawing.Size(392, 108);
            this.Grp_ComParam1.TabIndex = 1;
            this.Grp_ComParam1.TabStop = false;
            this.Grp_ComParam1.Text = "串口参数";
            // 
            // Cmb_ComStopbits1
            // 
            this.Cmb_ComStopbits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComStopbits1.FormattingEnabled = true;
            this.Cmb_ComStopbits1.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.Cmb_ComStopbits1.Location = new System.Drawing.Point(77, 75);
            this.Cmb_ComStopbits1.Name = "Cmb_ComStopbits1";
            this.Cmb_ComStopbits1.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComStopbits1.TabIndex = 9;
            // 
            // Lbl_ComStopbits1
            // 
            this.Lbl_ComStopbits1.AutoSize = true;
            this.Lbl_ComStopbits1.Location = new System.Drawing.Point(23, 79);
            this.Lbl_ComStopbits1.Name = "Lbl_ComStopbits1";
            this.Lbl_ComStopbits1.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComStopbits1.TabIndex = 8;
            this.Lbl_ComStopbits1.Text = "停止位";
            // 
            // Cmb_ComParity1
            // 
            this.Cmb_ComParity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComParity1.FormattingEnabled = true;
            this.Cmb_ComParity1.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.Cmb_ComParity1.Location = new System.Drawing.Point(265, 49);
            this.Cmb_ComParity1.Name = "Cmb_ComParity1";
            this.Cmb_ComParity1.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComParity1.TabIndex = 7;
            // 
            // Lbl_ComParity1
            // 
            this.Lbl_ComParity1.AutoSize = true;
            this.Lbl_ComParity1.Location = new System.Drawing.Point(211, 53);
            this.Lbl_ComParity1.Name = "Lbl_ComParity1";
            this.Lbl_ComParity1.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComParity1.TabIndex = 6;
            this.Lbl_ComParity1.Text = "校验位";
            // 
            // Cmb_ComDatabits1
            // 
            this.Cmb_ComDatabits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComDatabits1.FormattingEnabled = true;
            this.Cmb_ComDatabits1.Items.AddRange(new object[] {
            "7",
            "8"});
            this.Cmb_ComDatabits1.Location = new System.Drawing.Point(77, 49);
            this.Cmb_ComDatabits1.Name = "Cmb_ComDatabits1";
            this.Cmb_ComDatabits1.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComDatabits1.TabIndex = 5;
            // 
            // Lbl_ComDatabits1
            // 
            this.Lbl_ComDatabits1.AutoSize = true;
            this.Lbl_ComDatabits1.Location = new System.Drawing.Point(23, 53);
            this.Lbl_ComDatabits1.Name = "Lbl_ComDatabits1";
            this.Lbl_ComDatabits1.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComDatabits1.TabIndex = 4;
            this.Lbl_ComDatabits1.Text = "数据位";
            // 
            // Cmb_ComBaudrate1
            // 
            this.Cmb_ComBaudrate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComBaudrate1.FormattingEnabled = true;
            this.Cmb_ComBaudrate1.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400"});
            this.Cmb_ComBaudrate1.Location = new System.Drawing.Point(265, 23);
            this.Cmb_ComBaudrate1.Name = "Cmb_ComBaudrate1";
            this.Cmb_ComBaudrate1.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComBaudrate1.TabIndex = 3;
            // 
            // Lbl_ComBaudrate1
            // 
            this.Lbl_ComBaudrate1.AutoSize = true;
            this.Lbl_ComBaudrate1.Location = new System.Drawing.Point(211, 27);
            this.Lbl_ComBaudrate1.Name = "Lbl_ComBaudrate1";
            this.Lbl_ComBaudrate1.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComBaudrate1.TabIndex = 2;
            this.Lbl_ComBaudrate1.Text = "波特率";
            // 
            // Cmb_ComName1
            // 
            this.Cmb_ComName1.FormattingEnabled = true;
            this.Cmb_ComName1.Location = new System.Drawing.Point(77, 23);
            this.Cmb_ComName1.Name = "Cmb_ComName1";
            this.Cmb_ComName1.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComName1.TabIndex = 1;
            // 
            // Lbl_ComName1
            // 
            this.Lbl_ComName1.AutoSize = true;
            this.Lbl_ComName1.Location = new System.Drawing.Point(23, 27);
            this.Lbl_ComName1.Name = "Lbl_ComName1";
            this.Lbl_ComName1.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ComName1.TabIndex = 0;
            this.Lbl_ComName1.Text = "串口";
            // 
            // Chk_Enble1
            // 
            this.Chk_Enble1.AutoSize = true;
            this.Chk_Enble1.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble1.Location = new System.Drawing.Point(17, 31);
            this.Chk_Enble1.Name = "Chk_Enble1";
            this.Chk_Enble1.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble1.TabIndex = 0;
            this.Chk_Enble1.Text = "启用";
            this.Chk_Enble1.UseVisualStyleBackColor = true;
            // 
            // Tp_meter2
            // 
            this.Tp_meter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Tp_meter2.Controls.Add(this.Btn_Save2);
            this.Tp_meter2.Controls.Add(this.Txt_display2);
            this.Tp_meter2.Controls.Add(this.Grp_MeterParam2);
            this.Tp_meter2.Controls.Add(this.Grp_ComParam2);
            this.Tp_meter2.Controls.Add(this.Chk_Enble2);
            this.Tp_meter2.Location = new System.Drawing.Point(4, 22);
            this.Tp_meter2.Name = "Tp_meter2";
            this.Tp_meter2.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_meter2.Size = new System.Drawing.Size(792, 421);
            this.Tp_meter2.TabIndex = 1;
            this.Tp_meter2.Text = "tabPage2";
            // 
            // Btn_Save2
            // 
            this.Btn_Save2.Location = new System.Drawing.Point(688, 384);
            this.Btn_Save2.Name = "Btn_Save2";
            this.Btn_Save2.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save2.TabIndex = 9;
            this.Btn_Save2.Text = "保存";
            this.Btn_Save2.UseVisualStyleBackColor = true;
            this.Btn_Save2.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Txt_display2
            // 
            this.Txt_display2.Location = new System.Drawing.Point(442, 14);
            this.Txt_display2.Multiline = true;
            this.Txt_display2.Name = "Txt_display2";
            this.Txt_display2.Size = new System.Drawing.Size(340, 344);
            this.Txt_display2.TabIndex = 8;
            // 
            // Grp_MeterParam2
            // 
            this.Grp_MeterParam2.Controls.Add(this.Cmb_Order2);
            this.Grp_MeterParam2.Controls.Add(this.Lbl_Order2);
            this.Grp_MeterParam2.Controls.Add(this.Txt_decimal2);
            this.Grp_MeterParam2.Controls.Add(this.Txt_end2);
            this.Grp_MeterParam2.Controls.Add(this.Txt_frame2);
            this.Grp_MeterParam2.Controls.Add(this.Txt_start2);
            this.Grp_MeterParam2.Controls.Add(this.Lbl_decimal2);
            this.Grp_MeterParam2.Controls.Add(this.Lbl_end2);
            this.Grp_MeterParam2.Controls.Add(this.Lbl_start2);
            this.Grp_MeterParam2.Controls.Add(this.Lbl_frame2);
            this.Grp_MeterParam2.Controls.Add(this.Cmb_Model2);
            this.Grp_MeterParam2.Controls.Add(this.Lbl_Model2);
            this.Grp_MeterParam2.ForeColor = System.Drawing.Color.White;
            this.Grp_MeterParam2.Location = new System.Drawing.Point(10, 183);
            this.Grp_MeterParam2.Name = "Grp_MeterParam2";
            this.Grp_MeterParam2.Size = new System.Drawing.Size(392, 108);
            this.Grp_MeterParam2.TabIndex = 7;
            this.Grp_MeterParam2.TabStop = false;
            this.Grp_MeterParam2.Text = "仪表参数";
            // 
            // Cmb_Order2
            // 
            this.Cmb_Order2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Order2.FormattingEnabled = true;
            this.Cmb_Order2.Items.AddRange(new object[] {
            "正序",
            "倒序"});
            this.Cmb_Order2.Location = new System.Drawing.Point(265, 71);
            this.Cmb_Order2.Name = "Cmb_Order2";
            this.Cmb_Order2.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Order2.TabIndex = 28;
            // 
            // Lbl_Order2
            // 
            this.Lbl_Order2.AutoSize = true;
            this.Lbl_Order2.Location = new System.Drawing.Point(203, 74);
            this.Lbl_Order2.Name = "Lbl_Order2";
            this.Lbl_Order2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Order2.TabIndex = 27;
            this.Lbl_Order2.Text = "数值顺序";
            // 
            // Txt_decimal2
            // 
            this.Txt_decimal2.Location = new System.Drawing.Point(69, 70);
            this.Txt_decimal2.Name = "Txt_decimal2";
            this.Txt_decimal2.Size = new System.Drawing.Size(121, 21);
            this.Txt_decimal2.TabIndex = 26;
            // 
            // Txt_end2
            // 
            this.Txt_end2.Location = new System.Drawing.Point(265, 44);
            this.Txt_end2.Name = "Txt_end2";
            this.Txt_end2.Size = new System.Drawing.Size(121, 21);
            this.Txt_end2.TabIndex = 25;
            // 
            // Txt_frame2
            // 
            this.Txt_frame2.Location = new System.Drawing.Point(265, 18);
            this.Txt_frame2.Name = "Txt_frame2";
            this.Txt_frame2.Size = new System.Drawing.Size(121, 21);
            this.Txt_frame2.TabIndex = 24;
            // 
            // Txt_start2
            // 
            this.Txt_start2.Location = new System.Drawing.Point(69, 44);
            this.Txt_start2.Name = "Txt_start2";
            this.Txt_start2.Size = new System.Drawing.Size(121, 21);
            this.Txt_start2.TabIndex = 23;
            // 
            // Lbl_decimal2
            // 
            this.Lbl_decimal2.AutoSize = true;
            this.Lbl_decimal2.Location = new System.Drawing.Point(15, 74);
            this.Lbl_decimal2.Name = "Lbl_decimal2";
            this.Lbl_decimal2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_decimal2.TabIndex = 18;
            this.Lbl_decimal2.Text = "小数位数";
            // 
            // Lbl_end2
            // 
            this.Lbl_end2.AutoSize = true;
            this.Lbl_end2.Location = new System.Drawing.Point(203, 48);
            this.Lbl_end2.Name = "Lbl_end2";
            this.Lbl_end2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_end2.TabIndex = 16;
            this.Lbl_end2.Text = "终止字节";
            // 
            // Lbl_start2
            // 
            this.Lbl_start2.AutoSize = true;
            this.Lbl_start2.Location = new System.Drawing.Point(15, 48);
            this.Lbl_start2.Name = "Lbl_start2";
            this.Lbl_start2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_start2.TabIndex = 14;
            this.Lbl_start2.Text = "起始字节";
            // 
            // Lbl_frame2
            // 
            this.Lbl_frame2.AutoSize = true;
            this.Lbl_frame2.Location = new System.Drawing.Point(203, 22);
            this.Lbl_frame2.Name = "Lbl_frame2";
            this.Lbl_frame2.Size = new System.Drawing.Size(29, 12);
            this.Lbl_frame2.TabIndex = 12;
            this.Lbl_frame2.Text = "帧长";
            // 
            // Cmb_Model2
            // 
            this.Cmb_Model2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model2.FormattingEnabled = true;
            this.Cmb_Model2.Location = new System.Drawing.Point(69, 18);
            this.Cmb_Model2.Name = "Cmb_Model2";
            this.Cmb_Model2.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Model2.TabIndex = 11;
            this.Cmb_Model2.DropDown += new System.EventHandler(this.Cmb_Model_DropDown);
            // 
            // Lbl_Model2
            // 
            this.Lbl_Model2.AutoSize = true;
            this.Lbl_Model2.Location = new System.Drawing.Point(15, 22);
            this.Lbl_Model2.Name = "Lbl_Model2";
            this.Lbl_Model2.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model2.TabIndex = 10;
            this.Lbl_Model2.Text = "型号";
            // 
            // Grp_ComParam2
            // 
            this.Grp_ComParam2.Controls.Add(this.Cmb_ComStopbits2);
            this.Grp_ComParam2.Controls.Add(this.Lbl_ComStopbits2);
            this.Grp_ComParam2.Controls.Add(this.Cmb_ComParity2);
            this.Grp_ComParam2.Controls.Add(this.Lbl_ComParity2);
            this.Grp_ComParam2.Controls.Add(this.Cmb_ComDatabits2);
            this.Grp_ComParam2.Controls.Add(this.Lbl_ComDatabits2);
            this.Grp_ComParam2.Controls.Add(this.Cmb_ComBaudrate2);
            this.Grp_ComParam2.Controls.Add(this.Lbl_ComBaudrate2);
            this.Grp_ComParam2.Controls.Add(this.Cmb_ComName2);
            this.Grp_ComParam2.Controls.Add(this.Lbl_ComName2);
            this.Grp_ComParam2.ForeColor = System.Drawing.Color.White;
            this.Grp_ComParam2.Location = new System.Drawing.Point(10, 59);
            this.Grp_ComParam2.Name = "Grp_ComParam2";
            this.Grp_ComParam2.Size = new System.Drawing.Size(392, 108);
            this.Grp_ComParam2.TabIndex = 6;
            this.Grp_ComParam2.TabStop = false;
            this.Grp_ComParam2.Text = "串口参数";
            // 
            // Cmb_ComStopbits2
            // 
            this.Cmb_ComStopbits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComStopbits2.FormattingEnabled = true;
            this.Cmb_ComStopbits2.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.Cmb_ComStopbits2.Location = new System.Drawing.Point(77, 75);
            this.Cmb_ComStopbits2.Name = "Cmb_ComStopbits2";
            this.Cmb_ComStopbits2.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComStopbits2.TabIndex = 9;
            // 
            // Lbl_ComStopbits2
            // 
            this.Lbl_ComStopbits2.AutoSize = true;
            this.Lbl_ComStopbits2.Location = new System.Drawing.Point(23, 79);
            this.Lbl_ComStopbits2.Name = "Lbl_ComStopbits2";
            this.Lbl_ComStopbits2.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComStopbits2.TabIndex = 8;
            this.Lbl_ComStopbits2.Text = "停止位";
            // 
            // Cmb_ComParity2
            // 
            this.Cmb_ComParity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComParity2.FormattingEnabled = true;
            this.Cmb_ComParity2.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.Cmb_ComParity2.Location = new System.Drawing.Point(265, 49);
            this.Cmb_ComParity2.Name = "Cmb_ComParity2";
            this.Cmb_ComParity2.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComParity2.TabIndex = 7;
            // 
            // Lbl_ComParity2
            // 
            this.Lbl_ComParity2.AutoSize = true;
            this.Lbl_ComParity2.Location = new System.Drawing.Point(211, 53);
            this.Lbl_ComParity2.Name = "Lbl_ComParity2";
            this.Lbl_ComParity2.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComParity2.TabIndex = 6;
            this.Lbl_ComParity2.Text = "校验位";
            // 
            // Cmb_ComDatabits2
            // 
            this.Cmb_ComDatabits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComDatabits2.FormattingEnabled = true;
            this.Cmb_ComDatabits2.Items.AddRange(new object[] {
            "7",
            "8"});
            this.Cmb_ComDatabits2.Location = new System.Drawing.Point(77, 49);
            this.Cmb_ComDatabits2.Name = "Cmb_ComDatabits2";
            this.Cmb_ComDatabits2.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComDatabits2.TabIndex = 5;
            // 
            // Lbl_ComDatabits2
            // 
            this.Lbl_ComDatabits2.AutoSize = true;
            this.Lbl_ComDatabits2.Location = new System.Drawing.Point(23, 53);
            this.Lbl_ComDatabits2.Name = "Lbl_ComDatabits2";
            this.Lbl_ComDatabits2.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComDatabits2.TabIndex = 4;
            this.Lbl_ComDatabits2.Text = "数据位";
            // 
            // Cmb_ComBaudrate2
            // 
            this.Cmb_ComBaudrate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComBaudrate2.FormattingEnabled = true;
            this.Cmb_ComBaudrate2.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400"});
            this.Cmb_ComBaudrate2.Location = new System.Drawing.Point(265, 23);
            this.Cmb_ComBaudrate2.Name = "Cmb_ComBaudrate2";
            this.Cmb_ComBaudrate2.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComBaudrate2.TabIndex = 3;
            // 
            // Lbl_ComBaudrate2
            // 
            this.Lbl_ComBaudrate2.AutoSize = true;
            this.Lbl_ComBaudrate2.Location = new System.Drawing.Point(211, 27);
            this.Lbl_ComBaudrate2.Name = "Lbl_ComBaudrate2";
            this.Lbl_ComBaudrate2.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComBaudrate2.TabIndex = 2;
            this.Lbl_ComBaudrate2.Text = "波特率";
            // 
            // Cmb_ComName2
            // 
            this.Cmb_ComName2.FormattingEnabled = true;
            this.Cmb_ComName2.Location = new System.Drawing.Point(77, 23);
            this.Cmb_ComName2.Name = "Cmb_ComName2";
            this.Cmb_ComName2.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComName2.TabIndex = 1;
            // 
            // Lbl_ComName2
            // 
            this.Lbl_ComName2.AutoSize = true;
            this.Lbl_ComName2.Location = new System.Drawing.Point(23, 27);
            this.Lbl_ComName2.Name = "Lbl_ComName2";
            this.Lbl_ComName2.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ComName2.TabIndex = 0;
            this.Lbl_ComName2.Text = "串口";
            // 
            // Chk_Enble2
            // 
            this.Chk_Enble2.AutoSize = true;
            this.Chk_Enble2.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble2.Location = new System.Drawing.Point(17, 31);
            this.Chk_Enble2.Name = "Chk_Enble2";
            this.Chk_Enble2.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble2.TabIndex = 5;
            this.Chk_Enble2.Text = "启用";
            this.Chk_Enble2.UseVisualStyleBackColor = true;
            // 
            // Tp_meter3
            // 
            this.Tp_meter3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Tp_meter3.Controls.Add(this.Btn_Save3);
            this.Tp_meter3.Controls.Add(this.Txt_display3);
            this.Tp_meter3.Controls.Add(this.Grp_MeterParam3);
            this.Tp_meter3.Controls.Add(this.Grp_ComParam3);
            this.Tp_meter3.Controls.Add(this.Chk_Enble3);
            this.Tp_meter3.Location = new System.Drawing.Point(4, 22);
            this.Tp_meter3.Name = "Tp_meter3";
            this.Tp_meter3.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_meter3.Size = new System.Drawing.Size(792, 421);
            this.Tp_meter3.TabIndex = 2;
            this.Tp_meter3.Text = "tabPage3";
            // 
            // Btn_Save3
            // 
            this.Btn_Save3.Location = new System.Drawing.Point(688, 384);
            this.Btn_Save3.Name = "Btn_Save3";
            this.Btn_Save3.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save3.TabIndex = 9;
            this.Btn_Save3.Text = "保存";
            this.Btn_Save3.UseVisualStyleBackColor = true;
            this.Btn_Save3.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Txt_display3
            // 
            this.Txt_display3.Location = new System.Drawing.Point(442, 14);
            this.Txt_display3.Multiline = true;
            this.Txt_display3.Name = "Txt_display3";
            this.Txt_display3.Size = new System.Drawing.Size(340, 344);
            this.Txt_display3.TabIndex = 8;
            // 
            // Grp_MeterParam3
            // 
            this.Grp_MeterParam3.Controls.Add(this.Cmb_Order3);
            this.Grp_MeterParam3.Controls.Add(this.Lbl_Order3);
            this.Grp_MeterParam3.Controls.Add(this.Txt_decimal3);
            this.Grp_MeterParam3.Controls.Add(this.Txt_end3);
            this.Grp_MeterParam3.Controls.Add(this.Txt_frame3);
            this.Grp_MeterParam3.Controls.Add(this.Txt_start3);
            this.Grp_MeterParam3.Controls.Add(this.Lbl_decimal3);
            this.Grp_MeterParam3.Controls.Add(this.Lbl_end3);
            this.Grp_MeterParam3.Controls.Add(this.Lbl_start3);
            this.Grp_MeterParam3.Controls.Add(this.Lbl_frame3);
            this.Grp_MeterParam3.Controls.Add(this.Cmb_Model3);
            this.Grp_MeterParam3.Controls.Add(this.Lbl_Model3);
            this.Grp_MeterParam3.ForeColor = System.Drawing.Color.White;
            this.Grp_MeterParam3.Location = new System.Drawing.Point(10, 183);
            this.Grp_MeterParam3.Name = "Grp_MeterParam3";
            this.Grp_MeterParam3.Size = new System.Drawing.Size(392, 108);
            this.Grp_MeterParam3.TabIndex = 7;
            this.Grp_MeterParam3.TabStop = false;
            this.Grp_MeterParam3.Text = "仪表参数";
            // 
            // Cmb_Order3
            // 
            this.Cmb_Order3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Order3.FormattingEnabled = true;
            this.Cmb_Order3.Items.AddRange(new object[] {
            "正序",
            "倒序"});
            this.Cmb_Order3.Location = new System.Drawing.Point(265, 71);
            this.Cmb_Order3.Name = "Cmb_Order3";
            this.Cmb_Order3.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Order3.TabIndex = 28;
            // 
            // Lbl_Order3
            // 
            this.Lbl_Order3.AutoSize = true;
            this.Lbl_Order3.Location = new System.Drawing.Point(203, 74);
            this.Lbl_Order3.Name = "Lbl_Order3";
            this.Lbl_Order3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Order3.TabIndex = 27;
            this.Lbl_Order3.Text = "数值顺序";
            // 
            // Txt_decimal3
            // 
            this.Txt_decimal3.Location = new System.Drawing.Point(69, 70);
            this.Txt_decimal3.Name = "Txt_decimal3";
            this.Txt_decimal3.Size = new System.Drawing.Size(121, 21);
            this.Txt_decimal3.TabIndex = 26;
            // 
            // Txt_end3
            // 
            this.Txt_end3.Location = new System.Drawing.Point(265, 44);
            this.Txt_end3.Name = "Txt_end3";
            this.Txt_end3.Size = new System.Drawing.Size(121, 21);
            this.Txt_end3.TabIndex = 25;
            // 
            // Txt_frame3
            // 
            this.Txt_frame3.Location = new System.Drawing.Point(265, 18);
            this.Txt_frame3.Name = "Txt_frame3";
            this.Txt_frame3.Size = new System.Drawing.Size(121, 21);
            this.Txt_frame3.TabIndex = 24;
            // 
            // Txt_start3
            // 
            this.Txt_start3.Location = new System.Drawing.Point(69, 44);
            this.Txt_start3.Name = "Txt_start3";
            this.Txt_start3.Size = new System.Drawing.Size(121, 21);
            this.Txt_start3.TabIndex = 23;
            // 
            // Lbl_decimal3
            // 
            this.Lbl_decimal3.AutoSize = true;
            this.Lbl_decimal3.Location = new System.Drawing.Point(15, 74);
            this.Lbl_decimal3.Name = "Lbl_decimal3";
            this.Lbl_decimal3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_decimal3.TabIndex = 18;
            this.Lbl_decimal3.Text = "小数位数";
            // 
            // Lbl_end3
            // 
            this.Lbl_end3.AutoSize = true;
            this.Lbl_end3.Location = new System.Drawing.Point(203, 48);
            this.Lbl_end3.Name = "Lbl_end3";
            this.Lbl_end3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_end3.TabIndex = 16;
            this.Lbl_end3.Text = "终止字节";
            // 
            // Lbl_start3
            // 
            this.Lbl_start3.AutoSize = true;
            this.Lbl_start3.Location = new System.Drawing.Point(15, 48);
            this.Lbl_start3.Name = "Lbl_start3";
            this.Lbl_start3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_start3.TabIndex = 14;
            this.Lbl_start3.Text = "起始字节";
            // 
            // Lbl_frame3
            // 
            this.Lbl_frame3.AutoSize = true;
            this.Lbl_frame3.Location = new System.Drawing.Point(203, 22);
            this.Lbl_frame3.Name = "Lbl_frame3";
            this.Lbl_frame3.Size = new System.Drawing.Size(29, 12);
            this.Lbl_frame3.TabIndex = 12;
            this.Lbl_frame3.Text = "帧长";
            // 
            // Cmb_Model3
            // 
            this.Cmb_Model3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model3.FormattingEnabled = true;
            this.Cmb_Model3.Location = new System.Drawing.Point(69, 18);
            this.Cmb_Model3.Name = "Cmb_Model3";
            this.Cmb_Model3.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Model3.TabIndex = 11;
            this.Cmb_Model3.DropDown += new System.EventHandler(this.Cmb_Model_DropDown);
            // 
            // Lbl_Model3
            // 
            this.Lbl_Model3.AutoSize = true;
            this.Lbl_Model3.Location = new System.Drawing.Point(15, 22);
            this.Lbl_Model3.Name = "Lbl_Model3";
            this.Lbl_Model3.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model3.TabIndex = 10;
            this.Lbl_Model3.Text = "型号";
            // 
            // Grp_ComParam3
            // 
            this.Grp_ComParam3.Controls.Add(this.Cmb_ComStopbits3);
            this.Grp_ComParam3.Controls.Add(this.Lbl_ComStopbits3);
            this.Grp_ComParam3.Controls.Add(this.Cmb_ComParity3);
            this.Grp_ComParam3.Controls.Add(this.Lbl_ComParity3);
            this.Grp_ComParam3.Controls.Add(this.Cmb_ComDatabits3);
            this.Grp_ComParam3.Controls.Add(this.Lbl_ComDatabits3);
            this.Grp_ComParam3.Controls.Add(this.Cmb_ComBaudrate3);
            this.Grp_ComParam3.Controls.Add(this.Lbl_ComBaudrate3);
            this.Grp_ComParam3.Controls.Add(this.Cmb_ComName3);
            this.Grp_ComParam3.Controls.Add(this.Lbl_ComName3);
            this.Grp_ComParam3.ForeColor = System.Drawing.Color.White;
            this.Grp_ComParam3.Location = new System.Drawing.Point(10, 59);
            this.Grp_ComParam3.Name = "Grp_ComParam3";
            this.Grp_ComParam3.Size = new System.Drawing.Size(392, 108);
            this.Grp_ComParam3.TabIndex = 6;
            this.Grp_ComParam3.TabStop = false;
            this.Grp_ComParam3.Text = "串口参数";
            // 
            // Cmb_ComStopbits3
            // 
            this.Cmb_ComStopbits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComStopbits3.FormattingEnabled = true;
            this.Cmb_ComStopbits3.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.Cmb_ComStopbits3.Location = new System.Drawing.Point(77, 75);
            this.Cmb_ComStopbits3.Name = "Cmb_ComStopbits3";
            this.Cmb_ComStopbits3.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComStopbits3.TabIndex = 9;
            // 
            // Lbl_ComStopbits3
            // 
            this.Lbl_ComStopbits3.AutoSize = true;
            this.Lbl_ComStopbits3.Location = new System.Drawing.Point(23, 79);
            this.Lbl_ComStopbits3.Name = "Lbl_ComStopbits3";
            this.Lbl_ComStopbits3.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComStopbits3.TabIndex = 8;
            this.Lbl_ComStopbits3.Text = "停止位";
            // 
            // Cmb_ComParity3
            // 
            this.Cmb_ComParity3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComParity3.FormattingEnabled = true;
            this.Cmb_ComParity3.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.Cmb_ComParity3.Location = new System.Drawing.Point(265, 49);
            this.Cmb_ComParity3.Name = "Cmb_ComParity3";
            this.Cmb_ComParity3.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComParity3.TabIndex = 7;
            // 
            // Lbl_ComParity3
            // 
            this.Lbl_ComParity3.AutoSize = true;
            this.Lbl_ComParity3.Location = new System.Drawing.Point(211, 53);
            this.Lbl_ComParity3.Name = "Lbl_ComParity3";
            this.Lbl_ComParity3.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComParity3.TabIndex = 6;
            this.Lbl_ComParity3.Text = "校验位";
            // 
            // Cmb_ComDatabits3
            // 
            this.Cmb_ComDatabits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComDatabits3.FormattingEnabled = true;
            this.Cmb_ComDatabits3.Items.AddRange(new object[] {
            "7",
            "8"});
            this.Cmb_ComDatabits3.Location = new System.Drawing.Point(77, 49);
            this.Cmb_ComDatabits3.Name = "Cmb_ComDatabits3";
            this.Cmb_ComDatabits3.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComDatabits3.TabIndex = 5;
            // 
            // Lbl_ComDatabits3
            // 
            this.Lbl_ComDatabits3.AutoSize = true;
            this.Lbl_ComDatabits3.Location = new System.Drawing.Point(23, 53);
            this.Lbl_ComDatabits3.Name = "Lbl_ComDatabits3";
            this.Lbl_ComDatabits3.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComDatabits3.TabIndex = 4;
            this.Lbl_ComDatabits3.Text = "数据位";
            // 
            // Cmb_ComBaudrate3
            // 
            this.Cmb_ComBaudrate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComBaudrate3.FormattingEnabled = true;
            this.Cmb_ComBaudrate3.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400"});
            this.Cmb_ComBaudrate3.Location = new System.Drawing.Point(265, 23);
            this.Cmb_ComBaudrate3.Name = "Cmb_ComBaudrate3";
            this.Cmb_ComBaudrate3.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComBaudrate3.TabIndex = 3;
            // 
            // Lbl_ComBaudrate3
            // 
            this.Lbl_ComBaudrate3.AutoSize = true;
            this.Lbl_ComBaudrate3.Location = new System.Drawing.Point(211, 27);
            this.Lbl_ComBaudrate3.Name = "Lbl_ComBaudrate3";
            this.Lbl_ComBaudrate3.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComBaudrate3.TabIndex = 2;
            this.Lbl_ComBaudrate3.Text = "波特率";
            // 
            // Cmb_ComName3
            // 
            this.Cmb_ComName3.FormattingEnabled = true;
            this.Cmb_ComName3.Location = new System.Drawing.Point(77, 23);
            this.Cmb_ComName3.Name = "Cmb_ComName3";
            this.Cmb_ComName3.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComName3.TabIndex = 1;
            // 
            // Lbl_ComName3
            // 
            this.Lbl_ComName3.AutoSize = true;
            this.Lbl_ComName3.Location = new System.Drawing.Point(23, 27);
            this.Lbl_ComName3.Name = "Lbl_ComName3";
            this.Lbl_ComName3.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ComName3.TabIndex = 0;
            this.Lbl_ComName3.Text = "串口";
            // 
            // Chk_Enble3
            // 
            this.Chk_Enble3.AutoSize = true;
            this.Chk_Enble3.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble3.Location = new System.Drawing.Point(17, 31);
            this.Chk_Enble3.Name = "Chk_Enble3";
            this.Chk_Enble3.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble3.TabIndex = 5;
            this.Chk_Enble3.Text = "启用";
            this.Chk_Enble3.UseVisualStyleBackColor = true;
            // 
            // Tp_meter4
            // 
            this.Tp_meter4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Tp_meter4.Controls.Add(this.Btn_Save4);
            this.Tp_meter4.Controls.Add(this.Txt_display4);
            this.Tp_meter4.Controls.Add(this.Grp_MeterParam4);
            this.Tp_meter4.Controls.Add(this.Grp_ComParam4);
            this.Tp_meter4.Controls.Add(this.Chk_Enble4);
            this.Tp_meter4.Location = new System.Drawing.Point(4, 22);
            this.Tp_meter4.Name = "Tp_meter4";
            this.Tp_meter4.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_meter4.Size = new System.Drawing.Size(792, 421);
            this.Tp_meter4.TabIndex = 3;
            this.Tp_meter4.Text = "tabPage4";
            // 
            // Btn_Save4
            // 
            this.Btn_Save4.Location = new System.Drawing.Point(688, 384);
            this.Btn_Save4.Name = "Btn_Save4";
            this.Btn_Save4.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save4.TabIndex = 9;
            this.Btn_Save4.Text = "保存";
            this.Btn_Save4.UseVisualStyleBackColor = true;
            this.Btn_Save4.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Txt_display4
            // 
            this.Txt_display4.Location = new System.Drawing.Point(442, 14);
            this.Txt_display4.Multiline = true;
            this.Txt_display4.Name = "Txt_display4";
            this.Txt_display4.Size = new System.Drawing.Size(340, 344);
            this.Txt_display4.TabIndex = 8;
            // 
            // Grp_MeterParam4
            // 
            this.Grp_MeterParam4.Controls.Add(this.Cmb_Order4);
            this.Grp_MeterParam4.Controls.Add(this.Lbl_Order4);
            this.Grp_MeterParam4.Controls.Add(this.Txt_decimal4);
            this.Grp_MeterParam4.Controls.Add(this.Txt_end4);
            this.Grp_MeterParam4.Controls.Add(this.Txt_frame4);
            this.Grp_MeterParam4.Controls.Add(this.Txt_start4);
            this.Grp_MeterParam4.Controls.Add(this.Lbl_decimal4);
            this.Grp_MeterParam4.Controls.Add(this.Lbl_end4);
            this.Grp_MeterParam4.Controls.Add(this.Lbl_start4);
            this.Grp_MeterParam4.Controls.Add(this.Lbl_frame4);
            this.Grp_MeterParam4.Controls.Add(this.Cmb_Model4);
            this.Grp_MeterParam4.Controls.Add(this.Lbl_Model4);
            this.Grp_MeterParam4.ForeColor = System.Drawing.Color.White;
            this.Grp_MeterParam4.Location = new System.Drawing.Point(10, 183);
            this.Grp_MeterParam4.Name = "Grp_MeterParam4";
            this.Grp_MeterParam4.Size = new System.Drawing.Size(392, 108);
            this.Grp_MeterParam4.TabIndex = 7;
            this.Grp_MeterParam4.TabStop = false;
            this.Grp_MeterParam4.Text = "仪表参数";
            // 
            // Cmb_Order4
            // 
            this.Cmb_Order4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Order4.FormattingEnabled = true;
            this.Cmb_Order4.Items.AddRange(new object[] {
            "正序",
            "倒序"});
            this.Cmb_Order4.Location = new System.Drawing.Point(265, 71);
            this.Cmb_Order4.Name = "Cmb_Order4";
            this.Cmb_Order4.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Order4.TabIndex = 28;
            // 
            // Lbl_Order4
            // 
            this.Lbl_Order4.AutoSize = true;
            this.Lbl_Order4.Location = new System.Drawing.Point(203, 74);
            this.Lbl_Order4.Name = "Lbl_Order4";
            this.Lbl_Order4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Order4.TabIndex = 27;
            this.Lbl_Order4.Text = "数值顺序";
            // 
            // Txt_decimal4
            // 
            this.Txt_decimal4.Location = new System.Drawing.Point(69, 70);
            this.Txt_decimal4.Name = "Txt_decimal4";
            this.Txt_decimal4.Size = new System.Drawing.Size(121, 21);
            this.Txt_decimal4.TabIndex = 26;
            // 
            // Txt_end4
            // 
            this.Txt_end4.Location = new System.Drawing.Point(265, 44);
            this.Txt_end4.Name = "Txt_end4";
            this.Txt_end4.Size = new System.Drawing.Size(121, 21);
            this.Txt_end4.TabIndex = 25;
            // 
            // Txt_frame4
            // 
            this.Txt_frame4.Location = new System.Drawing.Point(265, 18);
            this.Txt_frame4.Name = "Txt_frame4";
            this.Txt_frame4.Size = new System.Drawing.Size(121, 21);
            this.Txt_frame4.TabIndex = 24;
            // 
            // Txt_start4
            // 
            this.Txt_start4.Location = new System.Drawing.Point(69, 44);
            this.Txt_start4.Name = "Txt_start4";
            this.Txt_start4.Size = new System.Drawing.Size(121, 21);
            this.Txt_start4.TabIndex = 23;
            // 
            // Lbl_decimal4
            // 
            this.Lbl_decimal4.AutoSize = true;
            this.Lbl_decimal4.Location = new System.Drawing.Point(15, 74);
            this.Lbl_decimal4.Name = "Lbl_decimal4";
            this.Lbl_decimal4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_decimal4.TabIndex = 18;
            this.Lbl_decimal4.Text = "小数位数";
            // 
            // Lbl_end4
            // 
            this.Lbl_end4.AutoSize = true;
            this.Lbl_end4.Location = new System.Drawing.Point(203, 48);
            this.Lbl_end4.Name = "Lbl_end4";
            this.Lbl_end4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_end4.TabIndex = 16;
            this.Lbl_end4.Text = "终止字节";
            // 
            // Lbl_start4
            // 
            this.Lbl_start4.AutoSize = true;
            this.Lbl_start4.Location = new System.Drawing.Point(15, 48);
            this.Lbl_start4.Name = "Lbl_start4";
            this.Lbl_start4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_start4.TabIndex = 14;
            this.Lbl_start4.Text = "起始字节";
            // 
            // Lbl_frame4
            // 
            this.Lbl_frame4.AutoSize = true;
            this.Lbl_frame4.Location = new System.Drawing.Point(203, 22);
            this.Lbl_frame4.Name = "Lbl_frame4";
            this.Lbl_frame4.Size = new System.Drawing.Size(29, 12);
            this.Lbl_frame4.TabIndex = 12;
            this.Lbl_frame4.Text = "帧长";
            // 
            // Cmb_Model4
            // 
            this.Cmb_Model4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model4.FormattingEnabled = true;
            this.Cmb_Model4.Location = new System.Drawing.Point(69, 18);
            this.Cmb_Model4.Name = "Cmb_Model4";
            this.Cmb_Model4.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Model4.TabIndex = 11;
            this.Cmb_Model4.DropDown += new System.EventHandler(this.Cmb_Model_DropDown);
            // 
            // Lbl_Model4
            // 
            this.Lbl_Model4.AutoSize = true;
            this.Lbl_Model4.Location = new System.Drawing.Point(15, 22);
            this.Lbl_Model4.Name = "Lbl_Model4";
            this.Lbl_Model4.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model4.TabIndex = 10;
            this.Lbl_Model4.Text = "型号";
            // 
            // Grp_ComParam4
            // 
            this.Grp_ComParam4.Controls.Add(this.Cmb_ComStopbits4);
            this.Grp_ComParam4.Controls.Add(this.Lbl_ComStopbits4);
            this.Grp_ComParam4.Controls.Add(this.Cmb_ComParity4);
            this.Grp_ComParam4.Controls.Add(this.Lbl_ComParity4);
            this.Grp_ComParam4.Controls.Add(this.Cmb_ComDatabits4);
            this.Grp_ComParam4.Controls.Add(this.Lbl_ComDatabits4);
            this.Grp_ComParam4.Controls.Add(this.Cmb_ComBaudrate4);
            this.Grp_ComParam4.Controls.Add(this.Lbl_ComBaudrate4);
            this.Grp_ComParam4.Controls.Add(this.Cmb_ComName4);
            this.Grp_ComParam4.Controls.Add(this.Lbl_ComName4);
            this.Grp_ComParam4.ForeColor = System.Drawing.Color.White;
            this.Grp_ComParam4.Location = new System.Drawing.Point(10, 59);
            this.Grp_ComParam4.Name = "Grp_ComParam4";
            this.Grp_ComParam4.Size = new System.Drawing.Size(392, 108);
            this.Grp_ComParam4.TabIndex = 6;
            this.Grp_ComParam4.TabStop = false;
            this.Grp_ComParam4.Text = "串口参数";
            // 
            // Cmb_ComStopbits4
            // 
            this.Cmb_ComStopbits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComStopbits4.FormattingEnabled = true;
            this.Cmb_ComStopbits4.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.Cmb_ComStopbits4.Location = new System.Drawing.Point(77, 75);
            this.Cmb_ComStopbits4.Name = "Cmb_ComStopbits4";
            this.Cmb_ComStopbits4.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComStopbits4.TabIndex = 9;
            // 
            // Lbl_ComStopbits4
            // 
            this.Lbl_ComStopbits4.AutoSize = true;
            this.Lbl_ComStopbits4.Location = new System.Drawing.Point(23, 79);
            this.Lbl_ComStopbits4.Name = "Lbl_ComStopbits4";
            this.Lbl_ComStopbits4.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComStopbits4.TabIndex = 8;
            this.Lbl_ComStopbits4.Text = "停止位";
            // 
            // Cmb_ComParity4
            // 
            this.Cmb_ComParity4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComParity4.FormattingEnabled = true;
            this.Cmb_ComParity4.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.Cmb_ComParity4.Location = new System.Drawing.Point(265, 49);
            this.Cmb_ComParity4.Name = "Cmb_ComParity4";
            this.Cmb_ComParity4.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComParity4.TabIndex = 7;
            // 
            // Lbl_ComParity4
            // 
            this.Lbl_ComParity4.AutoSize = true;
            this.Lbl_ComParity4.Location = new System.Drawing.Point(211, 53);
            this.Lbl_ComParity4.Name = "Lbl_ComParity4";
            this.Lbl_ComParity4.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComParity4.TabIndex = 6;
            this.Lbl_ComParity4.Text = "校验位";
            // 
            // Cmb_ComDatabits4
            // 
            this.Cmb_ComDatabits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComDatabits4.FormattingEnabled = true;
            this.Cmb_ComDatabits4.Items.AddRange(new object[] {
            "7",
            "8"});
            this.Cmb_ComDatabits4.Location = new System.Drawing.Point(77, 49);
            this.Cmb_ComDatabits4.Name = "Cmb_ComDatabits4";
            this.Cmb_ComDatabits4.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComDatabits4.TabIndex = 5;
            // 
            // Lbl_ComDatabits4
            // 
            this.Lbl_ComDatabits4.AutoSize = true;
            this.Lbl_ComDatabits4.Location = new System.Drawing.Point(23, 53);
            this.Lbl_ComDatabits4.Name = "Lbl_ComDatabits4";
            this.Lbl_ComDatabits4.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComDatabits4.TabIndex = 4;
            this.Lbl_ComDatabits4.Text = "数据位";
            // 
            // Cmb_ComBaudrate4
            // 
            this.Cmb_ComBaudrate4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComBaudrate4.FormattingEnabled = true;
            this.Cmb_ComBaudrate4.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400"});
            this.Cmb_ComBaudrate4.Location = new System.Drawing.Point(265, 23);
            this.Cmb_ComBaudrate4.Name = "Cmb_ComBaudrate4";
            this.Cmb_ComBaudrate4.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComBaudrate4.TabIndex = 3;
            // 
            // Lbl_ComBaudrate4
            // 
            this.Lbl_ComBaudrate4.AutoSize = true;
            this.Lbl_ComBaudrate4.Location = new System.Drawing.Point(211, 27);
            this.Lbl_ComBaudrate4.Name = "Lbl_ComBaudrate4";
            this.Lbl_ComBaudrate4.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComBaudrate4.TabIndex = 2;
            this.Lbl_ComBaudrate4.Text = "波特率";
            // 
            // Cmb_ComName4
            // 
            this.Cmb_ComName4.FormattingEnabled = true;
            this.Cmb_ComName4.Location = new System.Drawing.Point(77, 23);
            this.Cmb_ComName4.Name = "Cmb_ComName4";
            this.Cmb_ComName4.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComName4.TabIndex = 1;
            // 
            // Lbl_ComName4
            // 
            this.Lbl_ComName4.AutoSize = true;
            this.Lbl_ComName4.Location = new System.Drawing.Point(23, 27);
            this.Lbl_ComName4.Name = "Lbl_ComName4";
            this.Lbl_ComName4.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ComName4.TabIndex = 0;
            this.Lbl_ComName4.Text = "串口";
            // 
            // Chk_Enble4
            // 
            this.Chk_Enble4.AutoSize = true;
            this.Chk_Enble4.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble4.Location = new System.Drawing.Point(17, 31);
            this.Chk_Enble4.Name = "Chk_Enble4";
            this.Chk_Enble4.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble4.TabIndex = 5;
            this.Chk_Enble4.Text = "启用";
            this.Chk_Enble4.UseVisualStyleBackColor = true;
            // 
            // Tp_IO
            // 
            this.Tp_IO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Tp_IO.Controls.Add(this.Btn_Save5);
            this.Tp_IO.Controls.Add(this.Txt_display5);
            this.Tp_IO.Controls.Add(this.Grp_MeterParam5);
            this.Tp_IO.Controls.Add(this.Grp_ComParam5);
            this.Tp_IO.Controls.Add(this.Chk_Enble5);
            this.Tp_IO.Location = new System.Drawing.Point(4, 22);
            this.Tp_IO.Name = "Tp_IO";
            this.Tp_IO.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_IO.Size = new System.Drawing.Size(792, 421);
            this.Tp_IO.TabIndex = 4;
            this.Tp_IO.Text = "tabPage5";
            // 
            // Btn_Save5
            // 
            this.Btn_Save5.Location = new System.Drawing.Point(688, 384);
            this.Btn_Save5.Name = "Btn_Save5";
            this.Btn_Save5.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save5.TabIndex = 14;
            this.Btn_Save5.Text = "保存";
            this.Btn_Save5.UseVisualStyleBackColor = true;
            this.Btn_Save5.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Txt_display5
            // 
            this.Txt_display5.Location = new System.Drawing.Point(442, 14);
            this.Txt_display5.Multiline = true;
            this.Txt_display5.Name = "Txt_display5";
            this.Txt_display5.Size = new System.Drawing.Size(340, 344);
            this.Txt_display5.TabIndex = 13;
            // 
            // Grp_MeterParam5
            // 
            this.Grp_MeterParam5.Controls.Add(this.Cmb_Order5);
            this.Grp_MeterParam5.Controls.Add(this.Lbl_Order5);
            this.Grp_MeterParam5.Controls.Add(this.Txt_decimal5);
            this.Grp_MeterParam5.Controls.Add(this.Txt_end5);
            this.Grp_MeterParam5.Controls.Add(this.Txt_frame5);
            this.Grp_MeterParam5.Controls.Add(this.Txt_start5);
            this.Grp_MeterParam5.Controls.Add(this.Lbl_decimal5);
            this.Grp_MeterParam5.Controls.Add(this.Lbl_end5);
            this.Grp_MeterParam5.Controls.Add(this.Lbl_start5);
            this.Grp_MeterParam5.Controls.Add(this.Lbl_frame5);
            this.Grp_MeterParam5.Controls.Add(this.Cmb_Model5);
            this.Grp_MeterParam5.Controls.Add(this.Lbl_Model5);
            this.Grp_MeterParam5.ForeColor = System.Drawing.Color.White;
            this.Grp_MeterParam5.Location = new System.Drawing.Point(10, 183);
            this.Grp_MeterParam5.Name = "Grp_MeterParam5";
            this.Grp_MeterParam5.Size = new System.Drawing.Size(392, 108);
            this.Grp_MeterParam5.TabIndex = 12;
            this.Grp_MeterParam5.TabStop = false;
            this.Grp_MeterParam5.Text = "仪表参数";
            this.Grp_MeterParam5.Visible = false;
            // 
            // Cmb_Order5
            // 
            this.Cmb_Order5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Order5.FormattingEnabled = true;
            this.Cmb_Order5.Items.AddRange(new object[] {
            "正序",
            "倒序"});
            this.Cmb_Order5.Location = new System.Drawing.Point(265, 71);
            this.Cmb_Order5.Name = "Cmb_Order5";
            this.Cmb_Order5.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Order5.TabIndex = 30;
            // 
            // Lbl_Order5
            // 
            this.Lbl_Order5.AutoSize = true;
            this.Lbl_Order5.Location = new System.Drawing.Point(203, 74);
            this.Lbl_Order5.Name = "Lbl_Order5";
            this.Lbl_Order5.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Order5.TabIndex = 29;
            this.Lbl_Order5.Text = "数值顺序";
            // 
            // Txt_decimal5
            // 
            this.Txt_decimal5.Location = new System.Drawing.Point(69, 70);
            this.Txt_decimal5.Name = "Txt_decimal5";
            this.Txt_decimal5.Size = new System.Drawing.Size(121, 21);
            this.Txt_decimal5.TabIndex = 26;
            // 
            // Txt_end5
            // 
            this.Txt_end5.Location = new System.Drawing.Point(265, 44);
            this.Txt_end5.Name = "Txt_end5";
            this.Txt_end5.Size = new System.Drawing.Size(121, 21);
            this.Txt_end5.TabIndex = 25;
            // 
            // Txt_frame5
            // 
            this.Txt_frame5.Location = new System.Drawing.Point(265, 18);
            this.Txt_frame5.Name = "Txt_frame5";
            this.Txt_frame5.Size = new System.Drawing.Size(121, 21);
            this.Txt_frame5.TabIndex = 24;
            // 
            // Txt_start5
            // 
            this.Txt_start5.Location = new System.Drawing.Point(69, 44);
            this.Txt_start5.Name = "Txt_start5";
            this.Txt_start5.Size = new System.Drawing.Size(121, 21);
            this.Txt_start5.TabIndex = 23;
            // 
            // Lbl_decimal5
            // 
            this.Lbl_decimal5.AutoSize = true;
            this.Lbl_decimal5.Location = new System.Drawing.Point(15, 74);
            this.Lbl_decimal5.Name = "Lbl_decimal5";
            this.Lbl_decimal5.Size = new System.Drawing.Size(53, 12);
            this.Lbl_decimal5.TabIndex = 18;
            this.Lbl_decimal5.Text = "小数位数";
            // 
            // Lbl_end5
            // 
            this.Lbl_end5.AutoSize = true;
            this.Lbl_end5.Location = new System.Drawing.Point(203, 48);
            this.Lbl_end5.Name = "Lbl_end5";
            this.Lbl_end5.Size = new System.Drawing.Size(53, 12);
            this.Lbl_end5.TabIndex = 16;
            this.Lbl_end5.Text = "终止字节";
            // 
            // Lbl_start5
            // 
            this.Lbl_start5.AutoSize = true;
            this.Lbl_start5.Location = new System.Drawing.Point(15, 48);
            this.Lbl_start5.Name = "Lbl_start5";
            this.Lbl_start5.Size = new System.Drawing.Size(53, 12);
            this.Lbl_start5.TabIndex = 14;
            this.Lbl_start5.Text = "起始字节";
            // 
            // Lbl_frame5
            // 
            this.Lbl_frame5.AutoSize = true;
            this.Lbl_frame5.Location = new System.Drawing.Point(203, 22);
            this.Lbl_frame5.Name = "Lbl_frame5";
            this.Lbl_frame5.Size = new System.Drawing.Size(29, 12);
            this.Lbl_frame5.TabIndex = 12;
            this.Lbl_frame5.Text = "帧长";
            // 
            // Cmb_Model5
            // 
            this.Cmb_Model5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model5.FormattingEnabled = true;
            this.Cmb_Model5.Location = new System.Drawing.Point(69, 18);
            this.Cmb_Model5.Name = "Cmb_Model5";
            this.Cmb_Model5.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Model5.TabIndex = 11;
            // 
            // Lbl_Model5
            // 
            this.Lbl_Model5.AutoSize = true;
            this.Lbl_Model5.Location = new System.Drawing.Point(15, 22);
            this.Lbl_Model5.Name = "Lbl_Model5";
            this.Lbl_Model5.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model5.TabIndex = 10;
            this.Lbl_Model5.Text = "型号";
            // 
            // Grp_ComParam5
            // 
            this.Grp_ComParam5.Controls.Add(this.Cmb_ComStopbits5);
            this.Grp_ComParam5.Controls.Add(this.Lbl_ComStopbits5);
            this.Grp_ComParam5.Controls.Add(this.Cmb_ComParity5);
            this.Grp_ComParam5.Controls.Add(this.Lbl_ComParity5);
            this.Grp_ComParam5.Controls.Add(this.Cmb_ComDatabits5);
            this.Grp_ComParam5.Controls.Add(this.Lbl_ComDatabits5);
            this.Grp_ComParam5.Controls.Add(this.Cmb_ComBaudrate5);
            this.Grp_ComParam5.Controls.Add(this.Lbl_ComBaudrate5);
            this.Grp_ComParam5.Controls.Add(this.Cmb_ComName5);
            this.Grp_ComParam5.Controls.Add(this.Lbl_ComName5);
            this.Grp_ComParam5.ForeColor = System.Drawing.Color.White;
            this.Grp_ComParam5.Location = new System.Drawing.Point(10, 59);
            this.Grp_ComParam5.Name = "Grp_ComParam5";
            this.Grp_ComParam5.Size = new System.Drawing.Size(392, 108);
            this.Grp_ComParam5.TabIndex = 11;
            this.Grp_ComParam5.TabStop = false;
            this.Grp_ComParam5.Text = "串口参数";
            // 
            // Cmb_ComStopbits5
            // 
            this.Cmb_ComStopbits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComStopbits5.FormattingEnabled = true;
            this.Cmb_ComStopbits5.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.Cmb_ComStopbits5.Location = new System.Drawing.Point(77, 75);
            this.Cmb_ComStopbits5.Name = "Cmb_ComStopbits5";
            this.Cmb_ComStopbits5.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComStopbits5.TabIndex = 9;
            // 
            // Lbl_ComStopbits5
            // 
            this.Lbl_ComStopbits5.AutoSize = true;
            this.Lbl_ComStopbits5.Location = new System.Drawing.Point(23, 79);
            this.Lbl_ComStopbits5.Name = "Lbl_ComStopbits5";
            this.Lbl_ComStopbits5.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComStopbits5.TabIndex = 8;
            this.Lbl_ComStopbits5.Text = "停止位";
            // 
            // Cmb_ComParity5
            // 
            this.Cmb_ComParity5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComParity5.FormattingEnabled = true;
            this.Cmb_ComParity5.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.Cmb_ComParity5.Location = new System.Drawing.Point(265, 49);
            this.Cmb_ComParity5.Name = "Cmb_ComParity5";
            this.Cmb_ComParity5.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComParity5.TabIndex = 7;
            // 
            // Lbl_ComParity5
            // 
            this.Lbl_ComParity5.AutoSize = true;
            this.Lbl_ComParity5.Location = new System.Drawing.Point(211, 53);
            this.Lbl_ComParity5.Name = "Lbl_ComParity5";
            this.Lbl_ComParity5.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComParity5.TabIndex = 6;
            this.Lbl_ComParity5.Text = "校验位";
            // 
            // Cmb_ComDatabits5
            // 
            this.Cmb_ComDatabits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComDatabits5.FormattingEnabled = true;
            this.Cmb_ComDatabits5.Items.AddRange(new object[] {
            "7",
            "8"});
            this.Cmb_ComDatabits5.Location = new System.Drawing.Point(77, 49);
            this.Cmb_ComDatabits5.Name = "Cmb_ComDatabits5";
            this.Cmb_ComDatabits5.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComDatabits5.TabIndex = 5;
            // 
            // Lbl_ComDatabits5
            // 
            this.Lbl_ComDatabits5.AutoSize = true;
            this.Lbl_ComDatabits5.Location = new System.Drawing.Point(23, 53);
            this.Lbl_ComDatabits5.Name = "Lbl_ComDatabits5";
            this.Lbl_ComDatabits5.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComDatabits5.TabIndex = 4;
            this.Lbl_ComDatabits5.Text = "数据位";
            // 
            // Cmb_ComBaudrate5
            // 
            this.Cmb_ComBaudrate5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComBaudrate5.FormattingEnabled = true;
            this.Cmb_ComBaudrate5.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400"});
            this.Cmb_ComBaudrate5.Location = new System.Drawing.Point(265, 23);
            this.Cmb_ComBaudrate5.Name = "Cmb_ComBaudrate5";
            this.Cmb_ComBaudrate5.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComBaudrate5.TabIndex = 3;
            // 
            // Lbl_ComBaudrate5
            // 
            this.Lbl_ComBaudrate5.AutoSize = true;
            this.Lbl_ComBaudrate5.Location = new System.Drawing.Point(211, 27);
            this.Lbl_ComBaudrate5.Name = "Lbl_ComBaudrate5";
            this.Lbl_ComBaudrate5.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComBaudrate5.TabIndex = 2;
            this.Lbl_ComBaudrate5.Text = "波特率";
            // 
            // Cmb_ComName5
            // 
            this.Cmb_ComName5.FormattingEnabled = true;
            this.Cmb_ComName5.Location = new System.Drawing.Point(77, 23);
            this.Cmb_ComName5.Name = "Cmb_ComName5";
            this.Cmb_ComName5.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComName5.TabIndex = 1;
            // 
            // Lbl_ComName5
            // 
            this.Lbl_ComName5.AutoSize = true;
            this.Lbl_ComName5.Location = new System.Drawing.Point(23, 27);
            this.Lbl_ComName5.Name = "Lbl_ComName5";
            this.Lbl_ComName5.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ComName5.TabIndex = 0;
            this.Lbl_ComName5.Text = "串口";
            // 
            // Chk_Enble5
            // 
            this.Chk_Enble5.AutoSize = true;
            this.Chk_Enble5.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble5.Location = new System.Drawing.Point(17, 31);
            this.Chk_Enble5.Name = "Chk_Enble5";
            this.Chk_Enble5.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble5.TabIndex = 10;
            this.Chk_Enble5.Text = "启用";
            this.Chk_Enble5.UseVisualStyleBackColor = true;
            // 
            // Tp_Axle
            // 
            this.Tp_Axle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.Tp_Axle.Controls.Add(this.Btn_Save6);
            this.Tp_Axle.Controls.Add(this.Txt_display6);
            this.Tp_Axle.Controls.Add(this.Grp_MeterParam6);
            this.Tp_Axle.Controls.Add(this.Grp_ComParam6);
            this.Tp_Axle.Controls.Add(this.Chk_Enble6);
            this.Tp_Axle.Location = new System.Drawing.Point(4, 22);
            this.Tp_Axle.Name = "Tp_Axle";
            this.Tp_Axle.Padding = new System.Windows.Forms.Padding(3);
            this.Tp_Axle.Size = new System.Drawing.Size(792, 421);
            this.Tp_Axle.TabIndex = 5;
            this.Tp_Axle.Text = "tabPage6";
            // 
            // Btn_Save6
            // 
            this.Btn_Save6.Location = new System.Drawing.Point(688, 384);
            this.Btn_Save6.Name = "Btn_Save6";
            this.Btn_Save6.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save6.TabIndex = 14;
            this.Btn_Save6.Text = "保存";
            this.Btn_Save6.UseVisualStyleBackColor = true;
            this.Btn_Save6.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Txt_display6
            // 
            this.Txt_display6.Location = new System.Drawing.Point(442, 14);
            this.Txt_display6.Multiline = true;
            this.Txt_display6.Name = "Txt_display6";
            this.Txt_display6.Size = new System.Drawing.Size(340, 344);
            this.Txt_display6.TabIndex = 13;
            // 
            // Grp_MeterParam6
            // 
            this.Grp_MeterParam6.Controls.Add(this.Cmb_Order6);
            this.Grp_MeterParam6.Controls.Add(this.Lbl_Order6);
            this.Grp_MeterParam6.Controls.Add(this.Txt_decimal6);
            this.Grp_MeterParam6.Controls.Add(this.Txt_end6);
            this.Grp_MeterParam6.Controls.Add(this.Txt_frame6);
            this.Grp_MeterParam6.Controls.Add(this.Txt_start6);
            this.Grp_MeterParam6.Controls.Add(this.Lbl_decimal6);
            this.Grp_MeterParam6.Controls.Add(this.Lbl_end6);
            this.Grp_MeterParam6.Controls.Add(this.Lbl_start6);
            this.Grp_MeterParam6.Controls.Add(this.Lbl_frame6);
            this.Grp_MeterParam6.Controls.Add(this.Cmb_Model6);
            this.Grp_MeterParam6.Controls.Add(this.Lbl_Model6);
            this.Grp_MeterParam6.ForeColor = System.Drawing.Color.White;
            this.Grp_MeterParam6.Location = new System.Drawing.Point(10, 183);
            this.Grp_MeterParam6.Name = "Grp_MeterParam6";
            this.Grp_MeterParam6.Size = new System.Drawing.Size(392, 108);
            this.Grp_MeterParam6.TabIndex = 12;
            this.Grp_MeterParam6.TabStop = false;
            this.Grp_MeterParam6.Text = "仪表参数";
            this.Grp_MeterParam6.Visible = false;
            // 
            // Cmb_Order6
            // 
            this.Cmb_Order6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Order6.FormattingEnabled = true;
            this.Cmb_Order6.Items.AddRange(new object[] {
            "正序",
            "倒序"});
            this.Cmb_Order6.Location = new System.Drawing.Point(265, 71);
            this.Cmb_Order6.Name = "Cmb_Order6";
            this.Cmb_Order6.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Order6.TabIndex = 30;
            // 
            // Lbl_Order6
            // 
            this.Lbl_Order6.AutoSize = true;
            this.Lbl_Order6.Location = new System.Drawing.Point(203, 74);
            this.Lbl_Order6.Name = "Lbl_Order6";
            this.Lbl_Order6.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Order6.TabIndex = 29;
            this.Lbl_Order6.Text = "数值顺序";
            // 
            // Txt_decimal6
            // 
            this.Txt_decimal6.Location = new System.Drawing.Point(69, 70);
            this.Txt_decimal6.Name = "Txt_decimal6";
            this.Txt_decimal6.Size = new System.Drawing.Size(121, 21);
            this.Txt_decimal6.TabIndex = 26;
            // 
            // Txt_end6
            // 
            this.Txt_end6.Location = new System.Drawing.Point(265, 44);
            this.Txt_end6.Name = "Txt_end6";
            this.Txt_end6.Size = new System.Drawing.Size(121, 21);
            this.Txt_end6.TabIndex = 25;
            // 
            // Txt_frame6
            // 
            this.Txt_frame6.Location = new System.Drawing.Point(265, 18);
            this.Txt_frame6.Name = "Txt_frame6";
            this.Txt_frame6.Size = new System.Drawing.Size(121, 21);
            this.Txt_frame6.TabIndex = 24;
            // 
            // Txt_start6
            // 
            this.Txt_start6.Location = new System.Drawing.Point(69, 44);
            this.Txt_start6.Name = "Txt_start6";
            this.Txt_start6.Size = new System.Drawing.Size(121, 21);
            this.Txt_start6.TabIndex = 23;
            // 
            // Lbl_decimal6
            // 
            this.Lbl_decimal6.AutoSize = true;
            this.Lbl_decimal6.Location = new System.Drawing.Point(15, 74);
            this.Lbl_decimal6.Name = "Lbl_decimal6";
            this.Lbl_decimal6.Size = new System.Drawing.Size(53, 12);
            this.Lbl_decimal6.TabIndex = 18;
            this.Lbl_decimal6.Text = "小数位数";
            // 
            // Lbl_end6
            // 
            this.Lbl_end6.AutoSize = true;
            this.Lbl_end6.Location = new System.Drawing.Point(203, 48);
            this.Lbl_end6.Name = "Lbl_end6";
            this.Lbl_end6.Size = new System.Drawing.Size(53, 12);
            this.Lbl_end6.TabIndex = 16;
            this.Lbl_end6.Text = "终止字节";
            // 
            // Lbl_start6
            // 
            this.Lbl_start6.AutoSize = true;
            this.Lbl_start6.Location = new System.Drawing.Point(15, 48);
            this.Lbl_start6.Name = "Lbl_start6";
            this.Lbl_start6.Size = new System.Drawing.Size(53, 12);
            this.Lbl_start6.TabIndex = 14;
            this.Lbl_start6.Text = "起始字节";
            // 
            // Lbl_frame6
            // 
            this.Lbl_frame6.AutoSize = true;
            this.Lbl_frame6.Location = new System.Drawing.Point(203, 22);
            this.Lbl_frame6.Name = "Lbl_frame6";
            this.Lbl_frame6.Size = new System.Drawing.Size(29, 12);
            this.Lbl_frame6.TabIndex = 12;
            this.Lbl_frame6.Text = "帧长";
            // 
            // Cmb_Model6
            // 
            this.Cmb_Model6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model6.FormattingEnabled = true;
            this.Cmb_Model6.Location = new System.Drawing.Point(69, 18);
            this.Cmb_Model6.Name = "Cmb_Model6";
            this.Cmb_Model6.Size = new System.Drawing.Size(121, 20);
            this.Cmb_Model6.TabIndex = 11;
            // 
            // Lbl_Model6
            // 
            this.Lbl_Model6.AutoSize = true;
            this.Lbl_Model6.Location = new System.Drawing.Point(15, 22);
            this.Lbl_Model6.Name = "Lbl_Model6";
            this.Lbl_Model6.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model6.TabIndex = 10;
            this.Lbl_Model6.Text = "型号";
            // 
            // Grp_ComParam6
            // 
            this.Grp_ComParam6.Controls.Add(this.Cmb_ComStopbits6);
            this.Grp_ComParam6.Controls.Add(this.Lbl_ComStopbits6);
            this.Grp_ComParam6.Controls.Add(this.Cmb_ComParity6);
            this.Grp_ComParam6.Controls.Add(this.Lbl_ComParity6);
            this.Grp_ComParam6.Controls.Add(this.Cmb_ComDatabits6);
            this.Grp_ComParam6.Controls.Add(this.Lbl_ComDatabits6);
            this.Grp_ComParam6.Controls.Add(this.Cmb_ComBaudrate6);
            this.Grp_ComParam6.Controls.Add(this.Lbl_ComBaudrate6);
            this.Grp_ComParam6.Controls.Add(this.Cmb_ComName6);
            this.Grp_ComParam6.Controls.Add(this.Lbl_ComName6);
            this.Grp_ComParam6.ForeColor = System.Drawing.Color.White;
            this.Grp_ComParam6.Location = new System.Drawing.Point(10, 59);
            this.Grp_ComParam6.Name = "Grp_ComParam6";
            this.Grp_ComParam6.Size = new System.Drawing.Size(392, 108);
            this.Grp_ComParam6.TabIndex = 11;
            this.Grp_ComParam6.TabStop = false;
            this.Grp_ComParam6.Text = "串口参数";
            // 
            // Cmb_ComStopbits6
            // 
            this.Cmb_ComStopbits6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComStopbits6.FormattingEnabled = true;
            this.Cmb_ComStopbits6.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.Cmb_ComStopbits6.Location = new System.Drawing.Point(77, 75);
            this.Cmb_ComStopbits6.Name = "Cmb_ComStopbits6";
            this.Cmb_ComStopbits6.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComStopbits6.TabIndex = 9;
            // 
            // Lbl_ComStopbits6
            // 
            this.Lbl_ComStopbits6.AutoSize = true;
            this.Lbl_ComStopbits6.Location = new System.Drawing.Point(23, 79);
            this.Lbl_ComStopbits6.Name = "Lbl_ComStopbits6";
            this.Lbl_ComStopbits6.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComStopbits6.TabIndex = 8;
            this.Lbl_ComStopbits6.Text = "停止位";
            // 
            // Cmb_ComParity6
            // 
            this.Cmb_ComParity6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComParity6.FormattingEnabled = true;
            this.Cmb_ComParity6.Items.AddRange(new object[] {
            "无校验",
            "奇校验",
            "偶校验"});
            this.Cmb_ComParity6.Location = new System.Drawing.Point(265, 49);
            this.Cmb_ComParity6.Name = "Cmb_ComParity6";
            this.Cmb_ComParity6.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComParity6.TabIndex = 7;
            // 
            // Lbl_ComParity6
            // 
            this.Lbl_ComParity6.AutoSize = true;
            this.Lbl_ComParity6.Location = new System.Drawing.Point(211, 53);
            this.Lbl_ComParity6.Name = "Lbl_ComParity6";
            this.Lbl_ComParity6.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComParity6.TabIndex = 6;
            this.Lbl_ComParity6.Text = "校验位";
            // 
            // Cmb_ComDatabits6
            // 
            this.Cmb_ComDatabits6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComDatabits6.FormattingEnabled = true;
            this.Cmb_ComDatabits6.Items.AddRange(new object[] {
            "7",
            "8"});
            this.Cmb_ComDatabits6.Location = new System.Drawing.Point(77, 49);
            this.Cmb_ComDatabits6.Name = "Cmb_ComDatabits6";
            this.Cmb_ComDatabits6.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComDatabits6.TabIndex = 5;
            // 
            // Lbl_ComDatabits6
            // 
            this.Lbl_ComDatabits6.AutoSize = true;
            this.Lbl_ComDatabits6.Location = new System.Drawing.Point(23, 53);
            this.Lbl_ComDatabits6.Name = "Lbl_ComDatabits6";
            this.Lbl_ComDatabits6.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComDatabits6.TabIndex = 4;
            this.Lbl_ComDatabits6.Text = "数据位";
            // 
            // Cmb_ComBaudrate6
            // 
            this.Cmb_ComBaudrate6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ComBaudrate6.FormattingEnabled = true;
            this.Cmb_ComBaudrate6.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400"});
            this.Cmb_ComBaudrate6.Location = new System.Drawing.Point(265, 23);
            this.Cmb_ComBaudrate6.Name = "Cmb_ComBaudrate6";
            this.Cmb_ComBaudrate6.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComBaudrate6.TabIndex = 3;
            // 
            // Lbl_ComBaudrate6
            // 
            this.Lbl_ComBaudrate6.AutoSize = true;
            this.Lbl_ComBaudrate6.Location = new System.Drawing.Point(211, 27);
            this.Lbl_ComBaudrate6.Name = "Lbl_ComBaudrate6";
            this.Lbl_ComBaudrate6.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ComBaudrate6.TabIndex = 2;
            this.Lbl_ComBaudrate6.Text = "波特率";
            // 
            // Cmb_ComName6
            // 
            this.Cmb_ComName6.FormattingEnabled = true;
            this.Cmb_ComName6.Location = new System.Drawing.Point(77, 23);
            this.Cmb_ComName6.Name = "Cmb_ComName6";
            this.Cmb_ComName6.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ComName6.TabIndex = 1;
            // 
            // Lbl_ComName6
            // 
            this.Lbl_ComName6.AutoSize = true;
            this.Lbl_ComName6.Location = new System.Drawing.Point(23, 27);
            this.Lbl_ComName6.Name = "Lbl_ComName6";
            this.Lbl_ComName6.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ComName6.TabIndex = 0;
            this.Lbl_ComName6.Text = "串口";
            // 
            // Chk_Enble6
            // 
            this.Chk_Enble6.AutoSize = true;
            this.Chk_Enble6.ForeColor = System.Drawing.Color.White;
            this.Chk_Enble6.Location = new System.Drawing.Point(17, 31);
            this.Chk_Enble6.Name = "Chk_Enble6";
            this.Chk_Enble6.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble6.TabIndex = 10;
            this.Chk_Enble6.Text = "启用";
            this.Chk_Enble6.UseVisualStyleBackColor = true;
            // 
            // CommPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tab);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CommPort";
            this.Load += new System.EventHandler(this.CommPort_Load);
            this.tab.ResumeLayout(false);
            this.Tp_meter1.ResumeLayout(false);
            this.Tp_meter1.PerformLayout();
            this.Grp_MeterParam1.ResumeLayout(false);
            this.Grp_MeterParam1.PerformLayout();
            this.Grp_ComParam1.ResumeLayout(false);
            this.Grp_ComParam1.PerformLayout();
            this.Tp_meter2.ResumeLayout(false);
            this.Tp_meter2.PerformLayout();
            this.Grp_MeterParam2.ResumeLayout(false);
            this.Grp_MeterParam2.PerformLayout();
            this.Grp_ComParam2.ResumeLayout(false);
            this.Grp_ComParam2.PerformLayout();
            this.Tp_meter3.ResumeLayout(false);
            this.Tp_meter3.PerformLayout();
            this.Grp_MeterParam3.ResumeLayout(false);
            this.Grp_MeterParam3.PerformLayout();
            this.Grp_ComParam3.ResumeLayout(false);
            this.Grp_ComParam3.PerformLayout();
            this.Tp_meter4.ResumeLayout(false);
            this.Tp_meter4.PerformLayout();
            this.Grp_MeterParam4.ResumeLayout(false);
            this.Grp_MeterParam4.PerformLayout();
            this.Grp_ComParam4.ResumeLayout(false);
            this.Grp_ComParam4.PerformLayout();
            this.Tp_IO.ResumeLayout(false);
            this.Tp_IO.PerformLayout();
            this.Grp_MeterParam5.ResumeLayout(false);
            this.Grp_MeterParam5.PerformLayout();
            this.Grp_ComParam5.ResumeLayout(false);
            this.Grp_ComParam5.PerformLayout();
            this.Tp_Axle.ResumeLayout(false);
            this.Tp_Axle.PerformLayout();
            this.Grp_MeterParam6.ResumeLayout(false);
            this.Grp_MeterParam6.PerformLayout();
            this.Grp_ComParam6.ResumeLayout(false);
            this.Grp_ComParam6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage Tp_meter1;
        private System.Windows.Forms.TabPage Tp_meter2;
        private System.Windows.Forms.TabPage Tp_meter3;
        private System.Windows.Forms.TabPage Tp_meter4;
        private System.Windows.Forms.TabPage Tp_IO;
        private System.Windows.Forms.TabPage Tp_Axle;
        private System.Windows.Forms.Button Btn_Save1;
        private System.Windows.Forms.GroupBox Grp_MeterParam1;
        private System.Windows.Forms.Label Lbl_decimal1;
        private System.Windows.Forms.Label Lbl_end1;
        private System.Windows.Forms.Label Lbl_start1;
        private System.Windows.Forms.Label Lbl_frame1;
        private System.Windows.Forms.ComboBox Cmb_Model1;
        private System.Windows.Forms.Label Lbl_Model1;
        private System.Windows.Forms.GroupBox Grp_ComParam1;
        private System.Windows.Forms.ComboBox Cmb_ComStopbits1;
        private System.Windows.Forms.Label Lbl_ComStopbits1;
        private System.Windows.Forms.ComboBox Cmb_ComParity1;
        private System.Windows.Forms.Label Lbl_ComParity1;
        private System.Windows.Forms.ComboBox Cmb_ComDatabits1;
        private System.Windows.Forms.Label Lbl_ComDatabits1;
        private System.Windows.Forms.ComboBox Cmb_ComBaudrate1;
        private System.Windows.Forms.Label Lbl_ComBaudrate1;
        private System.Windows.Forms.ComboBox Cmb_ComName1;
        private System.Windows.Forms.Label Lbl_ComName1;
        private System.Windows.Forms.CheckBox Chk_Enble1;
        private System.Windows.Forms.Button Btn_Save2;
        private System.Windows.Forms.GroupBox Grp_MeterParam2;
        private System.Windows.Forms.Label Lbl_decimal2;
        private System.Windows.Forms.Label Lbl_end2;
        private System.Windows.Forms.Label Lbl_start2;
        private System.Windows.Forms.Label Lbl_frame2;
        private System.Windows.Forms.ComboBox Cmb_Model2;
        private System.Windows.Forms.Label Lbl_Model2;
        private System.Windows.Forms.GroupBox Grp_ComParam2;
        private System.Windows.Forms.ComboBox Cmb_ComStopbits2;
        private System.Windows.Forms.Label Lbl_ComStopbits2;
        private System.Windows.Forms.ComboBox Cmb_ComParity2;
        private System.Windows.Forms.Label Lbl_ComParity2;
        private System.Windows.Forms.ComboBox Cmb_ComDatabits2;
        private System.Windows.Forms.Label Lbl_ComDatabits2;
        private System.Windows.Forms.ComboBox Cmb_ComBaudrate2;
        private System.Windows.Forms.Label Lbl_ComBaudrate2;
        private System.Windows.Forms.ComboBox Cmb_ComName2;
        private System.Windows.Forms.Label Lbl_ComName2;
        private System.Windows.Forms.CheckBox Chk_Enble2;
        private System.Windows.Forms.Button Btn_Save3;
        private System.Windows.Forms.GroupBox Grp_MeterParam3;
        private System.Windows.Forms.Label Lbl_decimal3;
        private System.Windows.Forms.Label Lbl_end3;
        private System.Windows.Forms.Label Lbl_start3;
        private System.Windows.Forms.Label Lbl_frame3;
        private System.Windows.Forms.ComboBox Cmb_Model3;
        private System.Windows.Forms.Label Lbl_Model3;
        private System.Windows.Forms.GroupBox Grp_ComParam3;
        private System.Windows.Forms.ComboBox Cmb_ComStopbits3;
        private System.Windows.Forms.Label Lbl_ComStopbits3;
        private System.Windows.Forms.ComboBox Cmb_ComParity3;
        private System.Windows.Forms.Label Lbl_ComParity3;
        private System.Windows.Forms.ComboBox Cmb_ComDatabits3;
        private System.Windows.Forms.Label Lbl_ComDatabits3;
        private System.Windows.Forms.ComboBox Cmb_ComBaudrate3;
        private System.Windows.Forms.Label Lbl_ComBaudrate3;
        private System.Windows.Forms.ComboBox Cmb_ComName3;
        private System.Windows.Forms.Label Lbl_ComName3;
        private System.Windows.Forms.CheckBox Chk_Enble3;
        private System.Windows.Forms.Button Btn_Save4;
        private System.Windows.Forms.GroupBox Grp_MeterParam4;
        private System.Windows.Forms.Label Lbl_decimal4;
        private System.Windows.Forms.Label Lbl_end4;
        private System.Windows.Forms.Label Lbl_start4;
        private System.Windows.Forms.Label Lbl_frame4;
        private System.Windows.Forms.ComboBox Cmb_Model4;
        private System.Windows.Forms.Label Lbl_Model4;
        private System.Windows.Forms.GroupBox Grp_ComParam4;
        private System.Windows.Forms.ComboBox Cmb_ComStopbits4;
        private System.Windows.Forms.Label Lbl_ComStopbits4;
        private System.Windows.Forms.ComboBox Cmb_ComParity4;
        private System.Windows.Forms.Label Lbl_ComParity4;
        private System.Windows.Forms.ComboBox Cmb_ComDatabits4;
        private System.Windows.Forms.Label Lbl_ComDatabits4;
        private System.Windows.Forms.ComboBox Cmb_ComBaudrate4;
        private System.Windows.Forms.Label Lbl_ComBaudrate4;
        private System.Windows.Forms.ComboBox Cmb_ComName4;
        private System.Windows.Forms.Label Lbl_ComName4;
        private System.Windows.Forms.CheckBox Chk_Enble4;
        private System.Windows.Forms.Button Btn_Save5;
        private System.Windows.Forms.GroupBox Grp_MeterParam5;
        private System.Windows.Forms.Label Lbl_decimal5;
        private System.Windows.Forms.Label Lbl_end5;
        private System.Windows.Forms.Label Lbl_start5;
        private System.Windows.Forms.Label Lbl_frame5;
        private System.Windows.Forms.ComboBox Cmb_Model5;
        private System.Windows.Forms.Label Lbl_Model5;
        private System.Windows.Forms.GroupBox Grp_ComParam5;
        private System.Windows.Forms.ComboBox Cmb_ComStopbits5;
        private System.Windows.Forms.Label Lbl_ComStopbits5;
        private System.Windows.Forms.ComboBox Cmb_ComParity5;
        private System.Windows.Forms.Label Lbl_ComParity5;
        private System.Windows.Forms.ComboBox Cmb_ComDatabits5;
        private System.Windows.Forms.Label Lbl_ComDatabits5;
        private System.Windows.Forms.ComboBox Cmb_ComBaudrate5;
        private System.Windows.Forms.Label Lbl_ComBaudrate5;
        private System.Windows.Forms.ComboBox Cmb_ComName5;
        private System.Windows.Forms.Label Lbl_ComName5;
        private System.Windows.Forms.CheckBox Chk_Enble5;
        private System.Windows.Forms.Button Btn_Save6;
        private System.Windows.Forms.GroupBox Grp_MeterParam6;
        private System.Windows.Forms.Label Lbl_decimal6;
        private System.Windows.Forms.Label Lbl_end6;
        private System.Windows.Forms.Label Lbl_start6;
        private System.Windows.Forms.Label Lbl_frame6;
        private System.Windows.Forms.ComboBox Cmb_Model6;
        private System.Windows.Forms.Label Lbl_Model6;
        private System.Windows.Forms.GroupBox Grp_ComParam6;
        private System.Windows.Forms.ComboBox Cmb_ComStopbits6;
        private System.Windows.Forms.Label Lbl_ComStopbits6;
        private System.Windows.Forms.ComboBox Cmb_ComParity6;
        private System.Windows.Forms.Label Lbl_ComParity6;
        private System.Windows.Forms.ComboBox Cmb_ComDatabits6;
        private System.Windows.Forms.Label Lbl_ComDatabits6;
        private System.Windows.Forms.ComboBox Cmb_ComBaudrate6;
        private System.Windows.Forms.Label Lbl_ComBaudrate6;
        private System.Windows.Forms.ComboBox Cmb_ComName6;
        private System.Windows.Forms.Label Lbl_ComName6;
        private System.Windows.Forms.CheckBox Chk_Enble6;
        private System.Windows.Forms.TextBox Txt_decimal1;
        private System.Windows.Forms.TextBox Txt_end1;
        private System.Windows.Forms.TextBox Txt_frame1;
        private System.Windows.Forms.TextBox Txt_start1;
        private System.Windows.Forms.TextBox Txt_decimal2;
        private System.Windows.Forms.TextBox Txt_end2;
        private System.Windows.Forms.TextBox Txt_frame2;
        private System.Windows.Forms.TextBox Txt_start2;
        private System.Windows.Forms.TextBox Txt_decimal3;
        private System.Windows.Forms.TextBox Txt_end3;
        private System.Windows.Forms.TextBox Txt_frame3;
        private System.Windows.Forms.TextBox Txt_start3;
        private System.Windows.Forms.TextBox Txt_decimal4;
        private System.Windows.Forms.TextBox Txt_end4;
        private System.Windows.Forms.TextBox Txt_frame4;
        private System.Windows.Forms.TextBox Txt_start4;
        private System.Windows.Forms.TextBox Txt_decimal5;
        private System.Windows.Forms.TextBox Txt_end5;
        private System.Windows.Forms.TextBox Txt_frame5;
        private System.Windows.Forms.TextBox Txt_start5;
        private System.Windows.Forms.TextBox Txt_decimal6;
        private System.Windows.Forms.TextBox Txt_end6;
        private System.Windows.Forms.TextBox Txt_frame6;
        private System.Windows.Forms.TextBox Txt_start6;
        public System.Windows.Forms.TextBox Txt_display1;
        public System.Windows.Forms.TextBox Txt_display2;
        public System.Windows.Forms.TextBox Txt_display3;
        public System.Windows.Forms.TextBox Txt_display4;
        public System.Windows.Forms.TextBox Txt_display5;
        public System.Windows.Forms.TextBox Txt_display6;
        private System.Windows.Forms.ComboBox Cmb_Order1;
        private System.Windows.Forms.Label Lbl_Order1;
        private System.Windows.Forms.ComboBox Cmb_Order2;
        private System.Windows.Forms.Label Lbl_Order2;
        private System.Windows.Forms.ComboBox Cmb_Order3;
        private System.Windows.Forms.Label Lbl_Order3;
        private System.Windows.Forms.ComboBox Cmb_Order4;
        private System.Windows.Forms.Label Lbl_Order4;
        private System.Windows.Forms.ComboBox Cmb_Order5;
        private System.Windows.Forms.Label Lbl_Order5;
        private System.Windows.Forms.ComboBox Cmb_Order6;
        private System.Windows.Forms.Label Lbl_Order6;
    }
}
