/*
 * Backs a settings window with two network-port panels side by side and a log text box under each.
 * On load, each panel is filled from a stored record read through NetPortBLL. Both panels share
 * one test handler and one save handler, which tell the panels apart by the last character of the
 * control's Name. The test button opens a single shared PortDevice whose received bytes go to
 * LogWach. Other code can push text into the log boxes of an already open instance through
 * AppendLogToOpenForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using KDDevice;
using PortDevice = KDDevice.PortDevice;
using DeviceKit.Controls;

/// <summary>
/// 通讯配置
/// </summary>
public sealed class NetPortSettingsForm : Form
{
    /// <summary>
    /// 串口
    /// </summary>
    public PortDevice Device;

    private IContainer components;
    private TableLayoutPanel tlpMain;
    public TextBox LeftLogBox;
    private NetPortOptions netPortOptions2;
    private NetPortOptions netPortOptions1;
    public TextBox RightLogBox;

    public NetPortSettingsForm()
    {
        // The panels and log boxes exist only after InitializeComponent runs, so the skin and the
        // translation calls must come after it.
        InitializeComponent();
        SkinManager.ApplySkin(this);
        MultiLanguage.Translate("Value_Common", netPortOptions1, true);
        MultiLanguage.Translate("Value_Common", netPortOptions2, true);
        this.EscapeToQuit();
    }

    private void frmDevice_Load(object sender, EventArgs e)
    {
        SkinManager.ApplySkin(this, true);
        // Both model selectors are reset to the first entry before Init, so a panel whose record
        // is missing still shows the first model.
        netPortOptions1.DeviceModelIndex = netPortOptions2.DeviceModelIndex = 0;
        // Records 37 and 38 feed the left and right panels; the save handler uses the same pair.
        Init(37, netPortOptions1);
        Init(38, netPortOptions2);
    }

    /// <summary>
    /// Closing the form releases the test device so its port is not left open.
    /// </summary>
    private void frmDevice_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.Device != null) { this.Device.Close(); }    
    }

    /// <summary>
    /// 初始化端口显示
    /// </summary>
    /// <param name="index">端口编号</param>
    /// <param name="options">端口控件</param>
    private void Init(int index, NetPortOptions options)
    {
        // A null record leaves the panel with the values InitializeComponent set.
        NetPortEntity entity = NetPortBLL.Instance.GetModel(index);
        if (entity != null)
        {
            options.DeviceEnable = entity.Enble;
            options.DeviceName = entity.DeviceID;
            options.DeviceModel = entity.Model;
            options.DeviceIP = entity.IP;
            options.DevicePort = entity.Port;
        }
    }

    /// <summary>
    /// The panel's index comes from the last character of its Name; a non-digit parses to 0 and the
    /// click does nothing.
    /// </summary>
    private void options_ButtonTestClicked(object sender, EventArgs e)
    {
        NetPortOptions options = sender as NetPortOptions;
        int ix=0;
        // For example, a Name ending in "2" gives ix 2, which the save handler maps to record 38.
        int.TryParse(options.Name.Substring(options.Name.Length - 1), out ix);

        if (ix < 1)
        {
            return;
        }

        int iPort;
        // A port that fails to parse is left as 0 and is still passed to the device.
        int.TryParse(options.DevicePort, out iPort);
        try
        {
            // Only one test device is open at a time; starting a test on either panel closes the
            // previous one.
            if (this.Device != null)
            {
                this.Device.Close();
            }
            // The port number parsed above goes into BaudOrPort, and the panel's IP text goes into
            // COMOrIP.
            this.Device = new PortDevice
            {
                PortType = KDPortType.受控COM口,
                IsServer = true,
                COMOrIP = options.DeviceIP,
                BaudOrPort = iPort,

            };
            // The handler captures ix, so received bytes are logged under the panel that started
            // this test; indexes outside 1 to 3 are not logged.
            this.Device.DataReceived += new PortDevice.DataReceivedEventHandler(delegate(object sender, byte[] data)
            {
                string strData = ConvertExt.ToHexStringWithSep(data);
                switch (ix)
                {
                    case 1:
                        LogWach.WriteLogCom(1, strData);
                        break;
                    case 2:
                        LogWach.WriteLogCom(2, strData);
                        break;
                    case 3:
                        LogWach.WriteLogCom(3, strData);
                        break;
                    default:
                        break;
                }
            });
            // The DataReceived handler is attached before Run, so it is already in place when the
            // device starts.
            this.Device.Run();
        }
        catch (Exception ex)
        {
            // An exception from Close, construction or Run is only shown to the user; by then
            // Device may already point to the new instance.
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// 保存按键
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void options_ButtonSaveClicked(object sender, EventArgs e)
    {

        // The same Name rule as the test button picks the panel; ix 1 maps to record 37 and any
        // other positive index maps to 38.
        NetPortOptions options = sender as NetPortOptions;
        int ix;
        int.TryParse(options.Name.Substring(options.Name.Length - 1), out ix);
        if (ix < 1)
        {
            return;
        }

        // This string is built but not used below.
        string strPort = string.Format("COM{0}", ix);
        // For example, ix 1 gives record 37, while ix 2 or ix 5 both give 38.
        int ie = ix == 1 ? 37 : 38;
        NetPortEntity entity = NetPortBLL.Instance.GetModel(ie);
        // When no record exists for the index, nothing is saved and no message is shown.
        if (entity != null)
        {
            // Init copies the record's DeviceID into the panel's DeviceName, and this line copies
            // DeviceName back into DeviceID, so that field survives a load and save round trip.
            entity.DeviceID = options.DeviceName;
            entity.PortName = options.DeviceID;
            entity.Model = options.DeviceModel;
            entity.Enble = options.DeviceEnable;
            entity.IP = options.DeviceIP;
            entity.Port = options.DevicePort;
            string text = MultiLanguage.Translate("Prompt_SaveDB_Failed", "保存失败");
            // A result above zero counts as saved; zero or less keeps the failure text.
            if (NetPortBLL.Instance.Save(entity, ie) > 0)
            {
                text = MultiLanguage.Translate("Prompt_SaveDB_Success", "保存成功");
            }

            MessageBox.Show(text);
        }
    }

    /// <summary>
    /// 显示通讯口数据
    /// </summary>
    /// <param name="i">端口编号</param>
    /// <param name="str">数据</param>
    public void AppendText(int i, string str)
    {
        // Empty text returns here before any call is queued to the UI thread.
        if (string.IsNullOrEmpty(str))
            return;

        // BeginInvoke queues the update on the form's UI thread without waiting, so this can be
        // called from other threads; the box's text is replaced, not appended, and any i other
        // than 1 or 2 is ignored.
        this.BeginInvoke(new Action(() =>
        {
            switch (i)
            {
                case 1:
                    LeftLogBox.Text = str;
                    break;
                case 2:
                    RightLogBox.Text = str;
                    break;

                default:
                    break;
            }

        }));
    }

    /// <summary>
    /// 向已打开的通讯配置窗体显示数据
    /// </summary>
    /// <param name="i">端口编号</param>
    /// <param name="str">数据</param>
    public static void AppendLogToOpenForm(int i, string str)
    {
        try
        {
            // When no open instance is found, the method returns without doing anything.
            NetPortSettingsForm form = FormHelper.FindOpenedForm<NetPortSettingsForm>();
            if (string.IsNullOrEmpty(str) || form == null)
            {
                return;
            }
            // Any exception from the lookup or from AppendText is caught and ignored below, so
            // callers never see a failure.
            form.AppendText(i, str);
        }
        catch
        {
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
    /// Builds a two-by-two grid with equal columns: the option panels sit in the top row and the
    /// log boxes in the bottom row. Both panels send their button events to the same two handlers,
    /// which is why those handlers read the panel's Name.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(NetPortSettingsForm));
        this.tlpMain = new TableLayoutPanel();
        this.RightLogBox = new TextBox();
        this.netPortOptions2 = new NetPortOptions();
        this.LeftLogBox = new TextBox();
        this.netPortOptions1 = new NetPortOptions();
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.ColumnCount = 2;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tlpMain.Controls.Add(this.RightLogBox, 1, 1);
        this.tlpMain.Controls.Add(this.netPortOptions2, 1, 0);
        this.tlpMain.Controls.Add(this.LeftLogBox, 0, 1);
        this.tlpMain.Controls.Add(this.netPortOptions1, 0, 0);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new Point(0, 0);
        this.tlpMain.Name = StringResources.GetString(1031725739);
        this.tlpMain.RowCount = 2;
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 44.44444F));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 55.55556F));
        this.tlpMain.Size = new Size(842, 543);
        this.tlpMain.TabIndex = 0;
        // 
        // RightLogBox
        // 
        this.RightLogBox.BackColor = SystemColors.Control;
        this.RightLogBox.Dock = DockStyle.Fill;
        this.RightLogBox.Location = new Point(424, 244);
        this.RightLogBox.Multiline = true;
        this.RightLogBox.Name = StringResources.GetString(1031725733);
        this.RightLogBox.ScrollBars = ScrollBars.Vertical;
        this.RightLogBox.Size = new Size(415, 296);
        this.RightLogBox.TabIndex = 28;
        // 
        // netPortOptions2
        // 
        this.netPortOptions2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.netPortOptions2.ButtonBackColor = SystemColors.Control;
        this.netPortOptions2.ButtonForeColor = SystemColors.ControlText;
        this.netPortOptions2.DeviceEnable = false;
        this.netPortOptions2.DeviceID = StringResources.GetString(1031725719);
        this.netPortOptions2.DeviceIDReadOnly = true;
        this.netPortOptions2.DeviceIP = string.Empty;
        this.netPortOptions2.DeviceModel = StringResources.GetString(1031725701);
        this.netPortOptions2.DeviceModelIndex = 0;
        this.netPortOptions2.DeviceModelList.AddRange(new object[] {
            StringResources.GetString(1031725701),
            StringResources.GetString(1031725416)});
        this.netPortOptions2.DeviceName = StringResources.GetString(1031725407);
        this.netPortOptions2.DevicePort = StringResources.GetString(1031725390);
        this.netPortOptions2.Location = new Point(424, 3);
        this.netPortOptions2.MinimumSize = new Size(400, 180);
        this.netPortOptions2.Name = StringResources.GetString(1031725370);
        this.netPortOptions2.ShowFrame = true;
        this.netPortOptions2.ShowLocalIP = true;
        this.netPortOptions2.ShowSaveButton = true;
        this.netPortOptions2.ShowTestButton = true;
        this.netPortOptions2.Size = new Size(415, 195);
        this.netPortOptions2.TabIndex = 27;
        this.netPortOptions2.Title = StringResources.GetString(1031725407);
        this.netPortOptions2.ButtonSaveClicked += new EventHandler(this.options_ButtonSaveClicked);
        this.netPortOptions2.ButtonTestClicked += new EventHandler(this.options_ButtonTestClicked);
        // 
        // LeftLogBox
        // 
        this.LeftLogBox.BackColor = SystemColors.Control;
        this.LeftLogBox.Dock = DockStyle.Fill;
        this.LeftLogBox.Location = new Point(3, 244);
        this.LeftLogBox.Multiline = true;
        this.LeftLogBox.Name = StringResources.GetString(1031725367);
        this.LeftLogBox.ScrollBars = ScrollBars.Vertical;
        this.LeftLogBox.Size = new Size(415, 296);
        this.LeftLogBox.TabIndex = 23;
        // 
        // netPortOptions1
        // 
        this.netPortOptions1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.netPortOptions1.ButtonBackColor = SystemColors.Control;
        this.netPortOptions1.ButtonForeColor = SystemColors.ControlText;
        this.netPortOptions1.DeviceEnable = false;
        this.netPortOptions1.DeviceID = StringResources.GetString(1031725337);
        this.netPortOptions1.DeviceIDReadOnly = true;
        this.netPortOptions1.DeviceIP = string.Empty;
        this.netPortOptions1.DeviceModel = StringResources.GetString(1031725701);
        this.netPortOptions1.DeviceModelIndex = 0;
        this.netPortOptions1.DeviceModelList.AddRange(new object[] {
            StringResources.GetString(1031725701),
            StringResources.GetString(1031725416)});
        this.netPortOptions1.DeviceName = StringResources.GetString(1031725335);
        this.netPortOptions1.DevicePort = StringResources.GetString(1031725390);
        this.netPortOptions1.Location = new Point(3, 3);
        this.netPortOptions1.MinimumSize = new Size(400, 180);
        this.netPortOptions1.Name = StringResources.GetString(1031725318);
        this.netPortOptions1.ShowFrame = true;
        this.netPortOptions1.ShowLocalIP = true;
        this.netPortOptions1.ShowSaveButton = true;
        this.netPortOptions1.ShowTestButton = true;
        this.netPortOptions1.Size = new Size(415, 195);
        this.netPortOptions1.TabIndex = 26;
        this.netPortOptions1.Title = StringResources.GetString(1031725335);
        this.netPortOptions1.ButtonSaveClicked += new EventHandler(this.options_ButtonSaveClicked);
        this.netPortOptions1.ButtonTestClicked += new EventHandler(this.options_ButtonTestClicked);
        // 
        // NetPortSettingsForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(842, 543);
        this.Controls.Add(this.tlpMain);
        this.Icon = (Icon)resources.GetObject(StringResources.GetString(1031702691));
        this.KeyPreview = true;
        this.Name = StringResources.GetString(1031725555);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.GetString(1031725539);
        this.FormClosing += new FormClosingEventHandler(this.frmDevice_FormClosing);
        this.Load += new EventHandler(this.frmDevice_Load);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
    }
}
