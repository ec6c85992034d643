/*
 * Holds one bool flag per menu entry, toolbar button and weighing action, each a public property
 * over its own private field with a plain getter and setter. A new instance has every flag false,
 * and no setter touches another flag, so a parent entry and its children must each be set on their
 * own. Most properties carry some of the StandardVer, AutoVer, OverloadVer, CardVer and Query
 * attributes. Many also carry a LeftMenu caption and number, or a TopMenu whose Id and ParentId
 * join the entries into trees. Nothing in the class reads these attributes.
 */
namespace Weighing
{
    /// <summary>
    /// 权限按钮属性
    /// </summary>
    public class PrivilegeButton
    {
        /// <summary>
        /// Assigns nothing, so every flag of a new instance holds the C# default false until a
        /// caller sets it; there is no other constructor.
        /// </summary>
        public PrivilegeButton()
        {
        }


        /// <summary>
        /// Backing fields, one per property below. The blank-line groups follow the property
        /// groups: first the LeftMenu flags, then the TopMenu trees a1, b1, c1, d1 and e1. The f1
        /// group runs on into the flags that have no menu attribute.
        /// </summary>
        bool _WeighingManagement;
        bool _QueryStatistics;
        bool _DataStat;
        bool _SystemConfiguration;
        bool _InterfaceConfiguration;
        bool _PoundListDesign;
        bool _NetworkingSettings;
        bool _DataUpload;
        bool _systemLog;
        bool _PresetInformation;
        bool _UserRole;
        bool _UserPrivileges;
        bool _ModifyPassword;

        /// <summary>
        /// 系统操作模块 是否有权限
        /// </summary>
        bool _SystemOperation;
        bool _Operation;
        bool _Activate;
        bool _Language;
        bool _SerialNumberOption;
        bool _UICustomize;
        bool _ImportAndExportConfig;
        bool _ImportConfig;
        bool _ExportConfig;
        bool _SkinColor;

        /// <summary>
        /// Fields for the b1 tree, the largest tree in the class, with three second-level parents
        /// (b40, b50, b90) that have children of their own.
        /// </summary>
        bool _SystemMaintenance;
        bool _MeterOptions;
        bool _ControlModule;
        bool _AxleOptions;
        bool _CardReader;
        bool _ChangePLCIP;
        bool _SerialCardReader;
        bool _NetworkCardReader;
        bool _CameraOptions;
        bool _RecgCamera;
        bool _SnapCamera;
        bool _UsbCamera;
        bool _Scanner;
        bool _AI_Axle;
        bool _Zqwl_IO;
        bool _LEDAndVoice;
        bool _PCVoice;
        bool _LEDVoice;
        bool _LEDScreen;
        bool _FaceRecognition;
        bool _MeterList;
        bool _UHFReader;
        bool _Cobranet;
        bool _SocketConfig;
        bool _VICConfig;
        bool _PLC;



        bool _DataMaintenance;
        bool _DayLog;
        bool _DbSync;
        bool _Upgrade;
        bool _menuUIConfig;
        bool _GatesLog;

        bool _OrderManagement;
        bool _CarPlan;
        bool _OrderMaintain;

        bool _BookingManagement;
        bool _Recharge;
        bool _AccountBalance;
        bool _RechargeHis;
        bool _CustGoodsManage;
        bool _GoodsPrice;

        /// <summary>
        /// Fields from _AdditionalTools to _Task back the f1 tree; from _Show down they back flags
        /// that carry edition attributes but no menu attribute.
        /// </summary>
        bool _AdditionalTools;
        bool _SwitchUser;
        bool _Calc;
        bool _Task;
        bool _Show;
        bool _ExitApp;
        bool _Wighing;
        bool _Print;
        bool _Reprint;
        bool _Control;
        bool _Save;
        bool _Clear;
        bool _Monitor;
        bool _GPY;
        bool _Turnover;
        bool _Purchase;
        bool _Sales;
        bool _Other;
        bool _StandardWeighing;
        bool _OneTimeWeighing;
        bool _OverloadRecheck;
        bool _ManualWighing;
        bool _AutoWighing;
        bool _PreviewOrder;
        bool _PrintOrder;
        bool _WeighingPictures;
        bool _PicturesSaveAs;
        bool _DiscardData;
        bool _ChangeTtableSize;
        bool _BatchPrinting;
        bool _Modify;
        bool _FaceManager;
        bool _FaceEdit;
        bool _ManualReplenishment;
        bool _EditRecord;
        bool _BlacklistEdit;
        bool _EditWeightTime;
        bool _EditTareWeight;
        bool _EditGrossWeight;
        bool _ModifyTareWeight;
        bool _DeleteData;
        bool _VoidUnDone;
        bool _IsPrice;
        bool _IsDataInput;
        bool _IsDataExport;
        bool _WeighingProcess;
        bool _IsManualInputWeight;
        bool _CreateDataBase;


