using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using NLog;
using SpeechLib;
using Weighing.GovernanceOverload;

namespace Weighing
{
    /// <summary>
    /// The constructor, the fields and the start and close of the main window, whose other parts
    /// are Main.cs, the other Main.*.cs files and mainfrm.cs.
    /// </summary>
    public partial class Main : Form
    {
        #region 程序与数据库设置
        private static readonly string StartupFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
        public string ProgramPath = StartupFolder;
        public string IniFilePsth = StartupFolder + "Weighing.ini";
        public string LanguageCode = "CN";
        public string CurrentUser = "";
        public string NetworkMode = "";
        public string Tel = "";
        public string Version = "Version";
        public int LogLevel;
        public string DatabaseModel = "Local";
        public string DatabasePath = System.IO.Path.Combine(StartupFolder, "Database", "Data.DB3");
        public string DatabaseURL = "";
        public string DatabasePort = "";
        public string DatabaseUser = "";
        public string DatabasePassword = "";
        public string DatabaseName = "";
        public string sign_method = "md5";
        #endregion

        #region SystemSettings
        public string stationid = "", stationname = "", StationSite = "", LaneNum = "";
        public string PicturePath = "", VideoPath = "", CorporateLogoPath = "";
        public string DordadorURL = "", DordadorStationid = "", DordadorUserName = "", DordadorPasswords = "";
        public bool DordadorEnble, IsUpLoadData, IsUpLoadPicture, IsUpLoadVideo, SpeakEnble, LEDScreen;
        public int LEDProgramID;
        public string GoUpcondition = "", GoDowncondition = "", Kedatoken = "", ReportCmdstr = "";
        public string WebServiceURL = "http://uploadservice.example:7028/Service/WebService.asmx";
        public string[] Overlayarray = new string[0];
        public string[] SpeakStr = new string[5];
        public WebServiceSoapClient GDYT;
        #endregion

        #region 界面控件
        private System.ComponentModel.IContainer components = null;
        private Timer Timer1;
        private ToolTip Tsr;
        private ContextMenuStrip Cms;
        public NavigationBar.NavigationBar NavigationBar;
        public MenuStrip.MenuStrip MenuStrip;
        public MainFrame.MainFrame MainFrame;
        public Weighbridge.Weighbridge Weighbridge1, Weighbridge2, Weighbridge3, Weighbridge4;
        internal MyPanel Pnl_MainFrame, Pnl_FieldBox, Pnl_ButtonBox, Pnl_WeighingType, Pnl_WeighingMode, Pnl_AutoMode;
        internal MyPanel Pnl_Statistics1, Pnl_Statistics2, Pnl_Statistics3;
        public Panel Pnl_Clicked;
        public RadioButton Rdo_Purchase, Rdo_Sales, Rdo_Turnover, Rdo_Other;
        public RadioButton Rdo_StandardWeighing, Rdo_OneTimeWeighing, Rdo_OverloadRecheck, Rdo_ManualWighing, Rdo_AutoWighing;
        public Button Btn_Wighing, Btn_Save, Btn_Print, Btn_Clear, Btn_Control, Btn_Monitor;
        public Button Btn_WeighingPictures, Btn_DisplayField, Btn_DataOutput, Btn_ReportPrinting, Btn_SimpleReport;
        public Label Lbl_DateTime, Lbl_VersionInformation, Lbl_CurrentUser, Lbl_Tel, Lbl_CompanyfullName, Lbl_TotalRecords;
        public Label Lbl_Statistics1Text, Lbl_Statistics1Num, Lbl_Statistics2Text, Lbl_Statistics2Num, Lbl_Statistics3Text, Lbl_Statistics3Num;
        public ComboBox Cmb_DataDate, Cmb_DataType, Cmb_PageRowCount;
        public TextBox Txt_PageNumber;
        public DataGridView Dgv_WeighingMain;
        public PictureBox Pic_Close;
        public SoftKey.softkey softkey;
        public int Weighbridge_Clicked = 1;
        #endregion

