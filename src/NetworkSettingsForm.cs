/*
 * A settings dialog that loads six values from the "upload" section of an INI file into radio
 * buttons and text boxes. It validates the IP and port, and writes all six back only when both
 * checks pass. Load fills the controls, the save button validates and writes them, and Escape
 * closes the form without saving.
 */
using Weighing;
using System;
using System.Drawing;
using System.Windows.Forms;


/// <summary>
/// 上传配置界面
/// </summary>
public sealed class NetworkSettingsForm : Form
{
    #region 成员变量和构造函数

    private IniFile config = null; // 配置句柄
    private static readonly string CFG_Section = "upload"; // 节名称

    private System.ComponentModel.IContainer components = null;
    private Label label1;
    private Label label2;
    private Label label3;
    private TextBox txtHostIP;
    private Label label4;
    private TextBox txtHostPassword;
    private Label label5;
    private TextBox txtHostPort;
    private Label label6;
    private GroupBox radioButton6;
    private RadioButton rdbOne;
    private RadioButton rdbMore;
    private GroupBox groupBox8;
    private RadioButton rdbNet;
    private RadioButton radioButton12;
    private GroupBox groupBox9;
    private RadioButton rdbEnableAllow05;
    private RadioButton rdbDisableAllow05;
    private Button btnUpload;
    private TableLayoutPanel tableLayoutPanelAll;
    public NetworkSettingsForm()
    {
        InitializeComponent();

        // FileUrl is a static field, so it is already set here even though it is declared below
        // this constructor.
        config = new IniFile(FileUrl, 1024 * 10);
        SkinManager.ApplySkin(this, true);
    }

    #endregion
    private static readonly string FileUrl = "config/platform.ini";
    private void upload_Load(object sender, EventArgs e)
    {
        // rdbOne is stored under the "IsMore" key; the save handler writes it back under the same
        // key, so the pairing stays consistent.
        rdbOne.Checked = ConvertHelper.GetBool(config.Read(CFG_Section, "IsMore"));
        rdbNet.Checked = ConvertHelper.GetBool(config.Read(CFG_Section, "IsNet"));
        txtHostIP.Text = config.Read(CFG_Section, "HostIP");
        txtHostPort.Text = config.Read(CFG_Section, "HostPort");
        txtHostPassword.Text = config.Read(CFG_Section, "HostPassword");
        rdbEnableAllow05.Checked = ConvertHelper.GetBool(config.Read(CFG_Section, "IsCard"));
    }

    private void groupBox6_Paint(object sender, PaintEventArgs e)
    {
        // Attached to all three group boxes; it fills each box with the form's background colour,
        // which paints over its default border and caption.
        e.Graphics.Clear(this.BackColor);
    }


    private void btnUpload_Click(object sender, EventArgs e)
    {
        bool isMore = rdbOne.Checked;
        bool isNet = rdbNet.Checked;

        int Password = ConvertHelper.GetInt(txtHostPassword.Text);
        // A value below 2, for example 1 or 0, is replaced by 20 and shown in the box before
        // validation runs, so this rewrite stays even if the save is rejected.
        Password = Password < 2 ? 20 : Password;
        txtHostPassword.Text = Password.ToString();

        string ip = txtHostIP.Text;
        string port = txtHostPort.Text;
        bool IsCard = rdbEnableAllow05.Checked;

        // 验证IP地址
        if (!IsValidIP(ip))
        {
            MessageBox.Show("IP地址不正确");
            return;
        }
        // 验证端口
        if (!IsValidPort(port))
        {
            MessageBox.Show("端口号不正确");
            return;
        }

        // 保存信息
        config.Write(CFG_Section, "IsMore", isMore.ToString());
        config.Write(CFG_Section, "IsNet", isNet.ToString());
        config.Write(CFG_Section, "HostIP", ip.ToString());
        config.Write(CFG_Section, "HostPort", port.ToString());
        config.Write(CFG_Section, "HostPassword", Password.ToString());
        config.Write(CFG_Section, "IsCard", IsCard.ToString());
        MessageBox.Show("保存成功！");
        Close();
    }

