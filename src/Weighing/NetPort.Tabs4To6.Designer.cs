using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using NLog;
using System.Data.SQLite;

namespace Weighing {
    public partial class NetPort : System.Windows.Forms.Form {
    /// <summary>
    /// Save and Preview buttons in every group share the same two click handlers.
    /// </summary>
    private void InitializeComponentPart4() {
        this.Lbl_IP14.Size = new System.Drawing.Size(17, 12);
        this.Lbl_IP14.TabIndex = 52;
        this.Lbl_IP14.Text = "IP";
        this.Cmb_Model14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Model14.FormattingEnabled = true;
        this.Cmb_Model14.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
        this.Cmb_Model14.Location = new System.Drawing.Point(261, 39);
        this.Cmb_Model14.Name = "Cmb_Model14";
        this.Cmb_Model14.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Model14.TabIndex = 51;
        this.Lbl_Model14.AutoSize = true;
        this.Lbl_Model14.Location = new System.Drawing.Point(229, 43);
        this.Lbl_Model14.Name = "Lbl_Model14";
        this.Lbl_Model14.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Model14.TabIndex = 50;
        this.Lbl_Model14.Text = "型号";
        this.Lbl_DeviceID14.AutoSize = true;
        this.Lbl_DeviceID14.Location = new System.Drawing.Point(42, 43);
        this.Lbl_DeviceID14.Name = "Lbl_DeviceID14";
        this.Lbl_DeviceID14.Size = new System.Drawing.Size(41, 12);
        this.Lbl_DeviceID14.TabIndex = 49;
        this.Lbl_DeviceID14.Text = "设备ID";
        // 
        // Grp13
        // 
        this.Grp13.Controls.Add(this.Btn_Preview13);
        this.Grp13.Controls.Add(this.Txt_MaxRecordDuration13);
        this.Grp13.Controls.Add(this.Txt_UserPassWord13);
        this.Grp13.Controls.Add(this.Txt_Port13);
        this.Grp13.Controls.Add(this.Txt_MinRecordDuration13);
        this.Grp13.Controls.Add(this.Txt_UserName13);
        this.Grp13.Controls.Add(this.Txt_IP13);
        this.Grp13.Controls.Add(this.Txt_DeviceID13);
        this.Grp13.Controls.Add(this.Chk_IsRecord13);
        this.Grp13.Controls.Add(this.Chk_Enble13);
        this.Grp13.Controls.Add(this.Btn_Save13);
        this.Grp13.Controls.Add(this.Cmb_Binding13);
        this.Grp13.Controls.Add(this.Lbl_Binding13);
        this.Grp13.Controls.Add(this.Lbl_MaxRecordDuration13);
        this.Grp13.Controls.Add(this.Lbl_MinRecordDuration13);
        this.Grp13.Controls.Add(this.Lbl_UserPassWord13);
        this.Grp13.Controls.Add(this.Lbl_UserName13);
        this.Grp13.Controls.Add(this.Lbl_Port13);
        this.Grp13.Controls.Add(this.Lbl_IP13);
        this.Grp13.Controls.Add(this.Cmb_Model13);
        this.Grp13.Controls.Add(this.Lbl_Model13);
        this.Grp13.Controls.Add(this.Lbl_DeviceID13);
        this.Grp13.ForeColor = System.Drawing.Color.White;
        this.Grp13.Location = new System.Drawing.Point(8, 20);
        this.Grp13.Name = "Grp13";
        this.Grp13.Size = new System.Drawing.Size(364, 185);
        this.Grp13.TabIndex = 2;
        this.Grp13.TabStop = false;
        this.Grp13.Text = "车号识别摄像机1";
        // 
        // Btn_Preview13
        // 
        this.Btn_Preview13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Preview13.FlatAppearance.BorderSize = 0;
        this.Btn_Preview13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Preview13.Location = new System.Drawing.Point(188, 155);
        this.Btn_Preview13.Name = "Btn_Preview13";
        this.Btn_Preview13.Size = new System.Drawing.Size(75, 23);
        this.Btn_Preview13.TabIndex = 28;
        this.Btn_Preview13.Text = "button26";
        this.Btn_Preview13.UseVisualStyleBackColor = false;
        this.Btn_Preview13.Click += new System.EventHandler(this.Btn_Preview_Click);
        // 
        // Txt_MaxRecordDuration13
        // 
        this.Txt_MaxRecordDuration13.Location = new System.Drawing.Point(259, 123);
        this.Txt_MaxRecordDuration13.Name = "Txt_MaxRecordDuration13";
        this.Txt_MaxRecordDuration13.Size = new System.Drawing.Size(87, 21);
        this.Txt_MaxRecordDuration13.TabIndex = 27;
        // 
        // Txt_UserPassWord13
        // 
        this.Txt_UserPassWord13.Location = new System.Drawing.Point(259, 95);
        this.Txt_UserPassWord13.Name = "Txt_UserPassWord13";
        this.Txt_UserPassWord13.PasswordChar = '●';
        this.Txt_UserPassWord13.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserPassWord13.TabIndex = 26;
        // 
        // Txt_Port13
        // 
        this.Txt_Port13.Location = new System.Drawing.Point(259, 67);
        this.Txt_Port13.Name = "Txt_Port13";
        this.Txt_Port13.Size = new System.Drawing.Size(87, 21);
        this.Txt_Port13.TabIndex = 25;
        // 
        // Txt_MinRecordDuration13
        // 
        this.Txt_MinRecordDuration13.Location = new System.Drawing.Point(87, 123);
        this.Txt_MinRecordDuration13.Name = "Txt_MinRecordDuration13";
        this.Txt_MinRecordDuration13.Size = new System.Drawing.Size(87, 21);
        this.Txt_MinRecordDuration13.TabIndex = 24;
        // 
        // Txt_UserName13
        // 
        this.Txt_UserName13.Location = new System.Drawing.Point(87, 95);
        this.Txt_UserName13.Name = "Txt_UserName13";
        this.Txt_UserName13.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserName13.TabIndex = 23;
        // 
        // Txt_IP13
        // 
        this.Txt_IP13.Location = new System.Drawing.Point(87, 67);
        this.Txt_IP13.Name = "Txt_IP13";
        this.Txt_IP13.Size = new System.Drawing.Size(87, 21);
        this.Txt_IP13.TabIndex = 22;
        // 
        // Txt_DeviceID13
        // 
        this.Txt_DeviceID13.Location = new System.Drawing.Point(87, 39);
        this.Txt_DeviceID13.Name = "Txt_DeviceID13";
        this.Txt_DeviceID13.Size = new System.Drawing.Size(87, 21);
        this.Txt_DeviceID13.TabIndex = 21;
        // 
        // Chk_IsRecord13
        // 
        this.Chk_IsRecord13.AutoSize = true;
        this.Chk_IsRecord13.Location = new System.Drawing.Point(62, 20);
        this.Chk_IsRecord13.Name = "Chk_IsRecord13";
        this.Chk_IsRecord13.Size = new System.Drawing.Size(48, 16);
        this.Chk_IsRecord13.TabIndex = 20;
        this.Chk_IsRecord13.Text = "录像";
        this.Chk_IsRecord13.UseVisualStyleBackColor = true;
        // 
        // Chk_Enble13
        // 
        this.Chk_Enble13.AutoSize = true;
        this.Chk_Enble13.Location = new System.Drawing.Point(8, 20);
        this.Chk_Enble13.Name = "Chk_Enble13";
        this.Chk_Enble13.Size = new System.Drawing.Size(48, 16);
        this.Chk_Enble13.TabIndex = 19;
        this.Chk_Enble13.Text = "启用";
        this.Chk_Enble13.UseVisualStyleBackColor = true;
        // 
        // Btn_Save13
        // 
        this.Btn_Save13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Save13.FlatAppearance.BorderSize = 0;
        this.Btn_Save13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Save13.Location = new System.Drawing.Point(271, 155);
        this.Btn_Save13.Name = "Btn_Save13";
        this.Btn_Save13.Size = new System.Drawing.Size(75, 23);
        this.Btn_Save13.TabIndex = 18;
        this.Btn_Save13.Text = "button1";
        this.Btn_Save13.UseVisualStyleBackColor = false;
        this.Btn_Save13.Click += new System.EventHandler(this.Btn_Save_Click);
        // 
        // Cmb_Binding13
        // 
        this.Cmb_Binding13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Binding13.FormattingEnabled = true;
        this.Cmb_Binding13.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
        this.Cmb_Binding13.Location = new System.Drawing.Point(87, 151);
        this.Cmb_Binding13.Name = "Cmb_Binding13";
        this.Cmb_Binding13.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Binding13.TabIndex = 17;
        // 
        // Lbl_Binding13
        // 
        this.Lbl_Binding13.AutoSize = true;
        this.Lbl_Binding13.Location = new System.Drawing.Point(28, 155);
        this.Lbl_Binding13.Name = "Lbl_Binding13";
        this.Lbl_Binding13.Size = new System.Drawing.Size(53, 12);
        this.Lbl_Binding13.TabIndex = 16;
        this.Lbl_Binding13.Text = "绑定称台";
        // 
        // Lbl_MaxRecordDuration13
        // 
        this.Lbl_MaxRecordDuration13.AutoSize = true;
        this.Lbl_MaxRecordDuration13.Location = new System.Drawing.Point(179, 127);
        this.Lbl_MaxRecordDuration13.Name = "Lbl_MaxRecordDuration13";
        this.Lbl_MaxRecordDuration13.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MaxRecordDuration13.TabIndex = 14;
        this.Lbl_MaxRecordDuration13.Text = "录像最长时间";
        // 
        // Lbl_MinRecordDuration13
        // 
        this.Lbl_MinRecordDuration13.AutoSize = true;
        this.Lbl_MinRecordDuration13.Location = new System.Drawing.Point(4, 127);
        this.Lbl_MinRecordDuration13.Name = "Lbl_MinRecordDuration13";
        this.Lbl_MinRecordDuration13.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MinRecordDuration13.TabIndex = 12;
        this.Lbl_MinRecordDuration13.Text = "录像最短时间";
        // 
        // Lbl_UserPassWord13
        // 
        this.Lbl_UserPassWord13.AutoSize = true;
        this.Lbl_UserPassWord13.Location = new System.Drawing.Point(227, 99);
        this.Lbl_UserPassWord13.Name = "Lbl_UserPassWord13";
        this.Lbl_UserPassWord13.Size = new System.Drawing.Size(29, 12);
        this.Lbl_UserPassWord13.TabIndex = 10;
        this.Lbl_UserPassWord13.Text = "密码";
        // 
        // Lbl_UserName13
        // 
        this.Lbl_UserName13.AutoSize = true;
        this.Lbl_UserName13.Location = new System.Drawing.Point(40, 99);
        this.Lbl_UserName13.Name = "Lbl_UserName13";
        this.Lbl_UserName13.Size = new System.Drawing.Size(41, 12);
        this.Lbl_UserName13.TabIndex = 8;
        this.Lbl_UserName13.Text = "用户名";
        // 
        // Lbl_Port13
        // 
        this.Lbl_Port13.AutoSize = true;
        this.Lbl_Port13.Location = new System.Drawing.Point(227, 71);
        this.Lbl_Port13.Name = "Lbl_Port13";
        this.Lbl_Port13.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Port13.TabIndex = 6;
        this.Lbl_Port13.Text = "端口";
        // 
        // Lbl_IP13
        // 
        this.Lbl_IP13.AutoSize = true;
        this.Lbl_IP13.Location = new System.Drawing.Point(64, 71);
        this.Lbl_IP13.Name = "Lbl_IP13";
        this.Lbl_IP13.Size = new System.Drawing.Size(17, 12);
        this.Lbl_IP13.TabIndex = 4;
        this.Lbl_IP13.Text = "IP";
        // 
        // Cmb_Model13
        // 
        this.Cmb_Model13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Model13.FormattingEnabled = true;
        this.Cmb_Model13.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
        this.Cmb_Model13.Location = new System.Drawing.Point(259, 39);
        this.Cmb_Model13.Name = "Cmb_Model13";
        this.Cmb_Model13.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Model13.TabIndex = 3;
        // 
        // Lbl_Model13
        // 
        this.Lbl_Model13.AutoSize = true;
        this.Lbl_Model13.Location = new System.Drawing.Point(227, 43);
        this.Lbl_Model13.Name = "Lbl_Model13";
        this.Lbl_Model13.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Model13.TabIndex = 2;
        this.Lbl_Model13.Text = "型号";
        // 
        // Lbl_DeviceID13
        // 
        this.Lbl_DeviceID13.AutoSize = true;
        this.Lbl_DeviceID13.Location = new System.Drawing.Point(40, 43);
        this.Lbl_DeviceID13.Name = "Lbl_DeviceID13";
        this.Lbl_DeviceID13.Size = new System.Drawing.Size(41, 12);
        this.Lbl_DeviceID13.TabIndex = 0;
        this.Lbl_DeviceID13.Text = "设备ID";
        // 
        // TP5
        // 
        this.TP5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.TP5.Controls.Add(this.Grp20);
        this.TP5.Controls.Add(this.Grp19);
        this.TP5.Controls.Add(this.Grp18);
        this.TP5.Controls.Add(this.Grp17);
        this.TP5.Location = new System.Drawing.Point(4, 22);
        this.TP5.Name = "TP5";
        this.TP5.Padding = new System.Windows.Forms.Padding(3);
        this.TP5.Size = new System.Drawing.Size(796, 422);
        this.TP5.TabIndex = 27;
        this.TP5.Text = "tabPage5";
        // 
        // Grp20
        // 
        this.Grp20.Controls.Add(this.Btn_Preview20);
        this.Grp20.Controls.Add(this.Txt_MaxRecordDuration20);
        this.Grp20.Controls.Add(this.Txt_UserPassWord20);
        this.Grp20.Controls.Add(this.Txt_Port20);
        this.Grp20.Controls.Add(this.Txt_MinRecordDuration20);
        this.Grp20.Controls.Add(this.Txt_UserName20);
        this.Grp20.Controls.Add(this.Txt_IP20);
        this.Grp20.Controls.Add(this.Txt_DeviceID20);
        this.Grp20.Controls.Add(this.Chk_IsRecord20);
        this.Grp20.Controls.Add(this.Chk_Enble20);
        this.Grp20.Controls.Add(this.Btn_Save20);
        this.Grp20.Controls.Add(this.Cmb_Binding20);
        this.Grp20.Controls.Add(this.Lbl_Binding20);
        this.Grp20.Controls.Add(this.Lbl_MaxRecordDuration20);
        this.Grp20.Controls.Add(this.Lbl_MinRecordDuration20);
        this.Grp20.Controls.Add(this.Lbl_UserPassWord20);
        this.Grp20.Controls.Add(this.Lbl_UserName20);
        this.Grp20.Controls.Add(this.Lbl_Port20);
        this.Grp20.Controls.Add(this.Lbl_IP20);
        this.Grp20.Controls.Add(this.Cmb_Model20);
        this.Grp20.Controls.Add(this.Lbl_Model20);
        this.Grp20.Controls.Add(this.Lbl_DeviceID20);
        this.Grp20.ForeColor = System.Drawing.Color.White;
        this.Grp20.Location = new System.Drawing.Point(425, 218);
        this.Grp20.Name = "Grp20";
        this.Grp20.Size = new System.Drawing.Size(364, 185);
        this.Grp20.TabIndex = 3;
        this.Grp20.TabStop = false;
        this.Grp20.Text = "车号识别摄像机4";
        // 
        // Btn_Preview20
        // 
        this.Btn_Preview20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Preview20.FlatAppearance.BorderSize = 0;
        this.Btn_Preview20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Preview20.Location = new System.Drawing.Point(188, 156);
        this.Btn_Preview20.Name = "Btn_Preview20";
        this.Btn_Preview20.Size = new System.Drawing.Size(75, 23);
        this.Btn_Preview20.TabIndex = 70;
        this.Btn_Preview20.Text = "button28";
        this.Btn_Preview20.UseVisualStyleBackColor = false;
        this.Btn_Preview20.Click += new System.EventHandler(this.Btn_Preview_Click);
        // 
        // Txt_MaxRecordDuration20
        // 
        this.Txt_MaxRecordDuration20.Location = new System.Drawing.Point(261, 123);
        this.Txt_MaxRecordDuration20.Name = "Txt_MaxRecordDuration20";
        this.Txt_MaxRecordDuration20.Size = new System.Drawing.Size(87, 21);
        this.Txt_MaxRecordDuration20.TabIndex = 69;
        // 
        // Txt_UserPassWord20
        // 
        this.Txt_UserPassWord20.Location = new System.Drawing.Point(261, 95);
        this.Txt_UserPassWord20.Name = "Txt_UserPassWord20";
        this.Txt_UserPassWord20.PasswordChar = '●';
        this.Txt_UserPassWord20.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserPassWord20.TabIndex = 68;
        // 
        // Txt_Port20
        // 
        this.Txt_Port20.Location = new System.Drawing.Point(261, 67);
        this.Txt_Port20.Name = "Txt_Port20";
        this.Txt_Port20.Size = new System.Drawing.Size(87, 21);
        this.Txt_Port20.TabIndex = 67;
        // 
        // Txt_MinRecordDuration20
        // 
        this.Txt_MinRecordDuration20.Location = new System.Drawing.Point(89, 123);
        this.Txt_MinRecordDuration20.Name = "Txt_MinRecordDuration20";
        this.Txt_MinRecordDuration20.Size = new System.Drawing.Size(87, 21);
        this.Txt_MinRecordDuration20.TabIndex = 66;
        // 
        // Txt_UserName20
        // 
        this.Txt_UserName20.Location = new System.Drawing.Point(89, 95);
        this.Txt_UserName20.Name = "Txt_UserName20";
        this.Txt_UserName20.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserName20.TabIndex = 65;
        // 
        // Txt_IP20
        // 
        this.Txt_IP20.Location = new System.Drawing.Point(89, 67);
        this.Txt_IP20.Name = "Txt_IP20";
        this.Txt_IP20.Size = new System.Drawing.Size(87, 21);
        this.Txt_IP20.TabIndex = 64;
        // 
        // Txt_DeviceID20
        // 
        this.Txt_DeviceID20.Location = new System.Drawing.Point(89, 39);
        this.Txt_DeviceID20.Name = "Txt_DeviceID20";
        this.Txt_DeviceID20.Size = new System.Drawing.Size(87, 21);
        this.Txt_DeviceID20.TabIndex = 63;
        // 
        // Chk_IsRecord20
        // 
        this.Chk_IsRecord20.AutoSize = true;
        this.Chk_IsRecord20.Location = new System.Drawing.Point(64, 20);
        this.Chk_IsRecord20.Name = "Chk_IsRecord20";
        this.Chk_IsRecord20.Size = new System.Drawing.Size(48, 16);
        this.Chk_IsRecord20.TabIndex = 62;
        this.Chk_IsRecord20.Text = "录像";
        this.Chk_IsRecord20.UseVisualStyleBackColor = true;
        // 
        // Chk_Enble20
        // 
        this.Chk_Enble20.AutoSize = true;
        this.Chk_Enble20.Location = new System.Drawing.Point(10, 20);
        this.Chk_Enble20.Name = "Chk_Enble20";
        this.Chk_Enble20.Size = new System.Drawing.Size(48, 16);
        this.Chk_Enble20.TabIndex = 61;
        this.Chk_Enble20.Text = "启用";
        this.Chk_Enble20.UseVisualStyleBackColor = true;
        // 
        // Btn_Save20
        // 
        this.Btn_Save20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Save20.FlatAppearance.BorderSize = 0;
        this.Btn_Save20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Save20.Location = new System.Drawing.Point(273, 155);
        this.Btn_Save20.Name = "Btn_Save20";
        this.Btn_Save20.Size = new System.Drawing.Size(75, 23);
        this.Btn_Save20.TabIndex = 60;
        this.Btn_Save20.Text = "button29";
        this.Btn_Save20.UseVisualStyleBackColor = false;
        this.Btn_Save20.Click += new System.EventHandler(this.Btn_Save_Click);
        // 
        // Cmb_Binding20
        // 
        this.Cmb_Binding20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Binding20.FormattingEnabled = true;
        this.Cmb_Binding20.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
        this.Cmb_Binding20.Location = new System.Drawing.Point(89, 151);
        this.Cmb_Binding20.Name = "Cmb_Binding20";
        this.Cmb_Binding20.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Binding20.TabIndex = 59;
        // 
        // Lbl_Binding20
        // 
        this.Lbl_Binding20.AutoSize = true;
        this.Lbl_Binding20.Location = new System.Drawing.Point(30, 155);
        this.Lbl_Binding20.Name = "Lbl_Binding20";
        this.Lbl_Binding20.Size = new System.Drawing.Size(53, 12);
        this.Lbl_Binding20.TabIndex = 58;
        this.Lbl_Binding20.Text = "绑定称台";
        // 
        // Lbl_MaxRecordDuration20
        // 
        this.Lbl_MaxRecordDuration20.AutoSize = true;
        this.Lbl_MaxRecordDuration20.Location = new System.Drawing.Point(181, 127);
        this.Lbl_MaxRecordDuration20.Name = "Lbl_MaxRecordDuration20";
        this.Lbl_MaxRecordDuration20.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MaxRecordDuration20.TabIndex = 57;
        this.Lbl_MaxRecordDuration20.Text = "录像最长时间";
        // 
        // Lbl_MinRecordDuration20
        // 
        this.Lbl_MinRecordDuration20.AutoSize = true;
        this.Lbl_MinRecordDuration20.Location = new System.Drawing.Point(6, 127);
        this.Lbl_MinRecordDuration20.Name = "Lbl_MinRecordDuration20";
        this.Lbl_MinRecordDuration20.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MinRecordDuration20.TabIndex = 56;
        this.Lbl_MinRecordDuration20.Text = "录像最短时间";
        // 
        // Lbl_UserPassWord20
        // 
        this.Lbl_UserPassWord20.AutoSize = true;
        this.Lbl_UserPassWord20.Location = new System.Drawing.Point(229, 99);
        this.Lbl_UserPassWord20.Name = "Lbl_UserPassWord20";
        this.Lbl_UserPassWord20.Size = new System.Drawing.Size(29, 12);
        this.Lbl_UserPassWord20.TabIndex = 55;
        this.Lbl_UserPassWord20.Text = "密码";
        // 
        // Lbl_UserName20
        // 
        this.Lbl_UserName20.AutoSize = true;
        this.Lbl_UserName20.Location = new System.Drawing.Point(42, 99);
        this.Lbl_UserName20.Name = "Lbl_UserName20";
        this.Lbl_UserName20.Size = new System.Drawing.Size(41, 12);
        this.Lbl_UserName20.TabIndex = 54;
        this.Lbl_UserName20.Text = "用户名";
        // 
        // Lbl_Port20
        // 
        this.Lbl_Port20.AutoSize = true;
        this.Lbl_Port20.Location = new System.Drawing.Point(229, 71);
        this.Lbl_Port20.Name = "Lbl_Port20";
        this.Lbl_Port20.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Port20.TabIndex = 53;
        this.Lbl_Port20.Text = "端口";
        // 
        // Lbl_IP20
        // 
        this.Lbl_IP20.AutoSize = true;
        this.Lbl_IP20.Location = new System.Drawing.Point(66, 71);
        this.Lbl_IP20.Name = "Lbl_IP20";
        this.Lbl_IP20.Size = new System.Drawing.Size(17, 12);
        this.Lbl_IP20.TabIndex = 52;
        this.Lbl_IP20.Text = "IP";
        // 
        // Cmb_Model20
        // 
        this.Cmb_Model20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Model20.FormattingEnabled = true;
        this.Cmb_Model20.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
        this.Cmb_Model20.Location = new System.Drawing.Point(261, 39);
        this.Cmb_Model20.Name = "Cmb_Model20";
        this.Cmb_Model20.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Model20.TabIndex = 51;
        this.Lbl_Model20.AutoSize = true;
        this.Lbl_Model20.Location = new System.Drawing.Point(229, 43);
        this.Lbl_Model20.Name = "Lbl_Model20";
        this.Lbl_Model20.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Model20.TabIndex = 50;
        this.Lbl_Model20.Text = "型号";
        this.Lbl_DeviceID20.AutoSize = true;
        this.Lbl_DeviceID20.Location = new System.Drawing.Point(42, 43);
        this.Lbl_DeviceID20.Name = "Lbl_DeviceID20";
        this.Lbl_DeviceID20.Size = new System.Drawing.Size(41, 12);
        this.Lbl_DeviceID20.TabIndex = 49;
        this.Lbl_DeviceID20.Text = "设备ID";
        // 
        // Grp19
        // 
        this.Grp19.Controls.Add(this.Btn_Preview19);
        this.Grp19.Controls.Add(this.Txt_MaxRecordDuration19);
        this.Grp19.Controls.Add(this.Txt_UserPassWord19);
        this.Grp19.Controls.Add(this.Txt_Port19);
        this.Grp19.Controls.Add(this.Txt_MinRecordDuration19);
        this.Grp19.Controls.Add(this.Txt_UserName19);
        this.Grp19.Controls.Add(this.Txt_IP19);
        this.Grp19.Controls.Add(this.Txt_DeviceID19);
        this.Grp19.Controls.Add(this.Chk_IsRecord19);
        this.Grp19.Controls.Add(this.Chk_Enble19);
        this.Grp19.Controls.Add(this.Btn_Save19);
        this.Grp19.Controls.Add(this.Cmb_Binding19);
        this.Grp19.Controls.Add(this.Lbl_Binding19);
        this.Grp19.Controls.Add(this.Lbl_MaxRecordDuration19);
        this.Grp19.Controls.Add(this.Lbl_MinRecordDuration19);
        this.Grp19.Controls.Add(this.Lbl_UserPassWord19);
        this.Grp19.Controls.Add(this.Lbl_UserName19);
        this.Grp19.Controls.Add(this.Lbl_Port19);
        this.Grp19.Controls.Add(this.Lbl_IP19);
        this.Grp19.Controls.Add(this.Cmb_Model19);
        this.Grp19.Controls.Add(this.Lbl_Model19);
        this.Grp19.Controls.Add(this.Lbl_DeviceID19);
        this.Grp19.ForeColor = System.Drawing.Color.White;
        this.Grp19.Location = new System.Drawing.Point(8, 218);
        this.Grp19.Name = "Grp19";
        this.Grp19.Size = new System.Drawing.Size(364, 185);
        this.Grp19.TabIndex = 4;
        this.Grp19.TabStop = false;
        this.Grp19.Text = "车号识别摄像机3";
        // 
        // Btn_Preview19
        // 
        this.Btn_Preview19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Preview19.FlatAppearance.BorderSize = 0;
        this.Btn_Preview19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Preview19.Location = new System.Drawing.Point(188, 156);
        this.Btn_Preview19.Name = "Btn_Preview19";
        this.Btn_Preview19.Size = new System.Drawing.Size(75, 23);
        this.Btn_Preview19.TabIndex = 70;
        this.Btn_Preview19.Text = "button30";
        this.Btn_Preview19.UseVisualStyleBackColor = false;
        this.Btn_Preview19.Click += new System.EventHandler(this.Btn_Preview_Click);
        // 
        // Txt_MaxRecordDuration19
        // 
        this.Txt_MaxRecordDuration19.Location = new System.Drawing.Point(261, 124);
        this.Txt_MaxRecordDuration19.Name = "Txt_MaxRecordDuration19";
        this.Txt_MaxRecordDuration19.Size = new System.Drawing.Size(87, 21);
        this.Txt_MaxRecordDuration19.TabIndex = 69;
        // 
        // Txt_UserPassWord19
        // 
        this.Txt_UserPassWord19.Location = new System.Drawing.Point(261, 96);
        this.Txt_UserPassWord19.Name = "Txt_UserPassWord19";
        this.Txt_UserPassWord19.PasswordChar = '●';
        this.Txt_UserPassWord19.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserPassWord19.TabIndex = 68;
        // 
        // Txt_Port19
        // 
        this.Txt_Port19.Location = new System.Drawing.Point(261, 68);
        this.Txt_Port19.Name = "Txt_Port19";
        this.Txt_Port19.Size = new System.Drawing.Size(87, 21);
        this.Txt_Port19.TabIndex = 67;
        // 
        // Txt_MinRecordDuration19
        // 
        this.Txt_MinRecordDuration19.Location = new System.Drawing.Point(89, 124);
        this.Txt_MinRecordDuration19.Name = "Txt_MinRecordDuration19";
        this.Txt_MinRecordDuration19.Size = new System.Drawing.Size(87, 21);
        this.Txt_MinRecordDuration19.TabIndex = 66;
        // 
        // Txt_UserName19
        // 
        this.Txt_UserName19.Location = new System.Drawing.Point(89, 96);
        this.Txt_UserName19.Name = "Txt_UserName19";
        this.Txt_UserName19.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserName19.TabIndex = 65;
        // 
        // Txt_IP19
        // 
        this.Txt_IP19.Location = new System.Drawing.Point(89, 68);
        this.Txt_IP19.Name = "Txt_IP19";
        this.Txt_IP19.Size = new System.Drawing.Size(87, 21);
        this.Txt_IP19.TabIndex = 64;
        // 
        // Txt_DeviceID19
        // 
        this.Txt_DeviceID19.Location = new System.Drawing.Point(89, 40);
        this.Txt_DeviceID19.Name = "Txt_DeviceID19";
        this.Txt_DeviceID19.Size = new System.Drawing.Size(87, 21);
        this.Txt_DeviceID19.TabIndex = 63;
        // 
        // Chk_IsRecord19
        // 
        this.Chk_IsRecord19.AutoSize = true;
        this.Chk_IsRecord19.Location = new System.Drawing.Point(64, 21);
        this.Chk_IsRecord19.Name = "Chk_IsRecord19";
        this.Chk_IsRecord19.Size = new System.Drawing.Size(48, 16);
        this.Chk_IsRecord19.TabIndex = 62;
        this.Chk_IsRecord19.Text = "录像";
        this.Chk_IsRecord19.UseVisualStyleBackColor = true;
        // 
        // Chk_Enble19
        // 
        this.Chk_Enble19.AutoSize = true;
        this.Chk_Enble19.Location = new System.Drawing.Point(10, 21);
        this.Chk_Enble19.Name = "Chk_Enble19";
        this.Chk_Enble19.Size = new System.Drawing.Size(48, 16);
        this.Chk_Enble19.TabIndex = 61;
        this.Chk_Enble19.Text = "启用";
        this.Chk_Enble19.UseVisualStyleBackColor = true;
        // 
        // Btn_Save19
        // 
        this.Btn_Save19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Save19.FlatAppearance.BorderSize = 0;
        this.Btn_Save19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Save19.Location = new System.Drawing.Point(273, 156);
        this.Btn_Save19.Name = "Btn_Save19";
        this.Btn_Save19.Size = new System.Drawing.Size(75, 23);
        this.Btn_Save19.TabIndex = 60;
        this.Btn_Save19.Text = "button31";
        this.Btn_Save19.UseVisualStyleBackColor = false;
        this.Btn_Save19.Click += new System.EventHandler(this.Btn_Save_Click);
        // 
        // Cmb_Binding19
        // 
        this.Cmb_Binding19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Binding19.FormattingEnabled = true;
        this.Cmb_Binding19.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
        this.Cmb_Binding19.Location = new System.Drawing.Point(89, 152);
        this.Cmb_Binding19.Name = "Cmb_Binding19";
        this.Cmb_Binding19.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Binding19.TabIndex = 59;
        // 
        // Lbl_Binding19
        // 
        this.Lbl_Binding19.AutoSize = true;
        this.Lbl_Binding19.Location = new System.Drawing.Point(30, 156);
        this.Lbl_Binding19.Name = "Lbl_Binding19";
        this.Lbl_Binding19.Size = new System.Drawing.Size(53, 12);
        this.Lbl_Binding19.TabIndex = 58;
        this.Lbl_Binding19.Text = "绑定称台";
        // 
        // Lbl_MaxRecordDuration19
        // 
        this.Lbl_MaxRecordDuration19.AutoSize = true;
        this.Lbl_MaxRecordDuration19.Location = new System.Drawing.Point(181, 128);
        this.Lbl_MaxRecordDuration19.Name = "Lbl_MaxRecordDuration19";
        this.Lbl_MaxRecordDuration19.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MaxRecordDuration19.TabIndex = 57;
        this.Lbl_MaxRecordDuration19.Text = "录像最长时间";
        // 
        // Lbl_MinRecordDuration19
        // 
        this.Lbl_MinRecordDuration19.AutoSize = true;
        this.Lbl_MinRecordDuration19.Location = new System.Drawing.Point(6, 128);
        this.Lbl_MinRecordDuration19.Name = "Lbl_MinRecordDuration19";
        this.Lbl_MinRecordDuration19.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MinRecordDuration19.TabIndex = 56;
        this.Lbl_MinRecordDuration19.Text = "录像最短时间";
        // 
        // Lbl_UserPassWord19
        // 
        this.Lbl_UserPassWord19.AutoSize = true;
        this.Lbl_UserPassWord19.Location = new System.Drawing.Point(229, 100);
        this.Lbl_UserPassWord19.Name = "Lbl_UserPassWord19";
        this.Lbl_UserPassWord19.Size = new System.Drawing.Size(29, 12);
        this.Lbl_UserPassWord19.TabIndex = 55;
        this.Lbl_UserPassWord19.Text = "密码";
        // 
        // Lbl_UserName19
        // 
        this.Lbl_UserName19.AutoSize = true;
        this.Lbl_UserName19.Location = new System.Drawing.Point(42, 100);
        this.Lbl_UserName19.Name = "Lbl_UserName19";
        this.Lbl_UserName19.Size = new System.Drawing.Size(41, 12);
        this.Lbl_UserName19.TabIndex = 54;
        this.Lbl_UserName19.Text = "用户名";
        // 
        // Lbl_Port19
        // 
        this.Lbl_Port19.AutoSize = true;
        this.Lbl_Port19.Location = new System.Drawing.Point(229, 72);
        this.Lbl_Port19.Name = "Lbl_Port19";
        this.Lbl_Port19.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Port19.TabIndex = 53;
        this.Lbl_Port19.Text = "端口";
        // 
        // Lbl_IP19
        // 
        this.Lbl_IP19.AutoSize = true;
        this.Lbl_IP19.Location = new System.Drawing.Point(66, 72);
        this.Lbl_IP19.Name = "Lbl_IP19";
        this.Lbl_IP19.Size = new System.Drawing.Size(17, 12);
        this.Lbl_IP19.TabIndex = 52;
        this.Lbl_IP19.Text = "IP";
        // 
        // Cmb_Model19
        // 
        this.Cmb_Model19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Model19.FormattingEnabled = true;
        this.Cmb_Model19.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
        this.Cmb_Model19.Location = new System.Drawing.Point(261, 40);
        this.Cmb_Model19.Name = "Cmb_Model19";
        this.Cmb_Model19.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Model19.TabIndex = 51;
        this.Lbl_Model19.AutoSize = true;
        this.Lbl_Model19.Location = new System.Drawing.Point(229, 44);
        this.Lbl_Model19.Name = "Lbl_Model19";
        this.Lbl_Model19.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Model19.TabIndex = 50;
        this.Lbl_Model19.Text = "型号";
        this.Lbl_DeviceID19.AutoSize = true;
        this.Lbl_DeviceID19.Location = new System.Drawing.Point(42, 44);
        this.Lbl_DeviceID19.Name = "Lbl_DeviceID19";
        this.Lbl_DeviceID19.Size = new System.Drawing.Size(41, 12);
        this.Lbl_DeviceID19.TabIndex = 49;
        this.Lbl_DeviceID19.Text = "设备ID";
        // 
        // Grp18
        // 
        this.Grp18.Controls.Add(this.Btn_Preview18);
        this.Grp18.Controls.Add(this.Txt_MaxRecordDuration18);
        this.Grp18.Controls.Add(this.Txt_UserPassWord18);
        this.Grp18.Controls.Add(this.Txt_Port18);
        this.Grp18.Controls.Add(this.Txt_MinRecordDuration18);
        this.Grp18.Controls.Add(this.Txt_UserName18);
        this.Grp18.Controls.Add(this.Txt_IP18);
        this.Grp18.Controls.Add(this.Txt_DeviceID18);
        this.Grp18.Controls.Add(this.Chk_IsRecord18);
        this.Grp18.Controls.Add(this.Chk_Enble18);
        this.Grp18.Controls.Add(this.Btn_Save18);
        this.Grp18.Controls.Add(this.Cmb_Binding18);
        this.Grp18.Controls.Add(this.Lbl_Binding18);
        this.Grp18.Controls.Add(this.Lbl_MaxRecordDuration18);
        this.Grp18.Controls.Add(this.Lbl_MinRecordDuration18);
        this.Grp18.Controls.Add(this.Lbl_UserPassWord18);
        this.Grp18.Controls.Add(this.Lbl_UserName18);
        this.Grp18.Controls.Add(this.Lbl_Port18);
        this.Grp18.Controls.Add(this.Lbl_IP18);
        this.Grp18.Controls.Add(this.Cmb_Model18);
        this.Grp18.Controls.Add(this.Lbl_Model18);
        this.Grp18.Controls.Add(this.Lbl_DeviceID18);
        this.Grp18.ForeColor = System.Drawing.Color.White;
        this.Grp18.Location = new System.Drawing.Point(425, 20);
        this.Grp18.Name = "Grp18";
        this.Grp18.Size = new System.Drawing.Size(364, 185);
        this.Grp18.TabIndex = 5;
        this.Grp18.TabStop = false;
        this.Grp18.Text = "车号识别摄像机2";
        // 
        // Btn_Preview18
        // 
        this.Btn_Preview18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Preview18.FlatAppearance.BorderSize = 0;
        this.Btn_Preview18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Preview18.Location = new System.Drawing.Point(188, 156);
        this.Btn_Preview18.Name = "Btn_Preview18";
        this.Btn_Preview18.Size = new System.Drawing.Size(75, 23);
        this.Btn_Preview18.TabIndex = 29;
        this.Btn_Preview18.Text = "button32";
        this.Btn_Preview18.UseVisualStyleBackColor = false;
        this.Btn_Preview18.Click += new System.EventHandler(this.Btn_Preview_Click);
        // 
        // Txt_MaxRecordDuration18
        // 
        this.Txt_MaxRecordDuration18.Location = new System.Drawing.Point(261, 123);
        this.Txt_MaxRecordDuration18.Name = "Txt_MaxRecordDuration18";
        this.Txt_MaxRecordDuration18.Size = new System.Drawing.Size(87, 21);
        this.Txt_MaxRecordDuration18.TabIndex = 69;
        // 
        // Txt_UserPassWord18
        // 
        this.Txt_UserPassWord18.Location = new System.Drawing.Point(261, 95);
        this.Txt_UserPassWord18.Name = "Txt_UserPassWord18";
        this.Txt_UserPassWord18.PasswordChar = '●';
        this.Txt_UserPassWord18.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserPassWord18.TabIndex = 68;
        // 
        // Txt_Port18
        // 
        this.Txt_Port18.Location = new System.Drawing.Point(261, 67);
        this.Txt_Port18.Name = "Txt_Port18";
        this.Txt_Port18.Size = new System.Drawing.Size(87, 21);
        this.Txt_Port18.TabIndex = 67;
        // 
        // Txt_MinRecordDuration18
        // 
        this.Txt_MinRecordDuration18.Location = new System.Drawing.Point(89, 123);
        this.Txt_MinRecordDuration18.Name = "Txt_MinRecordDuration18";
        this.Txt_MinRecordDuration18.Size = new System.Drawing.Size(87, 21);
        this.Txt_MinRecordDuration18.TabIndex = 66;
        // 
        // Txt_UserName18
        // 
        this.Txt_UserName18.Location = new System.Drawing.Point(89, 95);
        this.Txt_UserName18.Name = "Txt_UserName18";
        this.Txt_UserName18.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserName18.TabIndex = 65;
        // 
        // Txt_IP18
        // 
        this.Txt_IP18.Location = new System.Drawing.Point(89, 67);
        this.Txt_IP18.Name = "Txt_IP18";
        this.Txt_IP18.Size = new System.Drawing.Size(87, 21);
        this.Txt_IP18.TabIndex = 64;
        // 
        // Txt_DeviceID18
        // 
        this.Txt_DeviceID18.Location = new System.Drawing.Point(89, 39);
        this.Txt_DeviceID18.Name = "Txt_DeviceID18";
        this.Txt_DeviceID18.Size = new System.Drawing.Size(87, 21);
        this.Txt_DeviceID18.TabIndex = 63;
        // 
        // Chk_IsRecord18
        // 
        this.Chk_IsRecord18.AutoSize = true;
        this.Chk_IsRecord18.Location = new System.Drawing.Point(64, 20);
        this.Chk_IsRecord18.Name = "Chk_IsRecord18";
        this.Chk_IsRecord18.Size = new System.Drawing.Size(48, 16);
        this.Chk_IsRecord18.TabIndex = 62;
        this.Chk_IsRecord18.Text = "录像";
        this.Chk_IsRecord18.UseVisualStyleBackColor = true;
        // 
        // Chk_Enble18
        // 
        this.Chk_Enble18.AutoSize = true;
        this.Chk_Enble18.Location = new System.Drawing.Point(10, 20);
        this.Chk_Enble18.Name = "Chk_Enble18";
        this.Chk_Enble18.Size = new System.Drawing.Size(48, 16);
        this.Chk_Enble18.TabIndex = 61;
        this.Chk_Enble18.Text = "启用";
        this.Chk_Enble18.UseVisualStyleBackColor = true;
        // 
        // Btn_Save18
        // 
        this.Btn_Save18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Save18.FlatAppearance.BorderSize = 0;
        this.Btn_Save18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Save18.Location = new System.Drawing.Point(273, 155);
        this.Btn_Save18.Name = "Btn_Save18";
        this.Btn_Save18.Size = new System.Drawing.Size(75, 23);
        this.Btn_Save18.TabIndex = 60;
        this.Btn_Save18.Text = "button33";
        this.Btn_Save18.UseVisualStyleBackColor = false;
        this.Btn_Save18.Click += new System.EventHandler(this.Btn_Save_Click);
        // 
        // Cmb_Binding18
        // 
        this.Cmb_Binding18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Binding18.FormattingEnabled = true;
        this.Cmb_Binding18.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
        this.Cmb_Binding18.Location = new System.Drawing.Point(89, 151);
        this.Cmb_Binding18.Name = "Cmb_Binding18";
        this.Cmb_Binding18.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Binding18.TabIndex = 59;
        // 
        // Lbl_Binding18
        // 
        this.Lbl_Binding18.AutoSize = true;
        this.Lbl_Binding18.Location = new System.Drawing.Point(30, 155);
        this.Lbl_Binding18.Name = "Lbl_Binding18";
        this.Lbl_Binding18.Size = new System.Drawing.Size(53, 12);
        this.Lbl_Binding18.TabIndex = 58;
        this.Lbl_Binding18.Text = "绑定称台";
        // 
        // Lbl_MaxRecordDuration18
        // 
        this.Lbl_MaxRecordDuration18.AutoSize = true;
        this.Lbl_MaxRecordDuration18.Location = new System.Drawing.Point(181, 127);
        this.Lbl_MaxRecordDuration18.Name = "Lbl_MaxRecordDuration18";
        this.Lbl_MaxRecordDuration18.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MaxRecordDuration18.TabIndex = 57;
        this.Lbl_MaxRecordDuration18.Text = "录像最长时间";
        // 
        // Lbl_MinRecordDuration18
        // 
        this.Lbl_MinRecordDuration18.AutoSize = true;
        this.Lbl_MinRecordDuration18.Location = new System.Drawing.Point(6, 127);
        this.Lbl_MinRecordDuration18.Name = "Lbl_MinRecordDuration18";
        this.Lbl_MinRecordDuration18.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MinRecordDuration18.TabIndex = 56;
        this.Lbl_MinRecordDuration18.Text = "录像最短时间";
        // 
        // Lbl_UserPassWord18
        // 
        this.Lbl_UserPassWord18.AutoSize = true;
        this.Lbl_UserPassWord18.Location = new System.Drawing.Point(229, 99);
        this.Lbl_UserPassWord18.Name = "Lbl_UserPassWord18";
        this.Lbl_UserPassWord18.Size = new System.Drawing.Size(29, 12);
        this.Lbl_UserPassWord18.TabIndex = 55;
        this.Lbl_UserPassWord18.Text = "密码";
        // 
        // Lbl_UserName18
        // 
        this.Lbl_UserName18.AutoSize = true;
        this.Lbl_UserName18.Location = new System.Drawing.Point(42, 99);
        this.Lbl_UserName18.Name = "Lbl_UserName18";
        this.Lbl_UserName18.Size = new System.Drawing.Size(41, 12);
        this.Lbl_UserName18.TabIndex = 54;
        this.Lbl_UserName18.Text = "用户名";
        // 
        // Lbl_Port18
        // 
        this.Lbl_Port18.AutoSize = true;
        this.Lbl_Port18.Location = new System.Drawing.Point(229, 71);
        this.Lbl_Port18.Name = "Lbl_Port18";
        this.Lbl_Port18.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Port18.TabIndex = 53;
        this.Lbl_Port18.Text = "端口";
        // 
        // Lbl_IP18
        // 
        this.Lbl_IP18.AutoSize = true;
        this.Lbl_IP18.Location = new System.Drawing.Point(66, 71);
        this.Lbl_IP18.Name = "Lbl_IP18";
        this.Lbl_IP18.Size = new System.Drawing.Size(17, 12);
        this.Lbl_IP18.TabIndex = 52;
        this.Lbl_IP18.Text = "IP";
        // 
        // Cmb_Model18
        // 
        this.Cmb_Model18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Model18.FormattingEnabled = true;
        this.Cmb_Model18.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
        this.Cmb_Model18.Location = new System.Drawing.Point(261, 39);
        this.Cmb_Model18.Name = "Cmb_Model18";
        this.Cmb_Model18.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Model18.TabIndex = 51;
        this.Lbl_Model18.AutoSize = true;
        this.Lbl_Model18.Location = new System.Drawing.Point(229, 43);
        this.Lbl_Model18.Name = "Lbl_Model18";
        this.Lbl_Model18.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Model18.TabIndex = 50;
        this.Lbl_Model18.Text = "型号";
        this.Lbl_DeviceID18.AutoSize = true;
        this.Lbl_DeviceID18.Location = new System.Drawing.Point(42, 43);
        this.Lbl_DeviceID18.Name = "Lbl_DeviceID18";
        this.Lbl_DeviceID18.Size = new System.Drawing.Size(41, 12);
        this.Lbl_DeviceID18.TabIndex = 49;
        this.Lbl_DeviceID18.Text = "设备ID";
        // 
        // Grp17
        // 
        this.Grp17.Controls.Add(this.Btn_Preview17);
        this.Grp17.Controls.Add(this.Txt_MaxRecordDuration17);
        this.Grp17.Controls.Add(this.Txt_UserPassWord17);
        this.Grp17.Controls.Add(this.Txt_Port17);
        this.Grp17.Controls.Add(this.Txt_MinRecordDuration17);
        this.Grp17.Controls.Add(this.Txt_UserName17);
        this.Grp17.Controls.Add(this.Txt_IP17);
        this.Grp17.Controls.Add(this.Txt_DeviceID17);
        this.Grp17.Controls.Add(this.Chk_IsRecord17);
        this.Grp17.Controls.Add(this.Chk_Enble17);
        this.Grp17.Controls.Add(this.Btn_Save17);
        this.Grp17.Controls.Add(this.Cmb_Binding17);
        this.Grp17.Controls.Add(this.Lbl_Binding17);
        this.Grp17.Controls.Add(this.Lbl_MaxRecordDuration17);
        this.Grp17.Controls.Add(this.Lbl_MinRecordDuration17);
        this.Grp17.Controls.Add(this.Lbl_UserPassWord17);
        this.Grp17.Controls.Add(this.Lbl_UserName17);
        this.Grp17.Controls.Add(this.Lbl_Port17);
        this.Grp17.Controls.Add(this.Lbl_IP17);
        this.Grp17.Controls.Add(this.Cmb_Model17);
        this.Grp17.Controls.Add(this.Lbl_Model17);
        this.Grp17.Controls.Add(this.Lbl_DeviceID17);
        this.Grp17.ForeColor = System.Drawing.Color.White;
        this.Grp17.Location = new System.Drawing.Point(8, 20);
        this.Grp17.Name = "Grp17";
        this.Grp17.Size = new System.Drawing.Size(364, 185);
        this.Grp17.TabIndex = 2;
        this.Grp17.TabStop = false;
        this.Grp17.Text = "车号识别摄像机1";
        // 
        // Btn_Preview17
        // 
        this.Btn_Preview17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Preview17.FlatAppearance.BorderSize = 0;
        this.Btn_Preview17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Preview17.Location = new System.Drawing.Point(188, 155);
        this.Btn_Preview17.Name = "Btn_Preview17";
        this.Btn_Preview17.Size = new System.Drawing.Size(75, 23);
        this.Btn_Preview17.TabIndex = 28;
        this.Btn_Preview17.Text = "button34";
        this.Btn_Preview17.UseVisualStyleBackColor = false;
        this.Btn_Preview17.Click += new System.EventHandler(this.Btn_Preview_Click);
        // 
        // Txt_MaxRecordDuration17
        // 
        this.Txt_MaxRecordDuration17.Location = new System.Drawing.Point(259, 123);
        this.Txt_MaxRecordDuration17.Name = "Txt_MaxRecordDuration17";
        this.Txt_MaxRecordDuration17.Size = new System.Drawing.Size(87, 21);
        this.Txt_MaxRecordDuration17.TabIndex = 27;
        // 
        // Txt_UserPassWord17
        // 
        this.Txt_UserPassWord17.Location = new System.Drawing.Point(259, 95);
        this.Txt_UserPassWord17.Name = "Txt_UserPassWord17";
        this.Txt_UserPassWord17.PasswordChar = '●';
        this.Txt_UserPassWord17.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserPassWord17.TabIndex = 26;
        // 
        // Txt_Port17
        // 
        this.Txt_Port17.Location = new System.Drawing.Point(259, 67);
        this.Txt_Port17.Name = "Txt_Port17";
        this.Txt_Port17.Size = new System.Drawing.Size(87, 21);
        this.Txt_Port17.TabIndex = 25;
        // 
        // Txt_MinRecordDuration17
        // 
        this.Txt_MinRecordDuration17.Location = new System.Drawing.Point(87, 123);
        this.Txt_MinRecordDuration17.Name = "Txt_MinRecordDuration17";
        this.Txt_MinRecordDuration17.Size = new System.Drawing.Size(87, 21);
        this.Txt_MinRecordDuration17.TabIndex = 24;
        // 
        // Txt_UserName17
        // 
        this.Txt_UserName17.Location = new System.Drawing.Point(87, 95);
        this.Txt_UserName17.Name = "Txt_UserName17";
        this.Txt_UserName17.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserName17.TabIndex = 23;
        // 
        // Txt_IP17
        // 
        this.Txt_IP17.Location = new System.Drawing.Point(87, 67);
        this.Txt_IP17.Name = "Txt_IP17";
        this.Txt_IP17.Size = new System.Drawing.Size(87, 21);
        this.Txt_IP17.TabIndex = 22;
        // 
        // Txt_DeviceID17
        // 
        this.Txt_DeviceID17.Location = new System.Drawing.Point(87, 39);
        this.Txt_DeviceID17.Name = "Txt_DeviceID17";
        this.Txt_DeviceID17.Size = new System.Drawing.Size(87, 21);
        this.Txt_DeviceID17.TabIndex = 21;
        // 
        // Chk_IsRecord17
        // 
        this.Chk_IsRecord17.AutoSize = true;
        this.Chk_IsRecord17.Location = new System.Drawing.Point(62, 20);
        this.Chk_IsRecord17.Name = "Chk_IsRecord17";
        this.Chk_IsRecord17.Size = new System.Drawing.Size(48, 16);
        this.Chk_IsRecord17.TabIndex = 20;
        this.Chk_IsRecord17.Text = "录像";
        this.Chk_IsRecord17.UseVisualStyleBackColor = true;
        // 
        // Chk_Enble17
        // 
        this.Chk_Enble17.AutoSize = true;
        this.Chk_Enble17.Location = new System.Drawing.Point(8, 20);
        this.Chk_Enble17.Name = "Chk_Enble17";
        this.Chk_Enble17.Size = new System.Drawing.Size(48, 16);
        this.Chk_Enble17.TabIndex = 19;
        this.Chk_Enble17.Text = "启用";
        this.Chk_Enble17.UseVisualStyleBackColor = true;
        // 
        // Btn_Save17
        // 
        this.Btn_Save17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Save17.FlatAppearance.BorderSize = 0;
        this.Btn_Save17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Save17.Location = new System.Drawing.Point(271, 155);
        this.Btn_Save17.Name = "Btn_Save17";
        this.Btn_Save17.Size = new System.Drawing.Size(75, 23);
        this.Btn_Save17.TabIndex = 18;
        this.Btn_Save17.Text = "button1";
        this.Btn_Save17.UseVisualStyleBackColor = false;
        this.Btn_Save17.Click += new System.EventHandler(this.Btn_Save_Click);
        // 
        // Cmb_Binding17
        // 
        this.Cmb_Binding17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Binding17.FormattingEnabled = true;
        this.Cmb_Binding17.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
        this.Cmb_Binding17.Location = new System.Drawing.Point(87, 151);
        this.Cmb_Binding17.Name = "Cmb_Binding17";
        this.Cmb_Binding17.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Binding17.TabIndex = 17;
        // 
        // Lbl_Binding17
        // 
        this.Lbl_Binding17.AutoSize = true;
        this.Lbl_Binding17.Location = new System.Drawing.Point(28, 155);
        this.Lbl_Binding17.Name = "Lbl_Binding17";
        this.Lbl_Binding17.Size = new System.Drawing.Size(53, 12);
        this.Lbl_Binding17.TabIndex = 16;
        this.Lbl_Binding17.Text = "绑定称台";
        // 
        // Lbl_MaxRecordDuration17
        // 
        this.Lbl_MaxRecordDuration17.AutoSize = true;
        this.Lbl_MaxRecordDuration17.Location = new System.Drawing.Point(179, 127);
        this.Lbl_MaxRecordDuration17.Name = "Lbl_MaxRecordDuration17";
        this.Lbl_MaxRecordDuration17.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MaxRecordDuration17.TabIndex = 14;
        this.Lbl_MaxRecordDuration17.Text = "录像最长时间";
        // 
        // Lbl_MinRecordDuration17
        // 
        this.Lbl_MinRecordDuration17.AutoSize = true;
        this.Lbl_MinRecordDuration17.Location = new System.Drawing.Point(4, 127);
        this.Lbl_MinRecordDuration17.Name = "Lbl_MinRecordDuration17";
        this.Lbl_MinRecordDuration17.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MinRecordDuration17.TabIndex = 12;
        this.Lbl_MinRecordDuration17.Text = "录像最短时间";
        // 
        // Lbl_UserPassWord17
        // 
        this.Lbl_UserPassWord17.AutoSize = true;
        this.Lbl_UserPassWord17.Location = new System.Drawing.Point(227, 99);
        this.Lbl_UserPassWord17.Name = "Lbl_UserPassWord17";
        this.Lbl_UserPassWord17.Size = new System.Drawing.Size(29, 12);
        this.Lbl_UserPassWord17.TabIndex = 10;
        this.Lbl_UserPassWord17.Text = "密码";
        // 
        // Lbl_UserName17
        // 
        this.Lbl_UserName17.AutoSize = true;
        this.Lbl_UserName17.Location = new System.Drawing.Point(40, 99);
        this.Lbl_UserName17.Name = "Lbl_UserName17";
        this.Lbl_UserName17.Size = new System.Drawing.Size(41, 12);
        this.Lbl_UserName17.TabIndex = 8;
        this.Lbl_UserName17.Text = "用户名";
        // 
        // Lbl_Port17
        // 
        this.Lbl_Port17.AutoSize = true;
        this.Lbl_Port17.Location = new System.Drawing.Point(227, 71);
        this.Lbl_Port17.Name = "Lbl_Port17";
        this.Lbl_Port17.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Port17.TabIndex = 6;
        this.Lbl_Port17.Text = "端口";
        // 
        // Lbl_IP17
        // 
        this.Lbl_IP17.AutoSize = true;
        this.Lbl_IP17.Location = new System.Drawing.Point(64, 71);
        this.Lbl_IP17.Name = "Lbl_IP17";
        this.Lbl_IP17.Size = new System.Drawing.Size(17, 12);
        this.Lbl_IP17.TabIndex = 4;
        this.Lbl_IP17.Text = "IP";
        // 
        // Cmb_Model17
        // 
        this.Cmb_Model17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Model17.FormattingEnabled = true;
        this.Cmb_Model17.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
        this.Cmb_Model17.Location = new System.Drawing.Point(259, 39);
        this.Cmb_Model17.Name = "Cmb_Model17";
        this.Cmb_Model17.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Model17.TabIndex = 3;
        // 
        // Lbl_Model17
        // 
        this.Lbl_Model17.AutoSize = true;
        this.Lbl_Model17.Location = new System.Drawing.Point(227, 43);
        this.Lbl_Model17.Name = "Lbl_Model17";
        this.Lbl_Model17.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Model17.TabIndex = 2;
        this.Lbl_Model17.Text = "型号";
        // 
        // Lbl_DeviceID17
        // 
        this.Lbl_DeviceID17.AutoSize = true;
        this.Lbl_DeviceID17.Location = new System.Drawing.Point(40, 43);
        this.Lbl_DeviceID17.Name = "Lbl_DeviceID17";
        this.Lbl_DeviceID17.Size = new System.Drawing.Size(41, 12);
        this.Lbl_DeviceID17.TabIndex = 0;
        this.Lbl_DeviceID17.Text = "设备ID";
        // 
        // TP6
        // 
        this.TP6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.TP6.Controls.Add(this.Grp24);
        this.TP6.Controls.Add(this.Grp23);
        this.TP6.Controls.Add(this.Grp22);
        this.TP6.Controls.Add(this.Grp21);
        this.TP6.Location = new System.Drawing.Point(4, 22);
        this.TP6.Name = "TP6";
        this.TP6.Padding = new System.Windows.Forms.Padding(3);
        this.TP6.Size = new System.Drawing.Size(796, 422);
        this.TP6.TabIndex = 28;
        this.TP6.Text = "tabPage6";
        // 
        // Grp24
        // 
        this.Grp24.Controls.Add(this.Btn_Preview24);
        this.Grp24.Controls.Add(this.Txt_MaxRecordDuration24);
        this.Grp24.Controls.Add(this.Txt_UserPassWord24);
        this.Grp24.Controls.Add(this.Txt_Port24);
        this.Grp24.Controls.Add(this.Txt_MinRecordDuration24);
        this.Grp24.Controls.Add(this.Txt_UserName24);
        this.Grp24.Controls.Add(this.Txt_IP24);
        this.Grp24.Controls.Add(this.Txt_DeviceID24);
        this.Grp24.Controls.Add(this.Chk_IsRecord24);
        this.Grp24.Controls.Add(this.Chk_Enble24);
        this.Grp24.Controls.Add(this.Btn_Save24);
        this.Grp24.Controls.Add(this.Cmb_Binding24);
        this.Grp24.Controls.Add(this.Lbl_Binding24);
        this.Grp24.Controls.Add(this.Lbl_MaxRecordDuration24);
        this.Grp24.Controls.Add(this.Lbl_MinRecordDuration24);
        this.Grp24.Controls.Add(this.Lbl_UserPassWord24);
        this.Grp24.Controls.Add(this.Lbl_UserName24);
        this.Grp24.Controls.Add(this.Lbl_Port24);
        this.Grp24.Controls.Add(this.Lbl_IP24);
        this.Grp24.Controls.Add(this.Cmb_Model24);
        this.Grp24.Controls.Add(this.Lbl_Model24);
        this.Grp24.Controls.Add(this.Lbl_DeviceID24);
        this.Grp24.ForeColor = System.Drawing.Color.White;
        this.Grp24.Location = new System.Drawing.Point(425, 218);
        this.Grp24.Name = "Grp24";
        this.Grp24.Size = new System.Drawing.Size(364, 185);
        this.Grp24.TabIndex = 3;
        this.Grp24.TabStop = false;
        this.Grp24.Text = "车号识别摄像机4";
        // 
        // Btn_Preview24
        // 
        this.Btn_Preview24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Preview24.FlatAppearance.BorderSize = 0;
        this.Btn_Preview24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Preview24.Location = new System.Drawing.Point(188, 156);
        this.Btn_Preview24.Name = "Btn_Preview24";
        this.Btn_Preview24.Size = new System.Drawing.Size(75, 23);
        this.Btn_Preview24.TabIndex = 70;
        this.Btn_Preview24.Text = "button36";
        this.Btn_Preview24.UseVisualStyleBackColor = false;
        this.Btn_Preview24.Click += new System.EventHandler(this.Btn_Preview_Click);
        // 
        // Txt_MaxRecordDuration24
        // 
        this.Txt_MaxRecordDuration24.Location = new System.Drawing.Point(261, 123);
        this.Txt_MaxRecordDuration24.Name = "Txt_MaxRecordDuration24";
        this.Txt_MaxRecordDuration24.Size = new System.Drawing.Size(87, 21);
        this.Txt_MaxRecordDuration24.TabIndex = 69;
        // 
        // Txt_UserPassWord24
        // 
        this.Txt_UserPassWord24.Location = new System.Drawing.Point(261, 95);
        this.Txt_UserPassWord24.Name = "Txt_UserPassWord24";
        this.Txt_UserPassWord24.PasswordChar = '●';
        this.Txt_UserPassWord24.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserPassWord24.TabIndex = 68;
        // 
        // Txt_Port24
        // 
        this.Txt_Port24.Location = new System.Drawing.Point(261, 67);
        this.Txt_Port24.Name = "Txt_Port24";
        this.Txt_Port24.Size = new System.Drawing.Size(87, 21);
        this.Txt_Port24.TabIndex = 67;
        // 
        // Txt_MinRecordDuration24
        // 
        this.Txt_MinRecordDuration24.Location = new System.Drawing.Point(89, 123);
        this.Txt_MinRecordDuration24.Name = "Txt_MinRecordDuration24";
        this.Txt_MinRecordDuration24.Size = new System.Drawing.Size(87, 21);
        this.Txt_MinRecordDuration24.TabIndex = 66;
        // 
        // Txt_UserName24
        // 
        this.Txt_UserName24.Location = new System.Drawing.Point(89, 95);
        this.Txt_UserName24.Name = "Txt_UserName24";
        this.Txt_UserName24.Size = new System.Drawing.Size(87, 21);
        this.Txt_UserName24.TabIndex = 65;
        // 
        // Txt_IP24
        // 
        this.Txt_IP24.Location = new System.Drawing.Point(89, 67);
        this.Txt_IP24.Name = "Txt_IP24";
        this.Txt_IP24.Size = new System.Drawing.Size(87, 21);
        this.Txt_IP24.TabIndex = 64;
        // 
        // Txt_DeviceID24
        // 
        this.Txt_DeviceID24.Location = new System.Drawing.Point(89, 39);
        this.Txt_DeviceID24.Name = "Txt_DeviceID24";
        this.Txt_DeviceID24.Size = new System.Drawing.Size(87, 21);
        this.Txt_DeviceID24.TabIndex = 63;
        // 
        // Chk_IsRecord24
        // 
        this.Chk_IsRecord24.AutoSize = true;
        this.Chk_IsRecord24.Location = new System.Drawing.Point(64, 20);
        this.Chk_IsRecord24.Name = "Chk_IsRecord24";
        this.Chk_IsRecord24.Size = new System.Drawing.Size(48, 16);
        this.Chk_IsRecord24.TabIndex = 62;
        this.Chk_IsRecord24.Text = "录像";
        this.Chk_IsRecord24.UseVisualStyleBackColor = true;
        // 
        // Chk_Enble24
        // 
        this.Chk_Enble24.AutoSize = true;
        this.Chk_Enble24.Location = new System.Drawing.Point(10, 20);
        this.Chk_Enble24.Name = "Chk_Enble24";
        this.Chk_Enble24.Size = new System.Drawing.Size(48, 16);
        this.Chk_Enble24.TabIndex = 61;
        this.Chk_Enble24.Text = "启用";
        this.Chk_Enble24.UseVisualStyleBackColor = true;
        // 
        // Btn_Save24
        // 
        this.Btn_Save24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
        this.Btn_Save24.FlatAppearance.BorderSize = 0;
        this.Btn_Save24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Btn_Save24.Location = new System.Drawing.Point(273, 155);
        this.Btn_Save24.Name = "Btn_Save24";
        this.Btn_Save24.Size = new System.Drawing.Size(75, 23);
        this.Btn_Save24.TabIndex = 60;
        this.Btn_Save24.Text = "button37";
        this.Btn_Save24.UseVisualStyleBackColor = false;
        this.Btn_Save24.Click += new System.EventHandler(this.Btn_Save_Click);
        // 
        // Cmb_Binding24
        // 
        this.Cmb_Binding24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Cmb_Binding24.FormattingEnabled = true;
        this.Cmb_Binding24.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
        this.Cmb_Binding24.Location = new System.Drawing.Point(89, 151);
        this.Cmb_Binding24.Name = "Cmb_Binding24";
        this.Cmb_Binding24.Size = new System.Drawing.Size(87, 20);
        this.Cmb_Binding24.TabIndex = 59;
        // 
        // Lbl_Binding24
        // 
        this.Lbl_Binding24.AutoSize = true;
        this.Lbl_Binding24.Location = new System.Drawing.Point(30, 155);
        this.Lbl_Binding24.Name = "Lbl_Binding24";
        this.Lbl_Binding24.Size = new System.Drawing.Size(53, 12);
        this.Lbl_Binding24.TabIndex = 58;
        this.Lbl_Binding24.Text = "绑定称台";
        // 
        // Lbl_MaxRecordDuration24
        // 
        this.Lbl_MaxRecordDuration24.AutoSize = true;
        this.Lbl_MaxRecordDuration24.Location = new System.Drawing.Point(181, 127);
        this.Lbl_MaxRecordDuration24.Name = "Lbl_MaxRecordDuration24";
        this.Lbl_MaxRecordDuration24.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MaxRecordDuration24.TabIndex = 57;
        this.Lbl_MaxRecordDuration24.Text = "录像最长时间";
        // 
        // Lbl_MinRecordDuration24
        // 
        this.Lbl_MinRecordDuration24.AutoSize = true;
        this.Lbl_MinRecordDuration24.Location = new System.Drawing.Point(6, 127);
        this.Lbl_MinRecordDuration24.Name = "Lbl_MinRecordDuration24";
        this.Lbl_MinRecordDuration24.Size = new System.Drawing.Size(77, 12);
        this.Lbl_MinRecordDuration24.TabIndex = 56;
        this.Lbl_MinRecordDuration24.Text = "录像最短时间";
        // 
        // Lbl_UserPassWord24
        // 
        this.Lbl_UserPassWord24.AutoSize = true;
        this.Lbl_UserPassWord24.Location = new System.Drawing.Point(229, 99);
        this.Lbl_UserPassWord24.Name = "Lbl_UserPassWord24";
        this.Lbl_UserPassWord24.Size = new System.Drawing.Size(29, 12);
        this.Lbl_UserPassWord24.TabIndex = 55;
        this.Lbl_UserPassWord24.Text = "密码";
        // 
        // Lbl_UserName24
        // 
        this.Lbl_UserName24.AutoSize = true;
        this.Lbl_UserName24.Location = new System.Drawing.Point(42, 99);
        this.Lbl_UserName24.Name = "Lbl_UserName24";
        this.Lbl_UserName24.Size = new System.Drawing.Size(41, 12);
        this.Lbl_UserName24.TabIndex = 54;
        this.Lbl_UserName24.Text = "用户名";
        // 
        // Lbl_Port24
        // 
        this.Lbl_Port24.AutoSize = true;
        this.Lbl_Port24.Location = new System.Drawing.Point(229, 71);
        this.Lbl_Port24.Name = "Lbl_Port24";
        this.Lbl_Port24.Size = new System.Drawing.Size(29, 12);
        this.Lbl_Port24.TabIndex = 53;
        this.Lbl_Port24.Text = "端口";
        // 
        // Lbl_IP24
        // 
        this.Lbl_IP24.AutoSize = true;
        this.Lbl_IP24.Location = new System.Drawing.Point(66, 71);
        this.Lbl_IP24.Name = "Lbl_IP24";
        this.Lbl_IP24.Size = new System.Drawing.Size(17, 12);
        this.Lbl_IP24.TabIndex = 52;
        this.Lbl_IP24.Text = "IP";
        // 
        // Cmb_Model24
        // 
        this.Cmb_Model24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }
    }
}
