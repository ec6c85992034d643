/*
 * A window with network-port options on the left and a log text box on the right. On load it fills
 * the options from stored record 39, and Save writes the options back to that record. Test opens a
 * server-mode network port on the entered IP and port and logs each block of received bytes as
 * hex. Log text from any thread reaches the box through BeginInvoke, and closing the form closes
 * the port.
 */
using DeviceKit.Controls;
using KDDevice;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using PortDevice = KDDevice.PortDevice;

public sealed partial class MainForm2 : Form
{
    /// <summary>
    /// Holds at most one port; each test closes the previous one before replacing it.
    /// </summary>
    public PortDevice PortDevice;
    private IContainer components;
    private NetPortOptions netPortOptions;
    private Panel mct_Panel_option;
    public TextBox LogBox;

    public MainForm2()
    {
        this.InitializeComponent();
        SkinManager.ApplySkin(this);
        MultiLanguage.Translate("TXT|报文网络分析", netPortOptions, true);
        FormExt.EscapeToQuit(this);
    }

    private void NetPortSettingsForm_Load(object sender, EventArgs e)
    {
        SkinManager.ApplySkin(this, true, Array.Empty<Control>());
        // Selects the first model entry before the stored values are copied in.
        this.netPortOptions.DeviceModelIndex = 0;
        this.TranslateFromEntity(39, this.netPortOptions);
    }

    private void TranslateFromEntity(int deviceID, NetPortOptions npo)
    {
        NetPortEntity model = NetPortBLL.Instance.GetModel(deviceID);
        // Without a stored record, the options keep their designer defaults.
        if (model == null)
            return;
        npo.DeviceEnable = model.Enble;
        // The record's DeviceID is shown in the options' DeviceName field.
        npo.DeviceName = model.DeviceID;
        npo.DeviceModel = model.Model;
        npo.DeviceIP = model.IP;
        npo.DevicePort = model.Port;
    }