        /// <summary>
        /// The only LeftMenu entry that passes Name and OrderId as named arguments, and the only
        /// one with no Query attribute. Across the class, every edition attribute passes true as
        /// its first argument and every Query passes (true, true). Within one property, all the
        /// edition attributes it carries agree on their second argument, so that second value is
        /// the only edition setting that varies.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [LeftMenu(Name = "称重管理", OrderId = 10)]
        public bool WeighingManagement
        {
            get { return _WeighingManagement; }
            set { _WeighingManagement = value; }
        }



        /// <summary>
        /// One of four LeftMenu flags whose edition attributes pass true as the second argument;
        /// the others are DataStat, systemLog and ModifyPassword. Every other LeftMenu flag passes
        /// false there.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [LeftMenu("查询明细", 20)]
        public bool QueryStatistics
        {
            get { return _QueryStatistics; }
            set { _QueryStatistics = value; }
        }

        /// <summary>
        /// Its LeftMenu number 21 sits directly after QueryStatistics's 20, while the other
        /// LeftMenu numbers step by ten.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [LeftMenu("统计查询", 21)]
        public bool DataStat
        {
            get { return _DataStat; }
            set { _DataStat = value; }
        }


        /// <summary>
        /// From here to UserPrivileges, every LeftMenu flag except systemLog passes (true, false)
        /// to all four edition attributes and (true, true) to Query; only the caption and number
        /// change from one to the next.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [LeftMenu("系统设置", 30)]
        public bool SystemConfiguration
        {
            get { return _SystemConfiguration; }
            set { _SystemConfiguration = value; }
        }


        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [LeftMenu("界面配置", 40)]
        public bool InterfaceConfiguration
        {
            get { return _InterfaceConfiguration; }
            set { _InterfaceConfiguration = value; }
        }

