namespace Weighing
{
    partial class LEDsetting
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
            this.Lv_Field = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.Cmb_ProgramID = new System.Windows.Forms.ComboBox();
            this.Lbl_program = new System.Windows.Forms.Label();
            this.Lbl_Area4 = new System.Windows.Forms.Label();
            this.Lbl_Area3 = new System.Windows.Forms.Label();
            this.Lbl_Area2 = new System.Windows.Forms.Label();
            this.Lbl_Area1 = new System.Windows.Forms.Label();
            this.Lbl_ScreenParam = new System.Windows.Forms.Label();
            this.Pnl_Area4 = new System.Windows.Forms.Panel();
            this.Cmb_Area4FontSize = new System.Windows.Forms.ComboBox();
            this.Lbl_Area4FontSize = new System.Windows.Forms.Label();
            this.Lbl_Area4LocationY = new System.Windows.Forms.Label();
            this.Lbl_Area4LocationX = new System.Windows.Forms.Label();
            this.Lbl_Area4Width = new System.Windows.Forms.Label();
            this.Lbl_Area4Height = new System.Windows.Forms.Label();
            this.Lbl_Area4Location = new System.Windows.Forms.Label();
            this.Lbl_Area4Size = new System.Windows.Forms.Label();
            this.Txt_Area4LocationX = new System.Windows.Forms.TextBox();
            this.Txt_Area4LocationY = new System.Windows.Forms.TextBox();
            this.Txt_Area4Height = new System.Windows.Forms.TextBox();
            this.Txt_Area4Width = new System.Windows.Forms.TextBox();
            this.Txt_Area4Text = new System.Windows.Forms.TextBox();
            this.Chk_Area4 = new System.Windows.Forms.CheckBox();
            this.Pnl_Area2 = new System.Windows.Forms.Panel();
            this.Cmb_Area2FontSize = new System.Windows.Forms.ComboBox();
            this.Lbl_Area2FontSize = new System.Windows.Forms.Label();
            this.Lbl_Area2LocationY = new System.Windows.Forms.Label();
            this.Lbl_Area2LocationX = new System.Windows.Forms.Label();
            this.Lbl_Area2Width = new System.Windows.Forms.Label();
            this.Lbl_Area2Height = new System.Windows.Forms.Label();
            this.Lbl_Area2Location = new System.Windows.Forms.Label();
            this.Lbl_Area2Size = new System.Windows.Forms.Label();
            this.Txt_Area2LocationX = new System.Windows.Forms.TextBox();
            this.Txt_Area2LocationY = new System.Windows.Forms.TextBox();
            this.Txt_Area2Height = new System.Windows.Forms.TextBox();
            this.Txt_Area2Width = new System.Windows.Forms.TextBox();
            this.Txt_Area2Text = new System.Windows.Forms.TextBox();
            this.Chk_Area2 = new System.Windows.Forms.CheckBox();
            this.Pnl_Area3 = new System.Windows.Forms.Panel();
            this.Cmb_Area3FontSize = new System.Windows.Forms.ComboBox();
            this.Lbl_Area3FontSize = new System.Windows.Forms.Label();
            this.Lbl_Area3LocationY = new System.Windows.Forms.Label();
            this.Lbl_Area3LocationX = new System.Windows.Forms.Label();
            this.Lbl_Area3Width = new System.Windows.Forms.Label();
            this.Lbl_Area3Height = new System.Windows.Forms.Label();
            this.Lbl_Area3Location = new System.Windows.Forms.Label();
            this.Lbl_Area3Size = new System.Windows.Forms.Label();
            this.Txt_Area3LocationX = new System.Windows.Forms.TextBox();
            this.Txt_Area3LocationY = new System.Windows.Forms.TextBox();
            this.Txt_Area3Height = new System.Windows.Forms.TextBox();
            this.Txt_Area3Width = new System.Windows.Forms.TextBox();
            this.Txt_Area3Text = new System.Windows.Forms.TextBox();
            this.Chk_Area3 = new System.Windows.Forms.CheckBox();
            this.Pnl_Area1 = new System.Windows.Forms.Panel();
            this.Cmb_Area1FontSize = new System.Windows.Forms.ComboBox();
            this.Lbl_Area1FontSize = new System.Windows.Forms.Label();
            this.Lbl_Area1LocationY = new System.Windows.Forms.Label();
            this.Lbl_Area1LocationX = new System.Windows.Forms.Label();
            this.Lbl_Area1Width = new System.Windows.Forms.Label();
            this.Lbl_Area1Height = new System.Windows.Forms.Label();
            this.Lbl_Area1Location = new System.Windows.Forms.Label();
            this.Lbl_Area1Size = new System.Windows.Forms.Label();
            this.Txt_Area1LocationX = new System.Windows.Forms.TextBox();
            this.Txt_Area1LocationY = new System.Windows.Forms.TextBox();
            this.Txt_Area1Height = new System.Windows.Forms.TextBox();
            this.Txt_Area1Width = new System.Windows.Forms.TextBox();
            this.Txt_Area1Text = new System.Windows.Forms.TextBox();
            this.Chk_Area1 = new System.Windows.Forms.CheckBox();
            this.Pnl_ScreenParam = new System.Windows.Forms.Panel();
            this.Chk_Screen = new System.Windows.Forms.CheckBox();
            this.Lbl_ScreenIP = new System.Windows.Forms.Label();
            this.Txt_ScreenIP = new System.Windows.Forms.TextBox();
            this.Lbl_ScreenWidth = new System.Windows.Forms.Label();
            this.Lbl_ScreenHeight = new System.Windows.Forms.Label();
            this.Txt_ScreenHeight = new System.Windows.Forms.TextBox();
            this.Txt_ScreenWidth = new System.Windows.Forms.TextBox();
            this.Lbl_Clock = new System.Windows.Forms.Label();
            this.Pnl_Clock = new System.Windows.Forms.Panel();
            this.Cmb_ClockFontSize = new System.Windows.Forms.ComboBox();
            this.Lbl_ClockFontSize = new System.Windows.Forms.Label();
            this.Lbl_ClockFormat = new System.Windows.Forms.Label();
            this.Chk_MultLine = new System.Windows.Forms.CheckBox();
            this.Chk_Second = new System.Windows.Forms.CheckBox();
            this.Chk_Minute = new System.Windows.Forms.CheckBox();
            this.Chk_Hour = new System.Windows.Forms.CheckBox();
            this.Chk_Day = new System.Windows.Forms.CheckBox();
            this.Chk_Month = new System.Windows.Forms.CheckBox();
            this.Chk_Year = new System.Windows.Forms.CheckBox();
            this.Lbl_ClockLocationY = new System.Windows.Forms.Label();
            this.Lbl_ClockLocationX = new System.Windows.Forms.Label();
            this.Lbl_ClockWidth = new System.Windows.Forms.Label();
            this.Lbl_ClockHeight = new System.Windows.Forms.Label();
            this.Lbl_ClockLocation = new System.Windows.Forms.Label();
            this.Lbl_ClockSize = new System.Windows.Forms.Label();
            this.Txt_ClockLocationX = new System.Windows.Forms.TextBox();
            this.Txt_ClockLocationY = new System.Windows.Forms.TextBox();
            this.Txt_ClockHeight = new System.Windows.Forms.TextBox();
            this.Txt_ClockWidth = new System.Windows.Forms.TextBox();
            this.Chk_Clock = new System.Windows.Forms.CheckBox();
            this.Pic_ScreenPreview = new System.Windows.Forms.PictureBox();
            this.Btn_Preview = new System.Windows.Forms.Button();
            this.Btn_save = new System.Windows.Forms.Button();
            this.Btn_ToScreen = new System.Windows.Forms.Button();
            this.Txt_ProgramName = new System.Windows.Forms.TextBox();
            this.Lbl_PreviewMessage = new System.Windows.Forms.Label();
            this.Btn_SaveProgramID = new System.Windows.Forms.Button();
            this.Lbl_LVmessage = new System.Windows.Forms.Label();
            this.Lbl_ProgramName = new System.Windows.Forms.Label();
            this.Lbl_ScreenModel = new System.Windows.Forms.Label();
            this.Cmb_ScreenModel = new System.Windows.Forms.ComboBox();
            this.Pnl_Area4.SuspendLayout();
            this.Pnl_Area2.SuspendLayout();
            this.Pnl_Area3.SuspendLayout();
            this.Pnl_Area1.SuspendLayout();
            this.Pnl_ScreenParam.SuspendLayout();
            this.Pnl_Clock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ScreenPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // Lv_Field
            // 
            this.Lv_Field.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.Lv_Field.Location = new System.Drawing.Point(739, 35);
            this.Lv_Field.Name = "Lv_Field";
            this.Lv_Field.Size = new System.Drawing.Size(166, 418);
            this.Lv_Field.TabIndex = 16;
            this.Lv_Field.UseCompatibleStateImageBehavior = false;
            this.Lv_Field.View = System.Windows.Forms.View.Details;
            this.Lv_Field.DoubleClick += new System.EventHandler(this.Lv_Field_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "字段名称";
            this.columnHeader1.Width = 68;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "数据库名称";
            this.columnHeader2.Width = 105;
            // 
            // Cmb_ProgramID
            // 
            this.Cmb_ProgramID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ProgramID.FormattingEnabled = true;
            this.Cmb_ProgramID.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.Cmb_ProgramID.Location = new System.Drawing.Point(56, 27);
            this.Cmb_ProgramID.Name = "Cmb_ProgramID";
            this.Cmb_ProgramID.Size = new System.Drawing.Size(57, 20);
            this.Cmb_ProgramID.TabIndex = 17;
            this.Cmb_ProgramID.SelectedIndexChanged += new System.EventHandler(this.Cmb_ProgramID_SelectedIndexChanged);
            // 
            // Lbl_program
            // 
            this.Lbl_program.AutoSize = true;
            this.Lbl_program.Location = new System.Drawing.Point(15, 35);
            this.Lbl_program.Name = "Lbl_program";
            this.Lbl_program.Size = new System.Drawing.Size(29, 12);
            this.Lbl_program.TabIndex = 18;
            this.Lbl_program.Text = "节目";
            // 
            // Lbl_Area4
            // 
            this.Lbl_Area4.AutoSize = true;
            this.Lbl_Area4.ForeColor = System.Drawing.Color.White;
            this.Lbl_Area4.Location = new System.Drawing.Point(6, 419);
            this.Lbl_Area4.Name = "Lbl_Area4";
            this.Lbl_Area4.Size = new System.Drawing.Size(47, 12);
            this.Lbl_Area4.TabIndex = 40;
            this.Lbl_Area4.Text = "图文区4";
            // 
            // Lbl_Area3
            // 
            this.Lbl_Area3.AutoSize = true;
            this.Lbl_Area3.ForeColor = System.Drawing.Color.White;
            this.Lbl_Area3.Location = new System.Drawing.Point(6, 351);
            this.Lbl_Area3.Name = "Lbl_Area3";
            this.Lbl_Area3.Size = new System.Drawing.Size(47, 12);
            this.Lbl_Area3.TabIndex = 39;
            this.Lbl_Area3.Text = "图文区3";
            // 
            // Lbl_Area2
            // 
            this.Lbl_Area2.AutoSize = true;
            this.Lbl_Area2.ForeColor = System.Drawing.Color.White;
            this.Lbl_Area2.Location = new System.Drawing.Point(6, 283);
            this.Lbl_Area2.Name = "Lbl_Area2";
            this.Lbl_Area2.Size = new System.Drawing.Size(47, 12);
            this.Lbl_Area2.TabIndex = 38;
            this.Lbl_Area2.Text = "图文区2";
            // 
            // Lbl_Area1
            // 
            this.Lbl_Area1.AutoSize = true;
            this.Lbl_Area1.ForeColor = System.Drawing.Color.White;
            this.Lbl_Area1.Location = new System.Drawing.Point(6, 215);
            this.Lbl_Area1.Name = "Lbl_Area1";
            this.Lbl_Area1.Size = new System.Drawing.Size(47, 12);
            this.Lbl_Area1.TabIndex = 37;
            this.Lbl_Area1.Text = "图文区1";
            // 
            // Lbl_ScreenParam
            // 
            this.Lbl_ScreenParam.AutoSize = true;
            this.Lbl_ScreenParam.ForeColor = System.Drawing.Color.White;
            this.Lbl_ScreenParam.Location = new System.Drawing.Point(3, 79);
            this.Lbl_ScreenParam.Name = "Lbl_ScreenParam";
            this.Lbl_ScreenParam.Size = new System.Drawing.Size(53, 12);
            this.Lbl_ScreenParam.TabIndex = 36;
            this.Lbl_ScreenParam.Text = "屏幕参数";
            // 
            // Pnl_Area4
            // 
            this.Pnl_Area4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.Pnl_Area4.Controls.Add(this.Cmb_Area4FontSize);
            this.Pnl_Area4.Controls.Add(this.Lbl_Area4FontSize);
            this.Pnl_Area4.Controls.Add(this.Lbl_Area4LocationY);
            this.Pnl_Area4.Controls.Add(this.Lbl_Area4LocationX);
            this.Pnl_Area4.Controls.Add(this.Lbl_Area4Width);
            this.Pnl_Area4.Controls.Add(this.Lbl_Area4Height);
            this.Pnl_Area4.Controls.Add(this.Lbl_Area4Location);
            this.Pnl_Area4.Controls.Add(this.Lbl_Area4Size);
            this.Pnl_Area4.Controls.Add(this.Txt_Area4LocationX);
            this.Pnl_Area4.Controls.Add(this.Txt_Area4LocationY);
            this.Pnl_Area4.Controls.Add(this.Txt_Area4Height);
            this.Pnl_Area4.Controls.Add(this.Txt_Area4Width);
            this.Pnl_Area4.Controls.Add(this.Txt_Area4Text);
            this.Pnl_Area4.Controls.Add(this.Chk_Area4);
            this.Pnl_Area4.Location = new System.Drawing.Point(56, 398);
            this.Pnl_Area4.Name = "Pnl_Area4";
            this.Pnl_Area4.Size = new System.Drawing.Size(677, 55);
            this.Pnl_Area4.TabIndex = 34;
            // 
            // Cmb_Area4FontSize
            // 
            this.Cmb_Area4FontSize.FormattingEnabled = true;
            this.Cmb_Area4FontSize.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.Cmb_Area4FontSize.Location = new System.Drawing.Point(399, 17);
            this.Cmb_Area4FontSize.Name = "Cmb_Area4FontSize";
            this.Cmb_Area4FontSize.Size = new System.Drawing.Size(50, 20);
            this.Cmb_Area4FontSize.TabIndex = 40;
            this.Cmb_Area4FontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Lbl_Area4FontSize
            // 
            this.Lbl_Area4FontSize.AutoSize = true;
            this.Lbl_Area4FontSize.Location = new System.Drawing.Point(343, 21);
            this.Lbl_Area4FontSize.Name = "Lbl_Area4FontSize";
            this.Lbl_Area4FontSize.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Area4FontSize.TabIndex = 39;
            this.Lbl_Area4FontSize.Text = "字体大小";
            // 
            // Lbl_Area4LocationY
            // 
            this.Lbl_Area4LocationY.AutoSize = true;
            this.Lbl_Area4LocationY.Location = new System.Drawing.Point(591, 33);
            this.Lbl_Area4LocationY.Name = "Lbl_Area4LocationY";
            this.Lbl_Area4LocationY.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Area4LocationY.TabIndex = 23;
            this.Lbl_Area4LocationY.Text = "Y";
            // 
            // Lbl_Area4LocationX
            // 
            this.Lbl_Area4LocationX.AutoSize = true;
            this.Lbl_Area4LocationX.Location = new System.Drawing.Point(507, 33);
            this.Lbl_Area4LocationX.Name = "Lbl_Area4LocationX";
            this.Lbl_Area4LocationX.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Area4LocationX.TabIndex = 22;
            this.Lbl_Area4LocationX.Text = "X";
            // 
            // Lbl_Area4Width
            // 
            this.Lbl_Area4Width.AutoSize = true;
            this.Lbl_Area4Width.Location = new System.Drawing.Point(507, 6);
            this.Lbl_Area4Width.Name = "Lbl_Area4Width";
            this.Lbl_Area4Width.Size = new System.Drawing.Size(17, 12);
            this.Lbl_Area4Width.TabIndex = 21;
            this.Lbl_Area4Width.Text = "宽";
            // 
            // Lbl_Area4Height
            // 
            this.Lbl_Area4Height.AutoSize = true;
            this.Lbl_Area4Height.Location = new System.Drawing.Point(591, 6);
            this.Lbl_Area4Height.Name = "Lbl_Area4Height";
            this.Lbl_Area4Height.Size = new System.Drawing.Size(17, 12);
            this.Lbl_Area4Height.TabIndex = 20;
            this.Lbl_Area4Height.Text = "高";
            // 
            // Lbl_Area4Location
            // 
            this.Lbl_Area4Location.AutoSize = true;
            this.Lbl_Area4Location.Location = new System.Drawing.Point(462, 33);
            this.Lbl_Area4Location.Name = "Lbl_Area4Location";
            this.Lbl_Area4Location.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Area4Location.TabIndex = 19;
            this.Lbl_Area4Location.Text = "坐标：";
            // 
            // Lbl_Area4Size
            // 
            this.Lbl_Area4Size.AutoSize = true;
            this.Lbl_Area4Size.Location = new System.Drawing.Point(462, 6);
            this.Lbl_Area4Size.Name = "Lbl_Area4Size";
            this.Lbl_Area4Size.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Area4Size.TabIndex = 18;
            this.Lbl_Area4Size.Text = "大小：";
            // 
            // Txt_Area4LocationX
            // 
            this.Txt_Area4LocationX.Location = new System.Drawing.Point(528, 29);
            this.Txt_Area4LocationX.Name = "Txt_Area4LocationX";
            this.Txt_Area4LocationX.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area4LocationX.TabIndex = 17;
            this.Txt_Area4LocationX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area4LocationY
            // 
            this.Txt_Area4LocationY.Location = new System.Drawing.Point(612, 29);
            this.Txt_Area4LocationY.Name = "Txt_Area4LocationY";
            this.Txt_Area4LocationY.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area4LocationY.TabIndex = 16;
            this.Txt_Area4LocationY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area4Height
            // 
            this.Txt_Area4Height.Location = new System.Drawing.Point(612, 2);
            this.Txt_Area4Height.Name = "Txt_Area4Height";
            this.Txt_Area4Height.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area4Height.TabIndex = 15;
            this.Txt_Area4Height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area4Width
            // 
            this.Txt_Area4Width.Location = new System.Drawing.Point(528, 2);
            this.Txt_Area4Width.Name = "Txt_Area4Width";
            this.Txt_Area4Width.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area4Width.TabIndex = 14;
            this.Txt_Area4Width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area4Text
            // 
            this.Txt_Area4Text.Location = new System.Drawing.Point(66, 3);
            this.Txt_Area4Text.Multiline = true;
            this.Txt_Area4Text.Name = "Txt_Area4Text";
            this.Txt_Area4Text.Size = new System.Drawing.Size(259, 49);
            this.Txt_Area4Text.TabIndex = 13;
            this.Txt_Area4Text.Click += new System.EventHandler(this.Txt_AreaText_Click);
            this.Txt_Area4Text.Leave += new System.EventHandler(this.Txt_AreaText_Leave);
            // 
            // Chk_Area4
            // 
            this.Chk_Area4.AutoSize = true;
            this.Chk_Area4.Location = new System.Drawing.Point(9, 19);
            this.Chk_Area4.Name = "Chk_Area4";
            this.Chk_Area4.Size = new System.Drawing.Size(48, 16);
            this.Chk_Area4.TabIndex = 12;
            this.Chk_Area4.Text = "启用";
            this.Chk_Area4.UseVisualStyleBackColor = true;
            // 
            // Pnl_Area2
            // 
            this.Pnl_Area2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.Pnl_Area2.Controls.Add(this.Cmb_Area2FontSize);
            this.Pnl_Area2.Controls.Add(this.Lbl_Area2FontSize);
            this.Pnl_Area2.Controls.Add(this.Lbl_Area2LocationY);
            this.Pnl_Area2.Controls.Add(this.Lbl_Area2LocationX);
            this.Pnl_Area2.Controls.Add(this.Lbl_Area2Width);
            this.Pnl_Area2.Controls.Add(this.Lbl_Area2Height);
            this.Pnl_Area2.Controls.Add(this.Lbl_Area2Location);
            this.Pnl_Area2.Controls.Add(this.Lbl_Area2Size);
            this.Pnl_Area2.Controls.Add(this.Txt_Area2LocationX);
            this.Pnl_Area2.Controls.Add(this.Txt_Area2LocationY);
            this.Pnl_Area2.Controls.Add(this.Txt_Area2Height);
            this.Pnl_Area2.Controls.Add(this.Txt_Area2Width);
            this.Pnl_Area2.Controls.Add(this.Txt_Area2Text);
            this.Pnl_Area2.Controls.Add(this.Chk_Area2);
            this.Pnl_Area2.Location = new System.Drawing.Point(56, 262);
            this.Pnl_Area2.Name = "Pnl_Area2";
            this.Pnl_Area2.Size = new System.Drawing.Size(677, 55);
            this.Pnl_Area2.TabIndex = 32;
            // 
            // Cmb_Area2FontSize
            // 
            this.Cmb_Area2FontSize.FormattingEnabled = true;
            this.Cmb_Area2FontSize.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.Cmb_Area2FontSize.Location = new System.Drawing.Point(399, 17);
            this.Cmb_Area2FontSize.Name = "Cmb_Area2FontSize";
            this.Cmb_Area2FontSize.Size = new System.Drawing.Size(50, 20);
            this.Cmb_Area2FontSize.TabIndex = 40;
            this.Cmb_Area2FontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Lbl_Area2FontSize
            // 
            this.Lbl_Area2FontSize.AutoSize = true;
            this.Lbl_Area2FontSize.Location = new System.Drawing.Point(343, 21);
            this.Lbl_Area2FontSize.Name = "Lbl_Area2FontSize";
            this.Lbl_Area2FontSize.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Area2FontSize.TabIndex = 39;
            this.Lbl_Area2FontSize.Text = "字体大小";
            // 
            // Lbl_Area2LocationY
            // 
            this.Lbl_Area2LocationY.AutoSize = true;
            this.Lbl_Area2LocationY.Location = new System.Drawing.Point(591, 33);
            this.Lbl_Area2LocationY.Name = "Lbl_Area2LocationY";
            this.Lbl_Area2LocationY.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Area2LocationY.TabIndex = 23;
            this.Lbl_Area2LocationY.Text = "Y";
            // 
            // Lbl_Area2LocationX
            // 
            this.Lbl_Area2LocationX.AutoSize = true;
            this.Lbl_Area2LocationX.Location = new System.Drawing.Point(507, 33);
            this.Lbl_Area2LocationX.Name = "Lbl_Area2LocationX";
            this.Lbl_Area2LocationX.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Area2LocationX.TabIndex = 22;
            this.Lbl_Area2LocationX.Text = "X";
            // 
            // Lbl_Area2Width
            // 
            this.Lbl_Area2Width.AutoSize = true;
            this.Lbl_Area2Width.Location = new System.Drawing.Point(507, 6);
            this.Lbl_Area2Width.Name = "Lbl_Area2Width";
            this.Lbl_Area2Width.Size = new System.Drawing.Size(17, 12);
            this.Lbl_Area2Width.TabIndex = 21;
            this.Lbl_Area2Width.Text = "宽";
            // 
            // Lbl_Area2Height
            // 
            this.Lbl_Area2Height.AutoSize = true;
            this.Lbl_Area2Height.Location = new System.Drawing.Point(591, 6);
            this.Lbl_Area2Height.Name = "Lbl_Area2Height";
            this.Lbl_Area2Height.Size = new System.Drawing.Size(17, 12);
            this.Lbl_Area2Height.TabIndex = 20;
            this.Lbl_Area2Height.Text = "高";
            // 
            // Lbl_Area2Location
            // 
            this.Lbl_Area2Location.AutoSize = true;
            this.Lbl_Area2Location.Location = new System.Drawing.Point(462, 33);
            this.Lbl_Area2Location.Name = "Lbl_Area2Location";
            this.Lbl_Area2Location.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Area2Location.TabIndex = 19;
            this.Lbl_Area2Location.Text = "坐标：";
            // 
            // Lbl_Area2Size
            // 
            this.Lbl_Area2Size.AutoSize = true;
            this.Lbl_Area2Size.Location = new System.Drawing.Point(462, 6);
            this.Lbl_Area2Size.Name = "Lbl_Area2Size";
            this.Lbl_Area2Size.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Area2Size.TabIndex = 18;
            this.Lbl_Area2Size.Text = "大小：";
            // 
            // Txt_Area2LocationX
            // 
            this.Txt_Area2LocationX.Location = new System.Drawing.Point(528, 29);
            this.Txt_Area2LocationX.Name = "Txt_Area2LocationX";
            this.Txt_Area2LocationX.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area2LocationX.TabIndex = 17;
            this.Txt_Area2LocationX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area2LocationY
            // 
            this.Txt_Area2LocationY.Location = new System.Drawing.Point(612, 29);
            this.Txt_Area2LocationY.Name = "Txt_Area2LocationY";
            this.Txt_Area2LocationY.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area2LocationY.TabIndex = 16;
            this.Txt_Area2LocationY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area2Height
            // 
            this.Txt_Area2Height.Location = new System.Drawing.Point(612, 2);
            this.Txt_Area2Height.Name = "Txt_Area2Height";
            this.Txt_Area2Height.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area2Height.TabIndex = 15;
            this.Txt_Area2Height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area2Width
            // 
            this.Txt_Area2Width.Location = new System.Drawing.Point(528, 2);
            this.Txt_Area2Width.Name = "Txt_Area2Width";
            this.Txt_Area2Width.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area2Width.TabIndex = 14;
            this.Txt_Area2Width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area2Text
            // 
            this.Txt_Area2Text.Location = new System.Drawing.Point(66, 3);
            this.Txt_Area2Text.Multiline = true;
            this.Txt_Area2Text.Name = "Txt_Area2Text";
            this.Txt_Area2Text.Size = new System.Drawing.Size(259, 49);
            this.Txt_Area2Text.TabIndex = 13;
            this.Txt_Area2Text.Click += new System.EventHandler(this.Txt_AreaText_Click);
            this.Txt_Area2Text.Leave += new System.EventHandler(this.Txt_AreaText_Leave);
            // 
            // Chk_Area2
            // 
            this.Chk_Area2.AutoSize = true;
            this.Chk_Area2.Location = new System.Drawing.Point(9, 19);
            this.Chk_Area2.Name = "Chk_Area2";
            this.Chk_Area2.Size = new System.Drawing.Size(48, 16);
            this.Chk_Area2.TabIndex = 12;
            this.Chk_Area2.Text = "启用";
            this.Chk_Area2.UseVisualStyleBackColor = true;
            // 
            // Pnl_Area3
            // 
            this.Pnl_Area3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.Pnl_Area3.Controls.Add(this.Cmb_Area3FontSize);
            this.Pnl_Area3.Controls.Add(this.Lbl_Area3FontSize);
            this.Pnl_Area3.Controls.Add(this.Lbl_Area3LocationY);
            this.Pnl_Area3.Controls.Add(this.Lbl_Area3LocationX);
            this.Pnl_Area3.Controls.Add(this.Lbl_Area3Width);
            this.Pnl_Area3.Controls.Add(this.Lbl_Area3Height);
            this.Pnl_Area3.Controls.Add(this.Lbl_Area3Location);
            this.Pnl_Area3.Controls.Add(this.Lbl_Area3Size);
            this.Pnl_Area3.Controls.Add(this.Txt_Area3LocationX);
            this.Pnl_Area3.Controls.Add(this.Txt_Area3LocationY);
            this.Pnl_Area3.Controls.Add(this.Txt_Area3Height);
            this.Pnl_Area3.Controls.Add(this.Txt_Area3Width);
            this.Pnl_Area3.Controls.Add(this.Txt_Area3Text);
            this.Pnl_Area3.Controls.Add(this.Chk_Area3);
            this.Pnl_Area3.Location = new System.Drawing.Point(56, 330);
            this.Pnl_Area3.Name = "Pnl_Area3";
            this.Pnl_Area3.Size = new System.Drawing.Size(677, 55);
            this.Pnl_Area3.TabIndex = 35;
            // 
            // Cmb_Area3FontSize
            // 
            this.Cmb_Area3FontSize.FormattingEnabled = true;
            this.Cmb_Area3FontSize.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.Cmb_Area3FontSize.Location = new System.Drawing.Point(399, 17);
            this.Cmb_Area3FontSize.Name = "Cmb_Area3FontSize";
            this.Cmb_Area3FontSize.Size = new System.Drawing.Size(50, 20);
            this.Cmb_Area3FontSize.TabIndex = 40;
            this.Cmb_Area3FontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Lbl_Area3FontSize
            // 
            this.Lbl_Area3FontSize.AutoSize = true;
            this.Lbl_Area3FontSize.Location = new System.Drawing.Point(343, 21);
            this.Lbl_Area3FontSize.Name = "Lbl_Area3FontSize";
            this.Lbl_Area3FontSize.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Area3FontSize.TabIndex = 39;
            this.Lbl_Area3FontSize.Text = "字体大小";
            // 
            // Lbl_Area3LocationY
            // 
            this.Lbl_Area3LocationY.AutoSize = true;
            this.Lbl_Area3LocationY.Location = new System.Drawing.Point(591, 33);
            this.Lbl_Area3LocationY.Name = "Lbl_Area3LocationY";
            this.Lbl_Area3LocationY.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Area3LocationY.TabIndex = 23;
            this.Lbl_Area3LocationY.Text = "Y";
            // 
            // Lbl_Area3LocationX
            // 
            this.Lbl_Area3LocationX.AutoSize = true;
            this.Lbl_Area3LocationX.Location = new System.Drawing.Point(507, 33);
            this.Lbl_Area3LocationX.Name = "Lbl_Area3LocationX";
            this.Lbl_Area3LocationX.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Area3LocationX.TabIndex = 22;
            this.Lbl_Area3LocationX.Text = "X";
            // 
            // Lbl_Area3Width
            // 
            this.Lbl_Area3Width.AutoSize = true;
            this.Lbl_Area3Width.Location = new System.Drawing.Point(507, 6);
            this.Lbl_Area3Width.Name = "Lbl_Area3Width";
            this.Lbl_Area3Width.Size = new System.Drawing.Size(17, 12);
            this.Lbl_Area3Width.TabIndex = 21;
            this.Lbl_Area3Width.Text = "宽";
            // 
            // Lbl_Area3Height
            // 
            this.Lbl_Area3Height.AutoSize = true;
            this.Lbl_Area3Height.Location = new System.Drawing.Point(591, 6);
            this.Lbl_Area3Height.Name = "Lbl_Area3Height";
            this.Lbl_Area3Height.Size = new System.Drawing.Size(17, 12);
            this.Lbl_Area3Height.TabIndex = 20;
            this.Lbl_Area3Height.Text = "高";
            // 
            // Lbl_Area3Location
            // 
            this.Lbl_Area3Location.AutoSize = true;
            this.Lbl_Area3Location.Location = new System.Drawing.Point(462, 33);
            this.Lbl_Area3Location.Name = "Lbl_Area3Location";
            this.Lbl_Area3Location.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Area3Location.TabIndex = 19;
            this.Lbl_Area3Location.Text = "坐标：";
            // 
            // Lbl_Area3Size
            // 
            this.Lbl_Area3Size.AutoSize = true;
            this.Lbl_Area3Size.Location = new System.Drawing.Point(462, 6);
            this.Lbl_Area3Size.Name = "Lbl_Area3Size";
            this.Lbl_Area3Size.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Area3Size.TabIndex = 18;
            this.Lbl_Area3Size.Text = "大小：";
            // 
            // Txt_Area3LocationX
            // 
            this.Txt_Area3LocationX.Location = new System.Drawing.Point(528, 29);
            this.Txt_Area3LocationX.Name = "Txt_Area3LocationX";
            this.Txt_Area3LocationX.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area3LocationX.TabIndex = 17;
            this.Txt_Area3LocationX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area3LocationY
            // 
            this.Txt_Area3LocationY.Location = new System.Drawing.Point(612, 29);
            this.Txt_Area3LocationY.Name = "Txt_Area3LocationY";
            this.Txt_Area3LocationY.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area3LocationY.TabIndex = 16;
            this.Txt_Area3LocationY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area3Height
            // 
            this.Txt_Area3Height.Location = new System.Drawing.Point(612, 2);
            this.Txt_Area3Height.Name = "Txt_Area3Height";
            this.Txt_Area3Height.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area3Height.TabIndex = 15;
            this.Txt_Area3Height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area3Width
            // 
            this.Txt_Area3Width.Location = new System.Drawing.Point(528, 2);
            this.Txt_Area3Width.Name = "Txt_Area3Width";
            this.Txt_Area3Width.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area3Width.TabIndex = 14;
            this.Txt_Area3Width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area3Text
            // 
            this.Txt_Area3Text.Location = new System.Drawing.Point(66, 3);
            this.Txt_Area3Text.Multiline = true;
            this.Txt_Area3Text.Name = "Txt_Area3Text";
            this.Txt_Area3Text.Size = new System.Drawing.Size(259, 49);
            this.Txt_Area3Text.TabIndex = 13;
            this.Txt_Area3Text.Click += new System.EventHandler(this.Txt_AreaText_Click);
            this.Txt_Area3Text.Leave += new System.EventHandler(this.Txt_AreaText_Leave);
            // 
            // Chk_Area3
            // 
            this.Chk_Area3.AutoSize = true;
            this.Chk_Area3.Location = new System.Drawing.Point(9, 19);
            this.Chk_Area3.Name = "Chk_Area3";
            this.Chk_Area3.Size = new System.Drawing.Size(48, 16);
            this.Chk_Area3.TabIndex = 12;
            this.Chk_Area3.Text = "启用";
            this.Chk_Area3.UseVisualStyleBackColor = true;
            // 
            // Pnl_Area1
            // 
            this.Pnl_Area1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.Pnl_Area1.Controls.Add(this.Cmb_Area1FontSize);
            this.Pnl_Area1.Controls.Add(this.Lbl_Area1FontSize);
            this.Pnl_Area1.Controls.Add(this.Lbl_Area1LocationY);
            this.Pnl_Area1.Controls.Add(this.Lbl_Area1LocationX);
            this.Pnl_Area1.Controls.Add(this.Lbl_Area1Width);
            this.Pnl_Area1.Controls.Add(this.Lbl_Area1Height);
            this.Pnl_Area1.Controls.Add(this.Lbl_Area1Location);
            this.Pnl_Area1.Controls.Add(this.Lbl_Area1Size);
            this.Pnl_Area1.Controls.Add(this.Txt_Area1LocationX);
            this.Pnl_Area1.Controls.Add(this.Txt_Area1LocationY);
            this.Pnl_Area1.Controls.Add(this.Txt_Area1Height);
            this.Pnl_Area1.Controls.Add(this.Txt_Area1Width);
            this.Pnl_Area1.Controls.Add(this.Txt_Area1Text);
            this.Pnl_Area1.Controls.Add(this.Chk_Area1);
            this.Pnl_Area1.Location = new System.Drawing.Point(56, 194);
            this.Pnl_Area1.Name = "Pnl_Area1";
            this.Pnl_Area1.Size = new System.Drawing.Size(677, 55);
            this.Pnl_Area1.TabIndex = 33;
            // 
            // Cmb_Area1FontSize
            // 
            this.Cmb_Area1FontSize.FormattingEnabled = true;
            this.Cmb_Area1FontSize.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.Cmb_Area1FontSize.Location = new System.Drawing.Point(399, 17);
            this.Cmb_Area1FontSize.Name = "Cmb_Area1FontSize";
            this.Cmb_Area1FontSize.Size = new System.Drawing.Size(50, 20);
            this.Cmb_Area1FontSize.TabIndex = 40;
            this.Cmb_Area1FontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Lbl_Area1FontSize
            // 
            this.Lbl_Area1FontSize.AutoSize = true;
            this.Lbl_Area1FontSize.Location = new System.Drawing.Point(343, 21);
            this.Lbl_Area1FontSize.Name = "Lbl_Area1FontSize";
            this.Lbl_Area1FontSize.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Area1FontSize.TabIndex = 39;
            this.Lbl_Area1FontSize.Text = "字体大小";
            // 
            // Lbl_Area1LocationY
            // 
            this.Lbl_Area1LocationY.AutoSize = true;
            this.Lbl_Area1LocationY.Location = new System.Drawing.Point(591, 33);
            this.Lbl_Area1LocationY.Name = "Lbl_Area1LocationY";
            this.Lbl_Area1LocationY.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Area1LocationY.TabIndex = 11;
            this.Lbl_Area1LocationY.Text = "Y";
            // 
            // Lbl_Area1LocationX
            // 
            this.Lbl_Area1LocationX.AutoSize = true;
            this.Lbl_Area1LocationX.Location = new System.Drawing.Point(507, 33);
            this.Lbl_Area1LocationX.Name = "Lbl_Area1LocationX";
            this.Lbl_Area1LocationX.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Area1LocationX.TabIndex = 10;
            this.Lbl_Area1LocationX.Text = "X";
            // 
            // Lbl_Area1Width
            // 
            this.Lbl_Area1Width.AutoSize = true;
            this.Lbl_Area1Width.Location = new System.Drawing.Point(507, 6);
            this.Lbl_Area1Width.Name = "Lbl_Area1Width";
            this.Lbl_Area1Width.Size = new System.Drawing.Size(17, 12);
            this.Lbl_Area1Width.TabIndex = 9;
            this.Lbl_Area1Width.Text = "宽";
            // 
            // Lbl_Area1Height
            // 
            this.Lbl_Area1Height.AutoSize = true;
            this.Lbl_Area1Height.Location = new System.Drawing.Point(591, 6);
            this.Lbl_Area1Height.Name = "Lbl_Area1Height";
            this.Lbl_Area1Height.Size = new System.Drawing.Size(17, 12);
            this.Lbl_Area1Height.TabIndex = 8;
            this.Lbl_Area1Height.Text = "高";
            // 
            // Lbl_Area1Location
            // 
            this.Lbl_Area1Location.AutoSize = true;
            this.Lbl_Area1Location.Location = new System.Drawing.Point(462, 33);
            this.Lbl_Area1Location.Name = "Lbl_Area1Location";
            this.Lbl_Area1Location.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Area1Location.TabIndex = 7;
            this.Lbl_Area1Location.Text = "坐标：";
            // 
            // Lbl_Area1Size
            // 
            this.Lbl_Area1Size.AutoSize = true;
            this.Lbl_Area1Size.Location = new System.Drawing.Point(462, 6);
            this.Lbl_Area1Size.Name = "Lbl_Area1Size";
            this.Lbl_Area1Size.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Area1Size.TabIndex = 6;
            this.Lbl_Area1Size.Text = "大小：";
            // 
            // Txt_Area1LocationX
            // 
            this.Txt_Area1LocationX.Location = new System.Drawing.Point(528, 29);
            this.Txt_Area1LocationX.Name = "Txt_Area1LocationX";
            this.Txt_Area1LocationX.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area1LocationX.TabIndex = 5;
            this.Txt_Area1LocationX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area1LocationY
            // 
            this.Txt_Area1LocationY.Location = new System.Drawing.Point(612, 29);
            this.Txt_Area1LocationY.Name = "Txt_Area1LocationY";
            this.Txt_Area1LocationY.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area1LocationY.TabIndex = 4;
            this.Txt_Area1LocationY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area1Height
            // 
            this.Txt_Area1Height.Location = new System.Drawing.Point(612, 2);
            this.Txt_Area1Height.Name = "Txt_Area1Height";
            this.Txt_Area1Height.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area1Height.TabIndex = 3;
            this.Txt_Area1Height.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area1Width
            // 
            this.Txt_Area1Width.Location = new System.Drawing.Point(528, 2);
            this.Txt_Area1Width.Name = "Txt_Area1Width";
            this.Txt_Area1Width.Size = new System.Drawing.Size(59, 21);
            this.Txt_Area1Width.TabIndex = 2;
            this.Txt_Area1Width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_Area1Text
            // 
            this.Txt_Area1Text.Location = new System.Drawing.Point(66, 3);
            this.Txt_Area1Text.Multiline = true;
            this.Txt_Area1Text.Name = "Txt_Area1Text";
            this.Txt_Area1Text.Size = new System.Drawing.Size(259, 49);
            this.Txt_Area1Text.TabIndex = 1;
            this.Txt_Area1Text.Click += new System.EventHandler(this.Txt_AreaText_Click);
            this.Txt_Area1Text.Leave += new System.EventHandler(this.Txt_AreaText_Leave);
            // 
            // Chk_Area1
            // 
            this.Chk_Area1.AutoSize = true;
            this.Chk_Area1.Location = new System.Drawing.Point(9, 19);
            this.Chk_Area1.Name = "Chk_Area1";
            this.Chk_Area1.Size = new System.Drawing.Size(48, 16);
            this.Chk_Area1.TabIndex = 0;
            this.Chk_Area1.Text = "启用";
            this.Chk_Area1.UseVisualStyleBackColor = true;
            // 
            // Pnl_ScreenParam
            // 
            this.Pnl_ScreenParam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.Pnl_ScreenParam.Controls.Add(this.Cmb_ScreenModel);
            this.Pnl_ScreenParam.Controls.Add(this.Lbl_ScreenModel);
            this.Pnl_ScreenParam.Controls.Add(this.Chk_Screen);
            this.Pnl_ScreenParam.Controls.Add(this.Lbl_ScreenIP);
            this.Pnl_ScreenParam.Controls.Add(this.Txt_ScreenIP);
            this.Pnl_ScreenParam.Controls.Add(this.Lbl_ScreenWidth);
            this.Pnl_ScreenParam.Controls.Add(this.Lbl_ScreenHeight);
            this.Pnl_ScreenParam.Controls.Add(this.Txt_ScreenHeight);
            this.Pnl_ScreenParam.Controls.Add(this.Txt_ScreenWidth);
            this.Pnl_ScreenParam.Location = new System.Drawing.Point(56, 58);
            this.Pnl_ScreenParam.Name = "Pnl_ScreenParam";
            this.Pnl_ScreenParam.Size = new System.Drawing.Size(677, 55);
            this.Pnl_ScreenParam.TabIndex = 31;
            // 
            // Chk_Screen
            // 
            this.Chk_Screen.AutoSize = true;
            this.Chk_Screen.Location = new System.Drawing.Point(9, 20);
            this.Chk_Screen.Name = "Chk_Screen";
            this.Chk_Screen.Size = new System.Drawing.Size(48, 16);
            this.Chk_Screen.TabIndex = 36;
            this.Chk_Screen.Text = "启用";
            this.Chk_Screen.UseVisualStyleBackColor = true;
            // 
            // Lbl_ScreenIP
            // 
            this.Lbl_ScreenIP.AutoSize = true;
            this.Lbl_ScreenIP.Location = new System.Drawing.Point(302, 22);
            this.Lbl_ScreenIP.Name = "Lbl_ScreenIP";
            this.Lbl_ScreenIP.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ScreenIP.TabIndex = 35;
            this.Lbl_ScreenIP.Text = "IP地址";
            // 
            // Txt_ScreenIP
            // 
            this.Txt_ScreenIP.Location = new System.Drawing.Point(348, 18);
            this.Txt_ScreenIP.Name = "Txt_ScreenIP";
            this.Txt_ScreenIP.Size = new System.Drawing.Size(104, 21);
            this.Txt_ScreenIP.TabIndex = 34;
            // 
            // Lbl_ScreenWidth
            // 
            this.Lbl_ScreenWidth.AutoSize = true;
            this.Lbl_ScreenWidth.Location = new System.Drawing.Point(463, 22);
            this.Lbl_ScreenWidth.Name = "Lbl_ScreenWidth";
            this.Lbl_ScreenWidth.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ScreenWidth.TabIndex = 33;
            this.Lbl_ScreenWidth.Text = "宽度";
            // 
            // Lbl_ScreenHeight
            // 
            this.Lbl_ScreenHeight.AutoSize = true;
            this.Lbl_ScreenHeight.Location = new System.Drawing.Point(573, 22);
            this.Lbl_ScreenHeight.Name = "Lbl_ScreenHeight";
            this.Lbl_ScreenHeight.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ScreenHeight.TabIndex = 32;
            this.Lbl_ScreenHeight.Text = "高度";
            // 
            // Txt_ScreenHeight
            // 
            this.Txt_ScreenHeight.Location = new System.Drawing.Point(613, 18);
            this.Txt_ScreenHeight.Name = "Txt_ScreenHeight";
            this.Txt_ScreenHeight.Size = new System.Drawing.Size(59, 21);
            this.Txt_ScreenHeight.TabIndex = 27;
            this.Txt_ScreenHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_ScreenWidth
            // 
            this.Txt_ScreenWidth.Location = new System.Drawing.Point(503, 18);
            this.Txt_ScreenWidth.Name = "Txt_ScreenWidth";
            this.Txt_ScreenWidth.Size = new System.Drawing.Size(59, 21);
            this.Txt_ScreenWidth.TabIndex = 26;
            this.Txt_ScreenWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Lbl_Clock
            // 
            this.Lbl_Clock.AutoSize = true;
            this.Lbl_Clock.ForeColor = System.Drawing.Color.White;
            this.Lbl_Clock.Location = new System.Drawing.Point(9, 147);
            this.Lbl_Clock.Name = "Lbl_Clock";
            this.Lbl_Clock.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Clock.TabIndex = 42;
            this.Lbl_Clock.Text = "时钟区";
            // 
            // Pnl_Clock
            // 
            this.Pnl_Clock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(31)))), ((int)(((byte)(79)))));
            this.Pnl_Clock.Controls.Add(this.Cmb_ClockFontSize);
            this.Pnl_Clock.Controls.Add(this.Lbl_ClockFontSize);
            this.Pnl_Clock.Controls.Add(this.Lbl_ClockFormat);
            this.Pnl_Clock.Controls.Add(this.Chk_MultLine);
            this.Pnl_Clock.Controls.Add(this.Chk_Second);
            this.Pnl_Clock.Controls.Add(this.Chk_Minute);
            this.Pnl_Clock.Controls.Add(this.Chk_Hour);
            this.Pnl_Clock.Controls.Add(this.Chk_Day);
            this.Pnl_Clock.Controls.Add(this.Chk_Month);
            this.Pnl_Clock.Controls.Add(this.Chk_Year);
            this.Pnl_Clock.Controls.Add(this.Lbl_ClockLocationY);
            this.Pnl_Clock.Controls.Add(this.Lbl_ClockLocationX);
            this.Pnl_Clock.Controls.Add(this.Lbl_ClockWidth);
            this.Pnl_Clock.Controls.Add(this.Lbl_ClockHeight);
            this.Pnl_Clock.Controls.Add(this.Lbl_ClockLocation);
            this.Pnl_Clock.Controls.Add(this.Lbl_ClockSize);
            this.Pnl_Clock.Controls.Add(this.Txt_ClockLocationX);
            this.Pnl_Clock.Controls.Add(this.Txt_ClockLocationY);
            this.Pnl_Clock.Controls.Add(this.Txt_ClockHeight);
            this.Pnl_Clock.Controls.Add(this.Txt_ClockWidth);
            this.Pnl_Clock.Controls.Add(this.Chk_Clock);
            this.Pnl_Clock.Location = new System.Drawing.Point(56, 126);
            this.Pnl_Clock.Name = "Pnl_Clock";
            this.Pnl_Clock.Size = new System.Drawing.Size(677, 55);
            this.Pnl_Clock.TabIndex = 41;
            // 
            // Cmb_ClockFontSize
            // 
            this.Cmb_ClockFontSize.FormattingEnabled = true;
            this.Cmb_ClockFontSize.Items.AddRange(new object[] {
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.Cmb_ClockFontSize.Location = new System.Drawing.Point(399, 19);
            this.Cmb_ClockFontSize.Name = "Cmb_ClockFontSize";
            this.Cmb_ClockFontSize.Size = new System.Drawing.Size(50, 20);
            this.Cmb_ClockFontSize.TabIndex = 40;
            this.Cmb_ClockFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Lbl_ClockFontSize
            // 
            this.Lbl_ClockFontSize.AutoSize = true;
            this.Lbl_ClockFontSize.Location = new System.Drawing.Point(343, 23);
            this.Lbl_ClockFontSize.Name = "Lbl_ClockFontSize";
            this.Lbl_ClockFontSize.Size = new System.Drawing.Size(53, 12);
            this.Lbl_ClockFontSize.TabIndex = 39;
            this.Lbl_ClockFontSize.Text = "字体大小";
            // 
            // Lbl_ClockFormat
            // 
            this.Lbl_ClockFormat.AutoSize = true;
            this.Lbl_ClockFormat.Location = new System.Drawing.Point(70, 21);
            this.Lbl_ClockFormat.Name = "Lbl_ClockFormat";
            this.Lbl_ClockFormat.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ClockFormat.TabIndex = 31;
            this.Lbl_ClockFormat.Text = "格式：";
            // 
            // Chk_MultLine
            // 
            this.Chk_MultLine.AutoSize = true;
            this.Chk_MultLine.Location = new System.Drawing.Point(224, 34);
            this.Chk_MultLine.Name = "Chk_MultLine";
            this.Chk_MultLine.Size = new System.Drawing.Size(72, 16);
            this.Chk_MultLine.TabIndex = 30;
            this.Chk_MultLine.Text = "多行显示";
            this.Chk_MultLine.UseVisualStyleBackColor = true;
            // 
            // Chk_Second
            // 
            this.Chk_Second.AutoSize = true;
            this.Chk_Second.Location = new System.Drawing.Point(170, 34);
            this.Chk_Second.Name = "Chk_Second";
            this.Chk_Second.Size = new System.Drawing.Size(36, 16);
            this.Chk_Second.TabIndex = 29;
            this.Chk_Second.Text = "秒";
            this.Chk_Second.UseVisualStyleBackColor = true;
            // 
            // Chk_Minute
            // 
            this.Chk_Minute.AutoSize = true;
            this.Chk_Minute.Location = new System.Drawing.Point(116, 34);
            this.Chk_Minute.Name = "Chk_Minute";
            this.Chk_Minute.Size = new System.Drawing.Size(36, 16);
            this.Chk_Minute.TabIndex = 28;
            this.Chk_Minute.Text = "分";
            this.Chk_Minute.UseVisualStyleBackColor = true;
            // 
            // Chk_Hour
            // 
            this.Chk_Hour.AutoSize = true;
            this.Chk_Hour.Location = new System.Drawing.Point(278, 7);
            this.Chk_Hour.Name = "Chk_Hour";
            this.Chk_Hour.Size = new System.Drawing.Size(36, 16);
            this.Chk_Hour.TabIndex = 27;
            this.Chk_Hour.Text = "时";
            this.Chk_Hour.UseVisualStyleBackColor = true;
            // 
            // Chk_Day
            // 
            this.Chk_Day.AutoSize = true;
            this.Chk_Day.Location = new System.Drawing.Point(224, 7);
            this.Chk_Day.Name = "Chk_Day";
            this.Chk_Day.Size = new System.Drawing.Size(36, 16);
            this.Chk_Day.TabIndex = 26;
            this.Chk_Day.Text = "日";
            this.Chk_Day.UseVisualStyleBackColor = true;
            // 
            // Chk_Month
            // 
            this.Chk_Month.AutoSize = true;
            this.Chk_Month.Location = new System.Drawing.Point(170, 7);
            this.Chk_Month.Name = "Chk_Month";
            this.Chk_Month.Size = new System.Drawing.Size(36, 16);
            this.Chk_Month.TabIndex = 25;
            this.Chk_Month.Text = "月";
            this.Chk_Month.UseVisualStyleBackColor = true;
            // 
            // Chk_Year
            // 
            this.Chk_Year.AutoSize = true;
            this.Chk_Year.Location = new System.Drawing.Point(116, 7);
            this.Chk_Year.Name = "Chk_Year";
            this.Chk_Year.Size = new System.Drawing.Size(36, 16);
            this.Chk_Year.TabIndex = 24;
            this.Chk_Year.Text = "年";
            this.Chk_Year.UseVisualStyleBackColor = true;
            // 
            // Lbl_ClockLocationY
            // 
            this.Lbl_ClockLocationY.AutoSize = true;
            this.Lbl_ClockLocationY.Location = new System.Drawing.Point(591, 33);
            this.Lbl_ClockLocationY.Name = "Lbl_ClockLocationY";
            this.Lbl_ClockLocationY.Size = new System.Drawing.Size(11, 12);
            this.Lbl_ClockLocationY.TabIndex = 23;
            this.Lbl_ClockLocationY.Text = "Y";
            // 
            // Lbl_ClockLocationX
            // 
            this.Lbl_ClockLocationX.AutoSize = true;
            this.Lbl_ClockLocationX.Location = new System.Drawing.Point(507, 33);
            this.Lbl_ClockLocationX.Name = "Lbl_ClockLocationX";
            this.Lbl_ClockLocationX.Size = new System.Drawing.Size(11, 12);
            this.Lbl_ClockLocationX.TabIndex = 22;
            this.Lbl_ClockLocationX.Text = "X";
            // 
            // Lbl_ClockWidth
            // 
            this.Lbl_ClockWidth.AutoSize = true;
            this.Lbl_ClockWidth.Location = new System.Drawing.Point(507, 6);
            this.Lbl_ClockWidth.Name = "Lbl_ClockWidth";
            this.Lbl_ClockWidth.Size = new System.Drawing.Size(17, 12);
            this.Lbl_ClockWidth.TabIndex = 21;
            this.Lbl_ClockWidth.Text = "宽";
            // 
            // Lbl_ClockHeight
            // 
            this.Lbl_ClockHeight.AutoSize = true;
            this.Lbl_ClockHeight.Location = new System.Drawing.Point(591, 6);
            this.Lbl_ClockHeight.Name = "Lbl_ClockHeight";
            this.Lbl_ClockHeight.Size = new System.Drawing.Size(17, 12);
            this.Lbl_ClockHeight.TabIndex = 20;
            this.Lbl_ClockHeight.Text = "高";
            // 
            // Lbl_ClockLocation
            // 
            this.Lbl_ClockLocation.AutoSize = true;
            this.Lbl_ClockLocation.Location = new System.Drawing.Point(462, 33);
            this.Lbl_ClockLocation.Name = "Lbl_ClockLocation";
            this.Lbl_ClockLocation.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ClockLocation.TabIndex = 19;
            this.Lbl_ClockLocation.Text = "坐标：";
            // 
            // Lbl_ClockSize
            // 
            this.Lbl_ClockSize.AutoSize = true;
            this.Lbl_ClockSize.Location = new System.Drawing.Point(462, 6);
            this.Lbl_ClockSize.Name = "Lbl_ClockSize";
            this.Lbl_ClockSize.Size = new System.Drawing.Size(41, 12);
            this.Lbl_ClockSize.TabIndex = 18;
            this.Lbl_ClockSize.Text = "大小：";
            // 
            // Txt_ClockLocationX
            // 
            this.Txt_ClockLocationX.Location = new System.Drawing.Point(528, 29);
            this.Txt_ClockLocationX.Name = "Txt_ClockLocationX";
            this.Txt_ClockLocationX.Size = new System.Drawing.Size(59, 21);
            this.Txt_ClockLocationX.TabIndex = 17;
            this.Txt_ClockLocationX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_ClockLocationY
            // 
            this.Txt_ClockLocationY.Location = new System.Drawing.Point(612, 29);
            this.Txt_ClockLocationY.Name = "Txt_ClockLocationY";
            this.Txt_ClockLocationY.Size = new System.Drawing.Size(59, 21);
            this.Txt_ClockLocationY.TabIndex = 16;
            this.Txt_ClockLocationY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_ClockHeight
            // 
            this.Txt_ClockHeight.Location = new System.Drawing.Point(612, 2);
            this.Txt_ClockHeight.Name = "Txt_ClockHeight";
            this.Txt_ClockHeight.Size = new System.Drawing.Size(59, 21);
            this.Txt_ClockHeight.TabIndex = 15;
            this.Txt_ClockHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Txt_ClockWidth
            // 
            this.Txt_ClockWidth.Location = new System.Drawing.Point(528, 2);
            this.Txt_ClockWidth.Name = "Txt_ClockWidth";
            this.Txt_ClockWidth.Size = new System.Drawing.Size(59, 21);
            this.Txt_ClockWidth.TabIndex = 14;
            this.Txt_ClockWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_NumKeyPress);
            // 
            // Chk_Clock
            // 
            this.Chk_Clock.AutoSize = true;
            this.Chk_Clock.Location = new System.Drawing.Point(9, 21);
            this.Chk_Clock.Name = "Chk_Clock";
            this.Chk_Clock.Size = new System.Drawing.Size(48, 16);
            this.Chk_Clock.TabIndex = 12;
            this.Chk_Clock.Text = "启用";
            this.Chk_Clock.UseVisualStyleBackColor = true;
            // 
            // Pic_ScreenPreview
            // 
            this.Pic_ScreenPreview.BackColor = System.Drawing.Color.Black;
            this.Pic_ScreenPreview.Location = new System.Drawing.Point(922, 35);
            this.Pic_ScreenPreview.Name = "Pic_ScreenPreview";
            this.Pic_ScreenPreview.Size = new System.Drawing.Size(288, 240);
            this.Pic_ScreenPreview.TabIndex = 43;
            this.Pic_ScreenPreview.TabStop = false;
            // 
            // Btn_Preview
            // 
            this.Btn_Preview.ForeColor = System.Drawing.Color.Black;
            this.Btn_Preview.Location = new System.Drawing.Point(922, 325);
            this.Btn_Preview.Name = "Btn_Preview";
            this.Btn_Preview.Size = new System.Drawing.Size(120, 23);
            this.Btn_Preview.TabIndex = 44;
            this.Btn_Preview.Text = "预览";
            this.Btn_Preview.UseVisualStyleBackColor = true;
            this.Btn_Preview.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Btn_save
            // 
            this.Btn_save.ForeColor = System.Drawing.Color.Black;
            this.Btn_save.Location = new System.Drawing.Point(922, 393);
            this.Btn_save.Name = "Btn_save";
            this.Btn_save.Size = new System.Drawing.Size(120, 23);
            this.Btn_save.TabIndex = 45;
            this.Btn_save.Text = "保存";
            this.Btn_save.UseVisualStyleBackColor = true;
            this.Btn_save.Click += new System.EventHandler(this.Btn_save_Click);
            // 
            // Btn_ToScreen
            // 
            this.Btn_ToScreen.ForeColor = System.Drawing.Color.Black;
            this.Btn_ToScreen.Location = new System.Drawing.Point(1090, 325);
            this.Btn_ToScreen.Name = "Btn_ToScreen";
            this.Btn_ToScreen.Size = new System.Drawing.Size(120, 23);
            this.Btn_ToScreen.TabIndex = 46;
            this.Btn_ToScreen.Text = "发送至屏幕";
            this.Btn_ToScreen.UseVisualStyleBackColor = true;
            this.Btn_ToScreen.Click += new System.EventHandler(this.Btn_ToScreen_Click);
            // 
            // Txt_ProgramName
            // 
            this.Txt_ProgramName.Location = new System.Drawing.Point(197, 27);
            this.Txt_ProgramName.Name = "Txt_ProgramName";
            this.Txt_ProgramName.Size = new System.Drawing.Size(100, 21);
            this.Txt_ProgramName.TabIndex = 47;
            // 
            // Lbl_PreviewMessage
            // 
            this.Lbl_PreviewMessage.AutoSize = true;
            this.Lbl_PreviewMessage.ForeColor = System.Drawing.Color.White;
            this.Lbl_PreviewMessage.Location = new System.Drawing.Point(953, 284);
            this.Lbl_PreviewMessage.Name = "Lbl_PreviewMessage";
            this.Lbl_PreviewMessage.Size = new System.Drawing.Size(227, 12);
            this.Lbl_PreviewMessage.TabIndex = 48;
            this.Lbl_PreviewMessage.Text = "预览效果仅供参考，实际效果以LED屏为准";
            // 
            // Btn_SaveProgramID
            // 
            this.Btn_SaveProgramID.ForeColor = System.Drawing.Color.Black;
            this.Btn_SaveProgramID.Location = new System.Drawing.Point(1090, 393);
            this.Btn_SaveProgramID.Name = "Btn_SaveProgramID";
            this.Btn_SaveProgramID.Size = new System.Drawing.Size(120, 23);
            this.Btn_SaveProgramID.TabIndex = 49;
            this.Btn_SaveProgramID.Text = "设为播放节目";
            this.Btn_SaveProgramID.UseVisualStyleBackColor = true;
            this.Btn_SaveProgramID.Click += new System.EventHandler(this.Btn_SaveProgramID_Click);
            // 
            // Lbl_LVmessage
            // 
            this.Lbl_LVmessage.AutoSize = true;
            this.Lbl_LVmessage.ForeColor = System.Drawing.Color.White;
            this.Lbl_LVmessage.Location = new System.Drawing.Point(766, 20);
            this.Lbl_LVmessage.Name = "Lbl_LVmessage";
            this.Lbl_LVmessage.Size = new System.Drawing.Size(113, 12);
            this.Lbl_LVmessage.TabIndex = 50;
            this.Lbl_LVmessage.Text = "双击添加相应的字段";
            // 
            // Lbl_ProgramName
            // 
            this.Lbl_ProgramName.AutoSize = true;
            this.Lbl_ProgramName.Location = new System.Drawing.Point(138, 31);
            this.Lbl_ProgramName.Name = "Lbl_ProgramName";
            this.Lbl_ProgramName.Size = new System.Drawing.Size(53, 12);
            this.Lbl_ProgramName.TabIndex = 51;
            this.Lbl_ProgramName.Text = "节目名称";
            // 
            // Lbl_ScreenModel
            // 
            this.Lbl_ScreenModel.AutoSize = true;
            this.Lbl_ScreenModel.Location = new System.Drawing.Point(106, 22);
            this.Lbl_ScreenModel.Name = "Lbl_ScreenModel";
            this.Lbl_ScreenModel.Size = new System.Drawing.Size(29, 12);
            this.Lbl_ScreenModel.TabIndex = 37;
            this.Lbl_ScreenModel.Text = "型号";
            // 
            // Cmb_ScreenModel
            // 
            this.Cmb_ScreenModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ScreenModel.FormattingEnabled = true;
            this.Cmb_ScreenModel.Items.AddRange(new object[] {
            "灵信T8"});
            this.Cmb_ScreenModel.Location = new System.Drawing.Point(141, 18);
            this.Cmb_ScreenModel.Name = "Cmb_ScreenModel";
            this.Cmb_ScreenModel.Size = new System.Drawing.Size(121, 20);
            this.Cmb_ScreenModel.TabIndex = 38;
            // 
            // LEDsetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1236, 476);
            this.Controls.Add(this.Lbl_ProgramName);
            this.Controls.Add(this.Lbl_LVmessage);
            this.Controls.Add(this.Btn_SaveProgramID);
            this.Controls.Add(this.Lbl_PreviewMessage);
            this.Controls.Add(this.Txt_ProgramName);
            this.Controls.Add(this.Btn_ToScreen);
            this.Controls.Add(this.Btn_save);
            this.Controls.Add(this.Btn_Preview);
            this.Controls.Add(this.Pic_ScreenPreview);
            this.Controls.Add(this.Lbl_Clock);
            this.Controls.Add(this.Pnl_Clock);
            this.Controls.Add(this.Lbl_Area4);
            this.Controls.Add(this.Lbl_Area3);
            this.Controls.Add(this.Lbl_Area2);
            this.Controls.Add(this.Lbl_Area1);
            this.Controls.Add(this.Lbl_ScreenParam);
            this.Controls.Add(this.Pnl_Area4);
            this.Controls.Add(this.Pnl_Area2);
            this.Controls.Add(this.Pnl_Area3);
            this.Controls.Add(this.Pnl_Area1);
            this.Controls.Add(this.Pnl_ScreenParam);
            this.Controls.Add(this.Lbl_program);
            this.Controls.Add(this.Cmb_ProgramID);
            this.Controls.Add(this.Lv_Field);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "LEDsetting";
            this.Text = "LEDsetting";
            this.Load += new System.EventHandler(this.LEDsetting_Load);
            this.Pnl_Area4.ResumeLayout(false);
            this.Pnl_Area4.PerformLayout();
            this.Pnl_Area2.ResumeLayout(false);
            this.Pnl_Area2.PerformLayout();
            this.Pnl_Area3.ResumeLayout(false);
            this.Pnl_Area3.PerformLayout();
            this.Pnl_Area1.ResumeLayout(false);
            this.Pnl_Area1.PerformLayout();
            this.Pnl_ScreenParam.ResumeLayout(false);
            this.Pnl_ScreenParam.PerformLayout();
            this.Pnl_Clock.ResumeLayout(false);
            this.Pnl_Clock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_ScreenPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView Lv_Field;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ComboBox Cmb_ProgramID;
        private System.Windows.Forms.Label Lbl_program;
        private System.Windows.Forms.Label Lbl_Area4;
        private System.Windows.Forms.Label Lbl_Area3;
        private System.Windows.Forms.Label Lbl_Area2;
        private System.Windows.Forms.Label Lbl_Area1;
        private System.Windows.Forms.Label Lbl_ScreenParam;
        private System.Windows.Forms.Panel Pnl_Area4;
        private System.Windows.Forms.Panel Pnl_Area2;
        private System.Windows.Forms.Panel Pnl_Area3;
        private System.Windows.Forms.Panel Pnl_Area1;
        private System.Windows.Forms.TextBox Txt_Area1LocationX;
        private System.Windows.Forms.TextBox Txt_Area1LocationY;
        private System.Windows.Forms.TextBox Txt_Area1Height;
        private System.Windows.Forms.TextBox Txt_Area1Width;
        private System.Windows.Forms.TextBox Txt_Area1Text;
        private System.Windows.Forms.CheckBox Chk_Area1;
        private System.Windows.Forms.Panel Pnl_ScreenParam;
        private System.Windows.Forms.Label Lbl_Area4LocationY;
        private System.Windows.Forms.Label Lbl_Area4LocationX;
        private System.Windows.Forms.Label Lbl_Area4Width;
        private System.Windows.Forms.Label Lbl_Area4Height;
        private System.Windows.Forms.Label Lbl_Area4Location;
        private System.Windows.Forms.Label Lbl_Area4Size;
        private System.Windows.Forms.TextBox Txt_Area4LocationX;
        private System.Windows.Forms.TextBox Txt_Area4LocationY;
        private System.Windows.Forms.TextBox Txt_Area4Height;
        private System.Windows.Forms.TextBox Txt_Area4Width;
        private System.Windows.Forms.TextBox Txt_Area4Text;
        private System.Windows.Forms.CheckBox Chk_Area4;
        private System.Windows.Forms.Label Lbl_Area2LocationY;
        private System.Windows.Forms.Label Lbl_Area2LocationX;
        private System.Windows.Forms.Label Lbl_Area2Width;
        private System.Windows.Forms.Label Lbl_Area2Height;
        private System.Windows.Forms.Label Lbl_Area2Location;
        private System.Windows.Forms.Label Lbl_Area2Size;
        private System.Windows.Forms.TextBox Txt_Area2LocationX;
        private System.Windows.Forms.TextBox Txt_Area2LocationY;
        private System.Windows.Forms.TextBox Txt_Area2Height;
        private System.Windows.Forms.TextBox Txt_Area2Width;
        private System.Windows.Forms.TextBox Txt_Area2Text;
        private System.Windows.Forms.CheckBox Chk_Area2;
        private System.Windows.Forms.Label Lbl_Area3LocationY;
        private System.Windows.Forms.Label Lbl_Area3LocationX;
        private System.Windows.Forms.Label Lbl_Area3Width;
        private System.Windows.Forms.Label Lbl_Area3Height;
        private System.Windows.Forms.Label Lbl_Area3Location;
        private System.Windows.Forms.Label Lbl_Area3Size;
        private System.Windows.Forms.TextBox Txt_Area3LocationX;
        private System.Windows.Forms.TextBox Txt_Area3LocationY;
        private System.Windows.Forms.TextBox Txt_Area3Height;
        private System.Windows.Forms.TextBox Txt_Area3Width;
        private System.Windows.Forms.TextBox Txt_Area3Text;
        private System.Windows.Forms.CheckBox Chk_Area3;
        private System.Windows.Forms.Label Lbl_Area1LocationY;
        private System.Windows.Forms.Label Lbl_Area1LocationX;
        private System.Windows.Forms.Label Lbl_Area1Width;
        private System.Windows.Forms.Label Lbl_Area1Height;
        private System.Windows.Forms.Label Lbl_Area1Location;
        private System.Windows.Forms.Label Lbl_Area1Size;
        private System.Windows.Forms.Label Lbl_Clock;
        private System.Windows.Forms.Panel Pnl_Clock;
        private System.Windows.Forms.Label Lbl_ClockLocationY;
        private System.Windows.Forms.Label Lbl_ClockLocationX;
        private System.Windows.Forms.Label Lbl_ClockWidth;
        private System.Windows.Forms.Label Lbl_ClockHeight;
        private System.Windows.Forms.Label Lbl_ClockLocation;
        private System.Windows.Forms.Label Lbl_ClockSize;
        private System.Windows.Forms.TextBox Txt_ClockLocationX;
        private System.Windows.Forms.TextBox Txt_ClockLocationY;
        private System.Windows.Forms.TextBox Txt_ClockHeight;
        private System.Windows.Forms.TextBox Txt_ClockWidth;
        private System.Windows.Forms.CheckBox Chk_Clock;
        private System.Windows.Forms.Label Lbl_ScreenWidth;
        private System.Windows.Forms.Label Lbl_ScreenHeight;
        private System.Windows.Forms.TextBox Txt_ScreenHeight;
        private System.Windows.Forms.TextBox Txt_ScreenWidth;
        private System.Windows.Forms.PictureBox Pic_ScreenPreview;
        private System.Windows.Forms.Button Btn_Preview;
        private System.Windows.Forms.Button Btn_save;
        private System.Windows.Forms.Label Lbl_ClockFormat;
        private System.Windows.Forms.CheckBox Chk_MultLine;
        private System.Windows.Forms.CheckBox Chk_Second;
        private System.Windows.Forms.CheckBox Chk_Minute;
        private System.Windows.Forms.CheckBox Chk_Hour;
        private System.Windows.Forms.CheckBox Chk_Day;
        private System.Windows.Forms.CheckBox Chk_Month;
        private System.Windows.Forms.CheckBox Chk_Year;
        private System.Windows.Forms.Button Btn_ToScreen;
        private System.Windows.Forms.TextBox Txt_ProgramName;
        private System.Windows.Forms.CheckBox Chk_Screen;
        private System.Windows.Forms.Label Lbl_ScreenIP;
        private System.Windows.Forms.TextBox Txt_ScreenIP;
        private System.Windows.Forms.Label Lbl_PreviewMessage;
        private System.Windows.Forms.ComboBox Cmb_Area4FontSize;
        private System.Windows.Forms.Label Lbl_Area4FontSize;
        private System.Windows.Forms.ComboBox Cmb_Area2FontSize;
        private System.Windows.Forms.Label Lbl_Area2FontSize;
        private System.Windows.Forms.ComboBox Cmb_Area3FontSize;
        private System.Windows.Forms.Label Lbl_Area3FontSize;
        private System.Windows.Forms.ComboBox Cmb_Area1FontSize;
        private System.Windows.Forms.Label Lbl_Area1FontSize;
        private System.Windows.Forms.ComboBox Cmb_ClockFontSize;
        private System.Windows.Forms.Label Lbl_ClockFontSize;
        private System.Windows.Forms.Button Btn_SaveProgramID;
        private System.Windows.Forms.Label Lbl_LVmessage;
        private System.Windows.Forms.ComboBox Cmb_ScreenModel;
        private System.Windows.Forms.Label Lbl_ScreenModel;
        private System.Windows.Forms.Label Lbl_ProgramName;
    }
}
