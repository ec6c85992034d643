using System;
using System.Drawing;
using System.Windows.Forms;
using MeterDataAnalysis;

namespace Weighing
{
    public partial class NetPort : Form
    {

    #region   代码生成

        /// <summary>
        /// All three cameras share one Save and one Preview handler; this also resumes layout for
        /// every tab.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.Cmb_Model24.FormattingEnabled = true;
            this.Cmb_Model24.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"
            });
            this.Cmb_Model24.Location = new System.Drawing.Point(261, 39);
            this.Cmb_Model24.Name = "Cmb_Model24";
            this.Cmb_Model24.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model24.TabIndex = 51;
            // Lbl_Model24
            this.Lbl_Model24.AutoSize = true;
            this.Lbl_Model24.Location = new System.Drawing.Point(229, 43);
            this.Lbl_Model24.Name = "Lbl_Model24";
            this.Lbl_Model24.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model24.TabIndex = 50;
            this.Lbl_Model24.Text = "型号";
            // Lbl_DeviceID24
            this.Lbl_DeviceID24.AutoSize = true;
            this.Lbl_DeviceID24.Location = new System.Drawing.Point(42, 43);
            this.Lbl_DeviceID24.Name = "Lbl_DeviceID24";
            this.Lbl_DeviceID24.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID24.TabIndex = 49;
            this.Lbl_DeviceID24.Text = "设备ID";
            // Grp23
            this.Grp23.Controls.Add(this.Btn_Preview23);
            this.Grp23.Controls.Add(this.Txt_MaxRecordDuration23);
            this.Grp23.Controls.Add(this.Txt_UserPassWord23);
            this.Grp23.Controls.Add(this.Txt_Port23);
            this.Grp23.Controls.Add(this.Txt_MinRecordDuration23);
            this.Grp23.Controls.Add(this.Txt_UserName23);
            this.Grp23.Controls.Add(this.Txt_IP23);
            this.Grp23.Controls.Add(this.Txt_DeviceID23);
            this.Grp23.Controls.Add(this.Chk_IsRecord23);
            this.Grp23.Controls.Add(this.Chk_Enble23);
            this.Grp23.Controls.Add(this.Btn_Save23);
            this.Grp23.Controls.Add(this.Cmb_Binding23);
            this.Grp23.Controls.Add(this.Lbl_Binding23);
            this.Grp23.Controls.Add(this.Lbl_MaxRecordDuration23);
            this.Grp23.Controls.Add(this.Lbl_MinRecordDuration23);
            this.Grp23.Controls.Add(this.Lbl_UserPassWord23);
            this.Grp23.Controls.Add(this.Lbl_UserName23);
            this.Grp23.Controls.Add(this.Lbl_Port23);
            this.Grp23.Controls.Add(this.Lbl_IP23);
            this.Grp23.Controls.Add(this.Cmb_Model23);
            this.Grp23.Controls.Add(this.Lbl_Model23);
            this.Grp23.Controls.Add(this.Lbl_DeviceID23);
            this.Grp23.ForeColor = System.Drawing.Color.White;
            this.Grp23.Location = new System.Drawing.Point(8, 218);
            this.Grp23.Name = "Grp23";
            this.Grp23.Size = new System.Drawing.Size(364, 185);
            this.Grp23.TabIndex = 4;
            this.Grp23.TabStop = false;
            this.Grp23.Text = "车号识别摄像机3";
            // Btn_Preview23
            this.Btn_Preview23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview23.FlatAppearance.BorderSize = 0;
            this.Btn_Preview23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview23.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview23.Name = "Btn_Preview23";
            this.Btn_Preview23.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview23.TabIndex = 70;
            this.Btn_Preview23.Text = "button38";
            this.Btn_Preview23.UseVisualStyleBackColor = false;
            this.Btn_Preview23.Click += new System.EventHandler(this.Btn_Preview_Click);
            // Txt_MaxRecordDuration23
            this.Txt_MaxRecordDuration23.Location = new System.Drawing.Point(261, 124);
            this.Txt_MaxRecordDuration23.Name = "Txt_MaxRecordDuration23";
            this.Txt_MaxRecordDuration23.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration23.TabIndex = 69;
            // Txt_UserPassWord23
            this.Txt_UserPassWord23.Location = new System.Drawing.Point(261, 96);
            this.Txt_UserPassWord23.Name = "Txt_UserPassWord23";
            this.Txt_UserPassWord23.PasswordChar = '●';
            this.Txt_UserPassWord23.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord23.TabIndex = 68;
            // Txt_Port23
            this.Txt_Port23.Location = new System.Drawing.Point(261, 68);
            this.Txt_Port23.Name = "Txt_Port23";
            this.Txt_Port23.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port23.TabIndex = 67;
            // Txt_MinRecordDuration23
            this.Txt_MinRecordDuration23.Location = new System.Drawing.Point(89, 124);
            this.Txt_MinRecordDuration23.Name = "Txt_MinRecordDuration23";
            this.Txt_MinRecordDuration23.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration23.TabIndex = 66;
            // Txt_UserName23
            this.Txt_UserName23.Location = new System.Drawing.Point(89, 96);
            this.Txt_UserName23.Name = "Txt_UserName23";
            this.Txt_UserName23.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName23.TabIndex = 65;
            // Txt_IP23
            this.Txt_IP23.Location = new System.Drawing.Point(89, 68);
            this.Txt_IP23.Name = "Txt_IP23";
            this.Txt_IP23.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP23.TabIndex = 64;
            // Txt_DeviceID23
            this.Txt_DeviceID23.Location = new System.Drawing.Point(89, 40);
            this.Txt_DeviceID23.Name = "Txt_DeviceID23";
            this.Txt_DeviceID23.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID23.TabIndex = 63;
            // Chk_IsRecord23
            this.Chk_IsRecord23.AutoSize = true;
            this.Chk_IsRecord23.Location = new System.Drawing.Point(64, 21);
            this.Chk_IsRecord23.Name = "Chk_IsRecord23";
            this.Chk_IsRecord23.Size = new System.Drawing.Size(48, 16);
            this.Chk_IsRecord23.TabIndex = 62;
            this.Chk_IsRecord23.Text = "录像";
            this.Chk_IsRecord23.UseVisualStyleBackColor = true;
            // Chk_Enble23
            this.Chk_Enble23.AutoSize = true;
            this.Chk_Enble23.Location = new System.Drawing.Point(10, 21);
            this.Chk_Enble23.Name = "Chk_Enble23";
            this.Chk_Enble23.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble23.TabIndex = 61;
            this.Chk_Enble23.Text = "启用";
            this.Chk_Enble23.UseVisualStyleBackColor = true;
            // Btn_Save23
            this.Btn_Save23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save23.FlatAppearance.BorderSize = 0;
            this.Btn_Save23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save23.Location = new System.Drawing.Point(273, 156);
            this.Btn_Save23.Name = "Btn_Save23";
            this.Btn_Save23.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save23.TabIndex = 60;
            this.Btn_Save23.Text = "button39";
            this.Btn_Save23.UseVisualStyleBackColor = false;
            this.Btn_Save23.Click += new System.EventHandler(this.Btn_Save_Click);
            // Cmb_Binding23
            this.Cmb_Binding23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding23.FormattingEnabled = true;
            this.Cmb_Binding23.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding23.Location = new System.Drawing.Point(89, 152);
            this.Cmb_Binding23.Name = "Cmb_Binding23";
            this.Cmb_Binding23.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding23.TabIndex = 59;
            // Lbl_Binding23
            this.Lbl_Binding23.AutoSize = true;
            this.Lbl_Binding23.Location = new System.Drawing.Point(30, 156);
            this.Lbl_Binding23.Name = "Lbl_Binding23";
            this.Lbl_Binding23.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding23.TabIndex = 58;
            this.Lbl_Binding23.Text = "绑定称台";
            // Lbl_MaxRecordDuration23
            this.Lbl_MaxRecordDuration23.AutoSize = true;
            this.Lbl_MaxRecordDuration23.Location = new System.Drawing.Point(181, 128);
            this.Lbl_MaxRecordDuration23.Name = "Lbl_MaxRecordDuration23";
            this.Lbl_MaxRecordDuration23.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration23.TabIndex = 57;
            this.Lbl_MaxRecordDuration23.Text = "录像最长时间";
            // Lbl_MinRecordDuration23
            this.Lbl_MinRecordDuration23.AutoSize = true;
            this.Lbl_MinRecordDuration23.Location = new System.Drawing.Point(6, 128);
            this.Lbl_MinRecordDuration23.Name = "Lbl_MinRecordDuration23";
            this.Lbl_MinRecordDuration23.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration23.TabIndex = 56;
            this.Lbl_MinRecordDuration23.Text = "录像最短时间";
            // Lbl_UserPassWord23
            this.Lbl_UserPassWord23.AutoSize = true;
            this.Lbl_UserPassWord23.Location = new System.Drawing.Point(229, 100);
            this.Lbl_UserPassWord23.Name = "Lbl_UserPassWord23";
            this.Lbl_UserPassWord23.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord23.TabIndex = 55;
            this.Lbl_UserPassWord23.Text = "密码";
            // Lbl_UserName23
            this.Lbl_UserName23.AutoSize = true;
            this.Lbl_UserName23.Location = new System.Drawing.Point(42, 100);
            this.Lbl_UserName23.Name = "Lbl_UserName23";
            this.Lbl_UserName23.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName23.TabIndex = 54;
            this.Lbl_UserName23.Text = "用户名";
            // Lbl_Port23
            this.Lbl_Port23.AutoSize = true;
            this.Lbl_Port23.Location = new System.Drawing.Point(229, 72);
            this.Lbl_Port23.Name = "Lbl_Port23";
            this.Lbl_Port23.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port23.TabIndex = 53;
            this.Lbl_Port23.Text = "端口";
            // Lbl_IP23
            this.Lbl_IP23.AutoSize = true;
            this.Lbl_IP23.Location = new System.Drawing.Point(66, 72);
            this.Lbl_IP23.Name = "Lbl_IP23";
            this.Lbl_IP23.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP23.TabIndex = 52;
            this.Lbl_IP23.Text = "IP";
            // Cmb_Model23
            this.Cmb_Model23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model23.FormattingEnabled = true;
            this.Cmb_Model23.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model23.Location = new System.Drawing.Point(261, 40);
            this.Cmb_Model23.Name = "Cmb_Model23";
            this.Cmb_Model23.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model23.TabIndex = 51;
            // Lbl_Model23
            this.Lbl_Model23.AutoSize = true;
            this.Lbl_Model23.Location = new System.Drawing.Point(229, 44);
            this.Lbl_Model23.Name = "Lbl_Model23";
            this.Lbl_Model23.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model23.TabIndex = 50;
            this.Lbl_Model23.Text = "型号";
            // Lbl_DeviceID23
            this.Lbl_DeviceID23.AutoSize = true;
            this.Lbl_DeviceID23.Location = new System.Drawing.Point(42, 44);
            this.Lbl_DeviceID23.Name = "Lbl_DeviceID23";
            this.Lbl_DeviceID23.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID23.TabIndex = 49;
            this.Lbl_DeviceID23.Text = "设备ID";
            // Grp22
            this.Grp22.Controls.Add(this.Btn_Preview22);
            this.Grp22.Controls.Add(this.Txt_MaxRecordDuration22);
            this.Grp22.Controls.Add(this.Txt_UserPassWord22);
            this.Grp22.Controls.Add(this.Txt_Port22);
            this.Grp22.Controls.Add(this.Txt_MinRecordDuration22);
            this.Grp22.Controls.Add(this.Txt_UserName22);
            this.Grp22.Controls.Add(this.Txt_IP22);
            this.Grp22.Controls.Add(this.Txt_DeviceID22);
            this.Grp22.Controls.Add(this.Chk_IsRecord22);
            this.Grp22.Controls.Add(this.Chk_Enble22);
            this.Grp22.Controls.Add(this.Btn_Save22);
            this.Grp22.Controls.Add(this.Cmb_Binding22);
            this.Grp22.Controls.Add(this.Lbl_Binding22);
            this.Grp22.Controls.Add(this.Lbl_MaxRecordDuration22);
            this.Grp22.Controls.Add(this.Lbl_MinRecordDuration22);
            this.Grp22.Controls.Add(this.Lbl_UserPassWord22);
            this.Grp22.Controls.Add(this.Lbl_UserName22);
            this.Grp22.Controls.Add(this.Lbl_Port22);
            this.Grp22.Controls.Add(this.Lbl_IP22);
            this.Grp22.Controls.Add(this.Cmb_Model22);
            this.Grp22.Controls.Add(this.Lbl_Model22);
            this.Grp22.Controls.Add(this.Lbl_DeviceID22);
            this.Grp22.ForeColor = System.Drawing.Color.White;
            this.Grp22.Location = new System.Drawing.Point(425, 20);
            this.Grp22.Name = "Grp22";
            this.Grp22.Size = new System.Drawing.Size(364, 185);
            this.Grp22.TabIndex = 5;
            this.Grp22.TabStop = false;
            this.Grp22.Text = "车号识别摄像机2";
            // Btn_Preview22
            this.Btn_Preview22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview22.FlatAppearance.BorderSize = 0;
            this.Btn_Preview22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview22.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview22.Name = "Btn_Preview22";
            this.Btn_Preview22.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview22.TabIndex = 29;
            this.Btn_Preview22.Text = "button40";
            this.Btn_Preview22.UseVisualStyleBackColor = false;
            this.Btn_Preview22.Click += new System.EventHandler(this.Btn_Preview_Click);
            // Txt_MaxRecordDuration22
            this.Txt_MaxRecordDuration22.Location = new System.Drawing.Point(261, 123);
            this.Txt_MaxRecordDuration22.Name = "Txt_MaxRecordDuration22";
            this.Txt_MaxRecordDuration22.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration22.TabIndex = 69;
            // Txt_UserPassWord22
            this.Txt_UserPassWord22.Location = new System.Drawing.Point(261, 95);
            this.Txt_UserPassWord22.Name = "Txt_UserPassWord22";
            this.Txt_UserPassWord22.PasswordChar = '●';
            this.Txt_UserPassWord22.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord22.TabIndex = 68;
            // Txt_Port22
            this.Txt_Port22.Location = new System.Drawing.Point(261, 67);
            this.Txt_Port22.Name = "Txt_Port22";
            this.Txt_Port22.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port22.TabIndex = 67;
            // Txt_MinRecordDuration22
            this.Txt_MinRecordDuration22.Location = new System.Drawing.Point(89, 123);
            this.Txt_MinRecordDuration22.Name = "Txt_MinRecordDuration22";
            this.Txt_MinRecordDuration22.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration22.TabIndex = 66;
            // Txt_UserName22
            this.Txt_UserName22.Location = new System.Drawing.Point(89, 95);
            this.Txt_UserName22.Name = "Txt_UserName22";
            this.Txt_UserName22.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName22.TabIndex = 65;
            // Txt_IP22
            this.Txt_IP22.Location = new System.Drawing.Point(89, 67);
            this.Txt_IP22.Name = "Txt_IP22";
            this.Txt_IP22.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP22.TabIndex = 64;
            // Txt_DeviceID22
            this.Txt_DeviceID22.Location = new System.Drawing.Point(89, 39);
            this.Txt_DeviceID22.Name = "Txt_DeviceID22";
            this.Txt_DeviceID22.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID22.TabIndex = 63;
            // Chk_IsRecord22
            this.Chk_IsRecord22.AutoSize = true;
            this.Chk_IsRecord22.Location = new System.Drawing.Point(64, 20);
            this.Chk_IsRecord22.Name = "Chk_IsRecord22";
            this.Chk_IsRecord22.Size = new System.Drawing.Size(48, 16);
            this.Chk_IsRecord22.TabIndex = 62;
            this.Chk_IsRecord22.Text = "录像";
            this.Chk_IsRecord22.UseVisualStyleBackColor = true;
            // Chk_Enble22
            this.Chk_Enble22.AutoSize = true;
            this.Chk_Enble22.Location = new System.Drawing.Point(10, 20);
            this.Chk_Enble22.Name = "Chk_Enble22";
            this.Chk_Enble22.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble22.TabIndex = 61;
            this.Chk_Enble22.Text = "启用";
            this.Chk_Enble22.UseVisualStyleBackColor = true;
            // Btn_Save22
            this.Btn_Save22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save22.FlatAppearance.BorderSize = 0;
            this.Btn_Save22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save22.Location = new System.Drawing.Point(273, 155);
            this.Btn_Save22.Name = "Btn_Save22";
            this.Btn_Save22.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save22.TabIndex = 60;
            this.Btn_Save22.Text = "button41";
            this.Btn_Save22.UseVisualStyleBackColor = false;
            this.Btn_Save22.Click += new System.EventHandler(this.Btn_Save_Click);
            // Cmb_Binding22
            this.Cmb_Binding22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding22.FormattingEnabled = true;
            this.Cmb_Binding22.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding22.Location = new System.Drawing.Point(89, 151);
            this.Cmb_Binding22.Name = "Cmb_Binding22";
            this.Cmb_Binding22.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding22.TabIndex = 59;
            // Lbl_Binding22
            this.Lbl_Binding22.AutoSize = true;
            this.Lbl_Binding22.Location = new System.Drawing.Point(30, 155);
            this.Lbl_Binding22.Name = "Lbl_Binding22";
            this.Lbl_Binding22.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding22.TabIndex = 58;
            this.Lbl_Binding22.Text = "绑定称台";
            // Lbl_MaxRecordDuration22
            this.Lbl_MaxRecordDuration22.AutoSize = true;
            this.Lbl_MaxRecordDuration22.Location = new System.Drawing.Point(181, 127);
            this.Lbl_MaxRecordDuration22.Name = "Lbl_MaxRecordDuration22";
            this.Lbl_MaxRecordDuration22.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration22.TabIndex = 57;
            this.Lbl_MaxRecordDuration22.Text = "录像最长时间";
            // Lbl_MinRecordDuration22
            this.Lbl_MinRecordDuration22.AutoSize = true;
            this.Lbl_MinRecordDuration22.Location = new System.Drawing.Point(6, 127);
            this.Lbl_MinRecordDuration22.Name = "Lbl_MinRecordDuration22";
            this.Lbl_MinRecordDuration22.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration22.TabIndex = 56;
            this.Lbl_MinRecordDuration22.Text = "录像最短时间";
            // Lbl_UserPassWord22
            this.Lbl_UserPassWord22.AutoSize = true;
            this.Lbl_UserPassWord22.Location = new System.Drawing.Point(229, 99);
            this.Lbl_UserPassWord22.Name = "Lbl_UserPassWord22";
            this.Lbl_UserPassWord22.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord22.TabIndex = 55;
            this.Lbl_UserPassWord22.Text = "密码";
            // Lbl_UserName22
            this.Lbl_UserName22.AutoSize = true;
            this.Lbl_UserName22.Location = new System.Drawing.Point(42, 99);
            this.Lbl_UserName22.Name = "Lbl_UserName22";
            this.Lbl_UserName22.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName22.TabIndex = 54;
            this.Lbl_UserName22.Text = "用户名";
            // Lbl_Port22
            this.Lbl_Port22.AutoSize = true;
            this.Lbl_Port22.Location = new System.Drawing.Point(229, 71);
            this.Lbl_Port22.Name = "Lbl_Port22";
            this.Lbl_Port22.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port22.TabIndex = 53;
            this.Lbl_Port22.Text = "端口";
            // Lbl_IP22
            this.Lbl_IP22.AutoSize = true;
            this.Lbl_IP22.Location = new System.Drawing.Point(66, 71);
            this.Lbl_IP22.Name = "Lbl_IP22";
            this.Lbl_IP22.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP22.TabIndex = 52;
            this.Lbl_IP22.Text = "IP";
            // Cmb_Model22
            this.Cmb_Model22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model22.FormattingEnabled = true;
            this.Cmb_Model22.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model22.Location = new System.Drawing.Point(261, 39);
            this.Cmb_Model22.Name = "Cmb_Model22";
            this.Cmb_Model22.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model22.TabIndex = 51;
            // Lbl_Model22
            this.Lbl_Model22.AutoSize = true;
            this.Lbl_Model22.Location = new System.Drawing.Point(229, 43);
            this.Lbl_Model22.Name = "Lbl_Model22";
            this.Lbl_Model22.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model22.TabIndex = 50;
            this.Lbl_Model22.Text = "型号";
            // Lbl_DeviceID22
            this.Lbl_DeviceID22.AutoSize = true;
            this.Lbl_DeviceID22.Location = new System.Drawing.Point(42, 43);
            this.Lbl_DeviceID22.Name = "Lbl_DeviceID22";
            this.Lbl_DeviceID22.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID22.TabIndex = 49;
            this.Lbl_DeviceID22.Text = "设备ID";
            // Grp21
            this.Grp21.Controls.Add(this.Btn_Preview21);
            this.Grp21.Controls.Add(this.Txt_MaxRecordDuration21);
            this.Grp21.Controls.Add(this.Txt_UserPassWord21);
            this.Grp21.Controls.Add(this.Txt_Port21);
            this.Grp21.Controls.Add(this.Txt_MinRecordDuration21);
            this.Grp21.Controls.Add(this.Txt_UserName21);
            this.Grp21.Controls.Add(this.Txt_IP21);
            this.Grp21.Controls.Add(this.Txt_DeviceID21);
            this.Grp21.Controls.Add(this.Chk_IsRecord21);
            this.Grp21.Controls.Add(this.Chk_Enble21);
            this.Grp21.Controls.Add(this.Btn_Save21);
            this.Grp21.Controls.Add(this.Cmb_Binding21);
            this.Grp21.Controls.Add(this.Lbl_Binding21);
            this.Grp21.Controls.Add(this.Lbl_MaxRecordDuration21);
            this.Grp21.Controls.Add(this.Lbl_MinRecordDuration21);
            this.Grp21.Controls.Add(this.Lbl_UserPassWord21);
            this.Grp21.Controls.Add(this.Lbl_UserName21);
            this.Grp21.Controls.Add(this.Lbl_Port21);
            this.Grp21.Controls.Add(this.Lbl_IP21);
            this.Grp21.Controls.Add(this.Cmb_Model21);
            this.Grp21.Controls.Add(this.Lbl_Model21);
            this.Grp21.Controls.Add(this.Lbl_DeviceID21);
            this.Grp21.ForeColor = System.Drawing.Color.White;
            this.Grp21.Location = new System.Drawing.Point(8, 20);
            this.Grp21.Name = "Grp21";
            this.Grp21.Size = new System.Drawing.Size(364, 185);
            this.Grp21.TabIndex = 2;
            this.Grp21.TabStop = false;
            this.Grp21.Text = "车号识别摄像机1";
            // Btn_Preview21
            this.Btn_Preview21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview21.FlatAppearance.BorderSize = 0;
            this.Btn_Preview21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview21.Location = new System.Drawing.Point(188, 155);
            this.Btn_Preview21.Name = "Btn_Preview21";
            this.Btn_Preview21.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview21.TabIndex = 28;
            this.Btn_Preview21.Text = "button42";
            this.Btn_Preview21.UseVisualStyleBackColor = false;
            this.Btn_Preview21.Click += new System.EventHandler(this.Btn_Preview_Click);
            // Txt_MaxRecordDuration21
            this.Txt_MaxRecordDuration21.Location = new System.Drawing.Point(259, 123);
            this.Txt_MaxRecordDuration21.Name = "Txt_MaxRecordDuration21";
            this.Txt_MaxRecordDuration21.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration21.TabIndex = 27;
            // Txt_UserPassWord21
            this.Txt_UserPassWord21.Location = new System.Drawing.Point(259, 95);
            this.Txt_UserPassWord21.Name = "Txt_UserPassWord21";
            this.Txt_UserPassWord21.PasswordChar = '●';
            this.Txt_UserPassWord21.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord21.TabIndex = 26;
            // Txt_Port21
            this.Txt_Port21.Location = new System.Drawing.Point(259, 67);
            this.Txt_Port21.Name = "Txt_Port21";
            this.Txt_Port21.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port21.TabIndex = 25;
            // Txt_MinRecordDuration21
            this.Txt_MinRecordDuration21.Location = new System.Drawing.Point(87, 123);
            this.Txt_MinRecordDuration21.Name = "Txt_MinRecordDuration21";
            this.Txt_MinRecordDuration21.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration21.TabIndex = 24;
            // Txt_UserName21
            this.Txt_UserName21.Location = new System.Drawing.Point(87, 95);
            this.Txt_UserName21.Name = "Txt_UserName21";
            this.Txt_UserName21.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName21.TabIndex = 23;
            // Txt_IP21
            this.Txt_IP21.Location = new System.Drawing.Point(87, 67);
            this.Txt_IP21.Name = "Txt_IP21";
            this.Txt_IP21.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP21.TabIndex = 22;
            // Txt_DeviceID21
            this.Txt_DeviceID21.Location = new System.Drawing.Point(87, 39);
            this.Txt_DeviceID21.Name = "Txt_DeviceID21";
            this.Txt_DeviceID21.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID21.TabIndex = 21;
            // Chk_IsRecord21
            this.Chk_IsRecord21.AutoSize = true;
            this.Chk_IsRecord21.Location = new System.Drawing.Point(62, 20);
            this.Chk_IsRecord21.Name = "Chk_IsRecord21";
            this.Chk_IsRecord21.Size = new System.Drawing.Size(48, 16);
            this.Chk_IsRecord21.TabIndex = 20;
            this.Chk_IsRecord21.Text = "录像";
            this.Chk_IsRecord21.UseVisualStyleBackColor = true;
            // Chk_Enble21
            this.Chk_Enble21.AutoSize = true;
            this.Chk_Enble21.Location = new System.Drawing.Point(8, 20);
            this.Chk_Enble21.Name = "Chk_Enble21";
            this.Chk_Enble21.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble21.TabIndex = 19;
            this.Chk_Enble21.Text = "启用";
            this.Chk_Enble21.UseVisualStyleBackColor = true;
            // Btn_Save21
            this.Btn_Save21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save21.FlatAppearance.BorderSize = 0;
            this.Btn_Save21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save21.Location = new System.Drawing.Point(271, 155);
            this.Btn_Save21.Name = "Btn_Save21";
            this.Btn_Save21.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save21.TabIndex = 18;
            this.Btn_Save21.Text = "button1";
            this.Btn_Save21.UseVisualStyleBackColor = false;
            this.Btn_Save21.Click += new System.EventHandler(this.Btn_Save_Click);
            // Cmb_Binding21
            this.Cmb_Binding21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding21.FormattingEnabled = true;
            this.Cmb_Binding21.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding21.Location = new System.Drawing.Point(87, 151);
            this.Cmb_Binding21.Name = "Cmb_Binding21";
            this.Cmb_Binding21.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding21.TabIndex = 17;
            // Lbl_Binding21
            this.Lbl_Binding21.AutoSize = true;
            this.Lbl_Binding21.Location = new System.Drawing.Point(28, 155);
            this.Lbl_Binding21.Name = "Lbl_Binding21";
            this.Lbl_Binding21.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding21.TabIndex = 16;
            this.Lbl_Binding21.Text = "绑定称台";
            // Lbl_MaxRecordDuration21
            this.Lbl_MaxRecordDuration21.AutoSize = true;
            this.Lbl_MaxRecordDuration21.Location = new System.Drawing.Point(179, 127);
            this.Lbl_MaxRecordDuration21.Name = "Lbl_MaxRecordDuration21";
            this.Lbl_MaxRecordDuration21.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration21.TabIndex = 14;
            this.Lbl_MaxRecordDuration21.Text = "录像最长时间";
            // Lbl_MinRecordDuration21
            this.Lbl_MinRecordDuration21.AutoSize = true;
            this.Lbl_MinRecordDuration21.Location = new System.Drawing.Point(4, 127);
            this.Lbl_MinRecordDuration21.Name = "Lbl_MinRecordDuration21";
            this.Lbl_MinRecordDuration21.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration21.TabIndex = 12;
            this.Lbl_MinRecordDuration21.Text = "录像最短时间";
            // Lbl_UserPassWord21
            this.Lbl_UserPassWord21.AutoSize = true;
            this.Lbl_UserPassWord21.Location = new System.Drawing.Point(227, 99);
            this.Lbl_UserPassWord21.Name = "Lbl_UserPassWord21";
            this.Lbl_UserPassWord21.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord21.TabIndex = 10;
            this.Lbl_UserPassWord21.Text = "密码";
            // Lbl_UserName21
            this.Lbl_UserName21.AutoSize = true;
            this.Lbl_UserName21.Location = new System.Drawing.Point(40, 99);
            this.Lbl_UserName21.Name = "Lbl_UserName21";
            this.Lbl_UserName21.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName21.TabIndex = 8;
            this.Lbl_UserName21.Text = "用户名";
            // Lbl_Port21
            this.Lbl_Port21.AutoSize = true;
            this.Lbl_Port21.Location = new System.Drawing.Point(227, 71);
            this.Lbl_Port21.Name = "Lbl_Port21";
            this.Lbl_Port21.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port21.TabIndex = 6;
            this.Lbl_Port21.Text = "端口";
            // Lbl_IP21
            this.Lbl_IP21.AutoSize = true;
            this.Lbl_IP21.Location = new System.Drawing.Point(64, 71);
            this.Lbl_IP21.Name = "Lbl_IP21";
            this.Lbl_IP21.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP21.TabIndex = 4;
            this.Lbl_IP21.Text = "IP";
            // Cmb_Model21
            this.Cmb_Model21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model21.FormattingEnabled = true;
            this.Cmb_Model21.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model21.Location = new System.Drawing.Point(259, 39);
            this.Cmb_Model21.Name = "Cmb_Model21";
            this.Cmb_Model21.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model21.TabIndex = 3;
            // Lbl_Model21
            this.Lbl_Model21.AutoSize = true;
            this.Lbl_Model21.Location = new System.Drawing.Point(227, 43);
            this.Lbl_Model21.Name = "Lbl_Model21";
            this.Lbl_Model21.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model21.TabIndex = 2;
            this.Lbl_Model21.Text = "型号";
            // Lbl_DeviceID21
            this.Lbl_DeviceID21.AutoSize = true;
            this.Lbl_DeviceID21.Location = new System.Drawing.Point(40, 43);
            this.Lbl_DeviceID21.Name = "Lbl_DeviceID21";
            this.Lbl_DeviceID21.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID21.TabIndex = 0;
            this.Lbl_DeviceID21.Text = "设备ID";
            // NetPort
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.Tab);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NetPort";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetPort_FormClosing);
            this.Load += new System.EventHandler(this.NetPort_Load);
            this.Tab.ResumeLayout(false);
            this.TP1.ResumeLayout(false);
            this.Grp4.ResumeLayout(false);
            this.Grp4.PerformLayout();
            this.Grp3.ResumeLayout(false);
            this.Grp3.PerformLayout();
            this.Grp2.ResumeLayout(false);
            this.Grp2.PerformLayout();
            this.Grp1.ResumeLayout(false);
            this.Grp1.PerformLayout();
            this.TP2.ResumeLayout(false);
            this.Grp8.ResumeLayout(false);
            this.Grp8.PerformLayout();
            this.Grp7.ResumeLayout(false);
            this.Grp7.PerformLayout();
            this.Grp6.ResumeLayout(false);
            this.Grp6.PerformLayout();
            this.Grp5.ResumeLayout(false);
            this.Grp5.PerformLayout();
            this.TP3.ResumeLayout(false);
            this.Grp12.ResumeLayout(false);
            this.Grp12.PerformLayout();
            this.Grp11.ResumeLayout(false);
            this.Grp11.PerformLayout();
            this.Grp10.ResumeLayout(false);
            this.Grp10.PerformLayout();
            this.Grp9.ResumeLayout(false);
            this.Grp9.PerformLayout();
            this.TP4.ResumeLayout(false);
            this.Grp16.ResumeLayout(false);
            this.Grp16.PerformLayout();
            this.Grp15.ResumeLayout(false);
            this.Grp15.PerformLayout();
            this.Grp14.ResumeLayout(false);
            this.Grp14.PerformLayout();
            this.Grp13.ResumeLayout(false);
            this.Grp13.PerformLayout();
            this.TP5.ResumeLayout(false);
            this.Grp20.ResumeLayout(false);
            this.Grp20.PerformLayout();
            this.Grp19.ResumeLayout(false);
            this.Grp19.PerformLayout();
            this.Grp18.ResumeLayout(false);
            this.Grp18.PerformLayout();
            this.Grp17.ResumeLayout(false);
            this.Grp17.PerformLayout();
            this.TP6.ResumeLayout(false);
            this.Grp24.ResumeLayout(false);
            this.Grp24.PerformLayout();
            this.Grp23.ResumeLayout(false);
            this.Grp23.PerformLayout();
            this.Grp22.ResumeLayout(false);
            this.Grp22.PerformLayout();
            this.Grp21.ResumeLayout(false);
            this.Grp21.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