        /// <summary>
        /// The caption 磅单设置 is worded as settings rather than design. Code that refers to this flag
        /// by name needs PoundListDesign, not a word from the caption.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [LeftMenu("磅单设置", 50)]
        public bool PoundListDesign
        {
            get { return _PoundListDesign; }
            set { _PoundListDesign = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [LeftMenu("联网设置", 60)]
        public bool NetworkingSettings
        {
            get { return _NetworkingSettings; }
            set { _NetworkingSettings = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [LeftMenu("数据上传", 70)]
        public bool DataUpload
        {
            get { return _DataUpload; }
            set { _DataUpload = value; }
        }


        /// <summary>
        /// The lowercase first letter is part of the property name, so every reference must use
        /// systemLog exactly as spelled.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [LeftMenu("系统日志", 80)]
        public bool systemLog
        {
            get { return _systemLog; }
            set { _systemLog = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [LeftMenu("预置信息", 90)]
        public bool PresetInformation
        {
            get { return _PresetInformation; }
            set { _PresetInformation = value; }
        }


        /// <summary>
        /// LeftMenu numbers jump from 90 on PresetInformation to 110 here; no LeftMenu entry in the
        /// class uses 100.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [LeftMenu("用户角色", 110)]
        public bool UserRole
        {
            get { return _UserRole; }
            set { _UserRole = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [LeftMenu("用户权限", 120)]
        public bool UserPrivileges
        {
            get { return _UserPrivileges; }
            set { _UserPrivileges = value; }
        }


        /// <summary>
        /// At 130 it has the highest LeftMenu number, and, like QueryStatistics, it passes true as
        /// the second edition argument.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [LeftMenu("修改密码", 130)]
        public bool ModifyPassword
        {
            get { return _ModifyPassword; }
            set { _ModifyPassword = value; }
        }

        /// <summary>
        /// Root of the a tree, with Id a1 and no ParentId given, whereas the c1, d1, e1 and f1
        /// roots set ParentId "0". The children a10 to a70 name a1 as their parent. Its OrderId 10
        /// is also used by the b1 root.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [TopMenu(Id = "a1", Name = "系统操作", OrderId = 10)]
        public bool SystemOperation
        {
            get { return _SystemOperation; }
            set { _SystemOperation = value; }
        }

        /// <summary>
        /// First child of a1. Across the a children, the Id number and OrderId move together: a10
        /// has 10, and so on up to a70 with 70.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "a10", Name = "操作配置", OrderId = 10, ParentId = "a1")]
        public bool Operation
        {
            get { return _Operation; }
            set { _Operation = value; }
        }


        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "a20", Name = "激活", OrderId = 20, ParentId = "a1")]
        public bool Activate
        {
            get { return _Activate; }
            set { _Activate = value; }
        }


        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "a30", Name = "语言", OrderId = 30, ParentId = "a1")]
        public bool Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        /// <summary>
        /// The only a-tree entry without StandardVer and OverloadVer: it carries just AutoVer and
        /// CardVer with Query. Every other entry in the a tree carries all four edition attributes.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "a40", Name = "自定义流水号", OrderId = 40, ParentId = "a1")]
        public bool SerialNumberOption
        {
            get { return _SerialNumberOption; }
            set { _SerialNumberOption = value; }
        }


        /// <summary>
        /// Its caption 系统LOGO设置 covers system logo settings, a narrower scope than the property
        /// name's wording.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "a50", Name = "系统LOGO设置", OrderId = 50, ParentId = "a1")]
        public bool UICustomize
        {
            get { return _UICustomize; }
            set { _UICustomize = value; }
        }


        /// <summary>
        /// Parent of a601 and a602, and the only second-level a entry with children of its own.
        /// Parent and children carry the same attribute set.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "a60", Name = "导入导出配置", OrderId = 60, ParentId = "a1")]
        public bool ImportAndExportConfig
        {
            get { return _ImportAndExportConfig; }
            set { _ImportAndExportConfig = value; }
        }

        /// <summary>
        /// Its OrderId restarts at 10 under a60. Most parents in the class number their first child
        /// 10; d1 is the one whose first child starts at 20.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "a601", Name = "导入配置", OrderId = 10, ParentId = "a60")]
        public bool ImportConfig
        {
            get { return _ImportConfig; }
            set { _ImportConfig = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "a602", Name = "导出配置", OrderId = 20, ParentId = "a60")]
        public bool ExportConfig
        {
            get { return _ExportConfig; }
            set { _ExportConfig = value; }
        }


        /// <summary>
        /// The only a child whose edition attributes pass true as the second argument. This matches
        /// its parent a1 rather than its siblings a10 to a60.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [TopMenu(Id = "a70", Name = "主题", OrderId = 70, ParentId = "a1")]
        public bool SkinColor
        {
            get { return _SkinColor; }
            set { _SkinColor = value; }
        }

        /// <summary>
        /// Root of the b tree, captioned 外设配置. Like a1 it gives no ParentId and uses OrderId 10. It
        /// has no Query attribute, and neither does any entry in the b tree. It passes true as the
        /// second edition argument, while every b descendant passes false.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [TopMenu(Id = "b1", Name = "外设配置", OrderId = 10)]
        public bool SystemMaintenance
        {
            get { return _SystemMaintenance; }
            set { _SystemMaintenance = value; }
        }


        /// <summary>
        /// Lists AutoVer before StandardVer. The set of attributes is what differs between
        /// properties here, and this flag carries all four edition attributes like its parent.
        /// </summary>
        [AutoVer(true, false)]
        [StandardVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b10", Name = "仪表设置", OrderId = 10, ParentId = "b1")]
        public bool MeterOptions
        {
            get { return _MeterOptions; }
            set { _MeterOptions = value; }
        }


        /// <summary>
        /// Has no StandardVer. Among b descendants, only MeterOptions, CameraOptions, SnapCamera,
        /// UsbCamera, MeterList and SocketConfig carry all four edition attributes.
        /// </summary>
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b20", Name = "控制模块设置", OrderId = 20, ParentId = "b1")]
        public bool ControlModule
        {
            get { return _ControlModule; }
            set { _ControlModule = value; }
        }

        /// <summary>
        /// Id and OrderId are set separately here: this entry is b30 with OrderId 40, while
        /// ChangePLCIP, declared below as b183, takes OrderId 30 under the same parent.
        /// </summary>
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b30", Name = "轮轴设置", OrderId = 40, ParentId = "b1")]
        public bool AxleOptions
        {
            get { return _AxleOptions; }
            set { _AxleOptions = value; }
        }


        /// <summary>
        /// Parent b40 of the serial and network reader entries b401 and b402, which carry the same
        /// AutoVer and CardVer pair. Its OrderId 50 is also used by CameraOptions under b1.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b40", Name = "读卡器设置", OrderId = 50, ParentId = "b1")]
        public bool CardReader
        {
            get { return _CardReader; }
            set { _CardReader = value; }
        }


        /// <summary>
        /// Captioned PLC设置 and separate from the PLC property further down (b170, caption 选货机设置);
        /// each of the two flags is set on its own. Its Id b183 does not follow the ten-step
        /// pattern of its siblings.
        /// </summary>
        [CardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b183", Name = "PLC设置", OrderId = 30, ParentId = "b1")]
        public bool ChangePLCIP
        {
            get { return _ChangePLCIP; }
            set { _ChangePLCIP = value; }
        }


        /// <summary>
        /// First of the two children of b40, numbered 10 and 20. Setting CardReader leaves this
        /// flag and NetworkCardReader unchanged.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b401", Name = "串口读卡器设置", OrderId = 10, ParentId = "b40")]
        public bool SerialCardReader
        {
            get { return _SerialCardReader; }
            set { _SerialCardReader = value; }
        }


        [AutoVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b402", Name = "网口读卡器设置", OrderId = 20, ParentId = "b40")]
        public bool NetworkCardReader
        {
            get { return _NetworkCardReader; }
            set { _NetworkCardReader = value; }
        }

        /// <summary>
        /// Parent b50 of three camera entries. It carries all four edition attributes, and its
        /// child RecgCamera drops StandardVer.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b50", Name = "摄像机", OrderId = 50, ParentId = "b1")]
        public bool CameraOptions
        {
            get { return _CameraOptions; }
            set { _CameraOptions = value; }
        }

        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b501", Name = "车牌识别", OrderId = 10, ParentId = "b50")]
        public bool RecgCamera
        {
            get { return _RecgCamera; }
            set { _RecgCamera = value; }
        }

        /// <summary>
        /// SnapCamera and UsbCamera both have OrderId 20 under b50, so nothing in this class fixes
        /// the relative order of the two.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b502", Name = "抓拍相机", OrderId = 20, ParentId = "b50")]
        public bool SnapCamera
        {
            get { return _SnapCamera; }
            set { _SnapCamera = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b503", Name = "USB摄像头", OrderId = 20, ParentId = "b50")]
        public bool UsbCamera
        {
            get { return _UsbCamera; }
            set { _UsbCamera = value; }
        }


        /// <summary>
        /// Carries AutoVer alone, the narrowest attribute set of any entry in the b tree.
        /// </summary>
        [AutoVer(true, false)]
        [TopMenu(Id = "b60", Name = "扫码器设置", OrderId = 60, ParentId = "b1")]
        public bool Scanner
        {
            get { return _Scanner; }
            set { _Scanner = value; }
        }


        /// <summary>
        /// Shares the AutoVer and OverloadVer pair with AxleOptions, Zqwl_IO and VICConfig.
        /// </summary>
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b70", Name = "AI轮轴设置", OrderId = 70, ParentId = "b1")]
        public bool AI_Axle
        {
            get { return _AI_Axle; }
            set { _AI_Axle = value; }
        }


        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b80", Name = "网口IO", OrderId = 80, ParentId = "b1")]
        public bool Zqwl_IO
        {
            get { return _Zqwl_IO; }
            set { _Zqwl_IO = value; }
        }



        /// <summary>
        /// Parent b90 of PCVoice (b901) and LEDVoice (b902). Parent and both children carry
        /// CardVer, AutoVer and OverloadVer, as does LEDScreen after them.
        /// </summary>
        [CardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b90", Name = "语音设置", OrderId = 90, ParentId = "b1")]
        public bool LEDAndVoice
        {
            get { return _LEDAndVoice; }
            set { _LEDAndVoice = value; }
        }

        [CardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b901", Name = "功放语音", OrderId = 10, ParentId = "b90")]
        public bool PCVoice
        {
            get { return _PCVoice; }
            set { _PCVoice = value; }
        }


        [CardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b902", Name = "一体机语音", OrderId = 20, ParentId = "b90")]
        public bool LEDVoice
        {
            get { return _LEDVoice; }
            set { _LEDVoice = value; }
        }


        [CardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b100", Name = "LED屏幕设置", OrderId = 100, ParentId = "b1")]
        public bool LEDScreen
        {
            get { return _LEDScreen; }
            set { _LEDScreen = value; }
        }


        /// <summary>
        /// Carries AutoVer and CardVer only. The FaceManager and FaceEdit flags further down carry
        /// OverloadVer as well, so the three face-related flags do not share one attribute set.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b110", Name = "人脸识别", OrderId = 110, ParentId = "b1")]
        public bool FaceRecognition
        {
            get { return _FaceRecognition; }
            set { _FaceRecognition = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b120", Name = "仪表列表", OrderId = 120, ParentId = "b1")]
        public bool MeterList
        {
            get { return _MeterList; }
            set { _MeterList = value; }
        }


        /// <summary>
        /// Its caption 开卡管理 is worded differently from the property name, so code must refer to the
        /// flag as UHFReader.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b130", Name = "开卡管理", OrderId = 130, ParentId = "b1")]
        public bool UHFReader
        {
            get { return _UHFReader; }
            set { _UHFReader = value; }
        }

        /// <summary>
        /// Captioned 网络音柱, it carries only the CardVer and AutoVer pair.
        /// </summary>
        [CardVer(true, false)]
        [AutoVer(true, false)]
        [TopMenu(Id = "b140", Name = "网络音柱", OrderId = 140, ParentId = "b1")]
        public bool Cobranet
        {
            get { return _Cobranet; }
            set { _Cobranet = value; }
        }


        /// <summary>
        /// Captioned 仪表数据转发配置, it is one of the six b descendants that carry all four edition
        /// attributes.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [OverloadVer(true, false)]
        [TopMenu(Id = "b150", Name = "仪表数据转发配置", OrderId = 150, ParentId = "b1")]
        public bool SocketConfig
        {
            get { return _SocketConfig; }
            set { _SocketConfig = value; }
        }


        [OverloadVer(true, false)]
        [AutoVer(true, false)]
        [TopMenu(Id = "b160", Name = "车辆信息采集配置", OrderId = 160, ParentId = "b1")]
        public bool VICConfig
        {
            get { return _VICConfig; }
            set { _VICConfig = value; }
        }


        /// <summary>
        /// Captioned 选货机设置, which does not match the PLC wording of its name; ChangePLCIP holds the
        /// entry captioned PLC设置.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "b170", Name = "选货机设置", OrderId = 170, ParentId = "b1")]
        public bool PLC
        {
            get { return _PLC; }
            set { _PLC = value; }
        }

        /// <summary>
        /// Root c1 with an explicit ParentId "0" and OrderId 30, after the a1 and b1 roots that
        /// both use 10. It passes true as the second edition argument, while every c child passes
        /// false.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [TopMenu(Id = "c1", Name = "数据维护", OrderId = 30, ParentId = "0")]
        public bool DataMaintenance
        {
            get { return _DataMaintenance; }
            set { _DataMaintenance = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "c10", Name = "数据日志", OrderId = 10, ParentId = "c1")]
        public bool DayLog
        {
            get { return _DayLog; }
            set { _DayLog = value; }
        }

        /// <summary>
        /// Carries AutoVer and CardVer only, the same pair used throughout the d and e trees.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "c20", Name = "数据同步", OrderId = 20, ParentId = "c1")]
        public bool DbSync
        {
            get { return _DbSync; }
            set { _DbSync = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "c30", Name = "检查更新", OrderId = 30, ParentId = "c1")]
        public bool Upgrade
        {
            get { return _Upgrade; }
            set { _Upgrade = value; }
        }

        /// <summary>
        /// Captioned 场景配置. It is the only c child with StandardVer but without OverloadVer.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "c40", Name = "场景配置", OrderId = 40, ParentId = "c1")]
        public bool menuUIConfig
        {
            get { return _menuUIConfig; }
            set { _menuUIConfig = value; }
        }

        /// <summary>
        /// Lacks StandardVer but has the other three edition attributes and Query.
        /// </summary>
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "c50", Name = "道闸日志", OrderId = 50, ParentId = "c1")]
        public bool GatesLog
        {
            get { return _GatesLog; }
            set { _GatesLog = value; }
        }


        /// <summary>
        /// Root d1 with ParentId "0". It and both of its children carry only AutoVer, CardVer and
        /// Query. Its first child starts at Id d20 with OrderId 20, and no d10 exists.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "d1", Name = "订单管理", OrderId = 40, ParentId = "0")]
        public bool OrderManagement
        {
            get { return _OrderManagement; }
            set { _OrderManagement = value; }
        }

        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "d20", Name = "派车计划", OrderId = 20, ParentId = "d1")]
        public bool CarPlan
        {
            get { return _CarPlan; }
            set { _CarPlan = value; }
        }

        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "d30", Name = "订单维护", OrderId = 30, ParentId = "d1")]
        public bool OrderMaintain
        {
            get { return _OrderMaintain; }
            set { _OrderMaintain = value; }
        }


        /// <summary>
        /// Root e1, captioned 充值管理, a caption its child Recharge (e10) repeats word for word, so
        /// the Id is what tells the two apart. Every e entry carries only AutoVer, CardVer and
        /// Query.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "e1", Name = "充值管理", OrderId = 50, ParentId = "0")]
        public bool BookingManagement
        {
            get { return _BookingManagement; }
            set { _BookingManagement = value; }
        }

        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "e10", Name = "充值管理", OrderId = 10, ParentId = "e1")]
        public bool Recharge
        {
            get { return _Recharge; }
            set { _Recharge = value; }
        }

        /// <summary>
        /// Captioned 账套管理. Its OrderId 15, like CustGoodsManage's 21, falls between the ten-step
        /// numbers of its siblings.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "e15", Name = "账套管理", OrderId = 15, ParentId = "e1")]
        public bool AccountBalance
        {
            get { return _AccountBalance; }
            set { _AccountBalance = value; }
        }

        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "e20", Name = "帐单查询", OrderId = 20, ParentId = "e1")]
        public bool RechargeHis
        {
            get { return _RechargeHis; }
            set { _RechargeHis = value; }
        }

        /// <summary>
        /// Captioned 客户价格; its OrderId 21 places it right after RechargeHis's 20.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "e21", Name = "客户价格", OrderId = 21, ParentId = "e1")]
        public bool CustGoodsManage
        {
            get { return _CustGoodsManage; }
            set { _CustGoodsManage = value; }
        }

        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        [TopMenu(Id = "e30", Name = "货物价格导入", OrderId = 30, ParentId = "e1")]
        public bool GoodsPrice
        {
            get { return _GoodsPrice; }
            set { _GoodsPrice = value; }
        }

        /// <summary>
        /// Root f1 with OrderId 60, the highest root number. It and its children SwitchUser and
        /// Calc pass true as the second edition argument; Task passes false and has no Query.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [TopMenu(Id = "f1", Name = "工具", OrderId = 60, ParentId = "0")]
        public bool AdditionalTools
        {
            get { return _AdditionalTools; }
            set { _AdditionalTools = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [TopMenu(Id = "f10", Name = "切换用户", OrderId = 10, ParentId = "f1")]
        public bool SwitchUser
        {
            get { return _SwitchUser; }
            set { _SwitchUser = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        [TopMenu(Id = "f20", Name = "计算器", OrderId = 20, ParentId = "f1")]
        public bool Calc
        {
            get { return _Calc; }
            set { _Calc = value; }
        }

        /// <summary>
        /// The only f child without a Query attribute, and the only one passing false as the second
        /// edition argument.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [TopMenu(Id = "f30", Name = "任务调度", OrderId = 30, ParentId = "f1")]
        public bool Task
        {
            get { return _Task; }
            set { _Task = value; }
        }


        /// <summary>
        /// From here on, the flags have no LeftMenu or TopMenu attribute. Show and ExitApp carry
        /// all four edition attributes with true second, plus Query.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        public bool Show
        {
            get { return _Show; }
            set { _Show = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        public bool ExitApp
        {
            get { return _ExitApp; }
            set { _ExitApp = value; }
        }

        /// <summary>
        /// Spelled Wighing as it stands, as are ManualWighing and AutoWighing. Unlike Show and
        /// ExitApp, it has no Query attribute.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool Wighing
        {
            get { return _Wighing; }
            set { _Wighing = value; }
        }

        /// <summary>
        /// Print, Reprint and Control carry Query alongside the four edition attributes, all
        /// passing true; Save and Clear after them drop Query.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]        
        [Query(true, true)]
        public bool Print
        {
            get { return _Print; }
            set { _Print = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]        
        [Query(true, true)]
        public bool Reprint
        {
            get { return _Reprint; }
            set { _Reprint = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]        
        [Query(true, true)]
        public bool Control
        {
            get { return _Control; }
            set { _Control = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool Save
        {
            get { return _Save; }
            set { _Save = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool Clear
        {
            get { return _Clear; }
            set { _Clear = value; }
        }

        /// <summary>
        /// Carries Query, while GPY, Turnover, Purchase, Sales and Other after it do not.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        
        [Query(true, true)]
        public bool Monitor
        {
            get { return _Monitor; }
            set { _Monitor = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool GPY
        {
            get { return _GPY; }
            set { _GPY = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool Turnover
        {
            get { return _Turnover; }
            set { _Turnover = value; }
        }

        /// <summary>
        /// Purchase, Sales and Other carry the same four edition attributes with true second and
        /// nothing else. Each setter writes only its own field, so setting one leaves the others as
        /// they were.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool Purchase
        {
            get { return _Purchase; }
            set { _Purchase = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool Sales
        {
            get { return _Sales; }
            set { _Sales = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool Other
        {
            get { return _Other; }
            set { _Other = value; }
        }

        /// <summary>
        /// StandardWeighing and OneTimeWeighing omit OverloadVer, while OverloadRecheck below
        /// carries OverloadVer alone, so these three flags split along that attribute.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]        
        [CardVer(true, true)]
        public bool StandardWeighing
        {
            get { return _StandardWeighing; }
            set { _StandardWeighing = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]        
        [CardVer(true, true)]
        public bool OneTimeWeighing
        {
            get { return _OneTimeWeighing; }
            set { _OneTimeWeighing = value; }
        }

        /// <summary>
        /// The only property outside the b tree with a single edition attribute, and that attribute
        /// is OverloadVer.
        /// </summary>
        [OverloadVer(true, true)]
        public bool OverloadRecheck
        {
            get { return _OverloadRecheck; }
            set { _OverloadRecheck = value; }
        }

        /// <summary>
        /// Carries all four edition attributes, whereas AutoWighing below lacks StandardVer.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool ManualWighing
        {
            get { return _ManualWighing; }
            set { _ManualWighing = value; }
        }

        [AutoVer(true, true)]
        [OverloadVer(true, true)]
        [CardVer(true, true)]
        public bool AutoWighing
        {
            get { return _AutoWighing; }
            set { _AutoWighing = value; }
        }

        /// <summary>
        /// PreviewOrder, PrintOrder and WeighingPictures pass true as the second edition argument
        /// and carry Query.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [CardVer(true, true)]
        [OverloadVer(true, true)]
        [Query(true, true)]
        public bool PreviewOrder
        {
            get { return _PreviewOrder; }
            set { _PreviewOrder = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [CardVer(true, true)]
        [OverloadVer(true, true)]
        [Query(true, true)]
        public bool PrintOrder
        {
            get { return _PrintOrder; }
            set { _PrintOrder = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [CardVer(true, true)]
        [OverloadVer(true, true)]
        [Query(true, true)]
        public bool WeighingPictures
        {
            get { return _WeighingPictures; }
            set { _WeighingPictures = value; }
        }

        /// <summary>
        /// From PicturesSaveAs through Modify, each flag carries all four edition attributes
        /// passing false second, plus Query.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [OverloadVer(true, false)]
        [Query(true, true)]
        public bool PicturesSaveAs
        {
            get { return _PicturesSaveAs; }
            set { _PicturesSaveAs = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [OverloadVer(true, false)]
        [Query(true, true)]
        public bool DiscardData
        {
            get { return _DiscardData; }
            set { _DiscardData = value; }
        }

        /// <summary>
        /// Spelled ChangeTtableSize as it stands; every reference must match that spelling.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [OverloadVer(true, false)]
        [Query(true, true)]
        public bool ChangeTtableSize
        {
            get { return _ChangeTtableSize; }
            set { _ChangeTtableSize = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [OverloadVer(true, false)]
        [Query(true, true)]
        public bool BatchPrinting
        {
            get { return _BatchPrinting; }
            set { _BatchPrinting = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [OverloadVer(true, false)]
        [Query(true, true)]
        public bool Modify
        {
            get { return _Modify; }
            set { _Modify = value; }
        }

        /// <summary>
        /// FaceManager and FaceEdit carry CardVer, AutoVer and OverloadVer, with neither
        /// StandardVer nor Query.
        /// </summary>
        [CardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        public bool FaceManager
        {
            get { return _FaceManager; }
            set { _FaceManager = value; }
        }

        [CardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        public bool FaceEdit
        {
            get { return _FaceEdit; }
            set { _FaceEdit = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        public bool ManualReplenishment
        {
            get { return _ManualReplenishment; }
            set { _ManualReplenishment = value; }
        }


        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [OverloadVer(true, false)]
        [Query(true, true)]
        public bool EditRecord
        {
            get { return _EditRecord; }
            set { _EditRecord = value; }
        }

        /// <summary>
        /// Has no StandardVer, unlike EditRecord above and the edit flags below it.
        /// </summary>
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        public bool BlacklistEdit
        {
            get { return _BlacklistEdit; }
            set { _BlacklistEdit = value; }
        }

        /// <summary>
        /// EditWeightTime, EditTareWeight, EditGrossWeight and ModifyTareWeight each carry
        /// StandardVer, AutoVer and CardVer with false second, plus Query, and none has
        /// OverloadVer. EditTareWeight and ModifyTareWeight are separate flags, each set on its
        /// own.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        public bool EditWeightTime
        {
            get { return _EditWeightTime; }
            set { _EditWeightTime = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        public bool EditTareWeight
        {
            get { return _EditTareWeight; }
            set { _EditTareWeight = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        public bool EditGrossWeight
        {
            get { return _EditGrossWeight; }
            set { _EditGrossWeight = value; }
        }

        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        public bool ModifyTareWeight
        {
            get { return _ModifyTareWeight; }
            set { _ModifyTareWeight = value; }
        }

        /// <summary>
        /// Carries all four edition attributes with false second, plus Query.
        /// </summary>
        [StandardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        public bool DeleteData
        {
            get { return _DeleteData; }
            set { _DeleteData = value; }
        }

        /// <summary>
        /// Passes true as the second edition argument but has no OverloadVer. The flags after it
        /// that pass true, IsDataInput onward, carry all four edition attributes.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [CardVer(true, true)]
        [Query(true, true)]
        public bool VoidUnDone
        {
            get { return _VoidUnDone; }
            set { _VoidUnDone = value; }
        }

        /// <summary>
        /// Carries only AutoVer, CardVer and Query, the same set used by the d and e trees.
        /// </summary>
        [AutoVer(true, false)]
        [CardVer(true, false)]
        [Query(true, true)]
        public bool IsPrice
        {
            get { return _IsPrice; }
            set { _IsPrice = value; }
        }

        /// <summary>
        /// IsDataInput and IsDataExport are independent flags. Each carries all four edition
        /// attributes and Query, passing true second.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [CardVer(true, true)]
        [OverloadVer(true, true)]
        [Query(true, true)]
        public bool IsDataInput
        {
            get { return _IsDataInput; }
            set { _IsDataInput = value; }
        }

        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [CardVer(true, true)]
        [OverloadVer(true, true)]
        [Query(true, true)]
        public bool IsDataExport
        {
            get { return _IsDataExport; }
            set { _IsDataExport = value; }
        }

        /// <summary>
        /// Carries CardVer, AutoVer and OverloadVer with false second, and has no Query attribute.
        /// </summary>
        [CardVer(true, false)]
        [AutoVer(true, false)]
        [OverloadVer(true, false)]        
        public bool WeighingProcess
        {
            get { return _WeighingProcess; }
            set { _WeighingProcess = value; }
        }

        /// <summary>
        /// A separate flag from ManualWighing; each is read and written through its own field.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [CardVer(true, true)]
        [OverloadVer(true, true)]
        [Query(true, true)]
        public bool IsManualInputWeight
        {
            get { return _IsManualInputWeight; }
            set { _IsManualInputWeight = value; }
        }

        /// <summary>
        /// The last property in the class with attributes: all four edition attributes and Query,
        /// passing true second.
        /// </summary>
        [StandardVer(true, true)]
        [AutoVer(true, true)]
        [CardVer(true, true)]
        [OverloadVer(true, true)]
        [Query(true, true)]
        public bool CreateDataBase
        {
            get { return _CreateDataBase; }
            set { _CreateDataBase = value; }
        }

    
        /// <summary>
        /// Backing fields declared after the other properties but, like them, false in a new
        /// instance. Their two properties below are the only ones in the class with no attributes
        /// of any kind, Query and menu attributes included.
        /// </summary>
        bool _SystemSceneLoad;
        bool _Prepared;

        /// <summary>
        /// The flag of WeighingMainForm's charging_configuration button. It carries no edition
        /// attribute, so no role is granted it.
        /// </summary>
        public bool SystemSceneLoad
        {
            get { return _SystemSceneLoad; }
            set { _SystemSceneLoad = value; }
        }

        /// <summary>
        /// The flag of WeighingMainForm's pre-zeroing and deal-record pages. It carries no edition
        /// attribute, so no role is granted it.
        /// </summary>
        public bool Prepared
        {
            get { return _Prepared; }
            set { _Prepared = value; }
        }

    }

}
