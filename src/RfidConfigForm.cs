/*
 * Lets the user pick an RFID reader model and a serial (port, baud) or network (IP, port) link,
 * try it, and store it. Load fills the choice lists, then Shown copies the stored record with ID 9
 * into the controls. The port-type index decides which panel is visible and how every later step
 * reads the inputs. Test validates, builds one reader from the model name, subscribes to its card
 * event and asks for a card on a pool thread, appending IDs on the UI thread. Save validates and
 * runs one insert built from the same inputs; the single reader field is closed before each
 * reconnect, before saving and on closing.
 */
using KDDevice;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net;
using System.IO.Ports;

public sealed class RfidConfigForm : System.Windows.Forms.Form
{
    /// <summary>
    /// The one live reader: replaced on each test, may be null, and closed through the
    /// null-conditional call before being replaced.
    /// </summary>
    private Weighing.RFIDReader reader;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label portTypeLabel;
    private System.Windows.Forms.ComboBox portTypeComboBox;
    private System.Windows.Forms.ComboBox modelComboBox;
    private System.Windows.Forms.Label modelLabel;
    private System.Windows.Forms.Panel serialPanel;
    private System.Windows.Forms.Label baudRateLabel;
    private System.Windows.Forms.ComboBox serialPortComboBox;
    private System.Windows.Forms.Label serialPortLabel;
    private System.Windows.Forms.Panel networkPanel;
    private System.Windows.Forms.Label ipAddressLabel;
    private System.Windows.Forms.ComboBox baudRateComboBox;
    private System.Windows.Forms.TextBox networkPortTextBox;
    private System.Windows.Forms.Label networkPortLabel;
    private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button testButton;
    private System.Windows.Forms.Button presetButton;
    private System.Windows.Forms.TextBox cardIdTextBox;
    private System.Windows.Forms.ComboBox ipAddressComboBox;
    private Weighing.RFIDReader GetReader()
    {
        return reader;
    }
    private void SetReader(Weighing.RFIDReader a)
    {
        reader = a;
    }
    public RfidConfigForm()
    {
        InitializeComponent();

        Weighing.FormExt.EscapeToQuit(this);
        SkinManager.ApplySkin(this, true);

        this.ApplyLanguage();
        // Both panels are moved to one spot so only the visible one shows there; the output box
        // goes 20 below the network panel, e.g. top 94 plus height 80 plus 20 gives 194, aligned
        // left with the model label.
        this.networkPanel.Location = new System.Drawing.Point(14, 94);
        this.serialPanel.Location = this.networkPanel.Location;
        this.cardIdTextBox.Location = new System.Drawing.Point(modelLabel.Left, networkPanel.Top + networkPanel.Height + 20);
    }
    private void RfidConfigForm_Load(object sender, System.EventArgs e)
    {
        this.serialPortComboBox.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());

        // Item order fixes the indexes the rest of the form switches on: 0 serial, 1 network, 2
        // GPIO.
        this.portTypeComboBox.Items.Add(MultiLanguage.Translate("串口", "串口"));

        this.portTypeComboBox.Items.Add(MultiLanguage.Translate("网络", string.Empty));
        this.portTypeComboBox.Items.Add(MultiLanguage.Translate("GPIO", string.Empty));