    private void NetPortSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        PortDevice portDevice = this.PortDevice;
        if (portDevice == null)
            return;
        portDevice.Close();
    }

    private void mcx_NetPortOptions_ButtonTestClicked(object a, EventArgs b)
    {
        TestContext context = new TestContext();
        context.Owner = this;
        // The sender is the options control that raised the click.
        NetPortOptions netPortOptions = a as NetPortOptions;
        context.Step = 1;
        int port;
        // Port text that does not parse leaves port at 0, and the device is still created with
        // that value.
        int.TryParse(netPortOptions.DevicePort, out port);
        try
        {
            this.PortDevice?.Close();
            this.PortDevice = new PortDevice()
            {
                PortType = KDPortType.NET,
                IsServer = true,
                COMOrIP = netPortOptions.DeviceIP,
                BaudOrPort = port
            };
            // Received data is logged under this context's step, which is 1.
            this.PortDevice.DataReceived += new PortDevice.DataReceivedEventHandler(context.OnDataReceived);
            this.PortDevice.Run();
        }
        catch (Exception ex)
        {
            // Errors from closing, creating or starting the port are shown in a message box.
            int num = (int)MessageBox.Show(ex.Message);
        }
    }

    public void AppendLog(int a, string b)
    {
        LogContext context = new LogContext();
        context.Owner = this;
        context.Message = b;
        // Null or empty text is never written to the box.
        if (string.IsNullOrEmpty(context.Message))
            return;
        // BeginInvoke queues the append on the UI thread without waiting, so a data callback on
        // another thread can call this; the form's handle must already exist.
        this.BeginInvoke(new Action(context.Append));
    }

    private void mcX_NetPortOptions_ButtonSaveClicked(object a, EventArgs b)
    {
        NetPortOptions netPortOptions = a as NetPortOptions;
        // Uses the same record ID that loading uses.
        int num = 39;
        NetPortEntity model = NetPortBLL.Instance.GetModel(num);
        if (model != null)
        {
            model.DeviceID = netPortOptions.DeviceName;
            model.PortName = netPortOptions.DeviceID;
            model.Model = netPortOptions.DeviceModel;
            model.Enble = netPortOptions.DeviceEnable;
            model.IP = netPortOptions.DeviceIP;
            model.Port = netPortOptions.DevicePort;
            // The message starts as the failure text and changes to success only when Save returns
            // a positive count.
            string translateMsg = MultiLanguage.Translate("TXT|网络端口设置失败！", "ERR|网络端口设置失败！");
            if (NetPortBLL.Instance.Save(model, num) > 0)
                translateMsg = MultiLanguage.Translate("TXT|网络端口设置成功！", "ERR|网络端口设置成功！");
            int num1 = (int)MessageBox.Show(translateMsg);
        }
    }

    public static void AppendLogToOpenForm(int a, string b)
    {
        try
        {
            // Logging is skipped when no instance of the form is open or the text is empty, and
            // any exception is swallowed so that callers never fail because of logging.
            MainForm2 form = FormHelper.FindOpenedForm<MainForm2>();
            if (string.IsNullOrEmpty(b) || form == null)
                return;
            form.AppendLog(a, b);
        }
        catch
        {
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.netPortOptions = new NetPortOptions();
        this.mct_Panel_option = new Panel();
        this.LogBox = new TextBox();
        this.mct_Panel_option.SuspendLayout();
        this.SuspendLayout();
        this.netPortOptions.ButtonBackColor = SystemColors.Control;
        this.netPortOptions.ButtonForeColor = SystemColors.ControlText;
        this.netPortOptions.DeviceEnable = false;
        this.netPortOptions.DeviceID = "";
        this.netPortOptions.DeviceIDReadOnly = true;
        this.netPortOptions.DeviceIP = string.Empty;
        this.netPortOptions.DeviceModel = string.Empty;
        this.netPortOptions.DeviceModelIndex = -1;
        this.netPortOptions.DeviceModelList.AddRange(new object[2]{ (object) "TCP Client", (object) "TCP Server"});
        this.netPortOptions.DeviceName = "网络端口设置";
        this.netPortOptions.DevicePort = string.Empty;
        this.netPortOptions.Location = new System.Drawing.Point(3, 3);
        this.netPortOptions.MinimumSize = new System.Drawing.Size(400, 180);
        this.netPortOptions.Name = "mcX_NetPortOptions";
        this.netPortOptions.ShowFrame = true;
        this.netPortOptions.ShowLocalIP = true;
        this.netPortOptions.ShowSaveButton = true;
        this.netPortOptions.ShowTestButton = true;
        this.netPortOptions.Size = new System.Drawing.Size(415, 195);
        this.netPortOptions.TabIndex = 27;
        this.netPortOptions.Title = "网络端口设置";
        this.netPortOptions.ButtonSaveClicked += new EventHandler(this.mcX_NetPortOptions_ButtonSaveClicked);
        this.netPortOptions.ButtonTestClicked += new EventHandler(this.mcx_NetPortOptions_ButtonTestClicked);
        this.mct_Panel_option.Controls.Add((Control)this.netPortOptions);
        this.mct_Panel_option.Dock = DockStyle.Left;
        this.mct_Panel_option.Location = new System.Drawing.Point(0, 0);
        this.mct_Panel_option.Name = "mct_Panel_option";
        this.mct_Panel_option.Size = new System.Drawing.Size(419, 450);
        this.mct_Panel_option.TabIndex = 28;
        this.LogBox.BackColor = SystemColors.Control;
        this.LogBox.Dock = DockStyle.Fill;
        this.LogBox.Location = new System.Drawing.Point(419, 0);
        this.LogBox.Multiline = true;
        this.LogBox.Name = "mct_TextBox_monitor";
        this.LogBox.ScrollBars = ScrollBars.Vertical;
        this.LogBox.Size = new System.Drawing.Size(381, 450);
        this.LogBox.TabIndex = 29;
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(800, 450);
        this.Controls.Add((Control)this.LogBox);
        this.Controls.Add((Control)this.mct_Panel_option);
        this.Name = "NetPortSettingsForm";
        this.Text = "网络端口设置";
        this.FormClosing += new FormClosingEventHandler(this.NetPortSettingsForm_FormClosing);
        this.Load += new EventHandler(this.NetPortSettingsForm_Load);
        this.mct_Panel_option.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private sealed partial class TestContext
    {
        /// <summary>
        /// AppendLog receives this as its first argument, but only the text is written.
        /// </summary>
        public int Step;
        public MainForm2 Owner;

        public TestContext()
        {
        }

        // Received bytes are logged as hex under this test's step.
        internal void OnDataReceived(object sender, byte[] data)
        {
            Owner.AppendLog(Step, ConvertExt.ToHexStringWithSep(data));
        }
    }

    private sealed partial class LogContext
    {
        public MainForm2 Owner;
        public string Message;

        public LogContext()
        {
        }

        internal void Append()
        {
            // Each message becomes a single line in the box.
            Owner.LogBox.AppendText(Message + Environment.NewLine);
        }
    }
}
