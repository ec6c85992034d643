namespace Weighing
{
    partial class NetPort
    {
        // The "Part2" segment of the form initialization method.
        private void InitializeComponentPart2()
        {
            this.Txt_MinRecordDuration2.Location = new System.Drawing.Point(89, 123);
            this.Txt_MinRecordDuration2.Name = "Txt_MinRecordDuration2";
            this.Txt_MinRecordDuration2.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration2.TabIndex = 66;
            // 
            // Txt_UserName2
            // 
            this.Txt_UserName2.Location = new System.Drawing.Point(89, 95);
            this.Txt_UserName2.Name = "Txt_UserName2";
            this.Txt_UserName2.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName2.TabIndex = 65;
            // 
            // Txt_IP2
            // 
            this.Txt_IP2.Location = new System.Drawing.Point(89, 67);
            this.Txt_IP2.Name = "Txt_IP2";
            this.Txt_IP2.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP2.TabIndex = 64;
            // 
            // Txt_DeviceID2
            // 
            this.Txt_DeviceID2.Location = new System.Drawing.Point(89, 39);
            this.Txt_DeviceID2.Name = "Txt_DeviceID2";
            this.Txt_DeviceID2.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID2.TabIndex = 63;
            // 
            // Chk_Enble2
            // 
            this.Chk_Enble2.AutoSize = true;
            this.Chk_Enble2.Location = new System.Drawing.Point(10, 20);
            this.Chk_Enble2.Name = "Chk_Enble2";
            this.Chk_Enble2.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble2.TabIndex = 61;
            this.Chk_Enble2.Text = "启用";
            this.Chk_Enble2.UseVisualStyleBackColor = true;
            // 
            // Btn_Save2
            // 
            this.Btn_Save2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save2.FlatAppearance.BorderSize = 0;
            this.Btn_Save2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save2.Location = new System.Drawing.Point(273, 155);
            this.Btn_Save2.Name = "Btn_Save2";
            this.Btn_Save2.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save2.TabIndex = 60;
            this.Btn_Save2.Text = "button1";
            this.Btn_Save2.UseVisualStyleBackColor = false;
            this.Btn_Save2.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding2
            // 
            this.Cmb_Binding2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding2.FormattingEnabled = true;
            this.Cmb_Binding2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding2.Location = new System.Drawing.Point(89, 151);
            this.Cmb_Binding2.Name = "Cmb_Binding2";
            this.Cmb_Binding2.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding2.TabIndex = 59;
            // 
            // Lbl_Binding2
            // 
            this.Lbl_Binding2.AutoSize = true;
            this.Lbl_Binding2.Location = new System.Drawing.Point(30, 155);
            this.Lbl_Binding2.Name = "Lbl_Binding2";
            this.Lbl_Binding2.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding2.TabIndex = 58;
            this.Lbl_Binding2.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration2
            // 
            this.Lbl_MaxRecordDuration2.AutoSize = true;
            this.Lbl_MaxRecordDuration2.Location = new System.Drawing.Point(181, 127);
            this.Lbl_MaxRecordDuration2.Name = "Lbl_MaxRecordDuration2";
            this.Lbl_MaxRecordDuration2.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration2.TabIndex = 57;
            this.Lbl_MaxRecordDuration2.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration2
            // 
            this.Lbl_MinRecordDuration2.AutoSize = true;
            this.Lbl_MinRecordDuration2.Location = new System.Drawing.Point(6, 127);
            this.Lbl_MinRecordDuration2.Name = "Lbl_MinRecordDuration2";
            this.Lbl_MinRecordDuration2.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration2.TabIndex = 56;
            this.Lbl_MinRecordDuration2.Text = "录像最短时间";
            // 
            // Lbl_UserPassWord2
            // 
            this.Lbl_UserPassWord2.AutoSize = true;
            this.Lbl_UserPassWord2.Location = new System.Drawing.Point(229, 99);
            this.Lbl_UserPassWord2.Name = "Lbl_UserPassWord2";
            this.Lbl_UserPassWord2.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord2.TabIndex = 55;
            this.Lbl_UserPassWord2.Text = "密码";
            // 
            // Lbl_UserName2
            // 
            this.Lbl_UserName2.AutoSize = true;
            this.Lbl_UserName2.Location = new System.Drawing.Point(42, 99);
            this.Lbl_UserName2.Name = "Lbl_UserName2";
            this.Lbl_UserName2.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName2.TabIndex = 54;
            this.Lbl_UserName2.Text = "用户名";
            // 
            // Lbl_Port2
            // 
            this.Lbl_Port2.AutoSize = true;
            this.Lbl_Port2.Location = new System.Drawing.Point(229, 71);
            this.Lbl_Port2.Name = "Lbl_Port2";
            this.Lbl_Port2.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port2.TabIndex = 53;
            this.Lbl_Port2.Text = "端口";
            // 
            // Lbl_IP2
            // 
            this.Lbl_IP2.AutoSize = true;
            this.Lbl_IP2.Location = new System.Drawing.Point(66, 71);
            this.Lbl_IP2.Name = "Lbl_IP2";
            this.Lbl_IP2.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP2.TabIndex = 52;
            this.Lbl_IP2.Text = "IP";
            // 
            // Cmb_Model2
            // 
            this.Cmb_Model2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model2.FormattingEnabled = true;
            this.Cmb_Model2.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model2.Location = new System.Drawing.Point(261, 39);
            this.Cmb_Model2.Name = "Cmb_Model2";
            this.Cmb_Model2.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model2.TabIndex = 51;
            // 
            // Lbl_Model2
            // 
            this.Lbl_Model2.AutoSize = true;
            this.Lbl_Model2.Location = new System.Drawing.Point(229, 43);
            this.Lbl_Model2.Name = "Lbl_Model2";
            this.Lbl_Model2.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model2.TabIndex = 50;
            this.Lbl_Model2.Text = "型号";
            // 
            // Lbl_DeviceID2
            // 
            this.Lbl_DeviceID2.AutoSize = true;
            this.Lbl_DeviceID2.Location = new System.Drawing.Point(42, 43);
            this.Lbl_DeviceID2.Name = "Lbl_DeviceID2";
            this.Lbl_DeviceID2.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID2.TabIndex = 49;
            this.Lbl_DeviceID2.Text = "设备ID";
            // 
            // Grp1
            // 
            this.Grp1.Controls.Add(this.Btn_Preview1);
            this.Grp1.Controls.Add(this.Txt_MaxRecordDuration1);
            this.Grp1.Controls.Add(this.Txt_UserPassWord1);
            this.Grp1.Controls.Add(this.Txt_Port1);
            this.Grp1.Controls.Add(this.Txt_MinRecordDuration1);
            this.Grp1.Controls.Add(this.Txt_UserName1);
            this.Grp1.Controls.Add(this.Txt_IP1);
            this.Grp1.Controls.Add(this.Txt_DeviceID1);
            this.Grp1.Controls.Add(this.Chk_Enble1);
            this.Grp1.Controls.Add(this.Btn_Save1);
            this.Grp1.Controls.Add(this.Cmb_Binding1);
            this.Grp1.Controls.Add(this.Lbl_Binding1);
            this.Grp1.Controls.Add(this.Lbl_MaxRecordDuration1);
            this.Grp1.Controls.Add(this.Lbl_MinRecordDuration1);
            this.Grp1.Controls.Add(this.Lbl_UserPassWord1);
            this.Grp1.Controls.Add(this.Lbl_UserName1);
            this.Grp1.Controls.Add(this.Lbl_Port1);
            this.Grp1.Controls.Add(this.Lbl_IP1);
            this.Grp1.Controls.Add(this.Cmb_Model1);
            this.Grp1.Controls.Add(this.Lbl_Model1);
            this.Grp1.Controls.Add(this.Lbl_DeviceID1);
            this.Grp1.ForeColor = System.Drawing.Color.White;
            this.Grp1.Location = new System.Drawing.Point(8, 19);
            this.Grp1.Name = "Grp1";
            this.Grp1.Size = new System.Drawing.Size(364, 185);
            this.Grp1.TabIndex = 0;
            this.Grp1.TabStop = false;
            this.Grp1.Text = "车号识别摄像机1";
            // 
            // Btn_Preview1
            // 
            this.Btn_Preview1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview1.FlatAppearance.BorderSize = 0;
            this.Btn_Preview1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview1.Location = new System.Drawing.Point(188, 155);
            this.Btn_Preview1.Name = "Btn_Preview1";
            this.Btn_Preview1.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview1.TabIndex = 28;
            this.Btn_Preview1.Text = "Btn_Preview1";
            this.Btn_Preview1.UseVisualStyleBackColor = false;
            this.Btn_Preview1.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration1
            // 
            this.Txt_MaxRecordDuration1.Location = new System.Drawing.Point(259, 123);
            this.Txt_MaxRecordDuration1.Name = "Txt_MaxRecordDuration1";
            this.Txt_MaxRecordDuration1.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration1.TabIndex = 27;
            // 
            // Txt_UserPassWord1
            // 
            this.Txt_UserPassWord1.Location = new System.Drawing.Point(259, 95);
            this.Txt_UserPassWord1.Name = "Txt_UserPassWord1";
            this.Txt_UserPassWord1.PasswordChar = '●';
            this.Txt_UserPassWord1.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord1.TabIndex = 26;
            // 
            // Txt_Port1
            // 
            this.Txt_Port1.Location = new System.Drawing.Point(259, 67);
            this.Txt_Port1.Name = "Txt_Port1";
            this.Txt_Port1.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port1.TabIndex = 25;
            // 
            // Txt_MinRecordDuration1
            // 
            this.Txt_MinRecordDuration1.Location = new System.Drawing.Point(87, 123);
            this.Txt_MinRecordDuration1.Name = "Txt_MinRecordDuration1";
            this.Txt_MinRecordDuration1.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration1.TabIndex = 24;
            // 
            // Txt_UserName1
            // 
            this.Txt_UserName1.Location = new System.Drawing.Point(87, 95);
            this.Txt_UserName1.Name = "Txt_UserName1";
            this.Txt_UserName1.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName1.TabIndex = 23;
            // 
            // Txt_IP1
            // 
            this.Txt_IP1.Location = new System.Drawing.Point(87, 67);
            this.Txt_IP1.Name = "Txt_IP1";
            this.Txt_IP1.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP1.TabIndex = 22;
            // 
            // Txt_DeviceID1
            // 
            this.Txt_DeviceID1.Location = new System.Drawing.Point(87, 39);
            this.Txt_DeviceID1.Name = "Txt_DeviceID1";
            this.Txt_DeviceID1.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID1.TabIndex = 21;
            // 
            // Chk_Enble1
            // 
            this.Chk_Enble1.AutoSize = true;
            this.Chk_Enble1.Location = new System.Drawing.Point(8, 20);
            this.Chk_Enble1.Name = "Chk_Enble1";
            this.Chk_Enble1.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble1.TabIndex = 19;
            this.Chk_Enble1.Text = "启用";
            this.Chk_Enble1.UseVisualStyleBackColor = true;
            // 
            // Btn_Save1
            // 
            this.Btn_Save1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save1.FlatAppearance.BorderSize = 0;
            this.Btn_Save1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save1.Location = new System.Drawing.Point(271, 155);
            this.Btn_Save1.Name = "Btn_Save1";
            this.Btn_Save1.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save1.TabIndex = 18;
            this.Btn_Save1.Text = "button1";
            this.Btn_Save1.UseVisualStyleBackColor = false;
            this.Btn_Save1.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding1
            // 
            this.Cmb_Binding1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding1.FormattingEnabled = true;
            this.Cmb_Binding1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding1.Location = new System.Drawing.Point(87, 151);
            this.Cmb_Binding1.Name = "Cmb_Binding1";
            this.Cmb_Binding1.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding1.TabIndex = 17;
            // 
            // Lbl_Binding1
            // 
            this.Lbl_Binding1.AutoSize = true;
            this.Lbl_Binding1.Location = new System.Drawing.Point(28, 155);
            this.Lbl_Binding1.Name = "Lbl_Binding1";
            this.Lbl_Binding1.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding1.TabIndex = 16;
            this.Lbl_Binding1.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration1
            // 
            this.Lbl_MaxRecordDuration1.AutoSize = true;
            this.Lbl_MaxRecordDuration1.Location = new System.Drawing.Point(179, 127);
            this.Lbl_MaxRecordDuration1.Name = "Lbl_MaxRecordDuration1";
            this.Lbl_MaxRecordDuration1.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration1.TabIndex = 14;
            this.Lbl_MaxRecordDuration1.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration1
            // 
            this.Lbl_MinRecordDuration1.AutoSize = true;
            this.Lbl_MinRecordDuration1.Location = new System.Drawing.Point(4, 127);
            this.Lbl_MinRecordDuration1.Name = "Lbl_MinRecordDuration1";
            this.Lbl_MinRecordDuration1.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration1.TabIndex = 12;
            this.Lbl_MinRecordDuration1.Text = "录像最短时间";
            // 
            // Lbl_UserPassWord1
            // 
            this.Lbl_UserPassWord1.AutoSize = true;
            this.Lbl_UserPassWord1.Location = new System.Drawing.Point(227, 99);
            this.Lbl_UserPassWord1.Name = "Lbl_UserPassWord1";
            this.Lbl_UserPassWord1.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord1.TabIndex = 10;
            this.Lbl_UserPassWord1.Text = "密码";
            // 
            // Lbl_UserName1
            // 
            this.Lbl_UserName1.AutoSize = true;
            this.Lbl_UserName1.Location = new System.Drawing.Point(40, 99);
            this.Lbl_UserName1.Name = "Lbl_UserName1";
            this.Lbl_UserName1.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName1.TabIndex = 8;
            this.Lbl_UserName1.Text = "用户名";
            // 
            // Lbl_Port1
            // 
            this.Lbl_Port1.AutoSize = true;
            this.Lbl_Port1.Location = new System.Drawing.Point(227, 71);
            this.Lbl_Port1.Name = "Lbl_Port1";
            this.Lbl_Port1.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port1.TabIndex = 6;
            this.Lbl_Port1.Text = "端口";
            // 
            // Lbl_IP1
            // 
            this.Lbl_IP1.AutoSize = true;
            this.Lbl_IP1.Location = new System.Drawing.Point(64, 71);
            this.Lbl_IP1.Name = "Lbl_IP1";
            this.Lbl_IP1.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP1.TabIndex = 4;
            this.Lbl_IP1.Text = "IP";
            // 
            // Cmb_Model1
            // 
            this.Cmb_Model1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model1.FormattingEnabled = true;
            this.Cmb_Model1.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model1.Location = new System.Drawing.Point(259, 39);
            this.Cmb_Model1.Name = "Cmb_Model1";
            this.Cmb_Model1.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model1.TabIndex = 3;
            // 
            // Lbl_Model1
            // 
            this.Lbl_Model1.AutoSize = true;
            this.Lbl_Model1.Location = new System.Drawing.Point(227, 43);
            this.Lbl_Model1.Name = "Lbl_Model1";
            this.Lbl_Model1.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model1.TabIndex = 2;
            this.Lbl_Model1.Text = "型号";
            // 
            // Lbl_DeviceID1
            // 
            this.Lbl_DeviceID1.AutoSize = true;
            this.Lbl_DeviceID1.Location = new System.Drawing.Point(40, 43);
            this.Lbl_DeviceID1.Name = "Lbl_DeviceID1";
            this.Lbl_DeviceID1.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID1.TabIndex = 0;
            this.Lbl_DeviceID1.Text = "设备ID";
            // 
            // TP2
            // 
            this.TP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.TP2.Controls.Add(this.Grp8);
            this.TP2.Controls.Add(this.Grp7);
            this.TP2.Controls.Add(this.Grp6);
            this.TP2.Controls.Add(this.Grp5);
            this.TP2.Location = new System.Drawing.Point(4, 22);
            this.TP2.Name = "TP2";
            this.TP2.Padding = new System.Windows.Forms.Padding(3);
            this.TP2.Size = new System.Drawing.Size(796, 422);
            this.TP2.TabIndex = 24;
            this.TP2.Text = "tabPage2";
            // 
            // Grp8
            // 
            this.Grp8.Controls.Add(this.Btn_Preview8);
            this.Grp8.Controls.Add(this.Txt_MaxRecordDuration8);
            this.Grp8.Controls.Add(this.Txt_UserPassWord8);
            this.Grp8.Controls.Add(this.Txt_Port8);
            this.Grp8.Controls.Add(this.Txt_MinRecordDuration8);
            this.Grp8.Controls.Add(this.Txt_UserName8);
            this.Grp8.Controls.Add(this.Txt_IP8);
            this.Grp8.Controls.Add(this.Txt_DeviceID8);
            this.Grp8.Controls.Add(this.Chk_Enble8);
            this.Grp8.Controls.Add(this.Btn_Save8);
            this.Grp8.Controls.Add(this.Cmb_Binding8);
            this.Grp8.Controls.Add(this.Lbl_Binding8);
            this.Grp8.Controls.Add(this.Lbl_MaxRecordDuration8);
            this.Grp8.Controls.Add(this.Lbl_MinRecordDuration8);
            this.Grp8.Controls.Add(this.Lbl_UserPassWord8);
            this.Grp8.Controls.Add(this.Lbl_UserName8);
            this.Grp8.Controls.Add(this.Lbl_Port8);
            this.Grp8.Controls.Add(this.Lbl_IP8);
            this.Grp8.Controls.Add(this.Cmb_Model8);
            this.Grp8.Controls.Add(this.Lbl_Model8);
            this.Grp8.Controls.Add(this.Lbl_DeviceID8);
            this.Grp8.ForeColor = System.Drawing.Color.White;
            this.Grp8.Location = new System.Drawing.Point(425, 218);
            this.Grp8.Name = "Grp8";
            this.Grp8.Size = new System.Drawing.Size(364, 185);
            this.Grp8.TabIndex = 3;
            this.Grp8.TabStop = false;
            this.Grp8.Text = "车号识别摄像机4";
            // 
            // Btn_Preview8
            // 
            this.Btn_Preview8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview8.FlatAppearance.BorderSize = 0;
            this.Btn_Preview8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview8.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview8.Name = "Btn_Preview8";
            this.Btn_Preview8.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview8.TabIndex = 70;
            this.Btn_Preview8.Text = "button4";
            this.Btn_Preview8.UseVisualStyleBackColor = false;
            this.Btn_Preview8.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration8
            // 
            this.Txt_MaxRecordDuration8.Location = new System.Drawing.Point(261, 123);
            this.Txt_MaxRecordDuration8.Name = "Txt_MaxRecordDuration8";
            this.Txt_MaxRecordDuration8.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration8.TabIndex = 69;
            // 
            // Txt_UserPassWord8
            // 
            this.Txt_UserPassWord8.Location = new System.Drawing.Point(261, 95);
            this.Txt_UserPassWord8.Name = "Txt_UserPassWord8";
            this.Txt_UserPassWord8.PasswordChar = '●';
            this.Txt_UserPassWord8.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord8.TabIndex = 68;
            // 
            // Txt_Port8
            // 
            this.Txt_Port8.Location = new System.Drawing.Point(261, 67);
            this.Txt_Port8.Name = "Txt_Port8";
            this.Txt_Port8.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port8.TabIndex = 67;
            // 
            // Txt_MinRecordDuration8
            // 
            this.Txt_MinRecordDuration8.Location = new System.Drawing.Point(89, 123);
            this.Txt_MinRecordDuration8.Name = "Txt_MinRecordDuration8";
            this.Txt_MinRecordDuration8.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration8.TabIndex = 66;
            // 
            // Txt_UserName8
            // 
            this.Txt_UserName8.Location = new System.Drawing.Point(89, 95);
            this.Txt_UserName8.Name = "Txt_UserName8";
            this.Txt_UserName8.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName8.TabIndex = 65;
            // 
            // Txt_IP8
            // 
            this.Txt_IP8.Location = new System.Drawing.Point(89, 67);
            this.Txt_IP8.Name = "Txt_IP8";
            this.Txt_IP8.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP8.TabIndex = 64;
            // 
            // Txt_DeviceID8
            // 
            this.Txt_DeviceID8.Location = new System.Drawing.Point(89, 39);
            this.Txt_DeviceID8.Name = "Txt_DeviceID8";
            this.Txt_DeviceID8.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID8.TabIndex = 63;
            // 
            // Chk_Enble8
            // 
            this.Chk_Enble8.AutoSize = true;
            this.Chk_Enble8.Location = new System.Drawing.Point(10, 20);
            this.Chk_Enble8.Name = "Chk_Enble8";
            this.Chk_Enble8.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble8.TabIndex = 61;
            this.Chk_Enble8.Text = "启用";
            this.Chk_Enble8.UseVisualStyleBackColor = true;
            // 
            // Btn_Save8
            // 
            this.Btn_Save8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save8.FlatAppearance.BorderSize = 0;
            this.Btn_Save8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save8.Location = new System.Drawing.Point(273, 155);
            this.Btn_Save8.Name = "Btn_Save8";
            this.Btn_Save8.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save8.TabIndex = 60;
            this.Btn_Save8.Text = "button5";
            this.Btn_Save8.UseVisualStyleBackColor = false;
            this.Btn_Save8.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding8
            // 
            this.Cmb_Binding8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding8.FormattingEnabled = true;
            this.Cmb_Binding8.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding8.Location = new System.Drawing.Point(89, 151);
            this.Cmb_Binding8.Name = "Cmb_Binding8";
            this.Cmb_Binding8.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding8.TabIndex = 59;
            // 
            // Lbl_Binding8
            // 
            this.Lbl_Binding8.AutoSize = true;
            this.Lbl_Binding8.Location = new System.Drawing.Point(30, 155);
            this.Lbl_Binding8.Name = "Lbl_Binding8";
            this.Lbl_Binding8.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding8.TabIndex = 58;
            this.Lbl_Binding8.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration8
            // 
            this.Lbl_MaxRecordDuration8.AutoSize = true;
            this.Lbl_MaxRecordDuration8.Location = new System.Drawing.Point(181, 127);
            this.Lbl_MaxRecordDuration8.Name = "Lbl_MaxRecordDuration8";
            this.Lbl_MaxRecordDuration8.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration8.TabIndex = 57;
            this.Lbl_MaxRecordDuration8.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration8
            // 
            this.Lbl_MinRecordDuration8.AutoSize = true;
            this.Lbl_MinRecordDuration8.Location = new System.Drawing.Point(6, 127);
            this.Lbl_MinRecordDuration8.Name = "Lbl_MinRecordDuration8";
            this.Lbl_MinRecordDuration8.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration8.TabIndex = 56;
            this.Lbl_MinRecordDuration8.Text = "录像最短时间";
            // 
            // Lbl_UserPassWord8
            // 
            this.Lbl_UserPassWord8.AutoSize = true;
            this.Lbl_UserPassWord8.Location = new System.Drawing.Point(229, 99);
            this.Lbl_UserPassWord8.Name = "Lbl_UserPassWord8";
            this.Lbl_UserPassWord8.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord8.TabIndex = 55;
            this.Lbl_UserPassWord8.Text = "密码";
            // 
            // Lbl_UserName8
            // 
            this.Lbl_UserName8.AutoSize = true;
            this.Lbl_UserName8.Location = new System.Drawing.Point(42, 99);
            this.Lbl_UserName8.Name = "Lbl_UserName8";
            this.Lbl_UserName8.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName8.TabIndex = 54;
            this.Lbl_UserName8.Text = "用户名";
            // 
            // Lbl_Port8
            // 
            this.Lbl_Port8.AutoSize = true;
            this.Lbl_Port8.Location = new System.Drawing.Point(229, 71);
            this.Lbl_Port8.Name = "Lbl_Port8";
            this.Lbl_Port8.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port8.TabIndex = 53;
            this.Lbl_Port8.Text = "端口";
            // 
            // Lbl_IP8
            // 
            this.Lbl_IP8.AutoSize = true;
            this.Lbl_IP8.Location = new System.Drawing.Point(66, 71);
            this.Lbl_IP8.Name = "Lbl_IP8";
            this.Lbl_IP8.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP8.TabIndex = 52;
            this.Lbl_IP8.Text = "IP";
            // 
            // Cmb_Model8
            // 
            this.Cmb_Model8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model8.FormattingEnabled = true;
            this.Cmb_Model8.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model8.Location = new System.Drawing.Point(261, 39);
            this.Cmb_Model8.Name = "Cmb_Model8";
            this.Cmb_Model8.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model8.TabIndex = 51;
            // 
            // Lbl_Model8
            // 
            this.Lbl_Model8.AutoSize = true;
            this.Lbl_Model8.Location = new System.Drawing.Point(229, 43);
            this.Lbl_Model8.Name = "Lbl_Model8";
            this.Lbl_Model8.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model8.TabIndex = 50;
            this.Lbl_Model8.Text = "型号";
            // 
            // Lbl_DeviceID8
            // 
            this.Lbl_DeviceID8.AutoSize = true;
            this.Lbl_DeviceID8.Location = new System.Drawing.Point(42, 43);
            this.Lbl_DeviceID8.Name = "Lbl_DeviceID8";
            this.Lbl_DeviceID8.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID8.TabIndex = 49;
            this.Lbl_DeviceID8.Text = "设备ID";
            // 
            // Grp7
            // 
            this.Grp7.Controls.Add(this.Btn_Preview7);
            this.Grp7.Controls.Add(this.Txt_MaxRecordDuration7);
            this.Grp7.Controls.Add(this.Txt_UserPassWord7);
            this.Grp7.Controls.Add(this.Txt_Port7);
            this.Grp7.Controls.Add(this.Txt_MinRecordDuration7);
            this.Grp7.Controls.Add(this.Txt_UserName7);
            this.Grp7.Controls.Add(this.Txt_IP7);
            this.Grp7.Controls.Add(this.Txt_DeviceID7);
            this.Grp7.Controls.Add(this.Chk_Enble7);
            this.Grp7.Controls.Add(this.Btn_Save7);
            this.Grp7.Controls.Add(this.Cmb_Binding7);
            this.Grp7.Controls.Add(this.Lbl_Binding7);
            this.Grp7.Controls.Add(this.Lbl_MaxRecordDuration7);
            this.Grp7.Controls.Add(this.Lbl_MinRecordDuration7);
            this.Grp7.Controls.Add(this.Lbl_UserPassWord7);
            this.Grp7.Controls.Add(this.Lbl_UserName7);
            this.Grp7.Controls.Add(this.Lbl_Port7);
            this.Grp7.Controls.Add(this.Lbl_IP7);
            this.Grp7.Controls.Add(this.Cmb_Model7);
            this.Grp7.Controls.Add(this.Lbl_Model7);
            this.Grp7.Controls.Add(this.Lbl_DeviceID7);
            this.Grp7.ForeColor = System.Drawing.Color.White;
            this.Grp7.Location = new System.Drawing.Point(8, 218);
            this.Grp7.Name = "Grp7";
            this.Grp7.Size = new System.Drawing.Size(364, 185);
            this.Grp7.TabIndex = 4;
            this.Grp7.TabStop = false;
            this.Grp7.Text = "车号识别摄像机3";
            // 
            // Btn_Preview7
            // 
            this.Btn_Preview7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview7.FlatAppearance.BorderSize = 0;
            this.Btn_Preview7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview7.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview7.Name = "Btn_Preview7";
            this.Btn_Preview7.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview7.TabIndex = 70;
            this.Btn_Preview7.Text = "button6";
            this.Btn_Preview7.UseVisualStyleBackColor = false;
            this.Btn_Preview7.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration7
            // 
            this.Txt_MaxRecordDuration7.Location = new System.Drawing.Point(261, 124);
            this.Txt_MaxRecordDuration7.Name = "Txt_MaxRecordDuration7";
            this.Txt_MaxRecordDuration7.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration7.TabIndex = 69;
            // 
            // Txt_UserPassWord7
            // 
            this.Txt_UserPassWord7.Location = new System.Drawing.Point(261, 96);
            this.Txt_UserPassWord7.Name = "Txt_UserPassWord7";
            this.Txt_UserPassWord7.PasswordChar = '●';
            this.Txt_UserPassWord7.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord7.TabIndex = 68;
            // 
            // Txt_Port7
            // 
            this.Txt_Port7.Location = new System.Drawing.Point(261, 68);
            this.Txt_Port7.Name = "Txt_Port7";
            this.Txt_Port7.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port7.TabIndex = 67;
            // 
            // Txt_MinRecordDuration7
            // 
            this.Txt_MinRecordDuration7.Location = new System.Drawing.Point(89, 124);
            this.Txt_MinRecordDuration7.Name = "Txt_MinRecordDuration7";
            this.Txt_MinRecordDuration7.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration7.TabIndex = 66;
            // 
            // Txt_UserName7
            // 
            this.Txt_UserName7.Location = new System.Drawing.Point(89, 96);
            this.Txt_UserName7.Name = "Txt_UserName7";
            this.Txt_UserName7.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName7.TabIndex = 65;
            // 
            // Txt_IP7
            // 
            this.Txt_IP7.Location = new System.Drawing.Point(89, 68);
            this.Txt_IP7.Name = "Txt_IP7";
            this.Txt_IP7.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP7.TabIndex = 64;
            // 
            // Txt_DeviceID7
            // 
            this.Txt_DeviceID7.Location = new System.Drawing.Point(89, 40);
            this.Txt_DeviceID7.Name = "Txt_DeviceID7";
            this.Txt_DeviceID7.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID7.TabIndex = 63;
            // 
            // Chk_Enble7
            // 
            this.Chk_Enble7.AutoSize = true;
            this.Chk_Enble7.Location = new System.Drawing.Point(10, 21);
            this.Chk_Enble7.Name = "Chk_Enble7";
            this.Chk_Enble7.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble7.TabIndex = 61;
            this.Chk_Enble7.Text = "启用";
            this.Chk_Enble7.UseVisualStyleBackColor = true;
            // 
            // Btn_Save7
            // 
            this.Btn_Save7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save7.FlatAppearance.BorderSize = 0;
            this.Btn_Save7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save7.Location = new System.Drawing.Point(273, 156);
            this.Btn_Save7.Name = "Btn_Save7";
            this.Btn_Save7.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save7.TabIndex = 60;
            this.Btn_Save7.Text = "button7";
            this.Btn_Save7.UseVisualStyleBackColor = false;
            this.Btn_Save7.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding7
            // 
            this.Cmb_Binding7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding7.FormattingEnabled = true;
            this.Cmb_Binding7.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding7.Location = new System.Drawing.Point(89, 152);
            this.Cmb_Binding7.Name = "Cmb_Binding7";
            this.Cmb_Binding7.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding7.TabIndex = 59;
            // 
            // Lbl_Binding7
            // 
            this.Lbl_Binding7.AutoSize = true;
            this.Lbl_Binding7.Location = new System.Drawing.Point(30, 156);
            this.Lbl_Binding7.Name = "Lbl_Binding7";
            this.Lbl_Binding7.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding7.TabIndex = 58;
            this.Lbl_Binding7.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration7
            // 
            this.Lbl_MaxRecordDuration7.AutoSize = true;
            this.Lbl_MaxRecordDuration7.Location = new System.Drawing.Point(181, 128);
            this.Lbl_MaxRecordDuration7.Name = "Lbl_MaxRecordDuration7";
            this.Lbl_MaxRecordDuration7.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration7.TabIndex = 57;
            this.Lbl_MaxRecordDuration7.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration7
            // 
            this.Lbl_MinRecordDuration7.AutoSize = true;
            this.Lbl_MinRecordDuration7.Location = new System.Drawing.Point(6, 128);
            this.Lbl_MinRecordDuration7.Name = "Lbl_MinRecordDuration7";
            this.Lbl_MinRecordDuration7.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration7.TabIndex = 56;
            this.Lbl_MinRecordDuration7.Text = "录像最短时间";
            // 
            // Lbl_UserPassWord7
            // 
            this.Lbl_UserPassWord7.AutoSize = true;
            this.Lbl_UserPassWord7.Location = new System.Drawing.Point(229, 100);
            this.Lbl_UserPassWord7.Name = "Lbl_UserPassWord7";
            this.Lbl_UserPassWord7.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord7.TabIndex = 55;
            this.Lbl_UserPassWord7.Text = "密码";
            // 
            // Lbl_UserName7
            // 
            this.Lbl_UserName7.AutoSize = true;
            this.Lbl_UserName7.Location = new System.Drawing.Point(42, 100);
            this.Lbl_UserName7.Name = "Lbl_UserName7";
            this.Lbl_UserName7.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName7.TabIndex = 54;
            this.Lbl_UserName7.Text = "用户名";
            // 
            // Lbl_Port7
            // 
            this.Lbl_Port7.AutoSize = true;
            this.Lbl_Port7.Location = new System.Drawing.Point(229, 72);
            this.Lbl_Port7.Name = "Lbl_Port7";
            this.Lbl_Port7.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port7.TabIndex = 53;
            this.Lbl_Port7.Text = "端口";
            // 
            // Lbl_IP7
            // 
            this.Lbl_IP7.AutoSize = true;
            this.Lbl_IP7.Location = new System.Drawing.Point(66, 72);
            this.Lbl_IP7.Name = "Lbl_IP7";
            this.Lbl_IP7.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP7.TabIndex = 52;
            this.Lbl_IP7.Text = "IP";
            // 
            // Cmb_Model7
            // 
            this.Cmb_Model7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model7.FormattingEnabled = true;
            this.Cmb_Model7.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model7.Location = new System.Drawing.Point(261, 40);
            this.Cmb_Model7.Name = "Cmb_Model7";
            this.Cmb_Model7.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model7.TabIndex = 51;
            // 
            // Lbl_Model7
            // 
            this.Lbl_Model7.AutoSize = true;
            this.Lbl_Model7.Location = new System.Drawing.Point(229, 44);
            this.Lbl_Model7.Name = "Lbl_Model7";
            this.Lbl_Model7.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model7.TabIndex = 50;
            this.Lbl_Model7.Text = "型号";
            // 
            // Lbl_DeviceID7
            // 
            this.Lbl_DeviceID7.AutoSize = true;
            this.Lbl_DeviceID7.Location = new System.Drawing.Point(42, 44);
            this.Lbl_DeviceID7.Name = "Lbl_DeviceID7";
            this.Lbl_DeviceID7.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID7.TabIndex = 49;
            this.Lbl_DeviceID7.Text = "设备ID";
            // 
            // Grp6
            // 
            this.Grp6.Controls.Add(this.Btn_Preview6);
            this.Grp6.Controls.Add(this.Txt_MaxRecordDuration6);
            this.Grp6.Controls.Add(this.Txt_UserPassWord6);
            this.Grp6.Controls.Add(this.Txt_Port6);
            this.Grp6.Controls.Add(this.Txt_MinRecordDuration6);
            this.Grp6.Controls.Add(this.Txt_UserName6);
            this.Grp6.Controls.Add(this.Txt_IP6);
            this.Grp6.Controls.Add(this.Txt_DeviceID6);
            this.Grp6.Controls.Add(this.Chk_Enble6);
            this.Grp6.Controls.Add(this.Btn_Save6);
            this.Grp6.Controls.Add(this.Cmb_Binding6);
            this.Grp6.Controls.Add(this.Lbl_Binding6);
            this.Grp6.Controls.Add(this.Lbl_MaxRecordDuration6);
            this.Grp6.Controls.Add(this.Lbl_MinRecordDuration6);
            this.Grp6.Controls.Add(this.Lbl_UserPassWord6);
            this.Grp6.Controls.Add(this.Lbl_UserName6);
            this.Grp6.Controls.Add(this.Lbl_Port6);
            this.Grp6.Controls.Add(this.Lbl_IP6);
            this.Grp6.Controls.Add(this.Cmb_Model6);
            this.Grp6.Controls.Add(this.Lbl_Model6);
            this.Grp6.Controls.Add(this.Lbl_DeviceID6);
            this.Grp6.ForeColor = System.Drawing.Color.White;
            this.Grp6.Location = new System.Drawing.Point(425, 20);
            this.Grp6.Name = "Grp6";
            this.Grp6.Size = new System.Drawing.Size(364, 185);
            this.Grp6.TabIndex = 5;
            this.Grp6.TabStop = false;
            this.Grp6.Text = "车号识别摄像机2";
            // 
            // Btn_Preview6
            // 
            this.Btn_Preview6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview6.FlatAppearance.BorderSize = 0;
            this.Btn_Preview6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview6.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview6.Name = "Btn_Preview6";
            this.Btn_Preview6.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview6.TabIndex = 29;
            this.Btn_Preview6.Text = "button8";
            this.Btn_Preview6.UseVisualStyleBackColor = false;
            this.Btn_Preview6.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration6
            // 
            this.Txt_MaxRecordDuration6.Location = new System.Drawing.Point(261, 123);
            this.Txt_MaxRecordDuration6.Name = "Txt_MaxRecordDuration6";
            this.Txt_MaxRecordDuration6.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration6.TabIndex = 69;
            // 
            // Txt_UserPassWord6
            // 
            this.Txt_UserPassWord6.Location = new System.Drawing.Point(261, 95);
            this.Txt_UserPassWord6.Name = "Txt_UserPassWord6";
            this.Txt_UserPassWord6.PasswordChar = '●';
            this.Txt_UserPassWord6.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord6.TabIndex = 68;
            // 
            // Txt_Port6
            // 
            this.Txt_Port6.Location = new System.Drawing.Point(261, 67);
            this.Txt_Port6.Name = "Txt_Port6";
            this.Txt_Port6.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port6.TabIndex = 67;
            // 
            // Txt_MinRecordDuration6
            // 
            this.Txt_MinRecordDuration6.Location = new System.Drawing.Point(89, 123);
            this.Txt_MinRecordDuration6.Name = "Txt_MinRecordDuration6";
            this.Txt_MinRecordDuration6.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration6.TabIndex = 66;
            // 
            // Txt_UserName6
            // 
            this.Txt_UserName6.Location = new System.Drawing.Point(89, 95);
            this.Txt_UserName6.Name = "Txt_UserName6";
            this.Txt_UserName6.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName6.TabIndex = 65;
            // 
            // Txt_IP6
            // 
            this.Txt_IP6.Location = new System.Drawing.Point(89, 67);
            this.Txt_IP6.Name = "Txt_IP6";
            this.Txt_IP6.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP6.TabIndex = 64;
            // 
            // Txt_DeviceID6
            // 
            this.Txt_DeviceID6.Location = new System.Drawing.Point(89, 39);
            this.Txt_DeviceID6.Name = "Txt_DeviceID6";
            this.Txt_DeviceID6.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID6.TabIndex = 63;
            // 
            // Chk_Enble6
            // 
            this.Chk_Enble6.AutoSize = true;
            this.Chk_Enble6.Location = new System.Drawing.Point(10, 20);
            this.Chk_Enble6.Name = "Chk_Enble6";
            this.Chk_Enble6.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble6.TabIndex = 61;
            this.Chk_Enble6.Text = "启用";
            this.Chk_Enble6.UseVisualStyleBackColor = true;
            // 
            // Btn_Save6
            // 
            this.Btn_Save6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save6.FlatAppearance.BorderSize = 0;
            this.Btn_Save6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save6.Location = new System.Drawing.Point(273, 155);
            this.Btn_Save6.Name = "Btn_Save6";
            this.Btn_Save6.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save6.TabIndex = 60;
            this.Btn_Save6.Text = "button9";
            this.Btn_Save6.UseVisualStyleBackColor = false;
            this.Btn_Save6.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding6
            // 
            this.Cmb_Binding6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding6.FormattingEnabled = true;
            this.Cmb_Binding6.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding6.Location = new System.Drawing.Point(89, 151);
            this.Cmb_Binding6.Name = "Cmb_Binding6";
            this.Cmb_Binding6.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding6.TabIndex = 59;
            // 
            // Lbl_Binding6
            // 
            this.Lbl_Binding6.AutoSize = true;
            this.Lbl_Binding6.Location = new System.Drawing.Point(30, 155);
            this.Lbl_Binding6.Name = "Lbl_Binding6";
            this.Lbl_Binding6.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding6.TabIndex = 58;
            this.Lbl_Binding6.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration6
            // 
            this.Lbl_MaxRecordDuration6.AutoSize = true;
            this.Lbl_MaxRecordDuration6.Location = new System.Drawing.Point(181, 127);
            this.Lbl_MaxRecordDuration6.Name = "Lbl_MaxRecordDuration6";
            this.Lbl_MaxRecordDuration6.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration6.TabIndex = 57;
            this.Lbl_MaxRecordDuration6.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration6
            // 
            this.Lbl_MinRecordDuration6.AutoSize = true;
            this.Lbl_MinRecordDuration6.Location = new System.Drawing.Point(6, 127);
            this.Lbl_MinRecordDuration6.Name = "Lbl_MinRecordDuration6";
            this.Lbl_MinRecordDuration6.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration6.TabIndex = 56;
            this.Lbl_MinRecordDuration6.Text = "录像最短时间";
            // 
            // Lbl_UserPassWord6
            // 
            this.Lbl_UserPassWord6.AutoSize = true;
            this.Lbl_UserPassWord6.Location = new System.Drawing.Point(229, 99);
            this.Lbl_UserPassWord6.Name = "Lbl_UserPassWord6";
            this.Lbl_UserPassWord6.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord6.TabIndex = 55;
            this.Lbl_UserPassWord6.Text = "密码";
            // 
            // Lbl_UserName6
            // 
            this.Lbl_UserName6.AutoSize = true;
            this.Lbl_UserName6.Location = new System.Drawing.Point(42, 99);
            this.Lbl_UserName6.Name = "Lbl_UserName6";
            this.Lbl_UserName6.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName6.TabIndex = 54;
            this.Lbl_UserName6.Text = "用户名";
            // 
            // Lbl_Port6
            // 
            this.Lbl_Port6.AutoSize = true;
            this.Lbl_Port6.Location = new System.Drawing.Point(229, 71);
            this.Lbl_Port6.Name = "Lbl_Port6";
            this.Lbl_Port6.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port6.TabIndex = 53;
            this.Lbl_Port6.Text = "端口";
            // 
            // Lbl_IP6
            // 
            this.Lbl_IP6.AutoSize = true;
            this.Lbl_IP6.Location = new System.Drawing.Point(66, 71);
            this.Lbl_IP6.Name = "Lbl_IP6";
            this.Lbl_IP6.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP6.TabIndex = 52;
            this.Lbl_IP6.Text = "IP";
            // 
            // Cmb_Model6
            // 
            this.Cmb_Model6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model6.FormattingEnabled = true;
            this.Cmb_Model6.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model6.Location = new System.Drawing.Point(261, 39);
            this.Cmb_Model6.Name = "Cmb_Model6";
            this.Cmb_Model6.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model6.TabIndex = 51;
            // 
            // Lbl_Model6
            // 
            this.Lbl_Model6.AutoSize = true;
            this.Lbl_Model6.Location = new System.Drawing.Point(229, 43);
            this.Lbl_Model6.Name = "Lbl_Model6";
            this.Lbl_Model6.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model6.TabIndex = 50;
            this.Lbl_Model6.Text = "型号";
            // 
            // Lbl_DeviceID6
            // 
            this.Lbl_DeviceID6.AutoSize = true;
            this.Lbl_DeviceID6.Location = new System.Drawing.Point(42, 43);
            this.Lbl_DeviceID6.Name = "Lbl_DeviceID6";
            this.Lbl_DeviceID6.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID6.TabIndex = 49;
            this.Lbl_DeviceID6.Text = "设备ID";
            // 
            // Grp5
            // 
            this.Grp5.Controls.Add(this.Btn_Preview5);
            this.Grp5.Controls.Add(this.Txt_MaxRecordDuration5);
            this.Grp5.Controls.Add(this.Txt_UserPassWord5);
            this.Grp5.Controls.Add(this.Txt_Port5);
            this.Grp5.Controls.Add(this.Txt_MinRecordDuration5);
            this.Grp5.Controls.Add(this.Txt_UserName5);
            this.Grp5.Controls.Add(this.Txt_IP5);
            this.Grp5.Controls.Add(this.Txt_DeviceID5);
            this.Grp5.Controls.Add(this.Chk_Enble5);
            this.Grp5.Controls.Add(this.Btn_Save5);
            this.Grp5.Controls.Add(this.Cmb_Binding5);
            this.Grp5.Controls.Add(this.Lbl_Binding5);
            this.Grp5.Controls.Add(this.Lbl_MaxRecordDuration5);
            this.Grp5.Controls.Add(this.Lbl_MinRecordDuration5);
            this.Grp5.Controls.Add(this.Lbl_UserPassWord5);
            this.Grp5.Controls.Add(this.Lbl_UserName5);
            this.Grp5.Controls.Add(this.Lbl_Port5);
            this.Grp5.Controls.Add(this.Lbl_IP5);
            this.Grp5.Controls.Add(this.Cmb_Model5);
            this.Grp5.Controls.Add(this.Lbl_Model5);
            this.Grp5.Controls.Add(this.Lbl_DeviceID5);
            this.Grp5.ForeColor = System.Drawing.Color.White;
            this.Grp5.Location = new System.Drawing.Point(8, 20);
            this.Grp5.Name = "Grp5";
            this.Grp5.Size = new System.Drawing.Size(364, 185);
            this.Grp5.TabIndex = 2;
            this.Grp5.TabStop = false;
            this.Grp5.Text = "车号识别摄像机1";
            // 
            // Btn_Preview5
            // 
            this.Btn_Preview5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview5.FlatAppearance.BorderSize = 0;
            this.Btn_Preview5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview5.Location = new System.Drawing.Point(188, 155);
            this.Btn_Preview5.Name = "Btn_Preview5";
            this.Btn_Preview5.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview5.TabIndex = 28;
            this.Btn_Preview5.Text = "button10";
            this.Btn_Preview5.UseVisualStyleBackColor = false;
            this.Btn_Preview5.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration5
            // 
            this.Txt_MaxRecordDuration5.Location = new System.Drawing.Point(259, 123);
            this.Txt_MaxRecordDuration5.Name = "Txt_MaxRecordDuration5";
            this.Txt_MaxRecordDuration5.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration5.TabIndex = 27;
            // 
            // Txt_UserPassWord5
            // 
            this.Txt_UserPassWord5.Location = new System.Drawing.Point(259, 95);
            this.Txt_UserPassWord5.Name = "Txt_UserPassWord5";
            this.Txt_UserPassWord5.PasswordChar = '●';
            this.Txt_UserPassWord5.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord5.TabIndex = 26;
            // 
            // Txt_Port5
            // 
            this.Txt_Port5.Location = new System.Drawing.Point(259, 67);
            this.Txt_Port5.Name = "Txt_Port5";
            this.Txt_Port5.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port5.TabIndex = 25;
            // 
            // Txt_MinRecordDuration5
            // 
            this.Txt_MinRecordDuration5.Location = new System.Drawing.Point(87, 123);
            this.Txt_MinRecordDuration5.Name = "Txt_MinRecordDuration5";
            this.Txt_MinRecordDuration5.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration5.TabIndex = 24;
            // 
            // Txt_UserName5
            // 
            this.Txt_UserName5.Location = new System.Drawing.Point(87, 95);
            this.Txt_UserName5.Name = "Txt_UserName5";
            this.Txt_UserName5.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName5.TabIndex = 23;
            // 
            // Txt_IP5
            // 
            this.Txt_IP5.Location = new System.Drawing.Point(87, 67);
            this.Txt_IP5.Name = "Txt_IP5";
            this.Txt_IP5.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP5.TabIndex = 22;
            // 
            // Txt_DeviceID5
            // 
            this.Txt_DeviceID5.Location = new System.Drawing.Point(87, 39);
            this.Txt_DeviceID5.Name = "Txt_DeviceID5";
            this.Txt_DeviceID5.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID5.TabIndex = 21;
            // 
            // Chk_Enble5
            // 
            this.Chk_Enble5.AutoSize = true;
            this.Chk_Enble5.Location = new System.Drawing.Point(8, 20);
            this.Chk_Enble5.Name = "Chk_Enble5";
            this.Chk_Enble5.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble5.TabIndex = 19;
            this.Chk_Enble5.Text = "启用";
            this.Chk_Enble5.UseVisualStyleBackColor = true;
            // 
            // Btn_Save5
            // 
            this.Btn_Save5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save5.FlatAppearance.BorderSize = 0;
            this.Btn_Save5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save5.Location = new System.Drawing.Point(271, 155);
            this.Btn_Save5.Name = "Btn_Save5";
            this.Btn_Save5.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save5.TabIndex = 18;
            this.Btn_Save5.Text = "button1";
            this.Btn_Save5.UseVisualStyleBackColor = false;
            this.Btn_Save5.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding5
            // 
            this.Cmb_Binding5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding5.FormattingEnabled = true;
            this.Cmb_Binding5.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding5.Location = new System.Drawing.Point(87, 151);
            this.Cmb_Binding5.Name = "Cmb_Binding5";
            this.Cmb_Binding5.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding5.TabIndex = 17;
            // 
            // Lbl_Binding5
            // 
            this.Lbl_Binding5.AutoSize = true;
            this.Lbl_Binding5.Location = new System.Drawing.Point(28, 155);
            this.Lbl_Binding5.Name = "Lbl_Binding5";
            this.Lbl_Binding5.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding5.TabIndex = 16;
            this.Lbl_Binding5.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration5
            // 
            this.Lbl_MaxRecordDuration5.AutoSize = true;
            this.Lbl_MaxRecordDuration5.Location = new System.Drawing.Point(179, 127);
            this.Lbl_MaxRecordDuration5.Name = "Lbl_MaxRecordDuration5";
            this.Lbl_MaxRecordDuration5.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration5.TabIndex = 14;
            this.Lbl_MaxRecordDuration5.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration5
            // 
            this.Lbl_MinRecordDuration5.AutoSize = true;
            this.Lbl_MinRecordDuration5.Location = new System.Drawing.Point(4, 127);
            this.Lbl_MinRecordDuration5.Name = "Lbl_MinRecordDuration5";
            this.Lbl_MinRecordDuration5.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration5.TabIndex = 12;
            this.Lbl_MinRecordDuration5.Text = "录像最短时间";
            // 
            // Lbl_UserPassWord5
            // 
            this.Lbl_UserPassWord5.AutoSize = true;
            this.Lbl_UserPassWord5.Location = new System.Drawing.Point(227, 99);
            this.Lbl_UserPassWord5.Name = "Lbl_UserPassWord5";
            this.Lbl_UserPassWord5.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord5.TabIndex = 10;
            this.Lbl_UserPassWord5.Text = "密码";
            // 
            // Lbl_UserName5
            // 
            this.Lbl_UserName5.AutoSize = true;
            this.Lbl_UserName5.Location = new System.Drawing.Point(40, 99);
            this.Lbl_UserName5.Name = "Lbl_UserName5";
            this.Lbl_UserName5.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName5.TabIndex = 8;
            this.Lbl_UserName5.Text = "用户名";
            // 
            // Lbl_Port5
            // 
            this.Lbl_Port5.AutoSize = true;
            this.Lbl_Port5.Location = new System.Drawing.Point(227, 71);
            this.Lbl_Port5.Name = "Lbl_Port5";
            this.Lbl_Port5.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port5.TabIndex = 6;
            this.Lbl_Port5.Text = "端口";
            // 
            // Lbl_IP5
            // 
            this.Lbl_IP5.AutoSize = true;
            this.Lbl_IP5.Location = new System.Drawing.Point(64, 71);
            this.Lbl_IP5.Name = "Lbl_IP5";
            this.Lbl_IP5.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP5.TabIndex = 4;
            this.Lbl_IP5.Text = "IP";
            // 
            // Cmb_Model5
            // 
            this.Cmb_Model5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model5.FormattingEnabled = true;
            this.Cmb_Model5.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model5.Location = new System.Drawing.Point(259, 39);
            this.Cmb_Model5.Name = "Cmb_Model5";
            this.Cmb_Model5.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model5.TabIndex = 3;
            // 
            // Lbl_Model5
            // 
            this.Lbl_Model5.AutoSize = true;
            this.Lbl_Model5.Location = new System.Drawing.Point(227, 43);
            this.Lbl_Model5.Name = "Lbl_Model5";
            this.Lbl_Model5.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model5.TabIndex = 2;
            this.Lbl_Model5.Text = "型号";
            // 
            // Lbl_DeviceID5
            // 
            this.Lbl_DeviceID5.AutoSize = true;
            this.Lbl_DeviceID5.Location = new System.Drawing.Point(40, 43);
            this.Lbl_DeviceID5.Name = "Lbl_DeviceID5";
            this.Lbl_DeviceID5.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID5.TabIndex = 0;
            this.Lbl_DeviceID5.Text = "设备ID";
            // 
            // TP3
            // 
            this.TP3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.TP3.Controls.Add(this.Grp12);
            this.TP3.Controls.Add(this.Grp11);
            this.TP3.Controls.Add(this.Grp10);
            this.TP3.Controls.Add(this.Grp9);
            this.TP3.Location = new System.Drawing.Point(4, 22);
            this.TP3.Name = "TP3";
            this.TP3.Padding = new System.Windows.Forms.Padding(3);
            this.TP3.Size = new System.Drawing.Size(796, 422);
            this.TP3.TabIndex = 25;
            this.TP3.Text = "tabPage3";
            // 
            // Grp12
            // 
            this.Grp12.Controls.Add(this.Btn_Preview12);
            this.Grp12.Controls.Add(this.Txt_MaxRecordDuration12);
            this.Grp12.Controls.Add(this.Txt_UserPassWord12);
            this.Grp12.Controls.Add(this.Txt_Port12);
            this.Grp12.Controls.Add(this.Txt_MinRecordDuration12);
            this.Grp12.Controls.Add(this.Txt_UserName12);
            this.Grp12.Controls.Add(this.Txt_IP12);
            this.Grp12.Controls.Add(this.Txt_DeviceID12);
            this.Grp12.Controls.Add(this.Chk_IsRecord12);
            this.Grp12.Controls.Add(this.Chk_Enble12);
            this.Grp12.Controls.Add(this.Btn_Save12);
            this.Grp12.Controls.Add(this.Cmb_Binding12);
            this.Grp12.Controls.Add(this.Lbl_Binding12);
            this.Grp12.Controls.Add(this.Lbl_MaxRecordDuration12);
            this.Grp12.Controls.Add(this.Lbl_MinRecordDuration12);
            this.Grp12.Controls.Add(this.Lbl_UserPassWord12);
            this.Grp12.Controls.Add(this.Lbl_UserName12);
            this.Grp12.Controls.Add(this.Lbl_Port12);
            this.Grp12.Controls.Add(this.Lbl_IP12);
            this.Grp12.Controls.Add(this.Cmb_Model12);
            this.Grp12.Controls.Add(this.Lbl_Model12);
            this.Grp12.Controls.Add(this.Lbl_DeviceID12);
            this.Grp12.ForeColor = System.Drawing.Color.White;
            this.Grp12.Location = new System.Drawing.Point(425, 218);
            this.Grp12.Name = "Grp12";
            this.Grp12.Size = new System.Drawing.Size(364, 185);
            this.Grp12.TabIndex = 3;
            this.Grp12.TabStop = false;
            this.Grp12.Text = "车号识别摄像机4";
            // 
            // Btn_Preview12
            // 
            this.Btn_Preview12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview12.FlatAppearance.BorderSize = 0;
            this.Btn_Preview12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview12.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview12.Name = "Btn_Preview12";
            this.Btn_Preview12.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview12.TabIndex = 70;
            this.Btn_Preview12.Text = "button12";
            this.Btn_Preview12.UseVisualStyleBackColor = false;
            this.Btn_Preview12.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration12
            // 
            this.Txt_MaxRecordDuration12.Location = new System.Drawing.Point(261, 123);
            this.Txt_MaxRecordDuration12.Name = "Txt_MaxRecordDuration12";
            this.Txt_MaxRecordDuration12.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration12.TabIndex = 69;
            // 
            // Txt_UserPassWord12
            // 
            this.Txt_UserPassWord12.Location = new System.Drawing.Point(261, 95);
            this.Txt_UserPassWord12.Name = "Txt_UserPassWord12";
            this.Txt_UserPassWord12.PasswordChar = '●';
            this.Txt_UserPassWord12.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord12.TabIndex = 68;
            // 
            // Txt_Port12
            // 
            this.Txt_Port12.Location = new System.Drawing.Point(261, 67);
            this.Txt_Port12.Name = "Txt_Port12";
            this.Txt_Port12.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port12.TabIndex = 67;
            // 
            // Txt_MinRecordDuration12
            // 
            this.Txt_MinRecordDuration12.Location = new System.Drawing.Point(89, 123);
            this.Txt_MinRecordDuration12.Name = "Txt_MinRecordDuration12";
            this.Txt_MinRecordDuration12.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration12.TabIndex = 66;
            // 
            // Txt_UserName12
            // 
            this.Txt_UserName12.Location = new System.Drawing.Point(89, 95);
            this.Txt_UserName12.Name = "Txt_UserName12";
            this.Txt_UserName12.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName12.TabIndex = 65;
            // 
            // Txt_IP12
            // 
            this.Txt_IP12.Location = new System.Drawing.Point(89, 67);
            this.Txt_IP12.Name = "Txt_IP12";
            this.Txt_IP12.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP12.TabIndex = 64;
            // 
            // Txt_DeviceID12
            // 
            this.Txt_DeviceID12.Location = new System.Drawing.Point(89, 39);
            this.Txt_DeviceID12.Name = "Txt_DeviceID12";
            this.Txt_DeviceID12.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID12.TabIndex = 63;
            // 
            // Chk_IsRecord12
            // 
            this.Chk_IsRecord12.AutoSize = true;
            this.Chk_IsRecord12.Location = new System.Drawing.Point(64, 20);
            this.Chk_IsRecord12.Name = "Chk_IsRecord12";
            this.Chk_IsRecord12.Size = new System.Drawing.Size(48, 16);
            this.Chk_IsRecord12.TabIndex = 62;
            this.Chk_IsRecord12.Text = "录像";
            this.Chk_IsRecord12.UseVisualStyleBackColor = true;
            // 
            // Chk_Enble12
            // 
            this.Chk_Enble12.AutoSize = true;
            this.Chk_Enble12.Location = new System.Drawing.Point(10, 20);
            this.Chk_Enble12.Name = "Chk_Enble12";
            this.Chk_Enble12.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble12.TabIndex = 61;
            this.Chk_Enble12.Text = "启用";
            this.Chk_Enble12.UseVisualStyleBackColor = true;
            // 
            // Btn_Save12
            // 
            this.Btn_Save12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save12.FlatAppearance.BorderSize = 0;
            this.Btn_Save12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save12.Location = new System.Drawing.Point(273, 155);
            this.Btn_Save12.Name = "Btn_Save12";
            this.Btn_Save12.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save12.TabIndex = 60;
            this.Btn_Save12.Text = "button13";
            this.Btn_Save12.UseVisualStyleBackColor = false;
            this.Btn_Save12.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding12
            // 
            this.Cmb_Binding12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding12.FormattingEnabled = true;
            this.Cmb_Binding12.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding12.Location = new System.Drawing.Point(89, 151);
            this.Cmb_Binding12.Name = "Cmb_Binding12";
            this.Cmb_Binding12.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding12.TabIndex = 59;
            // 
            // Lbl_Binding12
            // 
            this.Lbl_Binding12.AutoSize = true;
            this.Lbl_Binding12.Location = new System.Drawing.Point(30, 155);
            this.Lbl_Binding12.Name = "Lbl_Binding12";
            this.Lbl_Binding12.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding12.TabIndex = 58;
            this.Lbl_Binding12.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration12
            // 
            this.Lbl_MaxRecordDuration12.AutoSize = true;
            this.Lbl_MaxRecordDuration12.Location = new System.Drawing.Point(181, 127);
            this.Lbl_MaxRecordDuration12.Name = "Lbl_MaxRecordDuration12";
            this.Lbl_MaxRecordDuration12.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration12.TabIndex = 57;
            this.Lbl_MaxRecordDuration12.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration12
            // 
            this.Lbl_MinRecordDuration12.AutoSize = true;
            this.Lbl_MinRecordDuration12.Location = new System.Drawing.Point(6, 127);
            this.Lbl_MinRecordDuration12.Name = "Lbl_MinRecordDuration12";
            this.Lbl_MinRecordDuration12.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration12.TabIndex = 56;
            this.Lbl_MinRecordDuration12.Text = "录像最短时间";
            // 
            // Lbl_UserPassWord12
            // 
            this.Lbl_UserPassWord12.AutoSize = true;
            this.Lbl_UserPassWord12.Location = new System.Drawing.Point(229, 99);
        }
    }
}