        var addresses = this.GetLocalIPv4Addresses();
        if (addresses != null)
        {
            this.ipAddressComboBox.Items.AddRange(addresses);
        }
    }

    private void RfidConfigForm_Shown(object sender, System.EventArgs e)
    {
        this.LoadSettings();
    }

    private void RfidConfigForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        // Releases the reader, if a test left one, before the form goes away.
        this.GetReader()?.Close();
    }

    private void PortTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        var comboBox = sender as ComboBox;
        // Index 2 (GPIO) leaves both panels hidden.
        this.serialPanel.Visible = comboBox.SelectedIndex == 0;
        this.networkPanel.Visible = comboBox.SelectedIndex == 1;

        // Writes default values for two models, reading the model at the moment the port type
        // changes, so choosing the model afterwards applies no defaults.
        switch (modelComboBox.Text)
        {
            case "MHUHF":
                this.networkPortTextBox.Text = "115200";
                this.baudRateComboBox.Text = "14400";
                break;
            case "KLUHF":
                this.baudRateComboBox.Text = "115200";
                break;
        }
    }

    private void CancelButton_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private static string EscapeSqlLiteral(string value)
    {
        // Doubles single quotes so a value stays inside its quoted SQL literal, e.g. A'B becomes
        // A''B; null stays null, which the C# concatenation then treats as empty.
        return value?.Replace("'", "''");
    }

    private void SaveButton_Click(object sender, System.EventArgs e)
    {
        if (!this.ValidateInput())
        {
            return;
        }

        this.GetReader()?.Close();

        try
        {
            string text;

            // The value joins parts with SQL '+'. Model KLUHF on COM3 at 115200 yields
            // 'RFID/5000/'+'KLUHF'+'/'+'COM3'+'/'+'115200', i.e. RFID/5000/KLUHF/COM3/115200.
            // Network uses IP and port instead, and GPIO only the model.
            switch (portTypeComboBox.SelectedIndex)
            {
                case 0:
                    text
                    =
                    @"insert #NvxygFJfCbBLoeUJfgkMfKRKnfvbzKqa# values(1,1,7,'RFID/5000/'+'"
                    +
                    EscapeSqlLiteral(modelComboBox.Text)
                    +
                    @"'+'/'+'"
                    +
                    EscapeSqlLiteral(serialPortComboBox.Text)
                    +
                    @"'+'/'+'"
                    +
                    EscapeSqlLiteral(baudRateComboBox.Text)
                    +
                    @"') select @@IDENTITY";
                    break;
                case 1:
                    text
                    =
                    @"insert #NvxygFJfCbBLoeUJfgkMfKRKnfvbzKqa# values(1,1,7,'RFID/5000/'+'"
                    +
                    EscapeSqlLiteral(modelComboBox.Text)
                    +
                    @"'+'/'+'"
                    +
                    EscapeSqlLiteral(ipAddressComboBox.Text)
                    +
                    @"'+'/'+'"
                    +
                    EscapeSqlLiteral(networkPortTextBox.Text)
                    +
                    @"') select @@IDENTITY";
                    break;
                default:
                    text
                    =
                    @"insert #NvxygFJfCbBLoeUJfgkMfKRKnfvbzKqa# values(1,1,7,'RFID/5000/'+'"
                    +
                    EscapeSqlLiteral(modelComboBox.Text)
                    +
                    @"') select @@IDENTITY";

                    break;
            }

            SystemSettingsBLL.Instance.Execute(text);
        }
        catch (Exception exception)
        {
            // On failure DialogResult stays unset, so the caller does not see OK.
            MessageBox.Show(exception.Message);
            return;
        }
        base.DialogResult = System.Windows.Forms.DialogResult.OK;

    }

    private void TestButton_Click(object sender, System.EventArgs e)
    {
        this.cardIdTextBox.Clear();
        this.GetReader()?.Close();
        this.ConnectReader();
        // The read runs off the UI thread so the 300 ms wait in ReadCardAfterDelay does not block
        // the form.
        Task.Run(ReadCardAfterDelay);
    }

    private void PresetButton_Click(object sender, System.EventArgs e)
    {
        // Fills typical settings per model through ApplyPreset (baud, port, IP); an unlisted model
        // changes nothing.
        switch (this.modelComboBox.Text)
        {
            case "MHUHF":
                ApplyPreset("14400", "115200", string.Empty);
                break;
            case "KLUHF":
                ApplyPreset("115200", "2021", string.Empty);
                break;
            case "AF-SC/SD系列固定式":
                ApplyPreset("14400", string.Empty, string.Empty);
                break;
            case "AF-SA/SB/SE系列固定式":
                // Setting the index fires the change handler, which shows the network panel before
                // the fields are filled.
                portTypeComboBox.SelectedIndex = 1;
                // Takes the first IPv4 (InterNetwork) address of this host.
                var ipAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(a => a.AddressFamily.ToString() == "InterNetwork").ToString();
                ApplyPreset(string.Empty, "1520", ipAddress);
                break;
        }
    }

    private void LoadSettings()
    {
        try
        {
            // The stored reader link is the record with ID 9; if none is found the controls keep
            // their current values.
            var commPort = CommPortBLL.Instance.Get(t => t.ID == 9);
            if (commPort != null)
            {
                var endPort = commPort.ComName;
                var val = commPort.ComBaudrate;

                bool isPort = endPort.Length > 3 ? endPort.Substring(0, 3).ToUpper() == "COM" : false;

                // The change handler runs here first; the stored values below are written after
                // it, so they replace any defaults it set.
                portTypeComboBox.SelectedIndex = isPort ? 0 : 1;

                modelComboBox.Text = commPort.Model;

                if (isPort)
                {
                    serialPortComboBox.Text = endPort;
                    baudRateComboBox.Text = val;
                }
                else
                {
                    ipAddressComboBox.Text = endPort;
                    networkPortTextBox.Text = val;
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    private void Reader_CardIDRead(object sender, CardIDventArgs e)
    {
        // Invoke runs the append on the thread that owns the form, as control updates require.
        this.Invoke(() =>
        {
            // Each line holds the card ID and a 12-hour time with milliseconds, e.g. E200
            // 03:15:42.087.
            cardIdTextBox.AppendText(e.CardID + " " + DateTime.Now.ToString("hh:mm:ss.fff") + "\r\n"); ;
        });
    }

    private bool ValidateInput()
    {
        bool a = true;

        // Model and port type must be chosen. Serial also needs a port and a baud picked from the
        // lists, network a port that parses as int and a parseable IP, and GPIO nothing more. A
        // network port of abc fails and shows the prompt.
        a = modelComboBox.SelectedIndex >= 0;
        a = a && portTypeComboBox.SelectedIndex >= 0;
        switch (portTypeComboBox.SelectedIndex)
        {
            case 0:
                a = a && baudRateComboBox.SelectedIndex >= 0;
                a = a && serialPortComboBox.SelectedIndex >= 0;
                break;
            case 1:
                int port;
                a = a && int.TryParse(networkPortTextBox.Text, out port);

                IPAddress address;
                a = a && IPAddress.TryParse(ipAddressComboBox.Text, out address);

                break;
        }
        if (!a)
        {
            MessageBox.Show("输添入串口或IP及波特率或端口");
        }

        return a;
    }
    private void ApplyPreset(string baudRate, string port, string ipAddress)
    {
        // Empty strings clear a field, so a preset overwrites all three.
        networkPortTextBox.Text = port;
        baudRateComboBox.Text = baudRate;
        ipAddressComboBox.Text = ipAddress;
    }

    private void ConnectReader()
    {
        // Clearing the field first means a failed validation or unknown model leaves no reader,
        // and the delayed read then does nothing.
        this.GetReader()?.Close();
        this.SetReader(null);
        if (!ValidateInput())
        {
            return;
        }

        this.GetReader()?.Close();

        // The model name alone picks the reader class; the two AF series share MHReader and differ
        // only in its constructor flag.
        switch (this.modelComboBox.Text)
        {
            case "MHUHF":
                this.SetReader(new JTUHFReader());
                break;
            case "KLUHF":
                this.SetReader(new KLUHFReader());
                break;
            case "AF-SC/SD系列固定式":
                this.SetReader(new MHReader(false));
                break;
            case "AF-SA/SB/SE系列固定式":
                this.SetReader(new MHReader(true));
                break;
            default:
                return;
        }

        this.GetReader()
        .Model = modelComboBox.Text;

        // Any port-type index other than 0, GPIO included, is treated as UDP.
        this.GetReader()
        .PortType = (portTypeComboBox.SelectedIndex == 0) ? KDPortType.Serial : KDPortType.UdpClient;

        bool portType = (this.GetReader().PortType == KDPortType.Serial);

        this.GetReader()
        .COMOrIP = portType ? serialPortComboBox.Text : ipAddressComboBox.Text;

        this.GetReader()
        .BaudOrPort = (portType ? baudRateComboBox.Text : networkPortTextBox.Text).ToInt32();

        // Removing before adding keeps a single subscription of the handler on this reader.
        this.GetReader()
        .CardIDReceived -= Reader_CardIDRead;

        this.GetReader()
        .CardIDReceived += Reader_CardIDRead;

        // Run is called only after all settings and the handler are in place.
        this.GetReader()
        .Run();
    }

    private void ApplyLanguage()
    {
        this.Text = Weighing.MultiLanguage.Translate("RFID 设置", string.Empty);
        this.serialPortLabel.Text = Weighing.MultiLanguage.Translate("串口", string.Empty);
        this.modelLabel.Text = Weighing.MultiLanguage.Translate("通讯类型", string.Empty);
        this.portTypeLabel.Text = Weighing.MultiLanguage.Translate("型号", string.Empty);
        this.ipAddressLabel.Text = Weighing.MultiLanguage.Translate("波特率", string.Empty);
        this.baudRateLabel.Text = Weighing.MultiLanguage.Translate("端口号", string.Empty);
        this.networkPortLabel.Text = Weighing.MultiLanguage.Translate("波特率", string.Empty);
        this.saveButton.Text = Weighing.MultiLanguage.Translate("获取卡号", string.Empty);
        this.cancelButton.Text = Weighing.MultiLanguage.Translate("取消", string.Empty);
        this.presetButton.Text = Weighing.MultiLanguage.Translate("测试连接", string.Empty);
        this.testButton.Text = Weighing.MultiLanguage.Translate("常用配置", string.Empty);
    }

    private string[] GetLocalIPv4Addresses()
    {
        // Keeps only this host's IPv4 addresses, as strings, for the IP list.
        return (from a in Dns.GetHostAddresses(Dns.GetHostName())
                where a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
                select a.ToString()).ToArray();
    }

    protected override void Dispose(bool a)
    {
        if (a && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(a);
    }

    /// <summary>
    /// Both panels start hidden and apart; the constructor then stacks them and the port-type
    /// handler shows one.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RfidConfigForm));
        this.portTypeLabel = new System.Windows.Forms.Label();
        this.portTypeComboBox = new System.Windows.Forms.ComboBox();
        this.modelComboBox = new System.Windows.Forms.ComboBox();
        this.modelLabel = new System.Windows.Forms.Label();
        this.serialPanel = new System.Windows.Forms.Panel();
        this.baudRateComboBox = new System.Windows.Forms.ComboBox();
        this.baudRateLabel = new System.Windows.Forms.Label();
        this.serialPortComboBox = new System.Windows.Forms.ComboBox();
        this.serialPortLabel = new System.Windows.Forms.Label();
        this.networkPanel = new System.Windows.Forms.Panel();
        this.ipAddressComboBox = new System.Windows.Forms.ComboBox();
        this.networkPortTextBox = new System.Windows.Forms.TextBox();
        this.networkPortLabel = new System.Windows.Forms.Label();
        this.ipAddressLabel = new System.Windows.Forms.Label();
        this.saveButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.testButton = new System.Windows.Forms.Button();
        this.presetButton = new System.Windows.Forms.Button();
        this.cardIdTextBox = new System.Windows.Forms.TextBox();
        this.serialPanel.SuspendLayout();
        this.networkPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // portTypeLabel
        // 
        this.portTypeLabel.AutoSize = true;
        this.portTypeLabel.Location = new System.Drawing.Point(36, 72);
        this.portTypeLabel.Name = "iuv";

        this.portTypeLabel.Size = new System.Drawing.Size(63, 14);
        this.portTypeLabel.TabIndex = 0;
        this.portTypeLabel.Text = "型号：";
        // 
        // portTypeComboBox
        // 
        this.portTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.portTypeComboBox.FormattingEnabled = true;
        this.portTypeComboBox.Location = new System.Drawing.Point(119, 68);
        this.portTypeComboBox.Name = "iuw";

        this.portTypeComboBox.Size = new System.Drawing.Size(140, 22);
        this.portTypeComboBox.TabIndex = 2;
        this.portTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.PortTypeComboBox_SelectedIndexChanged);

        // 
        // modelComboBox
        // 
        this.modelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.modelComboBox.FormattingEnabled = true;
        this.modelComboBox.Items.AddRange(new object[] {
        "KLUHF",
        "MHUHF",
        "AF-SC/SD系列固定式",
        "AF-SA/SB/SE系列固定式"});
        this.modelComboBox.Location = new System.Drawing.Point(119, 22);
        this.modelComboBox.Name = "iux";

        this.modelComboBox.Size = new System.Drawing.Size(140, 22);
        this.modelComboBox.TabIndex = 4;
        // 
        // modelLabel
        // 
        this.modelLabel.AutoSize = true;
        this.modelLabel.Location = new System.Drawing.Point(36, 26);
        this.modelLabel.Name = "iuy";

        this.modelLabel.Size = new System.Drawing.Size(77, 14);
        this.modelLabel.TabIndex = 3;
        this.modelLabel.Text = "RFID型号：";
        // 
        // serialPanel
        // 
        this.serialPanel.Controls.Add(this.baudRateComboBox);
        this.serialPanel.Controls.Add(this.baudRateLabel);
        this.serialPanel.Controls.Add(this.serialPortComboBox);
        this.serialPanel.Controls.Add(this.serialPortLabel);
        this.serialPanel.Location = new System.Drawing.Point(16, 110);
        this.serialPanel.Name = "iuz";

        this.serialPanel.Size = new System.Drawing.Size(545, 70);
        this.serialPanel.TabIndex = 7;
        this.serialPanel.Visible = false;
        // 
        // baudRateComboBox
        // 
        this.baudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.baudRateComboBox.FormattingEnabled = true;
        this.baudRateComboBox.Items.AddRange(new object[] {
        "2400",
        "4800",
        "9600",
        "14400",
        "19200",
        "38400",
        "57600",
        "115200",
        "128000"});
        this.baudRateComboBox.Location = new System.Drawing.Point(222, 35);
        this.baudRateComboBox.Name = "ivf";

        this.baudRateComboBox.Size = new System.Drawing.Size(140, 22);
        this.baudRateComboBox.TabIndex = 10;
        // 
        // baudRateLabel
        // 
        this.baudRateLabel.AutoSize = true;
        this.baudRateLabel.Location = new System.Drawing.Point(219, 13);
        this.baudRateLabel.Name = "iva";

        this.baudRateLabel.Size = new System.Drawing.Size(49, 14);
        this.baudRateLabel.TabIndex = 9;
        this.baudRateLabel.Text = "波特率";
        // 
        // serialPortComboBox
        // 
        this.serialPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.serialPortComboBox.FormattingEnabled = true;
        this.serialPortComboBox.Location = new System.Drawing.Point(23, 35);
        this.serialPortComboBox.Name = "ivb";

        this.serialPortComboBox.Size = new System.Drawing.Size(140, 22);
        this.serialPortComboBox.TabIndex = 8;
        // 
        // serialPortLabel
        // 
        this.serialPortLabel.AutoSize = true;
        this.serialPortLabel.Location = new System.Drawing.Point(21, 13);
        this.serialPortLabel.Name = "ivc";

        this.serialPortLabel.Size = new System.Drawing.Size(35, 14);
        this.serialPortLabel.TabIndex = 7;
        this.serialPortLabel.Text = "端口";
        // 
        // networkPanel
        // 
        this.networkPanel.Controls.Add(this.ipAddressComboBox);
        this.networkPanel.Controls.Add(this.networkPortTextBox);
        this.networkPanel.Controls.Add(this.networkPortLabel);
        this.networkPanel.Controls.Add(this.ipAddressLabel);
        this.networkPanel.Location = new System.Drawing.Point(16, 186);
        this.networkPanel.Name = "ivd";

        this.networkPanel.Size = new System.Drawing.Size(545, 80);
        this.networkPanel.TabIndex = 8;
        this.networkPanel.Visible = false;
        // 
        // ipAddressComboBox
        // 
        this.ipAddressComboBox.FormattingEnabled = true;
        this.ipAddressComboBox.Location = new System.Drawing.Point(24, 38);
        this.ipAddressComboBox.Name = "ivn";

        this.ipAddressComboBox.Size = new System.Drawing.Size(185, 22);
        this.ipAddressComboBox.TabIndex = 11;
        // 
        // networkPortTextBox
        // 
        this.networkPortTextBox.Location = new System.Drawing.Point(237, 38);
        this.networkPortTextBox.Name = "ivg";

        this.networkPortTextBox.Size = new System.Drawing.Size(101, 23);
        this.networkPortTextBox.TabIndex = 10;
        // 
        // networkPortLabel
        // 
        this.networkPortLabel.AutoSize = true;
        this.networkPortLabel.Location = new System.Drawing.Point(234, 16);
        this.networkPortLabel.Name = "ivh";

        this.networkPortLabel.Size = new System.Drawing.Size(35, 14);
        this.networkPortLabel.TabIndex = 9;
        this.networkPortLabel.Text = "端口";
        // 
        // ipAddressLabel
        // 
        this.ipAddressLabel.AutoSize = true;
        this.ipAddressLabel.Location = new System.Drawing.Point(26, 16);
        this.ipAddressLabel.Name = "ive";

        this.ipAddressLabel.Size = new System.Drawing.Size(49, 14);
        this.ipAddressLabel.TabIndex = 7;
        this.ipAddressLabel.Text = "IP地址";
        // 
        // saveButton
        // 
        this.saveButton.Location = new System.Drawing.Point(68, 312);
        this.saveButton.Name = "ivi";

        this.saveButton.Size = new System.Drawing.Size(100, 40);
        this.saveButton.TabIndex = 10;
        this.saveButton.Text = "获取卡号";
        this.saveButton.UseVisualStyleBackColor = true;
        this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(404, 312);
        this.cancelButton.Name = "ivj";

        this.cancelButton.Size = new System.Drawing.Size(100, 40);
        this.cancelButton.TabIndex = 11;
        this.cancelButton.Text = "取消";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // testButton
        // 
        this.testButton.Location = new System.Drawing.Point(321, 64);
        this.testButton.Name = "ivk";

        this.testButton.Size = new System.Drawing.Size(94, 31);
        this.testButton.TabIndex = 12;
        this.testButton.Text = "试试手气";
        this.testButton.UseVisualStyleBackColor = true;
        this.testButton.Click += new System.EventHandler(this.TestButton_Click);
        // 
        // presetButton
        // 
        this.presetButton.Location = new System.Drawing.Point(321, 18);
        this.presetButton.Name = "ivl";

        this.presetButton.Size = new System.Drawing.Size(94, 31);
        this.presetButton.TabIndex = 13;
        this.presetButton.Text = "常量一试";
        this.presetButton.UseVisualStyleBackColor = true;
        this.presetButton.Click += new System.EventHandler(this.PresetButton_Click);
        // 
        // cardIdTextBox
        // 
        this.cardIdTextBox.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.cardIdTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.cardIdTextBox.ForeColor = System.Drawing.Color.White;
        this.cardIdTextBox.Location = new System.Drawing.Point(39, 272);
        this.cardIdTextBox.Name = "ivm";
        this.cardIdTextBox.ReadOnly = true;
        this.cardIdTextBox.Size = new System.Drawing.Size(309, 16);
        this.cardIdTextBox.TabIndex = 15;
        // 
        // RfidConfigForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        this.ClientSize = new System.Drawing.Size(570, 391);
        this.Controls.Add(this.cardIdTextBox);
        this.Controls.Add(this.presetButton);
        this.Controls.Add(this.testButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.networkPanel);
        this.Controls.Add(this.serialPanel);
        this.Controls.Add(this.modelComboBox);
        this.Controls.Add(this.modelLabel);
        this.Controls.Add(this.portTypeComboBox);
        this.Controls.Add(this.portTypeLabel);
        this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "wl";

        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "RFID 设置";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RfidConfigForm_FormClosing);
        this.Load += new System.EventHandler(this.RfidConfigForm_Load);
        this.Shown += new System.EventHandler(this.RfidConfigForm_Shown);
        this.serialPanel.ResumeLayout(false);
        this.serialPanel.PerformLayout();
        this.networkPanel.ResumeLayout(false);
        this.networkPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private void ReadCardAfterDelay()
    {
        // Waits 300 ms after Run before asking for one card; the field is read again here, so a
        // null left by a failed connect skips the read.
        System.Threading.Thread.Sleep(300);
        this.GetReader()?.ReadSingleCard();
    }
}