    /// <summary>
    /// 验证IP地址
    /// </summary>
    /// <param name="ip">要验证的IP地址</param>
    /// <returns>true表示合法</returns>
    private bool IsValidIP(string ip)
    {
        if (string.IsNullOrEmpty(ip)) { return false; }

        string[] fields = ip.Split('.');
        foreach (string field in fields)
        {
            try
            {
                int number = int.Parse(field.Trim());
                if (number < 0 || number > 255) { return false; }
            }
            catch
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 验证端口
    /// </summary>
    /// <param name="port">要验证的端口</param>
    /// <returns>true表示合法</returns>
    private bool IsValidPort(string port)
    {
        try
        {
            int number = ConvertHelper.GetInt(port);
            // Accepts 1024 through 65534: 8080 passes, while 80 and 65535 fail.
            if (number < 1024 || number >= 65535) { return false; }
        }
        catch
        {
            return false;
        }

        return true;
    }

    private void upload_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is set on the form, so Escape reaches this handler even while a text box has
        // focus.
        if (e.KeyCode == Keys.Escape)
        {
            Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a 10-row, 2-column table with fixed 20-pixel top and bottom rows, and wires the Load,
    /// KeyDown, Paint and Click handlers.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkSettingsForm));
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.txtHostIP = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.txtHostPassword = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.txtHostPort = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.radioButton6 = new System.Windows.Forms.GroupBox();
        this.rdbOne = new System.Windows.Forms.RadioButton();
        this.rdbMore = new System.Windows.Forms.RadioButton();
        this.groupBox8 = new System.Windows.Forms.GroupBox();
        this.rdbNet = new System.Windows.Forms.RadioButton();
        this.radioButton12 = new System.Windows.Forms.RadioButton();
        this.groupBox9 = new System.Windows.Forms.GroupBox();
        this.rdbEnableAllow05 = new System.Windows.Forms.RadioButton();
        this.rdbDisableAllow05 = new System.Windows.Forms.RadioButton();
        this.btnUpload = new System.Windows.Forms.Button();
        this.tableLayoutPanelAll = new System.Windows.Forms.TableLayoutPanel();
        this.radioButton6.SuspendLayout();
        this.groupBox8.SuspendLayout();
        this.groupBox9.SuspendLayout();
        this.tableLayoutPanelAll.SuspendLayout();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label1.AutoSize = true;
        this.label1.ForeColor = System.Drawing.Color.White;
        this.label1.Location = new System.Drawing.Point(64, 34);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(89, 12);
        this.label1.TabIndex = 24;
        this.label1.Text = "海康威视\r\n";
        // 
        // label2
        // 
        this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label2.AutoSize = true;
        this.label2.ForeColor = System.Drawing.Color.White;
        this.label2.Location = new System.Drawing.Point(64, 74);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(89, 12);
        this.label2.TabIndex = 26;
        this.label2.Text = "上传服务地址：";
        // 
        // label3
        // 
        this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label3.AutoSize = true;
        this.label3.ForeColor = System.Drawing.Color.White;
        this.label3.Location = new System.Drawing.Point(100, 114);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(53, 12);
        this.label3.TabIndex = 28;
        this.label3.Text = "IP地址：";
        // 
        // txtHostIP
        // 
        this.txtHostIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtHostIP.Location = new System.Drawing.Point(159, 109);
        this.txtHostIP.Name = "txtHostIP";
        this.txtHostIP.Size = new System.Drawing.Size(194, 21);
        this.txtHostIP.TabIndex = 27;
        // 
        // label4
        // 
        this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label4.AutoSize = true;
        this.label4.ForeColor = System.Drawing.Color.White;
        this.label4.Location = new System.Drawing.Point(52, 194);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(101, 12);
        this.label4.TabIndex = 32;
        this.label4.Text = "端口号：";
        // 
        // txtHostPassword
        // 
        this.txtHostPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtHostPassword.Location = new System.Drawing.Point(159, 189);
        this.txtHostPassword.Name = "txtHostPassword";
        this.txtHostPassword.Size = new System.Drawing.Size(194, 21);
        this.txtHostPassword.TabIndex = 31;
        this.txtHostPassword.Text = "2620";
        // 
        // label5
        // 
        this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label5.AutoSize = true;
        this.label5.ForeColor = System.Drawing.Color.White;
        this.label5.Location = new System.Drawing.Point(88, 154);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(65, 12);
        this.label5.TabIndex = 30;
        this.label5.Text = "密   码：";
        // 
        // txtHostPort
        // 
        this.txtHostPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtHostPort.Location = new System.Drawing.Point(159, 149);
        this.txtHostPort.Name = "txtHostPort";
        this.txtHostPort.Size = new System.Drawing.Size(194, 21);
        this.txtHostPort.TabIndex = 29;
        // 
        // label6
        // 
        this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label6.AutoSize = true;
        this.label6.ForeColor = System.Drawing.Color.White;
        this.label6.Location = new System.Drawing.Point(52, 234);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(101, 12);
        this.label6.TabIndex = 34;
        this.label6.Text = "读者识读模式：";
        // 
        // radioButton6
        // 
        this.radioButton6.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.radioButton6.Controls.Add(this.rdbOne);
        this.radioButton6.Controls.Add(this.rdbMore);
        this.radioButton6.Location = new System.Drawing.Point(159, 23);
        this.radioButton6.Name = "radioButton6";
        this.radioButton6.Size = new System.Drawing.Size(204, 34);
        this.radioButton6.TabIndex = 37;
        this.radioButton6.TabStop = false;
        this.radioButton6.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox6_Paint);
        // 
        // rdbOne
        // 
        this.rdbOne.AutoSize = true;
        this.rdbOne.ForeColor = System.Drawing.Color.White;
        this.rdbOne.Location = new System.Drawing.Point(78, 13);
        this.rdbOne.Name = "rdbOne";
        this.rdbOne.Size = new System.Drawing.Size(47, 16);
        this.rdbOne.TabIndex = 38;
        this.rdbOne.TabStop = true;
        this.rdbOne.Text = "有卡";
        this.rdbOne.UseVisualStyleBackColor = true;
        // 
        // rdbMore
        // 
        this.rdbMore.AutoSize = true;
        this.rdbMore.Checked = true;
        this.rdbMore.ForeColor = System.Drawing.Color.White;
        this.rdbMore.Location = new System.Drawing.Point(10, 13);
        this.rdbMore.Name = "rdbMore";
        this.rdbMore.Size = new System.Drawing.Size(59, 16);
        this.rdbMore.TabIndex = 37;
        this.rdbMore.TabStop = true;
        this.rdbMore.Text = "无卡号";
        this.rdbMore.UseVisualStyleBackColor = true;
        // 
        // groupBox8
        // 
        this.groupBox8.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.groupBox8.Controls.Add(this.rdbNet);
        this.groupBox8.Controls.Add(this.radioButton12);
        this.groupBox8.Location = new System.Drawing.Point(159, 63);
        this.groupBox8.Name = "groupBox8";
        this.groupBox8.Size = new System.Drawing.Size(204, 34);
        this.groupBox8.TabIndex = 38;
        this.groupBox8.TabStop = false;
        this.groupBox8.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox6_Paint);
        // 
        // rdbNet
        // 
        this.rdbNet.AutoSize = true;
        this.rdbNet.ForeColor = System.Drawing.Color.White;
        this.rdbNet.Location = new System.Drawing.Point(78, 13);
        this.rdbNet.Name = "rdbNet";
        this.rdbNet.Size = new System.Drawing.Size(47, 16);
        this.rdbNet.TabIndex = 38;
        this.rdbNet.TabStop = true;
        this.rdbNet.Text = "有卡";
        this.rdbNet.UseVisualStyleBackColor = true;
        // 
        // radioButton12
        // 
        this.radioButton12.AutoSize = true;
        this.radioButton12.Checked = true;
        this.radioButton12.ForeColor = System.Drawing.Color.White;
        this.radioButton12.Location = new System.Drawing.Point(10, 13);
        this.radioButton12.Name = "radioButton12";
        this.radioButton12.Size = new System.Drawing.Size(59, 16);
        this.radioButton12.TabIndex = 37;
        this.radioButton12.TabStop = true;
        this.radioButton12.Text = "无卡号";
        this.radioButton12.UseVisualStyleBackColor = true;
        // 
        // groupBox9
        // 
        this.groupBox9.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.groupBox9.Controls.Add(this.rdbEnableAllow05);
        this.groupBox9.Controls.Add(this.rdbDisableAllow05);
        this.groupBox9.Location = new System.Drawing.Point(159, 223);
        this.groupBox9.Name = "groupBox9";
        this.groupBox9.Size = new System.Drawing.Size(204, 34);
        this.groupBox9.TabIndex = 39;
        this.groupBox9.TabStop = false;
        this.groupBox9.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox6_Paint);
        // 
        // rdbEnableAllow05
        // 
        this.rdbEnableAllow05.AutoSize = true;
        this.rdbEnableAllow05.ForeColor = System.Drawing.Color.White;
        this.rdbEnableAllow05.Location = new System.Drawing.Point(78, 13);
        this.rdbEnableAllow05.Name = "rdbEnableAllow05";
        this.rdbEnableAllow05.Size = new System.Drawing.Size(47, 16);
        this.rdbEnableAllow05.TabIndex = 38;
        this.rdbEnableAllow05.TabStop = true;
        this.rdbEnableAllow05.Text = "启用";
        this.rdbEnableAllow05.UseVisualStyleBackColor = true;
        // 
        // rdbDisableAllow05
        // 
        this.rdbDisableAllow05.AutoSize = true;
        this.rdbDisableAllow05.Checked = true;
        this.rdbDisableAllow05.ForeColor = System.Drawing.Color.White;
        this.rdbDisableAllow05.Location = new System.Drawing.Point(10, 13);
        this.rdbDisableAllow05.Name = "rdbDisableAllow05";
        this.rdbDisableAllow05.Size = new System.Drawing.Size(59, 16);
        this.rdbDisableAllow05.TabIndex = 37;
        this.rdbDisableAllow05.TabStop = true;
        this.rdbDisableAllow05.Text = "禁用";
        this.rdbDisableAllow05.UseVisualStyleBackColor = true;
        // 
        // btnUpload
        // 
        this.btnUpload.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnUpload.Location = new System.Drawing.Point(239, 303);
        this.btnUpload.Name = "btnUpload";
        this.btnUpload.Size = new System.Drawing.Size(94, 34);
        this.btnUpload.TabIndex = 40;
        this.btnUpload.Text = "保存";
        this.btnUpload.UseVisualStyleBackColor = true;
        this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
        // 
        // tableLayoutPanelAll
        // 
        this.tableLayoutPanelAll.ColumnCount = 2;
        this.tableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
        this.tableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
        this.tableLayoutPanelAll.Controls.Add(this.label1, 0, 1);
        this.tableLayoutPanelAll.Controls.Add(this.radioButton6, 1, 1);
        this.tableLayoutPanelAll.Controls.Add(this.groupBox9, 1, 6);
        this.tableLayoutPanelAll.Controls.Add(this.label2, 0, 2);
        this.tableLayoutPanelAll.Controls.Add(this.label6, 0, 6);
        this.tableLayoutPanelAll.Controls.Add(this.groupBox8, 1, 2);
        this.tableLayoutPanelAll.Controls.Add(this.txtHostPassword, 1, 5);
        this.tableLayoutPanelAll.Controls.Add(this.label4, 0, 5);
        this.tableLayoutPanelAll.Controls.Add(this.label3, 0, 3);
        this.tableLayoutPanelAll.Controls.Add(this.txtHostIP, 1, 3);
        this.tableLayoutPanelAll.Controls.Add(this.txtHostPort, 1, 4);
        this.tableLayoutPanelAll.Controls.Add(this.label5, 0, 4);
        this.tableLayoutPanelAll.Controls.Add(this.btnUpload, 1, 8);
        this.tableLayoutPanelAll.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanelAll.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanelAll.Name = "tableLayoutPanelAll";
        this.tableLayoutPanelAll.RowCount = 10;
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
        this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanelAll.Size = new System.Drawing.Size(417, 362);
        this.tableLayoutPanelAll.TabIndex = 41;
        // 
        // upload
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.ClientSize = new System.Drawing.Size(417, 362);
        this.Controls.Add(this.tableLayoutPanelAll);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "upload";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "upload";
        this.Load += new System.EventHandler(this.upload_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upload_KeyDown);
        this.radioButton6.ResumeLayout(false);
        this.radioButton6.PerformLayout();
        this.groupBox8.ResumeLayout(false);
        this.groupBox8.PerformLayout();
        this.groupBox9.ResumeLayout(false);
        this.groupBox9.PerformLayout();
        this.tableLayoutPanelAll.ResumeLayout(false);
        this.tableLayoutPanelAll.PerformLayout();
        this.ResumeLayout(false);

    }
}