        #region 串口、仪表与数据分析
        public SerialPort sp1 = new SerialPort(), sp2 = new SerialPort(), sp3 = new SerialPort(), sp4 = new SerialPort();
        public SerialPort sp_io = new SerialPort(), sp_Axle = new SerialPort();
        public string[] sp1_DataParam = new string[8], sp2_DataParam = new string[8], sp3_DataParam = new string[8], sp4_DataParam = new string[8];
        public string WeightUnit1 = "", WeightUnit2 = "", WeightUnit3 = "", WeightUnit4 = "";
        public string Message1 = "", Message2 = "", Message3 = "", Message4 = "";
        public bool StableSignal1, StableSignal2, StableSignal3, StableSignal4;
        public float Morethan1, Morethan2, Morethan3, Morethan4;
        public float Lessthan1, Lessthan2, Lessthan3, Lessthan4;
        public float Oscillation1, Oscillation2, Oscillation3, Oscillation4;
        public double[] ContinuousValue1 = new double[10], ContinuousValue2 = new double[10], ContinuousValue3 = new double[10], ContinuousValue4 = new double[10];
        public double[] DataAnalysisParameter1, DataAnalysisParameter2, DataAnalysisParameter3, DataAnalysisParameter4;
        private int _DataAnalysisResults1, _DataAnalysisResults2, _DataAnalysisResults3, _DataAnalysisResults4;
        public List<double> StableValue1 = new List<double>(), StableValue2 = new List<double>(), StableValue3 = new List<double>(), StableValue4 = new List<double>();
        public bool AxleEnble;
        public List<byte[]> Axletemp = new List<byte[]>();
        public Stack<List<byte[]>> AxleStack1 = new Stack<List<byte[]>>(), AxleStack2 = new Stack<List<byte[]>>(), AxleStack3 = new Stack<List<byte[]>>(), AxleStack4 = new Stack<List<byte[]>>();
        #endregion

        #region IO模块与自动称重流程
        public int[] IOaddress = { 256, 256, 256, 256 };
        public int IOModel;
        public Queue<byte[]> IOcmd = new Queue<byte[]>();
        private int _PLC_X, _PLC_Y, _PLC_M;
        public bool GateOpen, ExitGate1;
        public ObservableCollection<bool> PlcSignal1 = NewSignal(), PlcSignal2 = NewSignal(), PlcSignal3 = NewSignal(), PlcSignal4 = NewSignal();
        public Dictionary<string, bool> ProcessStatus1 = new Dictionary<string, bool>(), ProcessStatus2 = new Dictionary<string, bool>(), ProcessStatus3 = new Dictionary<string, bool>(), ProcessStatus4 = new Dictionary<string, bool>();
        public DataTable Process;
        public int Step1 = -1, Step2 = -1, Step3 = -1, Step4 = -1;
        public int ProcessTimes1, ProcessTimes2, ProcessTimes3, ProcessTimes4;
        public string[] StepStatus1 = NewSteps(), StepStatus2 = NewSteps(), StepStatus3 = NewSteps(), StepStatus4 = NewSteps();
        public string[] StepStatusLogic1 = NewSteps(), StepStatusLogic2 = NewSteps(), StepStatusLogic3 = NewSteps(), StepStatusLogic4 = NewSteps();
        public string StartCondition1_1 = "", StartCondition1_2 = "", StartCondition2_1 = "", StartCondition2_2 = "";
        public string StartCondition3_1 = "", StartCondition3_2 = "", StartCondition4_1 = "", StartCondition4_2 = "";
        public Queue<string[]> car_number1 = new Queue<string[]>(), car_number2 = new Queue<string[]>(), car_number3 = new Queue<string[]>(), car_number4 = new Queue<string[]>();
        public long times, Standbytimes;
        public Queue<string> SpeakQueue = new Queue<string>();
        public bool Speaking;
        public SpVoice speech = new SpVoice();
        #endregion

