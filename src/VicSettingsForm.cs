/*
 * A settings window for receiving vehicle information. It shows the receive flag, IP, port and
 * vehicle model from the shared options, starts the service created for that model and shows each
 * message the service sends in a multiline box. Save checks the input and passes it to the
 * SetSettings method of a service created for the chosen model. Pressing Escape closes the form,
 * and closing it removes the message handler from VICService.Instance.
 */
using Weighing;
using Weighing.BLL.VIC;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

public sealed class VicSettingsForm : Form
{
    private IContainer components;
    private CheckBox checkBox1;
    private TextBox textBoxIP;
    private Label labelIP;
    private TextBox textPort;
    private Label labelPort;
    private Button buttonSave;
    private TextBox textBox_VIC_String;
    private Label labelEnable;
    private ComboBox comboBox1;
    private Label labelModel;

    /// <summary>
    /// Taken from OptionsHelper.Options when the form is built. Load fills the controls from it,
    /// and Save passes its ReceptJson on unchanged.
    /// </summary>
    private SysOptions mSysOptions = OptionsHelper.Options;

    public VicSettingsForm() {
        InitializeComponent();
        // Only the CheckBox controls returned by SubControls(true) get the skin.
        SkinManager.ApplySkin(this.SubControls(true).Where(rty => rty is CheckBox));
    }

    private void VicSettingsForm_Load(object sender, EventArgs e)
    {
        try
        {
            MultiLanguage.Translate(this.Name, this, true);

            this.checkBox1.Checked = mSysOptions.VehicleInfoCollectionEnable;
            this.textBoxIP.Text = mSysOptions.VehicleInfoCollectionIP;
            this.textPort.Text = mSysOptions.VehicleInfoCollectionPort.ToString();

            // The combo box is a DropDownList, so the shown model depends on the stored value
            // matching one of its items.
            this.comboBox1.SelectedText = mSysOptions.VehicleProfileModel;
            this.comboBox1.Text = mSysOptions.VehicleProfileModel;

            // The service is started only if it is not already running, so reopening the form does
            // not start it again.
            AbstractVICService vic = VICServiceFactory.Create(mSysOptions.VehicleProfileModel);
            if (!vic.Running)
            {
                vic.Start();
            }
            // Removing before adding keeps one subscription when Load runs again; removing a
            // handler that is not attached does nothing.
            vic.OnReceiveDeviceMsg -= RecvVICMsg;
            vic.OnReceiveDeviceMsg += RecvVICMsg;
            
        }
        catch (Exception ex)
        {
            // Any failure is logged with the full exception and shown as a general message.
            // Controls filled before the failure keep their values.
            LogHelper.Error("设置车辆信息接收参数时发生错误:" + ex);
            MessageBox.Show("设置车辆信息接收参数时发生错误");
        }

    }

    private void buttonSave_Click(object sender, EventArgs e) {
        try
        {
            bool exist = this.checkBox1.Checked;
            string ip = this.textBoxIP.Text.Trim();
            int port;
            // A failed parse leaves port at 0, so non-numeric text is caught by the port < 1 check
            // below.
            int.TryParse(this.textPort.Text.Trim(), out port);

            // The items include an empty string, so an empty model can be chosen and saved.
            string vicModel = this.comboBox1.Text;

            // IP and port are checked only when receiving is enabled; a disabled setting is saved
            // as entered.
            if (exist)
            {

                if (string.IsNullOrEmpty(ip))
                {
                    MessageBox.Show("请输入视频车辆识别接收服务器IPv4地址!");
                    return;
                }

                if (port < 1)
                {
                    MessageBox.Show("请输入接收端口号!");
                    return;
                }
            }

            // The settings go to a new service created from the chosen model, which may differ
            // from the one Load subscribed to. The bool that SetSettings returns picks which
            // message is shown.
            if (VICServiceFactory.Create(vicModel).SetSettings(ip, port, exist,vicModel, mSysOptions.ReceptJson))
            {
                MessageBox.Show("设置车辆信息采集参数成功");
            }
            else
            {
                MessageBox.Show("设置车辆信息采集参数失败!");
            }
        }
        catch (Exception ex) {
            // An exception is reported to the user with the same failure message as a false
            // result.
            LogHelper.Error("设置车辆信息接收参数时发生错误:" + ex);
            MessageBox.Show("设置车辆信息采集参数失败!");
        }
    }

    /// <summary>
    /// Adds each device message to the log box as its own line ending in CRLF.
    /// </summary>
    private void RecvVICMsg(object sender, string data)
    {
        Action act = delegate () {
            textBox_VIC_String.AppendText(data+"\r\n");
        };
        // Device messages can arrive on a non-UI thread; BeginInvoke queues the append on the UI
        // thread without blocking the receiver.
        if (this.textBox_VIC_String.InvokeRequired)
        {
            this.textBox_VIC_String.BeginInvoke(act);
        }
        else {
            textBox_VIC_String.AppendText(data + "\r\n");
        }
    }

    /// <summary>
    /// Detaches the handler so the service stops appending to this form after it closes.
    /// </summary>
    private void LPF_FormClosing(object sender, FormClosingEventArgs e) {
        VICService.Instance.OnReceiveDeviceMsg -= RecvVICMsg;
    }

