/*
 * Startup code for the main weighing form, plus a check on a linked waybill's second weighing,
 * simple accessors for shared fields, and a one-second heartbeat handler. OnMainWindowLoad starts
 * RunMainForm on a background thread and pumps UI messages until GetController returns a non-null
 * object, then posts progress text while it reads ini and database settings and builds the serial
 * ports, axle channels, camera and network-port threads, downloads, sockets, timers and device
 * handlers. One ChannelContext object is shared by most of the background threads it starts. The
 * controller is closed only at the end of loading. OnHeartbeatTick counts timer ticks and sends a
 * platform heartbeat once every 300 ticks.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DeviceKit.Device;
using KDDevice;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.BLL.VIC;
using Weighing.Comm;
using Weighing.Entity;
using Weighing.GovernanceOverload;
using Weighing.SocketUtil;

/// <summary>
///  Main窗口（主称重界面）
/// </summary>
public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Returns true when order overload checking is off or the order number is null or empty.
    /// Otherwise it runs a count-style query for the order and returns false, after showing and
    /// reporting a message, when the query gives no rows or its first cell converts to less than 1.
    /// </summary>
    private bool ValidateOrderCarNumber(string orderNum)
    {
        if (!sysOptions.IsOrderOverload)
        {
            return true;
        }
        if (!string.IsNullOrEmpty(orderNum))
        {
            // Single quotes are doubled, so an apostrophe in the order number stays inside the
            // quoted SQL literal: "AB'1" becomes "AB''1". The literal false is format argument 0
            // and the order number is argument 1.
            string sql = string.Format(StringResources.gwx(1031569803), false, orderNum.Replace("'", "''"));
            DataTable dt = OrderCarDetailBLL.Instance.GetDataTable(sql);
            // Rows.Count is checked first, so Rows[0] is never read from an empty table. A first
            // cell of 0 rejects the order and a first cell of 1 or more accepts it.
            if (dt.Rows.Count <= 0 || dt.Rows[0][0].ToInt32() < 1)
            {
                // The same text goes to the on-screen message and to NotifyException.
                string msg = "车辆关联的运单未二次称重，禁止保存称重单据！";
                ShowMsg(msg);
                NotifyException(msg);
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the cardReader field, which OnMainWindowLoad polls until it holds a non-null
    /// controller.
    /// </summary>
    public SplashForm GetController()
    {
        return cardReader;
    }

    /// <summary>
    /// Storing a non-null controller here ends the wait loop at the start of OnMainWindowLoad.
    /// </summary>
    public void SetController(SplashForm controller)
    {
        cardReader = controller;
    }

    public float GetCurrentWeight2()
    {
        return currentWeight;
    }

    public void SetCurrentWeight(float weight)
    {
        currentWeight = weight;
    }

    public bool IsBusy()
    {
        return busy;
    }

    public void SetBusy(bool value)
    {
        busy = value;
    }

    /// <summary>
    /// Runs on the UI thread. The order of steps matters: the controller must exist before the
    /// first progress message and before FinishAndClose at the end. The serial ports must exist
    /// before SubscribeDeviceEvents. The NetPort table loaded for the cameras is reused for every
    /// later row selection.
    /// </summary>
    private void OnMainWindowLoad(object sender, EventArgs e)
    {
        ChannelContext context = new ChannelContext();
        context.Form = this;

        LogHelper.Track($"加载称重配置文件…{DateTime.Now}");
        // Application.DoEvents keeps the form pumping messages while RunMainForm runs elsewhere.
        // The loop continues for as long as GetController returns null.
        new Thread(RunMainForm) { IsBackground = true }.Start();
        while (GetController() == null)
            Application.DoEvents();

        VoiceSpeaker = new SpeakVoiceExt();

        SendToMainForm(MultiLanguage.Translate("检测许可证剩余时间", "CheckRemainingLicenseHours"));

        weighParams.ExpireDate = GlobalVars.ExpireDate.ToString();

        SendToMainForm(MultiLanguage.Translate("加载上传下载线程参数", "LoadingUpAndDownUpLoadData"));

        // ConvertHelper.GetBool parses each ini value, and an empty string is the default when the
        // key is missing. isPendingSave decides further down whether a SocketServer starts, and
        // isSocketEnabled decides whether a SocketClient starts.
        isPendingSave = ConvertHelper.GetBool(RWini.ReadIniData("DataUpload", "TigerDataUpload", string.Empty, weighParams.IniFilePath));
        isSocketEnabled = ConvertHelper.GetBool(RWini.ReadIniData("DataUpload", "JsyDataUpload", string.Empty, weighParams.IniFilePath));

        // Applies translated texts to this form's controls, looked up by the form's Name.
        MultiLanguage.Translate(this.Name, this, true);

        #region 生成第一次防作弊文件

        DatabaseVer ddlRejigger = new DatabaseVer();

        // InitDataBeforeLogin runs before ExecSql, outside the try block, so an exception here is
        // not caught in this method.
        ddlRejigger.InitDataBeforeLogin();

        #endregion

        #region 尝试生成数据库表或字段 执行SQL

        // When ExecSql fails, the error is logged and a message box that closes itself after 5000
        // ms is shown. Loading then continues with the database in whatever state the call left
        // it.
        try
        {
            SendToMainForm(MultiLanguage.Translate("正在检查数据库内容，详情看日志", "checking database"));
            ddlRejigger.ExecSql();
        }
        catch (Exception ds)
        {
            LogHelper.Error("4-检查数据库失败", ds);
            TimeoutMessageBox.Show("检查数据库失败!请重新启动平台", null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }

        #endregion
        SendToMainForm(MultiLanguage.Translate("加载加密狗设备配置信息", "LoadingDogDevice"));

        dogInfo = DogCheckedHelper.MainLoadCheckDogInfo(MultiLanguage.Translate("进入称重界面后加载加密狗校验…", string.Empty));
        // LoadVerData is called on the object returned by MainLoadCheckDogInfo, so that call must
        // not return null.
        dogInfo.LoadVerData();

        weighParams.Message1 = MultiLanguage.Translate("请下磅！", "");
        weighParams.Message2 = MultiLanguage.Translate("请下磅！", "");
        weighParams.Message3 = MultiLanguage.Translate("请下磅！", "");
        weighParams.Message4 = MultiLanguage.Translate("请下磅！", "");

        // The comm port row with ID 5 selects MaxRetries: DefaultCom gives 0, StatusWordCom 1,
        // OscillogramCom 2, CountCom 3, GenericCom 4, and any other model 2. If no row has ID 5,
        // MaxRetries keeps its earlier value.
        var commportModel = CommPortBLL.Instance.Get(ff => ff.ID == 5);
        if (commportModel != null)
        {
            switch (commportModel.Model)
            {
                case "DefaultCom":
                    MaxRetries = 0;
                    break;
                case "StatusWordCom":
                    MaxRetries = 1;
                    break;
                case "OscillogramCom":
                    MaxRetries = 2;
                    break;
                case "CountCom":
                    MaxRetries = 3;
                    break;
                case "GenericCom":
                    MaxRetries = 4;
                    break;

                default:
                    MaxRetries = 2;
                    break;
            }
        }

        GovernanceClient = new WebServiceSoapClient();

        SendToMainForm(MultiLanguage.Translate("监听中-加载称重装置通讯，请稍候！", ""));

        // All four indicator collections share one change handler, so OnIndicatorsChanged runs for
        // an add or remove in any of them.
        InputStates.CollectionChanged += OnIndicatorsChanged;
        Lane2Signals.CollectionChanged += OnIndicatorsChanged;
        AlarmStates.CollectionChanged += OnIndicatorsChanged;
        DoorStates.CollectionChanged += OnIndicatorsChanged;

        SendToMainForm(MultiLanguage.Translate("开启界面显示…", "Loading.."));

        #region 显示当前物理分辨率

        // The form is sized to the screen's working area, which excludes the taskbar, and the same
        // width and height go to LoadSettingsAndDevices.
        Rectangle r = Screen.GetWorkingArea(this);
        this.Size = new Size(r.Width, r.Height);
        LoadSettingsAndDevices(r.Width, r.Height, true);

        #endregion

        SendToMainForm(MultiLanguage.Translate("开启串口通信…", "Loading"));

        // Each lookup starts from a fresh array of five empty strings, which LoadColumnSettings
        // fills by reference, and only element 0 is kept. For example, "平台串口" with StatusFlags
        // sets IncomingText, and "平台通道" with the same flags sets OutgoingText. A new array before
        // every call keeps one lookup's values out of the next.
        ChannelOneTags = new string[5] { "", "", "", "", "" };
        LoadColumnSettings("平台串口", StatusFlags, ref ChannelOneTags);
        IncomingText = ChannelOneTags[0];
        ChannelOneTags = new string[5] { "", "", "", "", "" };
        LoadColumnSettings("平台通道", StatusFlags, ref ChannelOneTags);
        OutgoingText = ChannelOneTags[0];
        ChannelTwoTags = new string[5] { "", "", "", "", "" };
        LoadColumnSettings("平台通道", BridgeTwoPermissions, ref ChannelTwoTags);
        ErrorText = ChannelTwoTags[0];
        ChannelTwoTags = new string[5] { "", "", "", "", "" };
        LoadColumnSettings("平台串口", BridgeTwoPermissions, ref ChannelTwoTags);
        SecondaryDriver = ChannelTwoTags[0];
        CargoNames = new string[5] { "", "", "", "", "" };
        LoadColumnSettings("平台通道", BridgeThreePermissions, ref CargoNames);
        ConfigText = CargoNames[0];
        CargoNames = new string[5] { "", "", "", "", "" };
        LoadColumnSettings("平台串口", BridgeThreePermissions, ref CargoNames);
        DataText = CargoNames[0];
        ChannelFourTags = new string[5] { "", "", "", "", "" };
        LoadColumnSettings("平台通道", BridgeFourPermissions, ref ChannelFourTags);
        PayloadText = ChannelFourTags[0];
        ChannelFourTags = new string[5] { "", "", "", "", "" };
        LoadColumnSettings("平台串口", BridgeFourPermissions, ref ChannelFourTags);
        ChecksumText = ChannelFourTags[0];

        SendToMainForm(MultiLanguage.Translate(StringResources.gwx(1031573078), StringResources.gwx(1031573054)));

        #region 加载儀表串口通讯
        // Each port is only constructed and given a DataReceived handler here; no port is opened
        // in this method. Each gets its own background update thread on the shared context.
        // NinthSerialPort and GatePort use OnRawDataReceived, and RelayPort is created only when
        // RemoteControlMonitor is set.
        Port1 = new SerialPort();
        Port1.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
        new Thread(context.UpdateKpzDisplay) { IsBackground = true }.Start();

        Port2 = new SerialPort();
        Port2.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
        new Thread(context.UpdateKqaDisplay) { IsBackground = true }.Start();

        BarcodePort = new SerialPort();
        BarcodePort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
        new Thread(context.UpdateKqbDisplay) { IsBackground = true }.Start();

        FourthSerialPort = new SerialPort();
        FourthSerialPort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
        new Thread(context.UpdateKqcDisplay) { IsBackground = true }.Start();

        CardPort = new SerialPort();
        CardPort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
        new Thread(context.UpdateKqfDisplay) { IsBackground = true }.Start();

        CardReaderPort = new SerialPort();
        CardReaderPort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
        new Thread(context.UpdateKqkDisplay) { IsBackground = true }.Start();

        BarrierPort = new SerialPort();
        BarrierPort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
        new Thread(context.UpdateKqlDisplay) { IsBackground = true }.Start();

        EighthSerialPort = new SerialPort();
        EighthSerialPort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
        new Thread(context.UpdateKqmDisplay) { IsBackground = true }.Start();

        NinthSerialPort = new SerialPort();
        NinthSerialPort.DataReceived += new SerialDataReceivedEventHandler(OnRawDataReceived);
        new Thread(context.UpdateKqnDisplay) { IsBackground = true }.Start();

        GatePort = new SerialPort();
        GatePort.DataReceived += new SerialDataReceivedEventHandler(OnRawDataReceived);
        new Thread(context.UpdateKqoDisplay) { IsBackground = true }.Start();

        if (sysOptions.RemoteControlMonitor)
        {
            RelayPort = new SerialPort();
            RelayPort.DataReceived += new SerialDataReceivedEventHandler(OnSerialDataReceived);
            new Thread(context.UpdateKqdDisplay) { IsBackground = true }.Start();
        }

        // Runs after every port object exists, so it can reach them; RelayPort is still null when
        // RemoteControlMonitor is off.
        SubscribeDeviceEvents();
        #endregion

        string sql = StringResources.gwx(1031573039);
        DataTable dt = CommPortBLL.Instance.GetDataTable(sql);
        // Indexing [0] requires the filter to match at least one row; with no match an
        // IndexOutOfRangeException ends loading here. The model column then picks the channel
        // class, and an unmatched model falls back to ScaleDevice, the same class as one explicit
        // branch.
        DataRow row = dt.Select(StringResources.gwx(1031573002))[0];
        string model = row[StringResources.gwx(1031675117)].ToString();
        if (model == StringResources.gwx(1031669720))
            LeftAxleChannel = new ScaleProtocolParser(row);
        else if (model == StringResources.gwx(1031670139))
            LeftAxleChannel = new ScaleDevice(row);
        else if (model == StringResources.gwx(1031670114))
            LeftAxleChannel = new RecordFrameParser(row);
        else if (model == StringResources.gwx(1031670099))
            LeftAxleChannel = new PacketHandler(row);
        else
            LeftAxleChannel = new ScaleDevice(row);
        // SetOwner gives the channel a reference back to this form.
        LeftAxleChannel.SetOwner(this);

        // Same selection as the left channel, using a different row filter on the same table.
        row = dt.Select(StringResources.gwx(1031572999))[0];
        model = row[StringResources.gwx(1031675117)].ToString();
        if (model == StringResources.gwx(1031669720))
            RightAxleChannel = new ScaleProtocolParser(row);
        else if (model == StringResources.gwx(1031670139))
            RightAxleChannel = new ScaleDevice(row);
        else if (model == StringResources.gwx(1031670114))
            RightAxleChannel = new RecordFrameParser(row);
        else if (model == StringResources.gwx(1031670099))
            RightAxleChannel = new PacketHandler(row);
        else
            RightAxleChannel = new ScaleDevice(row);
        RightAxleChannel.SetOwner(this);

        SendToMainForm(MultiLanguage.Translate("监听中-已启用链接到该平台的平台IO设备", ""));

        #region 取摄像头配置

        // The whole NetPort table is loaded once. dt is reused for the camera rows, the channel
        // groups and the value and settings loops below.
        var tableName = "NetPort";
        sql = $"select * from {tableName}";
        dt = NetPortBLL.Instance.GetDataTable(sql);

        // If one Select throws inside this block, the error is logged and the remaining camera
        // threads are not started, while threads already started keep running.
        try
        {
            ChannelUpdateContext updateContext = new ChannelUpdateContext() { Owner = context };
            // The full table is kept on weighParams, not just the rows chosen for the camera
            // channels.
            weighParams.CaptureCamera = dt;
            updateContext.ChannelRows0 = dt.Select(StringResources.gwx(1031674881));
            new Thread(updateContext.UpdateChannel0) { IsBackground = true }.Start();
            updateContext.ChannelRows1 = dt.Select(StringResources.gwx(1031675097));
            new Thread(updateContext.UpdateChannel1) { IsBackground = true }.Start();
            updateContext.ChannelRows2 = dt.Select(StringResources.gwx(1031790140));
            new Thread(updateContext.UpdateChannel2) { IsBackground = true }.Start();
            updateContext.ChannelRows3 = dt.Select(StringResources.gwx(1031790104));
            new Thread(updateContext.UpdateChannel3) { IsBackground = true }.Start();
            updateContext.ChannelRows4 = dt.Select(StringResources.gwx(1031790084));
            new Thread(updateContext.UpdateChannel4) { IsBackground = true }.Start();
            updateContext.ChannelRows5 = dt.Select(StringResources.gwx(1031790304));
            new Thread(updateContext.UpdateChannel5) { IsBackground = true }.Start();
            updateContext.ChannelRows6 = dt.Select(StringResources.gwx(1031790284));
            new Thread(updateContext.UpdateChannel6) { IsBackground = true }.Start();
            updateContext.ChannelRows7 = dt.Select(StringResources.gwx(1031790248));
            new Thread(updateContext.UpdateChannel7) { IsBackground = true }.Start();
        }
        catch (Exception ex)
        {
            LogHelper.Error("摄像头IP配置 @" + ex.Message);
        }

        #endregion

        new Thread(PollDeviceStatus) { IsBackground = true }.Start();

        // These selections are outside the try block, so an invalid filter here throws out of
        // OnMainWindowLoad. Each group's rows are stored on the shared context before its thread
        // starts, so the thread finds them already set.
        context.Group8Rows = dt.Select(StringResources.gwx(1031573152));
        new Thread(context.ApplyChannel8) { IsBackground = true }.Start();
        context.Group9Rows = dt.Select(StringResources.gwx(1031573132));
        new Thread(context.ApplyChannel9) { IsBackground = true }.Start();
        context.Group10Rows = dt.Select(StringResources.gwx(1031572840));
        new Thread(context.ApplyChannel10) { IsBackground = true }.Start();
        context.Group11Rows = dt.Select(StringResources.gwx(1031572820));
        new Thread(context.ApplyChannel11) { IsBackground = true }.Start();
        context.Group12Rows = dt.Select(StringResources.gwx(1031572784));
        new Thread(context.ApplyChannel12) { IsBackground = true }.Start();
        context.Group13Rows = dt.Select(StringResources.gwx(1031572764));
        new Thread(context.ApplyChannel13) { IsBackground = true }.Start();
        context.Group14Rows = dt.Select(StringResources.gwx(1031572984));
        new Thread(context.ApplyChannel14) { IsBackground = true }.Start();
        context.Group15Rows = dt.Select(StringResources.gwx(1031572964));
        new Thread(context.ApplyChannel15) { IsBackground = true }.Start();
        context.ExtraRowsA = dt.Select(StringResources.gwx(1031792996));
        new Thread(context.ApplyExtraRowsA) { IsBackground = true }.Start();
        context.ExtraRowsB = dt.Select(StringResources.gwx(1031792962));
        new Thread(context.ApplyExtraRowsB) { IsBackground = true }.Start();
        context.ExtraRowsC = dt.Select(StringResources.gwx(1031738020));
        new Thread(context.ApplyExtraRowsC) { IsBackground = true }.Start();
        context.ExtraRowsD = dt.Select(StringResources.gwx(1031738004));
        new Thread(context.ApplyExtraRowsD) { IsBackground = true }.Start();

        // The filter is prefix + (i + 1) + suffix, so slot 0 reads the row numbered 1. When no row
        // matches, both slots keep their previous values. SecondChannelValues must be at least as
        // long as FirstChannelValues.
        for (int i = 0; i < FirstChannelValues.Length; i++)
        {
            DataRow[] rows = dt.Select(StringResources.gwx(1031572928) + (i + 1).ToString() + StringResources.gwx(1031701449));
            if (rows.Length >= 1)
            {
                FirstChannelValues[i] = rows[0][StringResources.gwx(1031572906)].ToInt32();
                SecondChannelValues[i] = rows[0][StringResources.gwx(1031572882)].ToInt32();
            }
        }

        // Same 1-based numbering. A matching row fills a new dictionary whose six keys are the
        // column names themselves. A missing row leaves that slot as it was, which may be null.
        for (int i = 0; i < ChannelSettings.Length; i++)
        {
            DataRow[] rows = dt.Select(StringResources.gwx(1031572602) + (i + 1).ToString() + StringResources.gwx(1031701449));
            if (rows.Length >= 1)
            {
                ChannelSettings[i] = new System.Collections.Generic.Dictionary<string, string>();
                ChannelSettings[i].Add(StringResources.gwx(1031760896), rows[0][StringResources.gwx(1031760896)].ToString());
                ChannelSettings[i].Add(StringResources.gwx(1031760808), rows[0][StringResources.gwx(1031760808)].ToString());
                ChannelSettings[i].Add(StringResources.gwx(1031675077), rows[0][StringResources.gwx(1031675077)].ToString());
                ChannelSettings[i].Add(StringResources.gwx(1031675071), rows[0][StringResources.gwx(1031675071)].ToString());
                ChannelSettings[i].Add(StringResources.gwx(1031675274), rows[0][StringResources.gwx(1031675274)].ToString());
                ChannelSettings[i].Add(StringResources.gwx(1031674990), rows[0][StringResources.gwx(1031674990)].ToString());
            }
        }

        // Both directories are created only when they do not exist yet, so repeated starts
        // succeed.
        if (!Directory.Exists(StringResources.gwx(1031712558)))
        {
            Directory.CreateDirectory(StringResources.gwx(1031712558));
        }
        if (!Directory.Exists(StringResources.gwx(1031572585)))
        {
            Directory.CreateDirectory(StringResources.gwx(1031572585));
        }

        clockTimer.Enabled = true;
        EnsureRootProcess();

        // The panel is always constructed but is placed and initialized only when contentPanel
        // exists. For example, a contentPanel 1200 wide gives a panel 1150 by 341 at (10, 221). It
        // starts hidden but on top of its siblings.
        detailPanel = new DetailPanel(this);
        if (contentPanel != null)
        {
            // The panel's designed size is captured before it is resized and then passed to Initialize
            // together with the form.
            int panelWidth = detailPanel.Width;
            int panelHeight = detailPanel.Height;
            detailPanel.Location = new Point(10, 221);
            detailPanel.Size = new Size(contentPanel.Width - 50, 341);
            detailPanel.Initialize(this, panelWidth, panelHeight);
            mainFrame.pictureBox1.Controls.Add(detailPanel);
            detailPanel.Visible = false;
            detailPanel.BringToFront();
        }

        // The menu layout is built only when IsLeftMenuDispaly is false.
        if (!sysOptions.IsLeftMenuDispaly)
        {
            SendToMainForm(MultiLanguage.Translate("加载功能菜单模块", "LoadMenu"));
            UpdateLayout();
        }

        ResetIdleTimer();
        // The key handler is attached after the idle timer is reset, so key presses reach the
        // shared context's counter.
        this.KeyDown += new KeyEventHandler(context.ResetKeyCounter);

        if (RecordGrid != null)
        {
            RecordGrid.Visible = sysOptions.ShowMainGrid;
            RecordGrid.Scroll += new ScrollEventHandler(context.HandleScrollIncrement);
            // The cell highlight applies only when the upload platform string contains "GDZX".
            if (sysOptions.CzUploadPlatform.Contains("GDZX"))
                RecordGrid.RowPrePaint += context.HighlightMatchingCells;
        }

        HookMouseEvents(this);

        //下载文件
        downloadData = DownloadData.Instance;
        // Each download type is switched on or off from one option. DownloadGoodsCategory reuses
        // the DownloadGoods option, so goods and goods categories are always switched together.
        downloadData.SetDownloadConfig(DownloadType.Order, sysOptions.DownLoadOrder);
        downloadData.SetDownloadConfig(DownloadType.OrderIsLoading, sysOptions.IsOrificeLoading);
        downloadData.SetDownloadConfig(DownloadType.QrCode, sysOptions.DownloadQRCode);
        downloadData.SetDownloadConfig(DownloadType.CarPlan, sysOptions.DownloadCarPlan);
        downloadData.SetDownloadConfig(DownloadType.Consigner, sysOptions.DownloadConsigner);
        downloadData.SetDownloadConfig(DownloadType.Consignee, sysOptions.DownloadConsignee);
        downloadData.SetDownloadConfig(DownloadType.ConsigneeDeduction, sysOptions.DownloadConsigneeDeduction);
        downloadData.SetDownloadConfig(DownloadType.OrderSummary, sysOptions.IsUploadOrderSummary);
        downloadData.SetDownloadConfig(DownloadType.CustomerGoodsPrice, sysOptions.DownloadCustomerGoodsPrice);
        downloadData.SetDownloadConfig(DownloadType.ConsignerPrice, sysOptions.DownloadConsignerPrice);
        downloadData.SetDownloadConfig(DownloadType.CarNumbers, sysOptions.DownloadCarNumbers);
        downloadData.SetDownloadConfig(DownloadType.RechargeRecord, sysOptions.DownloadRechargeRecord);
        downloadData.SetDownloadConfig(DownloadType.Goods, sysOptions.DownloadGoods);
        downloadData.SetDownloadConfig(DownloadType.DownloadGoodsCategory, sysOptions.DownloadGoods);
        downloadData.SetDownloadConfig(DownloadType.OrderCarNum, sysOptions.IsDownLoadOrderCarNum);
        downloadData.SetDownloadConfig(DownloadType.IsOverload, sysOptions.IsDownLoadSecondWeighOverload);//同步二次称重超限提示数        
        netPorts = NetPortManage.GetNetPortList();

        #region 初始化Socket通讯服务端

        // The server is kept only in a local variable; after StartListen no field of this form
        // refers to it.
        if (isPendingSave)
        {
            SocketServer server = new SocketServer()
            {
                Ip = DeviceKit.Device.WeighParams.MainParams.SocketMeterIP,
                Port = DeviceKit.Device.WeighParams.MainParams.SocketMeterPORT,
                MAXCLIENT = DeviceKit.Device.WeighParams.MainParams.SocketMeterMAXCLIENT,
                ISTRANSPOND = DeviceKit.Device.WeighParams.MainParams.SocketMeterISTRANSPOND
            };
            server.StartListen();
        }

        #endregion

        #region 初始化Socket通讯客户端

        if (isSocketEnabled)
        {
            // The client uses the same IP and port settings as the server above.
            socketClient = new SocketClient();
            socketClient.Ip = DeviceKit.Device.WeighParams.MainParams.SocketMeterIP;
            socketClient.Port = DeviceKit.Device.WeighParams.MainParams.SocketMeterPORT;
            socketClient.StartClient();

            // The handler is attached after StartClient, so data that arrives before this line
            // does not reach HandleIncomingDataAsync.
            socketClient.SocketRevData += HandleIncomingDataAsync;
        }

        #endregion

        #region 初始化微塑仪表

        // The monitor reports exceptions through OnAlarmMessage, while WeighbridgeMonitor routes
        // alarms to the filtered handler.
        if (sysOptions.IsBRIDATIXInstrument)
        {
            IService monitor = new InstrumentMonitor();
            monitor.Exception += OnAlarmMessage;
            monitor.Start();
            WeighbridgeMonitor.Instance().AddAlarmHandler(OnAlarmMessageFiltered);
        }

        #endregion

        // The splash controller stays open until every step above has finished, and the form is
        // maximized only after it closes.
        GetController().FinishAndClose();

        WindowState = FormWindowState.Maximized;

        // The KeyPress handler is added only when a direct child named cmbOrderNo exists, and it
        // assumes that control is a ComboBox.
        if (contentPanel2.Controls.Find("cmbOrderNo", false).Length != 0)
        {
            ((ComboBox)contentPanel2.Controls.Find("cmbOrderNo", false)[0]).KeyPress += ForceUpperCaseKey;
        }

        // Assumes the grid's child control 0 is its horizontal scroll bar and child 1 its vertical
        // one; otherwise the casts throw. RecordGrid is used here without the null check above.
        ColumnScrollBar = (HScrollBar)RecordGrid.Controls[0];
        verticalBar = (VScrollBar)RecordGrid.Controls[1];

        ColumnScrollBar.ValueChanged += context.RedrawPreviewOnResize;
        verticalBar.ValueChanged += context.RedrawPreviewOnPaint;

        titleLabel.Paint += DrawWeightOverlay;

        var vicService = VICServiceFactory.Create(sysOptions.VehicleProfileModel);
        // Removing the handler before adding it keeps OnVehicleInfoReceived attached once, even if
        // this method runs again on the same service object. The service is started only when its
        // Enable flag is set.
        vicService.OnReceiveVehicleInfo -= OnVehicleInfoReceived;
        vicService.OnReceiveVehicleInfo += OnVehicleInfoReceived;
        if (vicService.Enable) { vicService.Start(); }

        // The same remove-then-add pattern keeps one OnAxleEvent subscription on each analyzer,
        // and both analyzers share that handler.
        axleAnalyzer1.OnReceiveAxleNum -= OnAxleEvent;
        axleAnalyzer1.OnReceiveAxleNum += OnAxleEvent;

        axleAnalyzer2.OnReceiveAxleNum -= OnAxleEvent;
        axleAnalyzer2.OnReceiveAxleNum += OnAxleEvent;

        axleAnalyzer1.DataReceived -= HandleVoiceOneBytes;
        axleAnalyzer1.DataReceived += HandleVoiceOneBytes;
        axleAnalyzer2.DataReceived -= HandleVoiceTwoBytes;
        axleAnalyzer2.DataReceived += HandleVoiceTwoBytes;

        // Each analyzer starts on the port number given by its PortName value, after its handlers
        // are attached, so its first data reaches them.
        axleAnalyzer1.InitAndRun((int)PortName.红外轮轴1);
        axleAnalyzer2.InitAndRun((int)PortName.红外轮轴2);

        // Handlers are attached before InitAndRun for the same reason.
        IoHelper.DataReceived -= OnDataReceived;
        IoHelper.DataReceived += OnDataReceived;
        IoHelper.InitAndRun((int)PortName.平台IO);

        // The timer fires every 1000 ms on a thread-pool thread, not on the UI thread.
        if (sysOptions.CzUploadPlatform.Contains("QJXXP") || sysOptions.CzUploadPlatform.Contains("HBSJYTYKJ") || sysOptions.CzUploadPlatform.Contains("SJZXHGY") || sysOptions.CzUploadPlatform.Contains(StringResources.gwx(1031748038)) || sysOptions.ZhuhaiUpLoadData)
        {
            heartbeatTimer = new System.Timers.Timer();
            heartbeatTimer.Interval = 1000;
            heartbeatTimer.Elapsed += OnHeartbeatTick;
            // The heartbeat timer is created for every platform handled in the tick, and for the
            // Zhuhai upload.
            heartbeatTimer.Enabled = true;
        }
        // The cleanup timer is set up only if it is not already running. Enabled is set before
        // Interval, and the interval becomes 120000 ms, which is two minutes.
        if (sysOptions.PaymentEnabled)
        {
            if (!cleanupTimer.Enabled)
            {
                cleanupTimer.Enabled = true;
                cleanupTimer.Interval = 1000 * 120;
                cleanupTimer.Start();
            }
        }

        ledDevices = DeviceLedCache.GetInstance().GetCachedList();
        JobScheduler.GetInstance().StartScheduledJobs();
        if (sysOptions.EnableVideoWaterMark)
        {
            // Called only for its side effect of creating the instance; the return value is
            // discarded.
            OverlayController.GetInstance();
        }
        if (sysOptions.MqttEnable)
        {
            // The MQTT handler is only subscribed here; nothing in this method unsubscribes it.
            MqttBuilder.Instance.Received += OnMqttMessage;
        }
        LocalizationHelper.Initialize();
        InitCustomizer();
        if (sysOptions.IsBackgroundSync)
        {
            // Background sync reloads only when IsBackgroundSync is set.
            DbSyncManager.GetInstance().Reload();
        }
    }

    /// <summary>
    /// moduleCount wraps at 36000 and a heartbeat window opens when it is a multiple of 300. At the
    /// 1000 ms interval that is one window every five minutes. Because 36000 is itself a multiple
    /// of 300, the reset to 0 keeps the spacing even: counts 35700, 0 and 300 each open a window.
    /// </summary>
    private void OnHeartbeatTick(object sender, ElapsedEventArgs e)
    {
        if (moduleCount == 36000)
        {
            moduleCount = 0;
        }
        if (moduleCount % 300 == 0)
        {
            // While heartbeatPaused is true no heartbeat is sent, but heartbeatRetries still rises
            // by one per window. A window that begins with the count at 11 clears the pause and
            // restarts the count at 1, so the next window sends again.
            if (!heartbeatPaused)
            {
                heartbeatRetries = 0;
                // The platform codes are checked in else-if order, so only the first code found in
                // CzUploadPlatform sends a heartbeat, even if the string contains more than one
                // code.
                if (sysOptions.IsUpLoadData)
                {
                    if (sysOptions.CzUploadPlatform.Contains("QJXXP"))
                    {
                        new UpLoadRalvolinData_SZ().SendHeartbeatThread();
                    }
                    else if (sysOptions.CzUploadPlatform.Contains("HBSJYTYKJ"))
                    {
                        UpLoadRalvolinData upload = new UpLoadRalvolinData();
                        upload.SendHeartbeatThread();
                    }
                    else if (sysOptions.CzUploadPlatform.Contains(StringResources.gwx(1031748038)))
                    {
                        new UpLoadGdZalbeRoData().SendHeartbeatThread();
                    }
                    else if (sysOptions.CzUploadPlatform.Contains("SJZXHGY"))
                    {
                        UpLoadRalvolinData_JY.Instance.SendHeartbeatThread();
                    }
                }
                // The Zhuhai heartbeat does not depend on IsUpLoadData and can be sent in the same
                // window as a platform heartbeat.
                if (sysOptions.ZhuhaiUpLoadData)
                {
                    UpLoadRalvolinData zhuhaiUpload = new UpLoadZhytzcData();
                    zhuhaiUpload.SendHeartbeatThread();
                }
            }
            if (heartbeatRetries > 10)
            {
                heartbeatRetries = 0;
                heartbeatPaused = false;
            }
            // After a send, the count was reset to 0 above and becomes 1 here, so a pause that
            // starts right after a send lasts ten more windows.
            heartbeatRetries++;
        }
        // Increments after the window check, so a counter that starts at 0 sends on the very first
        // tick.
        moduleCount++;
    }
}
