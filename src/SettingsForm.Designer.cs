partial class SettingsForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
        this.tabLed = new System.Windows.Forms.TabPage();
        this.lblVolume = new System.Windows.Forms.Label();
        this.cboVolume = new System.Windows.Forms.ComboBox();
        this.lblLedModel = new System.Windows.Forms.Label();
        this.cboLedModel = new System.Windows.Forms.ComboBox();
        this.lblLedFieldHint = new System.Windows.Forms.Label();
        this.lvLedFields = new System.Windows.Forms.ListView();
        this.colLedFieldName = new System.Windows.Forms.ColumnHeader();
        this.colLedFieldValue = new System.Windows.Forms.ColumnHeader();
        this.txtLedSpeak5 = new System.Windows.Forms.TextBox();
        this.txtLedSpeak4 = new System.Windows.Forms.TextBox();
        this.txtLedSpeak3 = new System.Windows.Forms.TextBox();
        this.txtLedSpeak2 = new System.Windows.Forms.TextBox();
        this.txtLedSpeak1 = new System.Windows.Forms.TextBox();
        this.btnSaveLed = new System.Windows.Forms.Button();
        this.lblLedSpeak5 = new System.Windows.Forms.Label();
        this.lblLedSpeak4 = new System.Windows.Forms.Label();
        this.lblLedSpeak3 = new System.Windows.Forms.Label();
        this.lblLedSpeak2 = new System.Windows.Forms.Label();
        this.lblLedSpeak1 = new System.Windows.Forms.Label();
        this.chkLedSpeakEnable = new System.Windows.Forms.CheckBox();
        this.tabSpeak = new System.Windows.Forms.TabPage();
        this.btnSendSpeak = new System.Windows.Forms.Button();
        this.lblSpeakRate = new System.Windows.Forms.Label();
        this.cboSpeakRate = new System.Windows.Forms.ComboBox();
        this.lblSpeakFieldHint = new System.Windows.Forms.Label();
        this.lvSpeakFields = new System.Windows.Forms.ListView();
        this.colSpeakFieldName = new System.Windows.Forms.ColumnHeader();
        this.colSpeakFieldValue = new System.Windows.Forms.ColumnHeader();
        this.txtSpeak5 = new System.Windows.Forms.TextBox();
        this.txtSpeak4 = new System.Windows.Forms.TextBox();
        this.txtSpeak3 = new System.Windows.Forms.TextBox();
        this.txtSpeak2 = new System.Windows.Forms.TextBox();
        this.txtSpeak1 = new System.Windows.Forms.TextBox();
        this.btnSaveSpeak = new System.Windows.Forms.Button();
        this.lblSpeak5 = new System.Windows.Forms.Label();
        this.lblSpeak4 = new System.Windows.Forms.Label();
        this.lblSpeak3 = new System.Windows.Forms.Label();
        this.lblSpeak2 = new System.Windows.Forms.Label();
        this.lblSpeak1 = new System.Windows.Forms.Label();
        this.chkSpeakEnable = new System.Windows.Forms.CheckBox();
        this.tabMain = new System.Windows.Forms.TabControl();
        this.grpCobranet = new System.Windows.Forms.GroupBox();
        this.chkCobranetEnable = new System.Windows.Forms.CheckBox();
        this.lblCobranetHint = new System.Windows.Forms.Label();
        this.txtCobranetIp = new System.Windows.Forms.MaskedTextBox();
        this.lblCobranetIp = new System.Windows.Forms.Label();
        this.txtCobranetPort = new System.Windows.Forms.MaskedTextBox();
        this.lblCobranetPort = new System.Windows.Forms.Label();
        this.tabLed.SuspendLayout();
        this.tabSpeak.SuspendLayout();
        this.tabMain.SuspendLayout();
        this.grpCobranet.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabLed
        // 
        this.tabLed.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.tabLed.Controls.Add(this.lblVolume);
        this.tabLed.Controls.Add(this.cboVolume);
        this.tabLed.Controls.Add(this.lblLedModel);
        this.tabLed.Controls.Add(this.cboLedModel);
        this.tabLed.Controls.Add(this.lblLedFieldHint);
        this.tabLed.Controls.Add(this.lvLedFields);
        this.tabLed.Controls.Add(this.txtLedSpeak5);
        this.tabLed.Controls.Add(this.txtLedSpeak4);
        this.tabLed.Controls.Add(this.txtLedSpeak3);
        this.tabLed.Controls.Add(this.txtLedSpeak2);
        this.tabLed.Controls.Add(this.txtLedSpeak1);
        this.tabLed.Controls.Add(this.btnSaveLed);
        this.tabLed.Controls.Add(this.lblLedSpeak5);
        this.tabLed.Controls.Add(this.lblLedSpeak4);
        this.tabLed.Controls.Add(this.lblLedSpeak3);
        this.tabLed.Controls.Add(this.lblLedSpeak2);
        this.tabLed.Controls.Add(this.lblLedSpeak1);
        this.tabLed.Controls.Add(this.chkLedSpeakEnable);
        this.tabLed.Location = new System.Drawing.Point(4, 22);
        this.tabLed.Margin = new System.Windows.Forms.Padding(2);
        this.tabLed.Name = StringResources.Get(1031556780);
        this.tabLed.Padding = new System.Windows.Forms.Padding(2);
        this.tabLed.Size = new System.Drawing.Size(836, 492);
        this.tabLed.TabIndex = 2;
        this.tabLed.Text = StringResources.Get(1031556766);
        // 
        // lblVolume
        // 
        this.lblVolume.AutoSize = true;
        this.lblVolume.BackColor = System.Drawing.Color.Transparent;
        this.lblVolume.ForeColor = System.Drawing.Color.White;
        this.lblVolume.Location = new System.Drawing.Point(413, 31);
        this.lblVolume.Name = StringResources.Get(1031556737);
        this.lblVolume.Size = new System.Drawing.Size(29, 12);
        this.lblVolume.TabIndex = 34;
        this.lblVolume.Text = StringResources.Get(1031556469);
        // 
        // cboVolume
        // 
        this.cboVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboVolume.FormattingEnabled = true;
        this.cboVolume.Items.AddRange(new object[] {
            string.Empty,
            StringResources.Get(1031556462),
            StringResources.Get(1031705532),
            StringResources.Get(1031669008),
            StringResources.Get(1031684004),
            StringResources.Get(1031699569),
            StringResources.Get(1031720666),
            StringResources.Get(1031706079),
            StringResources.Get(1031668781),
            StringResources.Get(1031668773),
            StringResources.Get(1031556433)});
        this.cboVolume.Location = new System.Drawing.Point(464, 27);
        this.cboVolume.Margin = new System.Windows.Forms.Padding(2);
        this.cboVolume.Name = StringResources.Get(1031556420);
        this.cboVolume.Size = new System.Drawing.Size(86, 20);
        this.cboVolume.TabIndex = 33;
        this.cboVolume.SelectedIndexChanged += new System.EventHandler(this.cboVolume_SelectedIndexChanged);
        // 
        // lblLedModel
        // 
        this.lblLedModel.AutoSize = true;
        this.lblLedModel.BackColor = System.Drawing.Color.Transparent;
        this.lblLedModel.ForeColor = System.Drawing.Color.White;
        this.lblLedModel.Location = new System.Drawing.Point(129, 31);
        this.lblLedModel.Name = StringResources.Get(1031556392);
        this.lblLedModel.Size = new System.Drawing.Size(59, 12);
        this.lblLedModel.TabIndex = 32;
        this.lblLedModel.Text = StringResources.Get(1031556381);
        // 
        // cboLedModel
        // 
        this.cboLedModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboLedModel.FormattingEnabled = true;
        this.cboLedModel.Items.AddRange(new object[] {
            string.Empty,
            "S1",
            "KD8000"});
        this.cboLedModel.Location = new System.Drawing.Point(212, 27);
        this.cboLedModel.Margin = new System.Windows.Forms.Padding(2);
        this.cboLedModel.Name = StringResources.Get(1031556366);
        this.cboLedModel.Size = new System.Drawing.Size(180, 20);
        this.cboLedModel.TabIndex = 31;
        this.cboLedModel.SelectedIndexChanged += new System.EventHandler(this.cboLedModel_SelectedIndexChanged);
        // 
        // lblLedFieldHint
        // 
        this.lblLedFieldHint.AutoSize = true;
        this.lblLedFieldHint.BackColor = System.Drawing.Color.Transparent;
        this.lblLedFieldHint.ForeColor = System.Drawing.Color.White;
        this.lblLedFieldHint.Location = new System.Drawing.Point(577, 16);
        this.lblLedFieldHint.Name = StringResources.Get(1031556595);
        this.lblLedFieldHint.Size = new System.Drawing.Size(137, 12);
        this.lblLedFieldHint.TabIndex = 30;
        this.lblLedFieldHint.Text = StringResources.Get(1031556582);
        // 
        // lvLedFields
        // 
        this.lvLedFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLedFieldName,
            this.colLedFieldValue});
        this.lvLedFields.FullRowSelect = true;
        this.lvLedFields.HideSelection = false;
        this.lvLedFields.Location = new System.Drawing.Point(568, 41);
        this.lvLedFields.Name = StringResources.Get(1031556549);
        this.lvLedFields.Size = new System.Drawing.Size(218, 375);
        this.lvLedFields.TabIndex = 29;
        this.lvLedFields.UseCompatibleStateImageBehavior = false;
        this.lvLedFields.View = System.Windows.Forms.View.Details;
        this.lvLedFields.DoubleClick += new System.EventHandler(this.lvLedFields_DoubleClick);
        // 
        // colLedFieldName
        // 
        this.colLedFieldName.Text = StringResources.Get(1031786214);
        this.colLedFieldName.Width = 105;
        // 
        // colLedFieldValue
        // 
        this.colLedFieldValue.Text = StringResources.Get(1031719775);
        this.colLedFieldValue.Width = 105;
        // 
        // txtLedSpeak5
        // 
        this.txtLedSpeak5.Location = new System.Drawing.Point(131, 306);
        this.txtLedSpeak5.Name = StringResources.Get(1031556535);
        this.txtLedSpeak5.Size = new System.Drawing.Size(418, 21);
        this.txtLedSpeak5.TabIndex = 27;
        this.txtLedSpeak5.Click += new System.EventHandler(this.TextBox_Click);
        this.txtLedSpeak5.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // txtLedSpeak4
        // 
        this.txtLedSpeak4.Location = new System.Drawing.Point(131, 251);
        this.txtLedSpeak4.Name = StringResources.Get(1031556504);
        this.txtLedSpeak4.Size = new System.Drawing.Size(418, 21);
        this.txtLedSpeak4.TabIndex = 25;
        this.txtLedSpeak4.Click += new System.EventHandler(this.TextBox_Click);
        this.txtLedSpeak4.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // txtLedSpeak3
        // 
        this.txtLedSpeak3.Location = new System.Drawing.Point(131, 196);
        this.txtLedSpeak3.Name = StringResources.Get(1031556493);
        this.txtLedSpeak3.Size = new System.Drawing.Size(418, 21);
        this.txtLedSpeak3.TabIndex = 24;
        this.txtLedSpeak3.Click += new System.EventHandler(this.TextBox_Click);
        this.txtLedSpeak3.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // txtLedSpeak2
        // 
        this.txtLedSpeak2.Location = new System.Drawing.Point(131, 141);
        this.txtLedSpeak2.Name = StringResources.Get(1031556222);
        this.txtLedSpeak2.Size = new System.Drawing.Size(418, 21);
        this.txtLedSpeak2.TabIndex = 21;
        this.txtLedSpeak2.Click += new System.EventHandler(this.TextBox_Click);
        this.txtLedSpeak2.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // txtLedSpeak1
        // 
        this.txtLedSpeak1.Location = new System.Drawing.Point(131, 86);
        this.txtLedSpeak1.Name = StringResources.Get(1031556195);
        this.txtLedSpeak1.Size = new System.Drawing.Size(418, 21);
        this.txtLedSpeak1.TabIndex = 20;
        this.txtLedSpeak1.Click += new System.EventHandler(this.TextBox_Click);
        this.txtLedSpeak1.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // btnSaveLed
        // 
        this.btnSaveLed.Location = new System.Drawing.Point(474, 359);
        this.btnSaveLed.Name = StringResources.Get(1031556180);
        this.btnSaveLed.Size = new System.Drawing.Size(75, 34);
        this.btnSaveLed.TabIndex = 28;
        this.btnSaveLed.Text = StringResources.Get(1031722614);
        this.btnSaveLed.UseVisualStyleBackColor = true;
        this.btnSaveLed.Click += new System.EventHandler(this.btnSaveLed_Click);
        // 
        // lblLedSpeak5
        // 
        this.lblLedSpeak5.AutoSize = true;
        this.lblLedSpeak5.BackColor = System.Drawing.Color.Transparent;
        this.lblLedSpeak5.ForeColor = System.Drawing.Color.White;
        this.lblLedSpeak5.Location = new System.Drawing.Point(3, 309);
        this.lblLedSpeak5.Name = StringResources.Get(1031556157);
        this.lblLedSpeak5.Size = new System.Drawing.Size(113, 12);
        this.lblLedSpeak5.TabIndex = 26;
        this.lblLedSpeak5.Text = StringResources.Get(1031556142);
        // 
        // lblLedSpeak4
        // 
        this.lblLedSpeak4.AutoSize = true;
        this.lblLedSpeak4.BackColor = System.Drawing.Color.Transparent;
        this.lblLedSpeak4.ForeColor = System.Drawing.Color.White;
        this.lblLedSpeak4.Location = new System.Drawing.Point(3, 254);
        this.lblLedSpeak4.Name = StringResources.Get(1031556105);
        this.lblLedSpeak4.Size = new System.Drawing.Size(113, 12);
        this.lblLedSpeak4.TabIndex = 23;
        this.lblLedSpeak4.Text = StringResources.Get(1031556346);
        // 
        // lblLedSpeak3
        // 
        this.lblLedSpeak3.AutoSize = true;
        this.lblLedSpeak3.BackColor = System.Drawing.Color.Transparent;
        this.lblLedSpeak3.ForeColor = System.Drawing.Color.White;
        this.lblLedSpeak3.Location = new System.Drawing.Point(3, 199);
        this.lblLedSpeak3.Name = StringResources.Get(1031556325);
        this.lblLedSpeak3.Size = new System.Drawing.Size(113, 12);
        this.lblLedSpeak3.TabIndex = 22;
        this.lblLedSpeak3.Text = StringResources.Get(1031556310);
        // 
        // lblLedSpeak2
        // 
        this.lblLedSpeak2.AutoSize = true;
        this.lblLedSpeak2.BackColor = System.Drawing.Color.Transparent;
        this.lblLedSpeak2.ForeColor = System.Drawing.Color.White;
        this.lblLedSpeak2.Location = new System.Drawing.Point(3, 144);
        this.lblLedSpeak2.Name = StringResources.Get(1031556273);
        this.lblLedSpeak2.Size = new System.Drawing.Size(113, 12);
        this.lblLedSpeak2.TabIndex = 19;
        this.lblLedSpeak2.Text = StringResources.Get(1031556258);
        // 
        // lblLedSpeak1
        // 
        this.lblLedSpeak1.AutoSize = true;
        this.lblLedSpeak1.BackColor = System.Drawing.Color.Transparent;
        this.lblLedSpeak1.ForeColor = System.Drawing.Color.White;
        this.lblLedSpeak1.Location = new System.Drawing.Point(3, 89);
        this.lblLedSpeak1.Name = StringResources.Get(1031556237);
        this.lblLedSpeak1.Size = new System.Drawing.Size(113, 12);
        this.lblLedSpeak1.TabIndex = 18;
        this.lblLedSpeak1.Text = StringResources.Get(1031555966);
        // 
        // chkLedSpeakEnable
        // 
        this.chkLedSpeakEnable.AutoSize = true;
        this.chkLedSpeakEnable.BackColor = System.Drawing.Color.Transparent;
        this.chkLedSpeakEnable.ForeColor = System.Drawing.Color.White;
        this.chkLedSpeakEnable.Location = new System.Drawing.Point(23, 29);
        this.chkLedSpeakEnable.Name = StringResources.Get(1031555929);
        this.chkLedSpeakEnable.Size = new System.Drawing.Size(96, 16);
        this.chkLedSpeakEnable.TabIndex = 17;
        this.chkLedSpeakEnable.Text = StringResources.Get(1031555905);
        this.chkLedSpeakEnable.UseVisualStyleBackColor = false;
        // 
        // tabSpeak
        // 
        this.tabSpeak.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.tabSpeak.Controls.Add(this.grpCobranet);
        this.tabSpeak.Controls.Add(this.btnSendSpeak);
        this.tabSpeak.Controls.Add(this.lblSpeakRate);
        this.tabSpeak.Controls.Add(this.cboSpeakRate);
        this.tabSpeak.Controls.Add(this.lblSpeakFieldHint);
        this.tabSpeak.Controls.Add(this.lvSpeakFields);
        this.tabSpeak.Controls.Add(this.txtSpeak5);
        this.tabSpeak.Controls.Add(this.txtSpeak4);
        this.tabSpeak.Controls.Add(this.txtSpeak3);
        this.tabSpeak.Controls.Add(this.txtSpeak2);
        this.tabSpeak.Controls.Add(this.txtSpeak1);
        this.tabSpeak.Controls.Add(this.btnSaveSpeak);
        this.tabSpeak.Controls.Add(this.lblSpeak5);
        this.tabSpeak.Controls.Add(this.lblSpeak4);
        this.tabSpeak.Controls.Add(this.lblSpeak3);
        this.tabSpeak.Controls.Add(this.lblSpeak2);
        this.tabSpeak.Controls.Add(this.lblSpeak1);
        this.tabSpeak.Controls.Add(this.chkSpeakEnable);
        this.tabSpeak.Location = new System.Drawing.Point(4, 22);
        this.tabSpeak.Name = StringResources.Get(1031555890);
        this.tabSpeak.Padding = new System.Windows.Forms.Padding(3);
        this.tabSpeak.Size = new System.Drawing.Size(803, 443);
        this.tabSpeak.TabIndex = 1;
        this.tabSpeak.Text = StringResources.Get(1031555875);
        // 
        // btnSendSpeak
        // 
        this.btnSendSpeak.Location = new System.Drawing.Point(453, 381);
        this.btnSendSpeak.Name = StringResources.Get(1031555856);
        this.btnSendSpeak.Size = new System.Drawing.Size(100, 35);
        this.btnSendSpeak.TabIndex = 37;
        this.btnSendSpeak.Text = StringResources.Get(1031555843);
        this.btnSendSpeak.UseVisualStyleBackColor = true;
        this.btnSendSpeak.Click += new System.EventHandler(this.btnSendSpeak_Click);
        // 
        // lblSpeakRate
        // 
        this.lblSpeakRate.AutoSize = true;
        this.lblSpeakRate.BackColor = System.Drawing.Color.Transparent;
        this.lblSpeakRate.ForeColor = System.Drawing.Color.White;
        this.lblSpeakRate.Location = new System.Drawing.Point(152, 29);
        this.lblSpeakRate.Name = StringResources.Get(1031556092);
        this.lblSpeakRate.Size = new System.Drawing.Size(53, 12);
        this.lblSpeakRate.TabIndex = 36;
        this.lblSpeakRate.Text = StringResources.Get(1031556064);
        // 
        // cboSpeakRate
        // 
        this.cboSpeakRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboSpeakRate.FormattingEnabled = true;
        this.cboSpeakRate.Items.AddRange(new object[] {
            StringResources.Get(1031556049),
            StringResources.Get(1031705532),
            StringResources.Get(1031669008),
            StringResources.Get(1031684004),
            StringResources.Get(1031699569),
            StringResources.Get(1031720666),
            StringResources.Get(1031706079),
            StringResources.Get(1031668781),
            StringResources.Get(1031668773),
            StringResources.Get(1031788266),
            StringResources.Get(1031556036)});
        this.cboSpeakRate.Location = new System.Drawing.Point(225, 25);
        this.cboSpeakRate.Margin = new System.Windows.Forms.Padding(2);
        this.cboSpeakRate.Name = StringResources.Get(1031556013);
        this.cboSpeakRate.Size = new System.Drawing.Size(86, 20);
        this.cboSpeakRate.TabIndex = 35;
        // 
        // lblSpeakFieldHint
        // 
        this.lblSpeakFieldHint.AutoSize = true;
        this.lblSpeakFieldHint.BackColor = System.Drawing.Color.Transparent;
        this.lblSpeakFieldHint.ForeColor = System.Drawing.Color.White;
        this.lblSpeakFieldHint.Location = new System.Drawing.Point(577, 16);
        this.lblSpeakFieldHint.Name = StringResources.Get(1031786012);
        this.lblSpeakFieldHint.Size = new System.Drawing.Size(137, 12);
        this.lblSpeakFieldHint.TabIndex = 16;
        this.lblSpeakFieldHint.Text = StringResources.Get(1031556582);
        // 
        // lvSpeakFields
        // 
        this.lvSpeakFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSpeakFieldName,
            this.colSpeakFieldValue});
        this.lvSpeakFields.FullRowSelect = true;
        this.lvSpeakFields.HideSelection = false;
        this.lvSpeakFields.Location = new System.Drawing.Point(568, 41);
        this.lvSpeakFields.Name = StringResources.Get(1031784521);
        this.lvSpeakFields.Size = new System.Drawing.Size(218, 375);
        this.lvSpeakFields.TabIndex = 15;
        this.lvSpeakFields.UseCompatibleStateImageBehavior = false;
        this.lvSpeakFields.View = System.Windows.Forms.View.Details;
        this.lvSpeakFields.DoubleClick += new System.EventHandler(this.lvSpeakFields_DoubleClick);
        // 
        // colSpeakFieldName
        // 
        this.colSpeakFieldName.Text = StringResources.Get(1031786214);
        this.colSpeakFieldName.Width = 105;
        // 
        // colSpeakFieldValue
        // 
        this.colSpeakFieldValue.Text = StringResources.Get(1031719775);
        this.colSpeakFieldValue.Width = 105;
        // 
        // txtSpeak5
        // 
        this.txtSpeak5.Location = new System.Drawing.Point(135, 328);
        this.txtSpeak5.Name = StringResources.Get(1031555985);
        this.txtSpeak5.Size = new System.Drawing.Size(418, 21);
        this.txtSpeak5.TabIndex = 13;
        this.txtSpeak5.Click += new System.EventHandler(this.TextBox_Click);
        this.txtSpeak5.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // txtSpeak4
        // 
        this.txtSpeak4.Location = new System.Drawing.Point(135, 284);
        this.txtSpeak4.Name = StringResources.Get(1031555969);
        this.txtSpeak4.Size = new System.Drawing.Size(418, 21);
        this.txtSpeak4.TabIndex = 11;
        this.txtSpeak4.Click += new System.EventHandler(this.TextBox_Click);
        this.txtSpeak4.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // txtSpeak3
        // 
        this.txtSpeak3.Location = new System.Drawing.Point(135, 239);
        this.txtSpeak3.Name = StringResources.Get(1031555697);
        this.txtSpeak3.Size = new System.Drawing.Size(418, 21);
        this.txtSpeak3.TabIndex = 10;
        this.txtSpeak3.Click += new System.EventHandler(this.TextBox_Click);
        this.txtSpeak3.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // txtSpeak2
        // 
        this.txtSpeak2.Location = new System.Drawing.Point(135, 191);
        this.txtSpeak2.Name = StringResources.Get(1031555681);
        this.txtSpeak2.Size = new System.Drawing.Size(418, 21);
        this.txtSpeak2.TabIndex = 7;
        this.txtSpeak2.Click += new System.EventHandler(this.TextBox_Click);
        this.txtSpeak2.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // txtSpeak1
        // 
        this.txtSpeak1.Location = new System.Drawing.Point(135, 146);
        this.txtSpeak1.Name = StringResources.Get(1031555665);
        this.txtSpeak1.Size = new System.Drawing.Size(418, 21);
        this.txtSpeak1.TabIndex = 6;
        this.txtSpeak1.Click += new System.EventHandler(this.TextBox_Click);
        this.txtSpeak1.Leave += new System.EventHandler(this.TextBox_Leave);
        // 
        // btnSaveSpeak
        // 
        this.btnSaveSpeak.Location = new System.Drawing.Point(315, 381);
        this.btnSaveSpeak.Name = StringResources.Get(1031555649);
        this.btnSaveSpeak.Size = new System.Drawing.Size(100, 35);
        this.btnSaveSpeak.TabIndex = 14;
        this.btnSaveSpeak.Text = StringResources.Get(1031722614);
        this.btnSaveSpeak.UseVisualStyleBackColor = true;
        this.btnSaveSpeak.Click += new System.EventHandler(this.btnSaveSpeak_Click);
        // 
        // lblSpeak5
        // 
        this.lblSpeak5.AutoSize = true;
        this.lblSpeak5.BackColor = System.Drawing.Color.Transparent;
        this.lblSpeak5.ForeColor = System.Drawing.Color.White;
        this.lblSpeak5.Location = new System.Drawing.Point(7, 331);
        this.lblSpeak5.Name = StringResources.Get(1031555637);
        this.lblSpeak5.Size = new System.Drawing.Size(113, 12);
        this.lblSpeak5.TabIndex = 12;
        this.lblSpeak5.Text = StringResources.Get(1031556142);
        // 
        // lblSpeak4
        // 
        this.lblSpeak4.AutoSize = true;
        this.lblSpeak4.BackColor = System.Drawing.Color.Transparent;
        this.lblSpeak4.ForeColor = System.Drawing.Color.White;
        this.lblSpeak4.Location = new System.Drawing.Point(7, 287);
        this.lblSpeak4.Name = StringResources.Get(1031555621);
        this.lblSpeak4.Size = new System.Drawing.Size(113, 12);
        this.lblSpeak4.TabIndex = 9;
        this.lblSpeak4.Text = StringResources.Get(1031556346);
        // 
        // lblSpeak3
        // 
        this.lblSpeak3.AutoSize = true;
        this.lblSpeak3.BackColor = System.Drawing.Color.Transparent;
        this.lblSpeak3.ForeColor = System.Drawing.Color.White;
        this.lblSpeak3.Location = new System.Drawing.Point(7, 242);
        this.lblSpeak3.Name = StringResources.Get(1031555605);
        this.lblSpeak3.Size = new System.Drawing.Size(113, 12);
        this.lblSpeak3.TabIndex = 8;
        this.lblSpeak3.Text = StringResources.Get(1031556310);
        // 
        // lblSpeak2
        // 
        this.lblSpeak2.AutoSize = true;
        this.lblSpeak2.BackColor = System.Drawing.Color.Transparent;
        this.lblSpeak2.ForeColor = System.Drawing.Color.White;
        this.lblSpeak2.Location = new System.Drawing.Point(7, 194);
        this.lblSpeak2.Name = StringResources.Get(1031555589);
        this.lblSpeak2.Size = new System.Drawing.Size(113, 12);
        this.lblSpeak2.TabIndex = 5;
        this.lblSpeak2.Text = StringResources.Get(1031556258);
        // 
        // lblSpeak1
        // 
        this.lblSpeak1.AutoSize = true;
        this.lblSpeak1.BackColor = System.Drawing.Color.Transparent;
        this.lblSpeak1.ForeColor = System.Drawing.Color.White;
        this.lblSpeak1.Location = new System.Drawing.Point(7, 149);
        this.lblSpeak1.Name = StringResources.Get(1031555829);
        this.lblSpeak1.Size = new System.Drawing.Size(113, 12);
        this.lblSpeak1.TabIndex = 4;
        this.lblSpeak1.Text = StringResources.Get(1031555966);
        // 
        // chkSpeakEnable
        // 
        this.chkSpeakEnable.AutoSize = true;
        this.chkSpeakEnable.BackColor = System.Drawing.Color.Transparent;
        this.chkSpeakEnable.ForeColor = System.Drawing.Color.White;
        this.chkSpeakEnable.Location = new System.Drawing.Point(26, 29);
        this.chkSpeakEnable.Name = StringResources.Get(1031555813);
        this.chkSpeakEnable.Size = new System.Drawing.Size(96, 16);
        this.chkSpeakEnable.TabIndex = 0;
        this.chkSpeakEnable.Text = StringResources.Get(1031555905);
        this.chkSpeakEnable.UseVisualStyleBackColor = false;
        // 
        // tabMain
        // 
        this.tabMain.Controls.Add(this.tabSpeak);
        this.tabMain.Controls.Add(this.tabLed);
        this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabMain.Location = new System.Drawing.Point(0, 0);
        this.tabMain.Name = StringResources.Get(1031555784);
        this.tabMain.SelectedIndex = 0;
        this.tabMain.Size = new System.Drawing.Size(811, 469);
        this.tabMain.TabIndex = 0;
        // 
        // grpCobranet
        // 
        this.grpCobranet.Controls.Add(this.txtCobranetPort);
        this.grpCobranet.Controls.Add(this.lblCobranetPort);
        this.grpCobranet.Controls.Add(this.txtCobranetIp);
        this.grpCobranet.Controls.Add(this.lblCobranetIp);
        this.grpCobranet.Controls.Add(this.lblCobranetHint);
        this.grpCobranet.Controls.Add(this.chkCobranetEnable);
        this.grpCobranet.ForeColor = System.Drawing.Color.White;
        this.grpCobranet.Location = new System.Drawing.Point(12, 58);
        this.grpCobranet.Name = StringResources.Get(1031709091);
        this.grpCobranet.Size = new System.Drawing.Size(541, 77);
        this.grpCobranet.TabIndex = 38;
        this.grpCobranet.TabStop = false;
        this.grpCobranet.Text = StringResources.Get(1031709106);
        // 
        // chkCobranetEnable
        // 
        this.chkCobranetEnable.AutoSize = true;
        this.chkCobranetEnable.Location = new System.Drawing.Point(14, 25);
        this.chkCobranetEnable.Name = StringResources.Get(1031708751);
        this.chkCobranetEnable.Size = new System.Drawing.Size(96, 16);
        this.chkCobranetEnable.TabIndex = 9;
        this.chkCobranetEnable.Text = StringResources.Get(1031555775);
        this.chkCobranetEnable.UseVisualStyleBackColor = true;
        // 
        // lblCobranetHint
        // 
        this.lblCobranetHint.AutoSize = true;
        this.lblCobranetHint.Location = new System.Drawing.Point(24, 56);
        this.lblCobranetHint.Name = StringResources.Get(1031708921);
        this.lblCobranetHint.Size = new System.Drawing.Size(473, 12);
        this.lblCobranetHint.TabIndex = 11;
        this.lblCobranetHint.Text = StringResources.Get(1031555744);
        // 
        // txtCobranetIp
        // 
        this.txtCobranetIp.Location = new System.Drawing.Point(192, 20);
        this.txtCobranetIp.Name = StringResources.Get(1031708692);
        this.txtCobranetIp.Size = new System.Drawing.Size(120, 21);
        this.txtCobranetIp.TabIndex = 13;
        // 
        // lblCobranetIp
        // 
        this.lblCobranetIp.AutoSize = true;
        this.lblCobranetIp.Location = new System.Drawing.Point(131, 25);
        this.lblCobranetIp.Name = StringResources.Get(1031708899);
        this.lblCobranetIp.Size = new System.Drawing.Size(53, 12);
        this.lblCobranetIp.TabIndex = 12;
        this.lblCobranetIp.Text = StringResources.Get(1031720111);
        // 
        // txtCobranetPort
        // 
        this.txtCobranetPort.Location = new System.Drawing.Point(404, 21);
        this.txtCobranetPort.Name = StringResources.Get(1031708705);
        this.txtCobranetPort.PromptChar = ' ';
        this.txtCobranetPort.Size = new System.Drawing.Size(99, 21);
        this.txtCobranetPort.TabIndex = 15;
        // 
        // lblCobranetPort
        // 
        this.lblCobranetPort.AutoSize = true;
        this.lblCobranetPort.Location = new System.Drawing.Point(358, 26);
        this.lblCobranetPort.Name = StringResources.Get(1031714498);
        this.lblCobranetPort.Size = new System.Drawing.Size(29, 12);
        this.lblCobranetPort.TabIndex = 14;
        this.lblCobranetPort.Text = StringResources.Get(1031680820);
        // 
        // SettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(811, 469);
        this.Controls.Add(this.tabMain);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringResources.Get(1031702691));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Get(1031575297);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.Get(1031555407);
        this.Load += new System.EventHandler(this.SettingsForm_Load);
        this.tabLed.ResumeLayout(false);
        this.tabLed.PerformLayout();
        this.tabSpeak.ResumeLayout(false);
        this.tabSpeak.PerformLayout();
        this.tabMain.ResumeLayout(false);
        this.grpCobranet.ResumeLayout(false);
        this.grpCobranet.PerformLayout();
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.TabPage tabLed;
    private System.Windows.Forms.Label lblVolume;
    private System.Windows.Forms.ComboBox cboVolume;
    private System.Windows.Forms.Label lblLedModel;
    private System.Windows.Forms.ComboBox cboLedModel;
    private System.Windows.Forms.Label lblLedFieldHint;
    private System.Windows.Forms.ListView lvLedFields;
    private System.Windows.Forms.ColumnHeader colLedFieldName;
    private System.Windows.Forms.ColumnHeader colLedFieldValue;
    private System.Windows.Forms.TextBox txtLedSpeak5;
    private System.Windows.Forms.TextBox txtLedSpeak4;
    private System.Windows.Forms.TextBox txtLedSpeak3;
    private System.Windows.Forms.TextBox txtLedSpeak2;
    private System.Windows.Forms.TextBox txtLedSpeak1;
    private System.Windows.Forms.Button btnSaveLed;
    private System.Windows.Forms.Label lblLedSpeak5;
    private System.Windows.Forms.Label lblLedSpeak4;
    private System.Windows.Forms.Label lblLedSpeak3;
    private System.Windows.Forms.Label lblLedSpeak2;
    private System.Windows.Forms.Label lblLedSpeak1;
    private System.Windows.Forms.CheckBox chkLedSpeakEnable;
    private System.Windows.Forms.TabPage tabSpeak;
    private System.Windows.Forms.Label lblSpeakRate;
    private System.Windows.Forms.ComboBox cboSpeakRate;
    private System.Windows.Forms.Label lblSpeakFieldHint;
    private System.Windows.Forms.ListView lvSpeakFields;
    private System.Windows.Forms.ColumnHeader colSpeakFieldName;
    private System.Windows.Forms.ColumnHeader colSpeakFieldValue;
    private System.Windows.Forms.TextBox txtSpeak5;
    private System.Windows.Forms.TextBox txtSpeak4;
    private System.Windows.Forms.TextBox txtSpeak3;
    private System.Windows.Forms.TextBox txtSpeak2;
    private System.Windows.Forms.TextBox txtSpeak1;
    private System.Windows.Forms.Button btnSaveSpeak;
    private System.Windows.Forms.Label lblSpeak5;
    private System.Windows.Forms.Label lblSpeak4;
    private System.Windows.Forms.Label lblSpeak3;
    private System.Windows.Forms.Label lblSpeak2;
    private System.Windows.Forms.Label lblSpeak1;
    private System.Windows.Forms.CheckBox chkSpeakEnable;
    private System.Windows.Forms.TabControl tabMain;
    private System.Windows.Forms.Button btnSendSpeak;
    private System.Windows.Forms.GroupBox grpCobranet;
    private System.Windows.Forms.Label lblCobranetHint;
    private System.Windows.Forms.CheckBox chkCobranetEnable;
    private System.Windows.Forms.MaskedTextBox txtCobranetIp;
    private System.Windows.Forms.Label lblCobranetIp;
    private System.Windows.Forms.MaskedTextBox txtCobranetPort;
    private System.Windows.Forms.Label lblCobranetPort;
}