        #region 摄像机
        public string RecognitionCameraIP1_1 = "", RecognitionCameraIP1_2 = "", RecognitionCameraIP2_1 = "", RecognitionCameraIP2_2 = "";
        public string RecognitionCameraIP3_1 = "", RecognitionCameraIP3_2 = "", RecognitionCameraIP4_1 = "", RecognitionCameraIP4_2 = "";
        public DataTable CaptureCamera = new DataTable();
        public uint iLastErr;
        public string strErr = "";
        public bool m_bExit;
        public int[] m_lUserID = Enumerable.Repeat(-1, 8).ToArray(), m_lAlarmHandle = Enumerable.Repeat(-1, 8).ToArray();
        public IntPtr[] pUid = new IntPtr[8];
        public bool[] bClose = new bool[8];
        public int[] m_CaptureID = Enumerable.Repeat(-1, 16).ToArray(), m_lRealHandle = Enumerable.Repeat(-1, 16).ToArray();
        public bool[] m_bRecord = new bool[16], m_bSnapshot = new bool[16], m_StopRecord = new bool[16];
        public int[] m_RecordTimes = new int[16], m_RecordTimes_Min = new int[16], m_RecordTimes_Max = new int[16];
        public CHCNetSDK.REALDATACALLBACK RealData;
        public ipcsdk.ICE_IPCSDK_OnPlate onPlate;
        public CHCNetSDK.MSGCallBack_V31 msgCallback_V31;
        private UpdatePlateInfo updatePlateInfo;
        public ICE_VDC_PICTRUE_INFO_S vdcInfo;
        public ICE_VBR_RESULT_S vbrResult;
        public int[] count = new int[8];
        public int totalCount, iFileNumber;
        public string[] strVehicleColor_old = { "未知", "白色", "灰色", "黄色", "粉色", "红色", "紫色", "绿色", "蓝色", "棕色", "黑色" };
        public string[] strVehicleColor = { "", "未知", "白色", "灰色", "黄色", "粉色", "红色", "紫色", "绿色", "蓝色", "棕色", "黑色" };
        public ipcsdk.ICE_IPCSDK_OnIOEvent onIOEvent;
        public ipcsdk.ICE_IPCSDK_OnSerialPort onSerialPort_com1;
        public ipcsdk.ICE_IPCSDK_OnSerialPort_RS232 onSerialPort_com2;
        #endregion

        public Main()
        {
            InitializeComponent();
        }

        private static ObservableCollection<bool> NewSignal()
        {
            return new ObservableCollection<bool>(new bool[8]);
        }

        private static string[] NewSteps()
        {
            return new[] { "", "", "", "", "" };
        }

        /// <summary>
        /// Reads the [DB] and [System] settings of the ini file and asks for a login; only a
        /// successful one starts the program.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            DatabaseModel = ReadIni("DB", "Model", DatabaseModel);
            DatabasePath = ReadIni("DB", "LocalPath", DatabasePath);
            DatabaseURL = ReadIni("DB", "IP", DatabaseURL);
            DatabasePort = ReadIni("DB", "Port", DatabasePort);
            DatabaseName = ReadIni("DB", "DatabaseName", DatabaseName);
            DatabaseUser = ReadIni("DB", "UserName", DatabaseUser);
            DatabasePassword = ReadIni("DB", "PassWords", DatabasePassword);
            sign_method = ReadIni("DB", "SignMethod", sign_method);
            LanguageCode = ReadIni("System", "LanguageCode", LanguageCode);
            Text = Translation("SoftwareName", LanguageCode);

            using (Login login = new Login())
            {
                Control userName = login.Controls.Find("Txt_UserName", true)[0];
                if (login.ShowDialog() != DialogResult.OK)
                {
                    Close();
                    return;
                }
                CurrentUser = userName.Text;
            }
            Start();
        }