    private void VicSettingsForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview lets the form see Escape even when a child control has focus.
        if (e.KeyCode == Keys.Escape)
        {
            Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Names, texts and the icon key come from StringResources.gwx lookups. The Save click, Load,
    /// FormClosing and KeyDown handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(VicSettingsForm));
        this.checkBox1 = new CheckBox();
        this.textBoxIP = new TextBox();
        this.labelIP = new Label();
        this.textPort = new TextBox();
        this.labelPort = new Label();
        this.buttonSave = new Button();
        this.textBox_VIC_String = new TextBox();
        this.labelEnable = new Label();
        this.comboBox1 = new ComboBox();
        this.labelModel = new Label();
        this.SuspendLayout();
        // 
        // checkBox1
        // 
        this.checkBox1.AutoSize = true;
        this.checkBox1.ForeColor = Color.White;
        this.checkBox1.Location = new Point(86, 22);
        this.checkBox1.Name = StringResources.gwx(1031773439);
        this.checkBox1.Size = new Size(48, 16);
        this.checkBox1.TabIndex = 1;
        this.checkBox1.Text = StringResources.gwx(1031726476);
        this.checkBox1.UseVisualStyleBackColor = true;
        // 
        // textBoxIP
        // 
        this.textBoxIP.Location = new Point(86, 103);
        this.textBoxIP.Name = StringResources.gwx(1031773423);
        this.textBoxIP.Size = new Size(182, 21);
        this.textBoxIP.TabIndex = 23;
        // 
        // labelIP
        // 
        this.labelIP.AutoSize = true;
        this.labelIP.ForeColor = Color.White;
        this.labelIP.Location = new Point(36, 106);
        this.labelIP.Name = StringResources.gwx(1031773393);
        this.labelIP.Size = new Size(41, 12);
        this.labelIP.TabIndex = 22;
        this.labelIP.Text = StringResources.gwx(1031773376);
        // 
        // textPort
        // 
        this.textPort.Location = new Point(86, 150);
        this.textPort.Name = StringResources.gwx(1031773361);
        this.textPort.Size = new Size(182, 21);
        this.textPort.TabIndex = 25;
        // 
        // labelPort
        // 
        this.labelPort.AutoSize = true;
        this.labelPort.ForeColor = Color.White;
        this.labelPort.Location = new Point(24, 154);
        this.labelPort.Name = StringResources.gwx(1031708921);
        this.labelPort.Size = new Size(53, 12);
        this.labelPort.TabIndex = 24;
        this.labelPort.Text = StringResources.gwx(1031773349);
        // 
        // buttonSave
        // 
        this.buttonSave.Location = new Point(125, 215);
        this.buttonSave.Name = StringResources.gwx(1031730471);
        this.buttonSave.Size = new Size(75, 23);
        this.buttonSave.TabIndex = 26;
        this.buttonSave.Text = StringResources.gwx(1031722614);
        this.buttonSave.UseVisualStyleBackColor = true;
        this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
        // 
        // textBox_VIC_String
        // 
        this.textBox_VIC_String.Location = new Point(337, 17);
        this.textBox_VIC_String.Multiline = true;
        this.textBox_VIC_String.Name = StringResources.gwx(1031681705);
        this.textBox_VIC_String.Size = new Size(299, 418);
        this.textBox_VIC_String.TabIndex = 27;
        // 
        // labelEnable
        // 
        this.labelEnable.AutoSize = true;
        this.labelEnable.ForeColor = Color.White;
        this.labelEnable.Location = new Point(25, 23);
        this.labelEnable.Name = StringResources.gwx(1031708899);
        this.labelEnable.Size = new Size(53, 12);
        this.labelEnable.TabIndex = 28;
        this.labelEnable.Text = StringResources.gwx(1031773330);
        // 
        // comboBox1
        // 
        this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Items.AddRange(new object[] {
            string.Empty,
            StringResources.gwx(1031773315),
            StringResources.gwx(1031773053)});
        this.comboBox1.Location = new Point(86, 56);
        this.comboBox1.Name = StringResources.gwx(1031773035);
        this.comboBox1.Size = new Size(182, 20);
        this.comboBox1.TabIndex = 29;
        // 
        // labelModel
        // 
        this.labelModel.AutoSize = true;
        this.labelModel.ForeColor = Color.White;
        this.labelModel.Location = new Point(36, 61);
        this.labelModel.Name = StringResources.gwx(1031773016);
        this.labelModel.Size = new Size(29, 12);
        this.labelModel.TabIndex = 30;
        this.labelModel.Text = StringResources.gwx(1031726499);
        // 
        // VicSettingsForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        this.ClientSize = new Size(668, 450);
        this.Controls.Add(this.labelModel);
        this.Controls.Add(this.comboBox1);
        this.Controls.Add(this.labelEnable);
        this.Controls.Add(this.textBox_VIC_String);
        this.Controls.Add(this.buttonSave);
        this.Controls.Add(this.textPort);
        this.Controls.Add(this.labelPort);
        this.Controls.Add(this.textBoxIP);
        this.Controls.Add(this.labelIP);
        this.Controls.Add(this.checkBox1);
        this.Icon = (Icon)resources.GetObject(StringResources.gwx(1031702691));
        this.KeyPreview = true;
        this.Name = StringResources.gwx(1031773001);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.gwx(1031772988);
        this.FormClosing += new FormClosingEventHandler(this.LPF_FormClosing);
        this.Load += new EventHandler(this.VicSettingsForm_Load);
        this.KeyDown += new KeyEventHandler(this.VicSettingsForm_KeyDown);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
