/*
 * Holds the state and startup logic of a multi-lane weighing station window: serial ports,
 * sockets, device callback delegates, per-lane sessions, queues and flag dictionaries. The
 * constructor builds the designer controls and then runs a fixed startup sequence: it reads an app
 * setting into isKeyOnline, raises the HTTP connection limit, creates the payment and goods
 * helpers, starts the video service, and connects net ports before loading the weighbridge monitor
 * settings. ConnectDeviceFromRow uses the first row of a device table to start either a socket
 * client or a TCP server. Bytes received by that server pass through OnDataReceived into
 * LogReceivedBytes, which traces them as hex and as decoded text. UpdateWeight stores each reading
 * in CurrentWeight, which GetCurrentWeight returns, and counts completed rise-and-fall cycles into
 * RawFrames. ApplyWeighbridgeKey picks one of four flag dictionaries by the selected weighbridge.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Customize;
using DeviceKit.Device;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;
using Weighing.SocketUtil;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Client created by the client branch of ConnectDeviceFromRow; each such call replaces the
    /// reference with a new instance.
    /// </summary>
    public SocketClient ScaleSocketClient;
    /// <summary>
    /// Server created by the server branch of ConnectDeviceFromRow; its DataReceived event feeds
    /// OnDataReceived.
    /// </summary>
    public AsyncSocketTCPServer DataServer;
    /// <summary>
    /// Latest reading written by UpdateWeight on every call and returned unchanged by
    /// GetCurrentWeight.
    /// </summary>
    public double CurrentWeight;
    private MessageHandler messageHandlers;
    private CustomizerBase customizer;
    private bool hasPendingSave;
    private bool autoPrint;
    private bool isDirty;
    private bool isBusy;
    private float zoomFactor;
    public Socket DeviceSocket;
    public Socket PlcSocket;
    public AsyncSocketTCPServer ControllerServer;
    public AsyncSocketTCPServer DisplayServer;
    private List<Device_LedEntity> ledDevices;
    private List<SourceInfo> itemRecords;
    private DiagnosticsService layoutDocument;
    private bool isLoadingLayout;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem activeMenuItem;
    private int pageIndex;
    private DateTime lastRefreshTime2;
    private HScrollBar ColumnScrollBar;
    private VScrollBar verticalBar;
    private DataRow currentRow;
    private NavigationBar.NavigationBar navigationBar;
    private MenuStrip.MenuStrip menuStrip;
    private DoubleBufferedPanel contentPanel;
    private DoubleBufferedPanel contentPanel2;
    private DoubleBufferedPanel centerLanePanel;
    private Button leftActionButton;
    private Button ConfirmButton;
    private Button cancelButton;
    private Button resetButton;
    private Button tareButton;
    private Button zeroButton;
    private Button saveButton;
    private Button reprintButton;
    private Button queryButton;
    private Button exitButton;
    private Button modeButton;
    private Button helpButton;
    private PaperCountControl ticketPrinter;
    private EventHandler alarmRaised;
    private EventHandler relayHandler;
    private EventHandler keyDownHandler;
    private EventHandler clickHandler;
    private bool alarmPending;
    private string deviceId2;
    public bool IsRunning;
    public uint LastErrorCode;
    public Weighing.CHCNetSDK.MSGCallBack_V31 MessageCallbackV31;
    public Weighing.CHCNetSDK.MSGCallBack ListenCallback;
    private Weighing.CHCNetSDK.REALDATACALLBACK realDataCallback;
    public PlateRecordCallback CameraStatus;
    public Weighing.ipcsdk.ICE_IPCSDK_OnPlate PlateCallback;
    public Weighing.ipcsdk.ICE_IPCSDK_OnIOEvent IoEventCallback;
    public Weighing.ipcsdk.ICE_IPCSDK_OnSerialPort SerialPortCallback;
    public Weighing.ipcsdk.ICE_IPCSDK_OnSerialPort_RS232 Rs232Callback;
    public long ConnectionId;
    public Weighing.ICE_VDC_PICTRUE_INFO_S PictureInfo;
    public Weighing.ICE_VBR_RESULT_S VbrResult;
    public bool IsPlateMatched;
    public bool IsCaptured;
    private Weighing.VzClientSDK.VZLPRC_PLATE_INFO_CALLBACK plateInfoCallback;
    private Weighing.VzClientSDK.VZLPRC_GPIO_RECV_CALLBACK gpioCallback;
    private Weighing.fSnapRevCallBack snapCallback;
    private Weighing.NET_DEVICEINFO_Ex deviceInfo;
    /// <summary>
    /// Static, so a delegate stored here stays reachable for as long as the type is loaded,
    /// independent of any form instance.
    /// </summary>
    private static Weighing.VehicleDev.FGetImageCB2 imageCallback;
    private static Weighing.VehicleDev.FGetReportCBEx reportCallback;
    private bool isConnected;
    private long lastSequence;
    private int mixedCargoCount;
    private int scanCount;
    private int pendingCount;
    private decimal lastTareWeight;
    private float currentWeightOffset;
    private ComboBox portComboBox;
    private Button applyButton;
    private System.Windows.Forms.Timer mainGridTimer;
    private FormWindowState lastWindowState;
    private SplashForm cardReader;
    public byte SelectedMode;
    public bool IsDebug;
    public bool IsManualMode;
    public bool IsAutoWeigh;
    public bool IsLocked;
    public bool IsPrinting;
    public bool IsAlarm;
    public bool IsOverload;
    public bool IsUnderload;
    public string[] PlateNumbers;
    /// <summary>
    /// Threshold that UpdateWeight compares with &gt;=; a reading equal to it already counts as
    /// reaching it.
    /// </summary>
    public int UpperLimit;
    /// <summary>
    /// Threshold that UpdateWeight compares with &lt;=; it ends a cycle only after UpperLimit has
    /// set IsInRange.
    /// </summary>
    public int LowerLimit;
    /// <summary>
    /// Latch for UpdateWeight: set when a reading reaches UpperLimit and cleared when one falls to
    /// LowerLimit. Each set-then-clear adds one entry to RawFrames.
    /// </summary>
    public bool IsInRange;
    public string[] Codes;
    public int CountLimit;
    public int DelayMs;
    public bool IsSynced;
    public double TareValue;
    public double GrossValue;
    public bool IsStable;
    public bool IsZeroed;
    public int ChannelIndex;
    public int StableCount;
    public bool IsCompleted;
    public bool IsReady;
    public bool IsSpeaking;
    public bool IsMuted;
    public Thread WorkerThread;
    public bool IsAxleReady;
    public bool IsAxleFault;
    public bool IsBarrierOpen;
    public SpeakVoiceExt VoiceSpeaker;
    public Thread ListenerThread;
    public int SpeakIndex;
    public DataTable RecordTable;
    public int RecordCount;
    public int PageNumber;
    public int PageSize;
    public int TotalPages;
    public bool IsOnline;
    /// <summary>
    /// Along with RightAxleChannel, receives the same axle count from OnAxleEvent; both must be
    /// assigned before axle events arrive, or the handler logs the exception.
    /// </summary>
    public ScaleDevice LeftAxleChannel;
    public ScaleDevice RightAxleChannel;
    public Weighing.GovernanceOverload.WebServiceSoapClient GovernanceClient;
    private DataGridViewCheckBoxColumn selectColumn;
    private DownloadData downloadData;
    public int ErrorCount;
    public int SuccessCount;
    public int SkipCount;
    public Weighing.PLC.DeltaPLC_TCP PlcClient;
    /// <summary>
    /// Readonly, so it can only be assigned in the constructor, where it is set from an app
    /// setting.
    /// </summary>
    private readonly bool isKeyOnline;
    public FaceRecognition FaceRecognizer;
    public SocketClient PrinterSocket;
    public SocketClient PlcSocket2;
    public AsyncSocketTCPServer CameraServer;
    public AsyncSocketTCPServer AlarmServer;
    public string ServerAddress;
    public string LocalAddress;
    public int ProtocolVersion;
    public DateTime StartTime;
    public DateTime EndTime;
    public bool IsRecording;
    private int failureCount;
    private bool isHoldingWeight;
    private bool isAlarmRaised;
    private SoftKey.softkey passwordKeyboard;
    public static string LicenseKey;
    private float scaleWeight;
    private float scaleTare;
    private int sampleCount;
    private bool isCalibrating;
    private bool isAutoConfirmPending;
    private bool isPendingSave;
    private bool isSocketEnabled;
    private SocketClient socketClient;
    private float currentWeight;
    private DetailPanel detailPanel;
    private DogVer dogInfo;
    /// <summary>
    /// Created in the constructor with this form passed in, so it can reach the form's public
    /// state.
    /// </summary>
    private readonly PaymentProcess paymentProcess;
    private bool isBusy2;
    private GoodsSelectBLL goodsSelector;
    private bool busy;
    private bool heartbeatPaused;
    private int heartbeatRetries;
    private System.Timers.Timer heartbeatTimer;
    public bool IsDevicePresent;
    public bool IsCardInserted;
    public bool IsDoorOpen;
    public bool IsEmergency;
    public bool IsSimulatorOn;
    private int retryDelay;
    private string currentPlateNumber;
    private string lastCode;
    private DateTime lastWeighTime;
    private int cycleCount;
    private TableLayoutPanel mainLayout;
    private bool isLayoutDirty;
    private decimal minWeight;
    private decimal maxWeight;
    private decimal overloadAllowance;
    private decimal netAmount;
    private decimal overloadTareWeight;
    private bool isAmountLocked;
    private int priceDigits;
    private bool isPriceEditable;
    private int quantityDigits;
    private bool isQuantityEditable;

    private IContainer components;
    private Button newButton;
    private Button editButton;
    private Button deleteButton;
    private Button viewButton;
    private Button exportButton;
    private Button importButton;
    private Button backButton;
    private ComboBox pageSizeBox;
    private ComboBox customerComboBox;
    private ComboBox filterCombo;
    public DataGridView RecordGrid;
    private Label titleLabel;
    private Label titleLabel2;
    private Label weightLabel;
    private Label tareLabel;
    private Label netLabel;
    private Label dateLabel;
    private Label timeLabel;
    private Label operatorLabel;
    private Label statusLabel;
    private Label unitLabel;
    private Label countLabel;
    private Label priceLabel;
    private Label amountLabel;
    private Label remarkLabel;
    private PictureBox logoPicture;
    private RadioButton firstModeRadio;
    private RadioButton modeTwoRadio;
    private RadioButton modeThreeRadio;
    private RadioButton defaultModeRadio;
    private RadioButton autoRadio;
    private RadioButton inRadio;
    private RadioButton outRadio;
    private RadioButton plateRadio;
    private RadioButton cardRadio;
    private TextBox pageNumberBox;
    private MainFrame.MainFrame mainFrame;
    private Weighbridge.Weighbridge weighbridgeOne;
    private Weighbridge.Weighbridge weighbridgeTwo;
    private Weighbridge.Weighbridge weighbridgeThree;
    private Weighbridge.Weighbridge weighbridgeFour;
    private TextBox codeTextBox;
    private DoubleBufferedPanel leftPanel;
    private DoubleBufferedPanel rightPanel;
    private DoubleBufferedPanel topPanel;
    private DoubleBufferedPanel bottomPanel;
    private DoubleBufferedPanel sidePanel;
    private DoubleBufferedPanel footerPanel;
    private SoftKey.softkey keypad;
    private System.Windows.Forms.Timer clockTimer;
    private ToolTip toolTip;
    private ContextMenuStrip contextMenu2;
    private System.Data.Entity.Core.EntityClient.EntityCommand entityCommand;
    private System.Windows.Forms.Timer pollTimer;
    private System.Windows.Forms.Timer statusTimer;
    private System.Windows.Forms.Timer alarmTimer;
    private System.Windows.Forms.Timer syncTimer;
    private System.Windows.Forms.Timer cleanupTimer;

    private Dictionary<string, DataRow[]> cachedRows = new Dictionary<string, DataRow[]>();
    private DateTime lastAlarmTime = DateTime.MinValue;
    private DateTime startupTime = DateTime.Now;
    private DateTime lastCheckTime = DateTime.Now;
    private int activeBridge = -1;
    private DateTime lastRefreshTime = DateTime.Now;
    private DateTime lastReadTime = DateTime.Now;
    /// <summary>
    /// These texts are resolved once, when the form is constructed, by lookups through qw.gwx;
    /// changing a key changes the text shown wherever the field is used.
    /// </summary>
    private string captionText = qw.gwx(1031794030);
    private string deviceId = qw.gwx(1031794013);
    private string bodyText = qw.gwx(1031793994);
    private string footerText = qw.gwx(1031793936);
    private string promptText = qw.gwx(1031794141);
    private string warningText = qw.gwx(1031794073);
    private string errorText = qw.gwx(1031793772);
    private string infoText = qw.gwx(1031793714);
    private string noticeText = qw.gwx(1031793918);
    private string titleText = qw.gwx(1031793858);
    private string exportFolder = qw.gwx(1031793833);
    private string poundTypeName = qw.gwx(1031717482);
    /// <summary>
    /// Both preset lists are filled from the shared cache during field initialization, which runs
    /// before the constructor body and before InitializeComponent.
    /// </summary>
    private List<PresetInfoEntity> presetsPrimary = PresetInfoCache2.GetInstance().GetCachedDistinctList();
    private List<PresetInfoEntity> presetsSecondary = PresetInfoCache2.GetInstance().GetDistinctList();
    private Point anchorPoint = new Point(0, 0);
    private readonly object dataLock = new object();
    private TableLayoutPanel topLayout = new TableLayoutPanel() { Dock = DockStyle.Top, ColumnCount = 3, RowCount = 1 };
    private TableLayoutPanel bottomLayout = new TableLayoutPanel() { Dock = DockStyle.Bottom, ColumnCount = 1, RowCount = 2 };
    private ChangePaperBLL changePaperBll = ChangePaperBLL.Instance;
    private Dictionary<string, DateTime> lastAlarmTimes = new Dictionary<string, DateTime>();
    public string CurrentPlate = string.Empty;
    /// <summary>
    /// Sixteen-slot arrays, one entry per channel index 0..15. The -1 entries start every slot at
    /// -1, while the arrays without initializers start at 0, false or null.
    /// </summary>
    public int[] cameraUserIds = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    public int[] channelStates = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    public int[] channelSlots = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    public bool[] channelEnabled = new bool[16];
    public bool[] CaptureBusy = new bool[16];
    public bool[] captureRequested = new bool[16];
    public int[] channelCounts = new int[16];
    public int[] FirstChannelValues = new int[16];
    public int[] SecondChannelValues = new int[16];
    public int[] channelOrders = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    public int[] relayStates = new int[4];
    /// <summary>
    /// Eleven lookup keys. errorCodes below holds ten of the same keys in a different order, plus
    /// one key that this array does not have.
    /// </summary>
    public string[] statusCodes = new string[] { qw.gwx(1031793808), qw.gwx(1031793805), qw.gwx(1031793798), qw.gwx(1031793523), qw.gwx(1031793516), qw.gwx(1031793497), qw.gwx(1031793490), qw.gwx(1031793487), qw.gwx(1031793464), qw.gwx(1031793461), qw.gwx(1031793454) };
    public string[] errorCodes = new string[] { qw.gwx(1031793808), qw.gwx(1031793487), qw.gwx(1031793523), qw.gwx(1031793490), qw.gwx(1031793461), qw.gwx(1031793798), qw.gwx(1031793435), qw.gwx(1031793464), qw.gwx(1031793805), qw.gwx(1031793497), qw.gwx(1031793516) };
    public IntPtr[] deviceHandles = new IntPtr[16];
    public uint[] alarmMasks = new uint[16];
    public uint[] alarmFlags = new uint[16];
    /// <summary>
    /// Only the array itself is allocated; its sixteen StringBuilder elements stay null until
    /// assigned, so code must create them before appending.
    /// </summary>
    public StringBuilder[] lineBuffers = new StringBuilder[16];
    public string[] lineTexts = new string[16];
    /// <summary>
    /// Eight entries that all start null; code must create each dictionary before reading or
    /// writing settings for that channel.
    /// </summary>
    public Dictionary<string, string>[] ChannelSettings = new Dictionary<string, string>[8];
    public bool[] channelActive = new bool[16];
    public int[] deviceIndexes = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    public IntPtr[] netClientHandles = new IntPtr[16];
    public IntPtr[] playHandles = new IntPtr[16];
    private int[] CameraIds = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    private FrameGrabber[] channels = new FrameGrabber[16];
    private int carsPerWeigh = 1;
    private SyncStatus scaleCounter = new SyncStatus();
    private DateTime LastReceiveTime = DateTime.Now;
    private DateTime lastPlateTime = DateTime.Now;
    private PresetInfoBLL cardPresetService = new PresetInfoBLL(PresetType.Card);
    private PresetInfoBLL billPresetService = new PresetInfoBLL(PresetType.Bill);
    private PresetInfoBLL archLimitPresets = new PresetInfoBLL(PresetType.ArchLimit);
    private PresetInfoBLL archPresets = new PresetInfoBLL(PresetType.Arch);
    private PresetInfoBLL axlePresetService = new PresetInfoBLL(PresetType.Axle);
    private PresetInfoBLL generalPresetService = new PresetInfoBLL(PresetType.General);
    private bool isFirstRun = true;
    private DateTime lastPollTime = DateTime.Now;
    private DateTime[] axleTimestamps = new DateTime[] { DateTime.Now, DateTime.Now, DateTime.Now, DateTime.Now };
    public int MaxRetries = 2;
    public Queue<byte[]> PendingCoilCommands = new Queue<byte[]>();
    public string CurrentCardNo = string.Empty;
    public string LastCardNo = string.Empty;
    public string LastPlateNo = string.Empty;
    public string CurrentDeviceCode = string.Empty;
    /// <summary>
    /// UpdateWeight appends a one-byte array each time a weighing cycle ends, so its Count is the
    /// number of completed cycles since it was last cleared.
    /// </summary>
    public List<byte[]> RawFrames = new List<byte[]>();
    public List<byte[]> AxleFrames = new List<byte[]>();
    public List<byte[]> ReadFrames = new List<byte[]>();
    public List<byte[]> SentFrames = new List<byte[]>();
    public Stack<List<byte[]>> FrameStack = new Stack<List<byte[]>>();
    public Stack<List<byte[]>> UndoFrameStack = new Stack<List<byte[]>>();
    public Stack<List<byte[]>> RedoFrameStack = new Stack<List<byte[]>>();
    public Stack<List<byte[]>> BackupFrameStack = new Stack<List<byte[]>>();
    public List<int> ChannelIndexes = new List<int>();
    public List<int> ChannelValues = new List<int>();
    public List<int> ChannelCodes = new List<int>();
    public List<double> ItemFactors = new List<double>();
    public bool GateLocked = true;
    public int[] AxleWeights = new int[4];
    public int[] AxleCounts = new int[4];
    public bool[] AxleFlags = new bool[4];
    public Queue<string> messageQueue = new Queue<string>();
    public string[] RecentPlates = new string[5];
    public string[] RecentCodes = new string[5];
    public Queue<byte[]> PendingPackets = new Queue<byte[]>();
    public Queue<float> WeightQueue = new Queue<float>();
    public Queue<string> MessageQueue = new Queue<string>();
    /// <summary>
    /// Eight input flags. Index 0 turns UpdateWeight's cycle detection on or off.
    /// </summary>
    public ObservableCollection<bool> InputStates = new ObservableCollection<bool>() { false, false, false, false, false, false, false, false };
    public ObservableCollection<bool> Lane2Signals = new ObservableCollection<bool>() { false, false, false, false, false, false, false, false };
    public ObservableCollection<bool> AlarmStates = new ObservableCollection<bool>() { false, false, false, false, false, false, false, false };
    public ObservableCollection<bool> DoorStates = new ObservableCollection<bool>() { false, false, false, false, false, false, false, false };
    public int[] GateIds = new int[4];
    /// <summary>
    /// One session object per lane, four in all, created with the form and kept for its lifetime.
    /// </summary>
    public WeighingSession CarContextOne = new WeighingSession();
    public WeighingSession CarContextTwo = new WeighingSession();
    public WeighingSession CarContextThree = new WeighingSession();
    public WeighingSession CarContextFour = new WeighingSession();
    public Queue<string[]> LinePackets = new Queue<string[]>();
    public Queue<string[]> TicketPackets = new Queue<string[]>();
    public Queue<string[]> ReportPackets = new Queue<string[]>();
    public Queue<string[]> PrintPackets = new Queue<string[]>();
    public string Lane1CameraIpA = string.Empty;
    public string Lane1CameraIpB = string.Empty;
    public string Lane2CameraIpA = string.Empty;
    public string Lane2CameraIpB = string.Empty;
    public string Lane3CameraIpA = string.Empty;
    public string Lane3CameraIpB = string.Empty;
    public string Lane4CameraIpA = string.Empty;
    public string Lane4CameraIpB = string.Empty;
    public Queue<string[]> ErrorPackets = new Queue<string[]>();
    public Queue<string[]> AckPackets = new Queue<string[]>();
    public Queue<string[]> CommandPackets = new Queue<string[]>();
    public Queue<string[]> GateFourQueue = new Queue<string[]>();
    public string CurrentOperator = string.Empty;
    public string CurrentGoods = string.Empty;
    public string CurrentVehicle = string.Empty;
    public string CurrentDriver = string.Empty;
    public string CurrentCustomer = string.Empty;
    public string CurrentTicket = string.Empty;
    public string CurrentRecord = string.Empty;
    public string CurrentNote = string.Empty;
    public int ActiveCarSlot = -1;
    public int ActiveChannel = -1;
    public int ActiveSlot = -1;
    public int ActiveRelay = -1;
    public string[] ChannelOneTags = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    public string[] ChannelTwoTags = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    public string[] CargoNames = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    public string[] ChannelFourTags = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    public string OutgoingText = string.Empty;
    public string IncomingText = string.Empty;
    public string ErrorText = string.Empty;
    public string SecondaryDriver = string.Empty;
    public string ConfigText = string.Empty;
    public string DataText = string.Empty;
    public string PayloadText = string.Empty;
    public string ChecksumText = string.Empty;
    public string ResponseText = string.Empty;
    public string RequestText = string.Empty;
    public string TimeText = string.Empty;
    public string DateText = string.Empty;
    public string OperatorText = string.Empty;
    public string VehicleText = string.Empty;
    public string GoodsText = string.Empty;
    public string CustomerText = string.Empty;
    public string[] AlarmTexts = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    public string[] WarningTexts = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    public string[] NoticeTexts = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    public string[] ErrorTexts = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    /// <summary>
    /// Flag set used for weighbridge 1, and also the fallback in ApplyWeighbridgeKey for any
    /// selection other than 2, 3 or 4.
    /// </summary>
    public Dictionary<string, bool> StatusFlags = new Dictionary<string, bool>();
    public Dictionary<string, bool> BridgeTwoPermissions = new Dictionary<string, bool>();
    public Dictionary<string, bool> BridgeThreePermissions = new Dictionary<string, bool>();
    public Dictionary<string, bool> BridgeFourPermissions = new Dictionary<string, bool>();
    public SerialPort Port1 = new SerialPort();
    public SerialPort Port2 = new SerialPort();
    public SerialPort BarcodePort = new SerialPort();
    public SerialPort FourthSerialPort = new SerialPort();
    public SerialPort RelayPort = new SerialPort();
    public SerialPort CardPort = new SerialPort();
    private AINetAxle axleAnalyzer1 = new AINetAxle();
    private AINetAxle axleAnalyzer2 = new AINetAxle();
    public SerialPort CardReaderPort = new SerialPort();
    public SerialPort BarrierPort = new SerialPort();
    public SerialPort EighthSerialPort = new SerialPort();
    public SerialPort NinthSerialPort = new SerialPort();
    public SerialPort GatePort = new SerialPort();
    public ZqwlIOHelper IoHelper = new ZqwlIOHelper();
    private readonly object lockObject = new object();
    private DateTime lastDataTime = DateTime.Now;
    public float ScaleRatio = 0.5f;
    private DateTime lastRequestTime = DateTime.MinValue;
    private DateTime lastHeartbeat = DateTime.Now;
    private int heartbeatSeconds = 10;
    private List<NetPortModel> netPorts = new List<NetPortModel>();
    private DateTime lastNetTime = DateTime.Now;
    public string LastError = string.Empty;
    public DateTime LastActivity = DateTime.Now;
    /// <summary>
    /// Started in the constructor, so it runs from form construction onward, before the form is
    /// shown.
    /// </summary>
    private readonly GDZCVideoService videoService = new GDZCVideoService();
    private readonly object syncLock = new object();
    private bool delayCanceled = true;
    private bool isBusy3 = true;
    /// <summary>
    /// Formatted from DateTime.Now once, when the form is constructed; it does not change while the
    /// form stays open.
    /// </summary>
    private string DefaultPlate = DateTime.Now.ToString(qw.gwx(1031793416));
    private DateTime lastResetTime = DateTime.MinValue;
    /// <summary>
    /// Options object read by the constructor (CzUploadPlatform) and by EnsureRootProcess
    /// (AutoRoot).
    /// </summary>
    private SysOptions sysOptions = OptionsHelper.Options;
    /// <summary>
    /// Its Weighbridge_Clicked value picks the flag dictionary in ApplyWeighbridgeKey.
    /// </summary>
    private WeighParams weighParams = WeighParams.MainParams;
    private int moduleCount = 1;
    private DateTime lastAlarm = DateTime.Now;
    private DateTime lastDeviceTime = DateTime.Now;
    private DateTime lastCardTime = DateTime.Now;
    private SyncStatus dailyCounter = new SyncStatus();
    private SyncStatus weeklyCounter = new SyncStatus();
    private SyncStatus monthlyCounter = new SyncStatus();
    private SyncStatus yearlyCounter = new SyncStatus();
    private ActivityTracker plateTracker = new ActivityTracker();
    private ActivityTracker axleTracker = new ActivityTracker();
    private ActivityTracker weightTracker = new ActivityTracker();
    private ActivityTracker cardTracker = new ActivityTracker();
    private DateTime lastActivityTime = DateTime.Now;
    private bool isCaptureEnabled = true;
    private DateTime lastAlarmTime2 = DateTime.Now;
    private DateTime lastPrintTime = DateTime.Now;
    private DateTime lastRelayTime = DateTime.Now;
    private DateTime lastBarrierTime = DateTime.Now;
    private DateTime lastResetTime2 = DateTime.MinValue;
    public string CurrentStatus = string.Empty;
    private bool isAlive = true;
    private DateTime lastLogTime = DateTime.Now;

    /// <summary>
    /// Static, so all instances of the form share these sixteen slots.
    /// </summary>
    public static int[] GlobalChannelIds = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
    private static Weighing.QYFaceSDK.FGetImageCBEx faceImageCallback = null;
    public static object GlobalLock = new object();

    public WeighingMainForm()
    {
        // Creates the designer controls first; the rest of the constructor runs only after they
        // exist.
        InitializeComponent();
        Icon = GlobalVars.AppIcon;
        // isKeyOnline becomes false only when this app setting equals the fixed comparison text;
        // any other value sets it true.
        if (ConfigurationManager.AppSettings[qw.gwx(1031793648)] == qw.gwx(1031705540))
        {
            isKeyOnline = false;
        }
        else
        {
            isKeyOnline = true;
        }
        // Process-wide setting: service points created from now on allow up to 200 concurrent HTTP
        // connections per endpoint, so calls from every part of the application share this limit.
        ServicePointManager.DefaultConnectionLimit = 200;
        paymentProcess = new PaymentProcess(this);
        videoService.Start();
        // The upload authorization runs only when the configured platform text contains the fixed
        // marker. For example, with a non-matching value this step is skipped and nothing is
        // posted.
        if (sysOptions.CzUploadPlatform.Contains(qw.gwx(1031777162)))
        {
            Weighing.Overload.UpLoadHikVisionzcData.Instance.PostAuth();
        }
        goodsSelector = new GoodsSelectBLL(this);
        // Paired with the trace at the end of the constructor; the two timestamps bracket the
        // net-port connection and the monitor-settings load.
        LogHelper.Track(string.Format(qw.gwx(1031793639), DateTime.Now));
        ConnectEnabledNetPorts();
        WeighbridgeMonitor.Instance().LoadSettings();
        LogHelper.Track(string.Format(qw.gwx(1031793602), DateTime.Now));
    }

    private void EnsureRootProcess()
    {
        // Does nothing unless AutoRoot is enabled.
        if (sysOptions.AutoRoot)
        {
            int count = 0;
            // Counts running processes whose lower-cased name equals the fixed name. Only the
            // process name is lower-cased, so the comparison text must already be lower case to
            // match.
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.ToString().ToLower() == qw.gwx(1031793569))
                {
                    count++;
                }
            }
            // It launches only when no match was found. With zero matches, the executable at the
            // startup folder plus the fixed relative path is started; with one or more, nothing
            // happens.
            if (count == 0)
            {
                Process.Start(Application.StartupPath + qw.gwx(1031793558));
            }
        }
    }

    private void OnDataReceived(object sender, AsyncSocketEventArgs e)
    {
        // Forwards the receive buffer and e.Recv, the number of valid bytes in it, so only the
        // received part is logged.
        LogReceivedBytes(e._state.RecvDataBuffer, e.Recv);
    }

    public void ConnectDeviceFromRow(DataRow[] rows)
    {
        // Only rows[0] is used; an empty array returns without connecting anything.
        if (rows.Length < 1)
        {
            return;
        }
        // bool.Parse accepts only "True" or "False" (case-insensitive). Any other text, including
        // an empty cell, throws FormatException, and this check sits outside the try below, so the
        // exception reaches the caller. A "False" value returns without connecting.
        if (!bool.Parse(rows[0][qw.gwx(1031705978)].ToString()))
        {
            return;
        }
        // When the type column equals the fixed value, the form acts as a TCP client to the row's
        // address and port and returns. Otherwise it falls through and listens as a server.
        if (rows[0][qw.gwx(1031728523)].ToString() == qw.gwx(1031793266))
        {
            string ip = rows[0][qw.gwx(1031723038)].ToString();
            int port = Convert.ToInt32(rows[0][qw.gwx(1031723248)]);
            ScaleSocketClient = new SocketClient();
            ScaleSocketClient.Ip = ip;
            ScaleSocketClient.Port = port;
            ScaleSocketClient.StartClient();
            return;
        }
        // Every exception in the server branch is caught and dropped, whether from an unparsable
        // address, a non-numeric port, or a failing Start. If Start is what throws, DataServer
        // already holds the new instance, but the method still returns normally.
        try
        {
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(rows[0][qw.gwx(1031723038)].ToString()), Convert.ToInt32(rows[0][qw.gwx(1031723248)]));
            DataServer = new AsyncSocketTCPServer(endPoint);
            DataServer.DataReceived += new EventHandler<AsyncSocketEventArgs>(OnDataReceived);
            DataServer.Start(2);
        }
        catch
        {
        }
    }

    private void LogReceivedBytes(byte[] buffer, int length)
    {
        if (buffer == null)
        {
            return;
        }
        // Take(length) keeps only the received bytes; a length larger than the buffer simply takes
        // all of it. BitConverter gives "41-42" for {0x41, 0x42}, and the Replace makes it "41
        // 42".
        string hex = BitConverter.ToString(buffer.Take(length).ToArray()).Replace('-', ' ');
        LogHelper.Trace(qw.gwx(1031793261) + hex);
        // Converts the spaced hex back to text with the encoding named by the fixed lookup, so
        // each receipt is traced twice: as hex and as decoded text.
        string text = StaticClass.UnHex(hex, qw.gwx(1031793228));
        LogHelper.Trace(qw.gwx(1031793208) + text);
    }

    public double GetCurrentWeight()
    {
        return CurrentWeight;
    }

    public void UpdateWeight(double weight)
    {
        // Cycle detection runs only while input 0 is on. When it is off, only CurrentWeight is
        // updated and IsInRange keeps its last value.
        if (InputStates[0])
        {
            // Trace example with UpperLimit 1000 and LowerLimit 200: readings 500, 1200, 1500, 150
            // log once at 1200 (the latch rises there), stay silent at 1500, and at 150 log, clear
            // the latch and add one frame, leaving RawFrames.Count at 1.
            if (weight >= UpperLimit)
            {
                // Logs only on the rising edge, so a run of readings above the limit produces one
                // trace line.
                if (!IsInRange)
                {
                    LogHelper.Trace(qw.gwx(1031793181) + UpperLimit.ToString());
                }
                IsInRange = true;
            }
            // Both checks run in the same call. If UpperLimit is not above LowerLimit, one reading
            // can set and clear the latch at once; for example, with Upper 100, Lower 200 and
            // weight 150, a cycle is counted immediately.
            if (weight <= LowerLimit && IsInRange)
            {
                // The logged count is taken before the new frame is added, so it shows the number
                // of cycles completed before this one.
                LogHelper.Trace(qw.gwx(1031793402) + LowerLimit.ToString() + qw.gwx(1031793371) + RawFrames.Count.ToString());
                IsInRange = false;
                RawFrames.Add(new byte[1]);
            }
        }
        CurrentWeight = weight;
    }

    private void HandleVoiceOneBytes(object sender, byte[] data)
    {
        // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET Core
        // and later, so the same bytes can appear differently depending on the runtime.
        string text = Encoding.Default.GetString(data);
        // Channel 1 of the open settings form; HandleVoiceTwoBytes does the same for channel 2.
        NetPortSettingsForm.AppendLogToOpenForm(1, text);
    }

    private void HandleVoiceTwoBytes(object sender, byte[] data)
    {
        string text = Encoding.Default.GetString(data);
        NetPortSettingsForm.AppendLogToOpenForm(2, text);
    }

    private void OnAxleEvent(object sender, AxleEventArgs e)
    {
        try
        {
            string text = e.AxleNum.ToString() + qw.gwx(1031793358);
            // Searches only the direct children of contentPanel2 (searchAllChildren is false), so
            // a matching control nested deeper does not count. Without a match, the event is
            // ignored.
            if (contentPanel2.Controls.Find(qw.gwx(1031792127), false).Length != 0)
            {
                // The cast to uint is unchecked by default, so a negative axle number would wrap
                // to a very large count. Both channels always receive the same value.
                LeftAxleChannel.targetState.ChunkCount = (uint)e.AxleNum;
                RightAxleChannel.targetState.ChunkCount = (uint)e.AxleNum;
                NetPortSettingsForm.AppendLogToOpenForm(1, text);
            }
        }
        catch (Exception ex)
        {
            // Any failure is logged and swallowed, for example a null channel, so axle events
            // never propagate an exception to their sender.
            LogHelper.Error(qw.gwx(1031793337) + ex.ToString());
        }
    }

    public void ApplyWeighbridgeKey(string key, string value)
    {
        // StatusFlags is the default, so a selection outside 1..4, such as 0 or 5, behaves like
        // weighbridge 1.
        Dictionary<string, bool> flags = StatusFlags;
        switch (weighParams.Weighbridge_Clicked)
        {
            case 1:
                flags = StatusFlags;
                break;
            case 2:
                flags = BridgeTwoPermissions;
                break;
            case 3:
                flags = BridgeThreePermissions;
                break;
            case 4:
                flags = BridgeFourPermissions;
                break;
        }
        // The chosen dictionary, key and value are handed on unchanged; this method only selects
        // the target.
        ApplyFlagsAsync(flags, key, value);
    }
}