        /// <summary>What follows a successful login: the screen, the ports, the cameras and the timer.</summary>
        internal void Start()
        {
            NetworkMode = DatabaseModel;
            // The governance platform's address: the fixed one, unless the ini's [System] names another.
            WebServiceURL = ReadIni("System", "WebServiceURL", WebServiceURL);
            GDYT = new WebServiceSoapClient(new BasicHttpBinding(), new EndpointAddress(WebServiceURL));
            // Opened once here: Mono's client fails when two upload threads open it at once.
            GDYT.Open();

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            OverloadMain(area.Width, area.Height, true);
            LoadPic_Close();
            Location = area.Location;

            foreach (SerialPort sp in new[] { sp1, sp2, sp3, sp4, sp_io, sp_Axle })
            {
                sp.DataReceived += Sp_DataReceived;
                Sp_Open(sp);
            }

            DataSet ds = DatabaseCmd("SELECT * FROM NetPort", DatabasePath, false);
            if (!ds.Tables.Contains("Error"))
            {
                CaptureCamera = ds.Tables["data"];
                // Each capture camera's recording times (seconds), 15 and 10 where not a number, as Home loads them.
                foreach (DataRow row in CaptureCamera.Select("PortName like 'Capture%'"))
                {
                    int index = Utils.StrToInt(row["PortName"].ToString().Replace("Capture", string.Empty), 0) - 1;
                    m_RecordTimes_Max[index] = Utils.StrToInt(row["MaxRecordDuration"], 15);
                    m_RecordTimes_Min[index] = Utils.StrToInt(row["MinRecordDuration"], 10);
                }
                onPlate = new ipcsdk.ICE_IPCSDK_OnPlate(SDK_OnPlate);
                updatePlateInfo = new UpdatePlateInfo(ShowCount);
                string[] cameraIP = new string[8];
                for (int i = 0; i < 8; i++)
                {
                    DataRow[] rows = CaptureCamera.Select("PortName='Recognition" + (i + 1) + "'");
                    CameraArming(ref m_lUserID[i], ref m_lAlarmHandle[i], ref pUid[i], ref bClose[i], rows, ref cameraIP[i], i);
                }
                RecognitionCameraIP1_1 = cameraIP[0] ?? ""; RecognitionCameraIP1_2 = cameraIP[1] ?? "";
                RecognitionCameraIP2_1 = cameraIP[2] ?? ""; RecognitionCameraIP2_2 = cameraIP[3] ?? "";
                RecognitionCameraIP3_1 = cameraIP[4] ?? ""; RecognitionCameraIP3_2 = cameraIP[5] ?? "";
                RecognitionCameraIP4_1 = cameraIP[6] ?? ""; RecognitionCameraIP4_2 = cameraIP[7] ?? "";
            }
            Dataview("0");
            Timer1.Interval = 100;
            Timer1.Start();
            LogManager.GetLogger("Trace_Nlog").Trace("软件启动|" + CurrentUser);
        }

        /// <summary>Stops the timer and closes what Main_Load opened: the ports and the cameras.</summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bExit = true;
            Timer1.Stop();
            foreach (SerialPort sp in new[] { sp1, sp2, sp3, sp4, sp_io, sp_Axle })
            {
                if (sp.IsOpen) sp.Close();
            }
            for (int i = 0; i < 8; i++)
            {
                if (m_lAlarmHandle[i] >= 0 || pUid[i] != IntPtr.Zero)
                    CameraDisarm(ref m_lAlarmHandle[i], ref m_lUserID[i], ref pUid[i], ref bClose[i]);
            }
            LogManager.GetLogger("Trace_Nlog").Trace("软件关闭|" + CurrentUser);
        }

        /// <summary>
        /// Builds the left navigation bar from the options that SystemSettings switches on, as
        /// LoadMenuStrip builds the menu strip.
        /// </summary>
        public void LoadNavigationBar(string[] DisplayOptions, Size SoftSize)
        {
            foreach (Control control in this.Controls)
            {
                if (control.Name == "NavigationBar")
                {
                    this.Invoke(new Action(() =>
                    {
                        this.Controls.Remove(control);
                        control.Dispose();
                    }));
                }
            }
            string[] DisplayOptionsName = new string[DisplayOptions.Length];
            for (int i = 0; i < DisplayOptions.Length; i++)
            {
                DisplayOptionsName[i] = Translation(DisplayOptions[i], LanguageCode);
            }
            NavigationBar = new NavigationBar.NavigationBar
            {
                BackColor = Color.FromArgb(0, 9, 40),
                CorporateName = Translation("CorporateName_Custom", LanguageCode),
                DisplayOptions = DisplayOptions,
                DisplayOptionsName = DisplayOptionsName,
                LeftMenuDispaly = true,
                Location = new Point(0, 0),
                Name = "NavigationBar",
                SoftSize = SoftSize
            };
            NavigationBar.Btn_OptionClick += NavigationBar_Btn_OptionClick;
            this.Controls.Add(NavigationBar);
        }

        private string ReadIni(string section, string key, string defaultValue)
        {
            string value = RWini.ReadIniData(section, key, "", IniFilePsth);
            return value == "" ? defaultValue : value;
        }
    }
}
