/*
 * Holds the program's system options as one flat object derived from SettingModel. Each option is
 * a public property over a private backing field, and its DBKey attribute names that option's key.
 * Field initializers supply the values a new instance reports until a caller assigns others;
 * options without an initializer start at false, 0 or null. Every accessor only reads or writes
 * its own field, with no validation, no side effects and no rule tying one option to another, so
 * options can be set in any order and any range limits rest with the callers. Several string
 * defaults are assigned from StringCache.dc calls, and the DBKey string does not always match the
 * property name.
 */
using System;
using System.Linq.Expressions;

using SydaDor.Db;

using FreeSql;
using SydaDor.Entity;




namespace SydaDor.BLL
{
    ///<summary>
    ///[ClientId:系统选项]()
    ///</summary>
    public class SysOptions : SettingModel
    {
        /// <summary>
        /// 备料时间
        /// 相关的字段名: ReplenishmentTime
        /// </summary>
        [DBKey("ReplenishmentTime")]
        public int ReplenishmentTime
        {
            // Returns the backing field as it is, so a reader always sees the last assigned value
            // or the initializer's 10.
            get { return _ReplenishmentTime; }
            set { _ReplenishmentTime = value; }
        }
        /// <summary>
        /// Starts at 10 on every new instance. The setter stores any int unchanged, including zero
        /// or negative values, and no unit is attached in code.
        /// </summary>
        private int _ReplenishmentTime = 10;

        /// <summary>
        /// 是否启用备料，启用过磅之前需选择备料
        /// 相关的字段名: EnableReplenishment
        /// </summary>
        [DBKey("EnableReplenishment")]
        public bool EnableReplenishment
        {
            get { return _EnableReplenishment; }
            set { _EnableReplenishment = value; }
        }
        /// <summary>
        /// Defaults to false, so the replenishment step described in the summary stays off in a new
        /// instance until this is set.
        /// </summary>
        private bool _EnableReplenishment;

        /// <summary>
        /// 启用读卡器
        /// 相关的字段名: EnableCardReader
        /// </summary>
        [DBKey("EnableCardReader")]
        public bool EnableCardReader
        {
            get { return _EnableCardReader; }
            set { _EnableCardReader = value; }
        }
        /// <summary>
        /// Defaults to false. The card reader's serial settings, Card_ComName and Card_ComBaudrate,
        /// are separate options and do not change when this flag is toggled.
        /// </summary>
        private bool _EnableCardReader;

        /// <summary>
        /// 界面显示当前重量
        /// 相关的字段名: ShowWeight
        /// </summary>
        [DBKey("ShowWeight")]
        public bool ShowWeight
        {
            get { return _ShowWeight; }
            set { _ShowWeight = value; }
        }
        /// <summary>
        /// Defaults to false, so a freshly constructed options object does not ask for the live
        /// weight to be shown.
        /// </summary>
        private bool _ShowWeight;

        /// <summary>
        /// 第一次过重不打印
        /// 相关的字段名: FirstWeightNotPrint
        /// </summary>
        [DBKey("FirstWeightNotPrint")]
        public bool FirstWeightNotPrint
        {
            get { return _FirstWeightNotPrint; }
            set { _FirstWeightNotPrint = value; }
        }
        /// <summary>
        /// Defaults to false, which means printing on the first weighing is not suppressed unless a
        /// caller sets it.
        /// </summary>
        private bool _FirstWeightNotPrint;

        /// <summary>
        /// （启用磁卡）磁卡录入第二次过重不扫码枪称重
        /// 相关的字段名: SecondWeightNotScanCode
        /// </summary>
        [DBKey("SecondWeightNotScanCode")]
        public bool SecondWeightNotScanCode
        {
            get { return _SecondWeightNotScanCode; }
            set { _SecondWeightNotScanCode = value; }
        }
        /// <summary>
        /// Defaults to false. The summary ties it to card use, but nothing in this class links it
        /// to EnableCardReader, so the two can hold any combination.
        /// </summary>
        private bool _SecondWeightNotScanCode;

        /// <summary>
        /// 启用重新打印
        /// 相关的字段名: EnableReprint
        /// </summary>
        [DBKey("EnableReprint")]
        public bool EnableReprint
        {
            get { return _EnableReprint; }
            set { _EnableReprint = value; }
        }
        /// <summary>
        /// Defaults to false, so reprinting is not enabled on a new instance.
        /// </summary>
        private bool _EnableReprint;

        /// <summary>
        /// 汽车衡重量异常报警
        /// 相关的字段名: WeightExceptionAlarm
        /// </summary>
        [DBKey("WeightExceptionAlarm")]
        public bool WeightExceptionAlarm
        {
            get { return _WeightExceptionAlarm; }
            set { _WeightExceptionAlarm = value; }
        }
        /// <summary>
        /// Defaults to false. WeightExceptionValue keeps its own value whether this alarm flag is
        /// on or off.
        /// </summary>
        private bool _WeightExceptionAlarm;

        /// <summary>
        /// 汽车衡重量异常时间（异常有效时间）
        /// 相关的字段名: WeightExceptionValue
        /// </summary>
        [DBKey("WeightExceptionValue")]
        public decimal WeightExceptionValue
        {
            get { return _WeightExceptionValue; }
            set { _WeightExceptionValue = value; }
        }
        /// <summary>
        /// Starts at 50 as a decimal, so a value such as 12.5 is held exactly, without binary
        /// floating-point rounding. The setter accepts negatives as well.
        /// </summary>
        private decimal _WeightExceptionValue = 50;

        /// <summary>
        /// 汽车衡ip
        /// 相关的字段名: SocketIp
        /// </summary>
        [DBKey("SocketIp")]
        public string SocketIp
        {
            // Returns null on a new instance because the backing field has no initializer, so
            // callers that build a connection from it need a null check.
            get { return _SocketIp; }
            set { _SocketIp = value; }
        }
        /// <summary>
        /// Null until assigned. A null IP and an empty string are different values here, and both
        /// can reach callers.
        /// </summary>
        private string _SocketIp;

        /// <summary>
        /// 汽车衡Port
        /// 相关的字段名: SocketPort
        /// </summary>
        [DBKey("SocketPort")]
        public int SocketPort
        {
            get { return _SocketPort; }
            set { _SocketPort = value; }
        }
        /// <summary>
        /// Defaults to 13805. It is paired with SocketIp in use but stored under its own key, so
        /// either one can change without the other.
        /// </summary>
        private int _SocketPort = 13805;

        /// <summary>
        /// 进出场收费按净重收费
        /// 相关的字段名: PayNetWeight
        /// </summary>
        [DBKey("PayNetWeight")]
        public bool PayNetWeight
        {
            get { return _PayNetWeight; }
            set { _PayNetWeight = value; }
        }
        /// <summary>
        /// Defaults to false, so charging on net weight is off unless it is set.
        /// </summary>
        private bool _PayNetWeight;

        /// <summary>
        /// 限制PlateNumber长度（过磅过车牌）
        /// 相关的字段名: LimitPlateNumber
        /// </summary>
        [DBKey("LimitPlateNumber")]
        public bool LimitPlateNumber
        {
            get { return _LimitPlateNumber; }
            set { _LimitPlateNumber = value; }
        }
        /// <summary>
        /// Defaults to false. No length is stored with this flag; the limit it refers to is decided
        /// wherever the flag is read.
        /// </summary>
        private bool _LimitPlateNumber;

        /// <summary>
        /// 一次对变打印模板
        /// 相关的字段名: FirstPrintTemplet
        /// </summary>
        [DBKey("FirstPrintTemplet")]
        public string FirstPrintTemplet
        {
            get { return _FirstPrintTemplet; }
            set { _FirstPrintTemplet = value; }
        }
        /// <summary>
        /// Null until set. It holds a template name or path as plain text, and this class does not
        /// check that the template exists.
        /// </summary>
        private string _FirstPrintTemplet;

        /// <summary>
        /// 二次对变打印模板
        /// 相关的字段名: SecondPrintTemplet
        /// </summary>
        [DBKey("SecondPrintTemplet")]
        public string SecondPrintTemplet
        {
            get { return _SecondPrintTemplet; }
            set { _SecondPrintTemplet = value; }
        }
        /// <summary>
        /// Like FirstPrintTemplet, this is null by default and accepts any text without validation.
        /// </summary>
        private string _SecondPrintTemplet;

        /// <summary>
        /// 启用人脸识别
        /// 相关的字段名: EnableFaceWeighing
        /// </summary>
        [DBKey("EnableFaceWeighing")]
        public bool EnableFaceWeighing
        {
            get { return _EnableFaceWeighing; }
            set { _EnableFaceWeighing = value; }
        }
        /// <summary>
        /// Defaults to false. The ArcSoft_* and FaceR_* settings further down are independent
        /// options and keep their values when this flag changes.
        /// </summary>
        private bool _EnableFaceWeighing;

        /// <summary>
        /// 启用车辆计划称重
        /// 相关的字段名: EnableCarPlanWeighing
        /// </summary>
        [DBKey("EnableCarPlanWeighing")]
        public bool EnableCarPlanWeighing
        {
            get { return _EnableCarPlanWeighing; }
            set { _EnableCarPlanWeighing = value; }
        }
        /// <summary>
        /// Defaults to false. CarPlanWeighOnly and DownloadCarPlan have their own keys and are not
        /// set by this flag.
        /// </summary>
        private bool _EnableCarPlanWeighing;

        /// <summary>
        /// 启动称重时要显示的文本
        /// 相关的字段名: StartWeighingText
        /// </summary>
        [DBKey("StartWeighingText")]
        public string StartWeighingText
        {
            get { return _StartWeighingText; }
            set { _StartWeighingText = value; }
        }
        /// <summary>
        /// The default is whatever StringCache.dc returns for its fixed argument. The call runs as
        /// part of constructing the instance, before any constructor body.
        /// </summary>
        private string _StartWeighingText = StringCache.dc(-313414125);

        /// <summary>
        /// 主副卡机串口号
        /// 相关的字段名: Card_ComName
        /// </summary>
        [DBKey("Card_ComName")]
        public string Card_ComName
        {
            get { return _Card_ComName; }
            set { _Card_ComName = value; }
        }
        /// <summary>
        /// Null until set, so code that opens the card machine port must handle a missing port
        /// name.
        /// </summary>
        private string _Card_ComName;

        /// <summary>
        /// 主副卡机波特率
        /// 相关的字段名: Card_ComBaudrate
        /// </summary>
        [DBKey("Card_ComBaudrate")]
        public int Card_ComBaudrate
        {
            get { return _Card_ComBaudrate; }
            set { _Card_ComBaudrate = value; }
        }
        /// <summary>
        /// Defaults to 9600. As a plain int it can hold any value, and nothing here limits it to
        /// standard baud rates.
        /// </summary>
        private int _Card_ComBaudrate = 9600;

        /// <summary>
        /// 电子回单打印
        /// 相关的字段名: CertificateFile
        /// </summary>
        [DBKey("CertificateFile")]
        public string CertificateFile
        {
            get { return _CertificateFile; }
            set { _CertificateFile = value; }
        }
        /// <summary>
        /// Null until set, and stored as plain text.
        /// </summary>
        private string _CertificateFile;

        /// <summary>
        /// 二次过重自动称重间隔时间
        /// 相关的字段名: SecondWeighingInterval
        /// </summary>
        [DBKey("SecondWeighingInterval")]
        public int SecondWeighingInterval
        {
            get { return _SecondWeighingInterval; }
            set { _SecondWeighingInterval = value; }
        }
        /// <summary>
        /// Starts at 24. The unit is not fixed in code, and the setter accepts zero or negatives as
        /// given.
        /// </summary>
        private int _SecondWeighingInterval = 24;

        /// <summary>
        /// 上传数据到统一平台心跳
        /// 相关的字段名: Quartz_HeartCron
        /// </summary>
        [DBKey("Quartz_HeartCron")]
        public string Quartz_HeartCron
        {
            get { return _Quartz_HeartCron; }
            set { _Quartz_HeartCron = value; }
        }
        /// <summary>
        /// Null by default. This string and the three other Quartz_* strings below are independent
        /// text values, and none is format-checked when assigned.
        /// </summary>
        private string _Quartz_HeartCron;

        /// <summary>
        /// 上传数据到统一平台报警
        /// 相关的字段名: Quartz_AlarmCron
        /// </summary>
        [DBKey("Quartz_AlarmCron")]
        public string Quartz_AlarmCron
        {
            get { return _Quartz_AlarmCron; }
            set { _Quartz_AlarmCron = value; }
        }
        /// <summary>
        /// Null by default, and not validated on assignment.
        /// </summary>
        private string _Quartz_AlarmCron;

        /// <summary>
        /// 上传数据到统一平台状态验证
        /// 相关的字段名: Quartz_PingCron
        /// </summary>
        [DBKey("Quartz_PingCron")]
        public string Quartz_PingCron
        {
            get { return _Quartz_PingCron; }
            set { _Quartz_PingCron = value; }
        }
        /// <summary>
        /// Null by default, and not validated on assignment.
        /// </summary>
        private string _Quartz_PingCron;

        /// <summary>
        /// 上传数据到统一平台心间隔时间
        /// 相关的字段名: Quartz_UploadCron
        /// </summary>
        [DBKey("Quartz_UploadCron")]
        public string Quartz_UploadCron
        {
            get { return _Quartz_UploadCron; }
            set { _Quartz_UploadCron = value; }
        }
        /// <summary>
        /// Null by default. Like the other Quartz_* options, it stays null until a caller assigns
        /// it.
        /// </summary>
        private string _Quartz_UploadCron;

        /// <summary>
        /// 是否定时发送设备心跳
        /// 相关的字段名: IsDeviceHeartbeat
        /// </summary>
        [DBKey("IsDeviceHeartbeat")]
        public bool IsDeviceHeartbeat
        {
            get { return _IsDeviceHeartbeat; }
            set { _IsDeviceHeartbeat = value; }
        }
        /// <summary>
        /// Defaults to false, so periodic device heartbeats are off on a new instance.
        /// </summary>
        private bool _IsDeviceHeartbeat;

        /// <summary>
        /// 统一平台补传申报
        /// 相关的字段名: SoftwareOrganization
        /// </summary>
        [DBKey("SoftwareOrganization")]
        public string SoftwareOrganization
        {
            get { return _SoftwareOrganization; }
            set { _SoftwareOrganization = value; }
        }
        /// <summary>
        /// Null by default. The property and its DBKey both use the name SoftwareOrganization.
        /// </summary>
        private string _SoftwareOrganization;

        /// <summary>
        /// 虹软抓拍参数
        /// 相关的字段名: ArcSoft_APP_ID
        /// </summary>
        [DBKey("ArcSoft_APP_ID")]
        public string ArcSoft_APP_ID
        {
            get { return _ArcSoft_APP_ID; }
            set { _ArcSoft_APP_ID = value; }
        }
        /// <summary>
        /// Null until set. This value and the two ArcSoft_SDKKEY strings are kept verbatim, with no
        /// trimming or format check.
        /// </summary>
        private string _ArcSoft_APP_ID;

        /// <summary>
        /// 
        /// 相关的字段名: ArcSoft_SDKKEY64
        /// </summary>
        [DBKey("ArcSoft_SDKKEY64")]
        public string ArcSoft_SDKKEY64
        {
            get { return _ArcSoft_SDKKEY64; }
            set { _ArcSoft_SDKKEY64 = value; }
        }
        /// <summary>
        /// Null until set. The 64 and 32 suffixes are part of the names as given; this class does
        /// not choose between the two keys.
        /// </summary>
        private string _ArcSoft_SDKKEY64;

        /// <summary>
        /// 
        /// 相关的字段名: ArcSoft_SDKKEY32
        /// </summary>
        [DBKey("ArcSoft_SDKKEY32")]
        public string ArcSoft_SDKKEY32
        {
            get { return _ArcSoft_SDKKEY32; }
            set { _ArcSoft_SDKKEY32 = value; }
        }
        /// <summary>
        /// Null until set, independent of ArcSoft_SDKKEY64.
        /// </summary>
        private string _ArcSoft_SDKKEY32;

        /// <summary>
        /// 
        /// 相关的字段名: FaceR_Device
        /// </summary>
        [DBKey("FaceR_Device")]
        public string FaceR_Device
        {
            get { return _FaceR_Device; }
            set { _FaceR_Device = value; }
        }
        /// <summary>
        /// Null until set; the device is held as a text name.
        /// </summary>
        private string _FaceR_Device;

        /// <summary>
        /// 
        /// 相关的字段名: FaceR_Ratio
        /// </summary>
        [DBKey("FaceR_Ratio")]
        public int FaceR_Ratio
        {
            get { return _FaceR_Ratio; }
            set { _FaceR_Ratio = value; }
        }
        /// <summary>
        /// Defaults to 0. ArcSoft_MatchRatio is a float that starts at 80, so the two ratio options
        /// differ in both type and starting value.
        /// </summary>
        private int _FaceR_Ratio;

        /// <summary>
        /// 
        /// 相关的字段名: FaceR_Vip
        /// </summary>
        [DBKey("FaceR_Vip")]
        public bool FaceR_Vip
        {
            get { return _FaceR_Vip; }
            set { _FaceR_Vip = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _FaceR_Vip;

        /// <summary>
        /// 启用抓拍，每次抓拍时调用此函数进行人脸准备度比对设置值
        /// 相关的字段名: ArcSoft_MatchRatio
        /// </summary>
        [DBKey("ArcSoft_MatchRatio")]
        public float ArcSoft_MatchRatio
        {
            get { return _ArcSoft_MatchRatio; }
            set { _ArcSoft_MatchRatio = value; }
        }
        /// <summary>
        /// Starts at 80f. As a float it holds values like 82.5 exactly, but some decimals such as
        /// 0.1 only approximately.
        /// </summary>
        private float _ArcSoft_MatchRatio = 80f;

        /// <summary>
        /// true右边框状态，false中间
        /// 相关的字段名: IsArrowRight
        /// </summary>
        [DBKey("IsArrowRight")]
        public bool IsArrowRight
        {
            get { return _IsArrowRight; }
            set { _IsArrowRight = value; }
        }
        /// <summary>
        /// Defaults to false, which the summary maps to the middle position.
        /// </summary>
        private bool _IsArrowRight;

        /// <summary>
        /// 
        /// 相关的字段名: ArrowPointX
        /// </summary>
        [DBKey("ArrowPointX")]
        public int ArrowPointX
        {
            get { return _ArrowPointX; }
            set { _ArrowPointX = value; }
        }
        /// <summary>
        /// Starts at 305. Together with ArrowPointY's 893, a new instance reports the point (305,
        /// 893).
        /// </summary>
        private int _ArrowPointX = 305;

        /// <summary>
        /// 
        /// 相关的字段名: ArrowPointY
        /// </summary>
        [DBKey("ArrowPointY")]
        public int ArrowPointY
        {
            get { return _ArrowPointY; }
            set { _ArrowPointY = value; }
        }
        /// <summary>
        /// Starts at 893, the Y half of the default arrow point.
        /// </summary>
        private int _ArrowPointY = 893;

        /// <summary>
        /// 
        /// 相关的字段名: ScanPointX
        /// </summary>
        [DBKey("ScanPointX")]
        public int ScanPointX
        {
            get { return _ScanPointX; }
            set { _ScanPointX = value; }
        }
        /// <summary>
        /// Starts at 380. With ScanPointY, the default scan point is (380, 815).
        /// </summary>
        private int _ScanPointX = 380;

        /// <summary>
        /// 
        /// 相关的字段名: ScanPointY
        /// </summary>
        [DBKey("ScanPointY")]
        public int ScanPointY
        {
            get { return _ScanPointY; }
            set { _ScanPointY = value; }
        }
        /// <summary>
        /// Starts at 815, the Y half of the default scan point.
        /// </summary>
        private int _ScanPointY = 815;

        /// <summary>
        /// 框框形状
        /// 相关的字段名: IsRound
        /// </summary>
        [DBKey("IsRound")]
        public bool IsRound
        {
            get { return _IsRound; }
            set { _IsRound = value; }
        }
        /// <summary>
        /// Defaults to false, so the shape flag starts in its false state.
        /// </summary>
        private bool _IsRound;

        /// <summary>
        /// 展示支付金额
        /// 相关的字段名: ShowPaymentAmount
        /// </summary>
        [DBKey("ShowPaymentAmount")]
        public bool ShowPaymentAmount
        {
            get { return _ShowPaymentAmount; }
            set { _ShowPaymentAmount = value; }
        }
        /// <summary>
        /// Defaults to false, so the payment amount is not shown on a new instance.
        /// </summary>
        private bool _ShowPaymentAmount;

        /// <summary>
        /// 展示二维码
        /// 相关的字段名: ShowQRCode
        /// </summary>
        [DBKey("ShowQRCode")]
        public bool ShowQRCode
        {
            get { return _ShowQRCode; }
            set { _ShowQRCode = value; }
        }
        /// <summary>
        /// Defaults to false, and it is independent of ShowPaymentAmount.
        /// </summary>
        private bool _ShowQRCode;

        /// <summary>
        /// 支付完成返回页面
        /// 相关的字段名: PaymentReturnUrl
        /// </summary>
        [DBKey("PaymentReturnUrl")]
        public string PaymentReturnUrl
        {
            get { return _PaymentReturnUrl; }
            set { _PaymentReturnUrl = value; }
        }
        /// <summary>
        /// The default is whatever StringCache.dc returns for its fixed argument, assigned at
        /// construction.
        /// </summary>
        private string _PaymentReturnUrl = StringCache.dc(-313414110);

        /// <summary>
        /// 平台支付方式（去支付页面）
        /// 相关的字段名: PlatformPaymentMode
        /// </summary>
        [DBKey("PlatformPaymentMode")]
        public bool PlatformPaymentMode
        {
            get { return _PlatformPaymentMode; }
            set { _PlatformPaymentMode = value; }
        }
        /// <summary>
        /// Defaults to false, so the platform payment page mode is off until set.
        /// </summary>
        private bool _PlatformPaymentMode;

        /// <summary>
        /// 二次过磅支付打印小票
        /// 相关的字段名: SecondPayPrint
        /// </summary>
        [DBKey("SecondPayPrint")]
        public bool SecondPayPrint
        {
            get { return _SecondPayPrint; }
            set { _SecondPayPrint = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SecondPayPrint;

        /// <summary>
        /// 小数位保留位数
        /// 相关的字段名: Digits
        /// </summary>
        [DBKey("Digits")]
        public int Digits
        {
            get { return _Digits; }
            set { _Digits = value; }
        }
        /// <summary>
        /// Starts at 2. If this value is passed as the digits argument of Math.Round, a negative
        /// value makes that call throw ArgumentOutOfRangeException, and the setter does not reject
        /// negatives.
        /// </summary>
        private int _Digits = 2;

        /// <summary>
        /// 技术支持电话
        /// 相关的字段名: SupportPhone
        /// </summary>
        [DBKey("SupportPhone")]
        public string SupportPhone
        {
            get { return _SupportPhone; }
            set { _SupportPhone = value; }
        }
        /// <summary>
        /// Null until set; these contact strings are free text with no format check.
        /// </summary>
        private string _SupportPhone;

        /// <summary>
        /// 销售电话1
        /// 相关的字段名: SaleTel1
        /// </summary>
        [DBKey("SaleTel1")]
        public string SaleTel1
        {
            get { return _SaleTel1; }
            set { _SaleTel1 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _SaleTel1;

        /// <summary>
        /// 销售电话2
        /// 相关的字段名: SaleTel2
        /// </summary>
        [DBKey("SaleTel2")]
        public string SaleTel2
        {
            get { return _SaleTel2; }
            set { _SaleTel2 = value; }
        }
        /// <summary>
        /// Null until set, independent of SaleTel1.
        /// </summary>
        private string _SaleTel2;

        /// <summary>
        /// 联系人
        /// 相关的字段名: Contact
        /// </summary>
        [DBKey("Contact")]
        public string Contact
        {
            get { return _Contact; }
            set { _Contact = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _Contact;

        /// <summary>
        /// 联系人电话
        /// 相关的字段名: ContactNumber
        /// </summary>
        [DBKey("ContactNumber")]
        public string ContactNumber
        {
            get { return _ContactNumber; }
            set { _ContactNumber = value; }
        }
        /// <summary>
        /// Null until set; it is not linked to Contact in this class.
        /// </summary>
        private string _ContactNumber;

        /// <summary>
        /// 锁定重启等待秒数
        /// 相关的字段名: LockTimesWaiting
        /// </summary>
        [DBKey("LockTimesWaiting")]
        public int LockTimesWaiting
        {
            get { return _LockTimesWaiting; }
            set { _LockTimesWaiting = value; }
        }
        /// <summary>
        /// Starts at 120. With the seconds unit from the summary, the default wait is two minutes.
        /// </summary>
        private int _LockTimesWaiting = 120;

        /// <summary>
        /// 锁定时间和次数是否重置
        /// 相关的字段名: CheckRunStatus
        /// </summary>
        [DBKey("CheckRunStatus")]
        public bool CheckRunStatus
        {
            get { return _CheckRunStatus; }
            set { _CheckRunStatus = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _CheckRunStatus;

        /// <summary>
        /// 检测同一个用户单机重置最大次数
        /// 相关的字段名: CheckMaxClick
        /// </summary>
        [DBKey("CheckMaxClick")]
        public int CheckMaxClick
        {
            get { return _CheckMaxClick; }
            set { _CheckMaxClick = value; }
        }
        /// <summary>
        /// Starts at 60; zero or negative values are stored as given.
        /// </summary>
        private int _CheckMaxClick = 60;

        /// <summary>
        /// 领用选择备料记录自动称重（1：不启用，2：启用带自动称重）
        /// 相关的字段名: AutoMode
        /// </summary>
        [DBKey("AutoMode")]
        public int AutoMode
        {
            get { return _AutoMode; }
            set { _AutoMode = value; }
        }
        /// <summary>
        /// Starts at 1, the value the summary lists for the disabled mode. The setter also accepts
        /// values other than 1 and 2.
        /// </summary>
        private int _AutoMode = 1;

        /// <summary>
        /// 过磅方式（1：一次性过磅，2：两次过磅）
        /// 相关的字段名: WeighingType
        /// </summary>
        [DBKey("Weighingtype")]
        public int WeighingType
        {
            // The DBKey string is "Weighingtype" with a lower-case t, while the property is
            // WeighingType, so the key must be copied exactly rather than taken from the property
            // name.
            get { return _WeighingType; }
            set { _WeighingType = value; }
        }
        /// <summary>
        /// Starts at 1, one-pass weighing per the summary. Nothing here restricts the value to 1 or
        /// 2.
        /// </summary>
        private int _WeighingType = 1;

        /// <summary>
        /// 过磅模式（1：手动过磅，2：自动过磅）
        /// 相关的字段名: Weighingmode
        /// </summary>
        [DBKey("Weighingmode")]
        public int Weighingmode
        {
            get { return _Weighingmode; }
            set { _Weighingmode = value; }
        }
        /// <summary>
        /// Starts at 1, manual weighing per the summary. IsAutoWeighing is a separate bool under
        /// its own key and is not derived from this value.
        /// </summary>
        private int _Weighingmode = 1;

        /// <summary>
        /// 采购过轴方式
        /// 相关的字段名: PurchasePoundTypeCode
        /// </summary>
        [DBKey("PurchasePoundTypeCode")]
        public string PurchasePoundTypeCode
        {
            get { return _PurchasePoundTypeCode; }
            set { _PurchasePoundTypeCode = value; }
        }
        /// <summary>
        /// The default is whatever StringCache.dc returns for its fixed argument. Each of the four
        /// *PoundTypeCode options uses a different argument.
        /// </summary>
        private string _PurchasePoundTypeCode = StringCache.dc(-313413916);

        /// <summary>
        /// 交货磅重类型
        /// 相关的字段名: SalesPoundTypeCode
        /// </summary>
        [DBKey("SalesPoundTypeCode")]
        public string SalesPoundTypeCode
        {
            get { return _SalesPoundTypeCode; }
            set { _SalesPoundTypeCode = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc with its own fixed argument.
        /// </summary>
        private string _SalesPoundTypeCode = StringCache.dc(-313413891);

        /// <summary>
        /// 营运过磅类型
        /// 相关的字段名: TurnoverPoundTypeCode
        /// </summary>
        [DBKey("TurnoverPoundTypeCode")]
        public string TurnoverPoundTypeCode
        {
            get { return _TurnoverPoundTypeCode; }
            set { _TurnoverPoundTypeCode = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc with its own fixed argument.
        /// </summary>
        private string _TurnoverPoundTypeCode = StringCache.dc(-313413898);

        /// <summary>
        /// 其他过磅类型
        /// 相关的字段名: OtherPoundTypeCode
        /// </summary>
        [DBKey("OtherPoundTypeCode")]
        public string OtherPoundTypeCode
        {
            get { return _OtherPoundTypeCode; }
            set { _OtherPoundTypeCode = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc with its own fixed argument.
        /// </summary>
        private string _OtherPoundTypeCode = StringCache.dc(-313414001);

        /// <summary>
        /// 主界面列表排序字段
        /// 相关的字段名: MainGridSortField
        /// </summary>
        [DBKey("MainGridSortField")]
        public string MainGridSortField
        {
            get { return _MainGridSortField; }
            set { _MainGridSortField = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc. The field name is held as plain text and not
        /// checked against any grid column.
        /// </summary>
        private string _MainGridSortField = StringCache.dc(-313415510);

        /// <summary>
        /// 系统标题
        /// 相关的字段名: MainFormTitle
        /// </summary>
        [DBKey("MainFormTitle")]
        public string MainFormTitle
        {
            get { return _MainFormTitle; }
            set { _MainFormTitle = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _MainFormTitle = StringCache.dc(-313413992);

        /// <summary>
        /// 系统语言
        /// 相关的字段名: Language
        /// </summary>
        [DBKey("Language")]
        public string LanguageCode
        {
            // The DBKey string is "Language", not the property name LanguageCode, so renaming
            // either one leaves the other unchanged.
            get { return _LanguageCode; }
            set { _LanguageCode = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _LanguageCode = StringCache.dc(-313413973);

        /// <summary>
        /// 区域
        /// 相关的字段名: AreaCode
        /// </summary>
        [DBKey("AreaCode")]
        public string AreaCode
        {
            get { return _AreaCode; }
            set { _AreaCode = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _AreaCode = StringCache.dc(-313413977);

        /// <summary>
        /// 皮肤
        /// 相关的字段名: SkinColorFormula
        /// </summary>
        [DBKey("SkinColorFormula")]
        public string SkinFormula
        {
            // The DBKey string is "SkinColorFormula", while the property is named SkinFormula.
            get { return _SkinFormula; }
            set { _SkinFormula = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _SkinFormula = StringCache.dc(-313413968);

        /// <summary>
        /// 计划管理显示字段
        /// 相关的字段名: CarPlanFields
        /// </summary>
        [DBKey("CarPlanFields")]
        public string CarPlanFields
        {
            get { return _CarPlanFields; }
            set { _CarPlanFields = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc. All displayed plan fields are held in this one
        /// string.
        /// </summary>
        private string _CarPlanFields = StringCache.dc(-313413813);

        /// <summary>
        /// 左侧菜单显示状态
        /// 相关的字段名: IsLeftMenuDispaly
        /// </summary>
        [DBKey("IsLeftMenuDispaly")]
        public bool IsLeftMenuDispaly
        {
            get { return _IsLeftMenuDispaly; }
            set { _IsLeftMenuDispaly = value; }
        }
        /// <summary>
        /// Starts true. LeftMenuVisible, stored under the key "LeftMenuDisplay", starts false, and
        /// this class does not keep the two menu flags in step.
        /// </summary>
        private bool _IsLeftMenuDispaly = true;

        /// <summary>
        /// 左侧菜单显示
        /// 相关的字段名: LeftMenuDisplay
        /// </summary>
        [DBKey("LeftMenuDisplay")]
        public bool LeftMenuVisible
        {
            // The DBKey string is "LeftMenuDisplay", not the property name LeftMenuVisible.
            get { return _LeftMenuVisible; }
            set { _LeftMenuVisible = value; }
        }
        /// <summary>
        /// Defaults to false, the opposite of IsLeftMenuDispaly's starting value.
        /// </summary>
        private bool _LeftMenuVisible;

        /// <summary>
        /// 左侧菜单关闭时间
        /// 相关的字段名: LeftMenuCloseTimes
        /// </summary>
        [DBKey("LeftMenuCloseTimes")]
        public int LeftMenuCloseTime
        {
            // The DBKey string is the plural "LeftMenuCloseTimes", while the property name is
            // singular.
            get { return _LeftMenuCloseTime; }
            set { _LeftMenuCloseTime = value; }
        }
        /// <summary>
        /// Defaults to 0 because there is no initializer.
        /// </summary>
        private int _LeftMenuCloseTime;

        /// <summary>
        /// 公司logo图片
        /// 相关的字段名: CorporateLogoPath
        /// </summary>
        [DBKey("CorporateLogoPath")]
        public string CompanyLogoPath
        {
            // The DBKey string is "CorporateLogoPath", while the property is CompanyLogoPath.
            get { return _CompanyLogoPath; }
            set { _CompanyLogoPath = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _CompanyLogoPath = StringCache.dc(-313413860);

        /// <summary>
        /// 公司电话
        /// 相关的字段名: Tel
        /// </summary>
        [DBKey("Tel")]
        public string Telephone
        {
            // The DBKey string is the short "Tel", not the property name Telephone.
            get { return _Telephone; }
            set { _Telephone = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _Telephone = StringCache.dc(-313413851);

        /// <summary>
        /// 是否首显监控视频
        /// 相关的字段名: IsOpenMonitor
        /// </summary>
        [DBKey("IsOpenMonitor")]
        public bool IsOpenMonitor
        {
            get { return _IsOpenMonitor; }
            set { _IsOpenMonitor = value; }
        }
        /// <summary>
        /// Defaults to false, so the monitor video is not opened first on a new instance.
        /// </summary>
        private bool _IsOpenMonitor;

        /// <summary>
        /// 监控区全屏显示占比
        /// 相关的字段名: MonitorWinPer
        /// </summary>
        [DBKey("MonitorWinPer")]
        public int MonitorWinPercent
        {
            // The DBKey string is "MonitorWinPer", while the property is MonitorWinPercent.
            get { return _MonitorWinPercent; }
            set { _MonitorWinPercent = value; }
        }
        /// <summary>
        /// Starts at 20, which the summary's share wording reads as 20 percent. Nothing caps the
        /// value at 100 or keeps it above 0.
        /// </summary>
        private int _MonitorWinPercent = 20;

        /// <summary>
        /// 显示列表
        /// 相关的字段名: IsShowMainDgv
        /// </summary>
        [DBKey("IsShowMainDgv")]
        public bool ShowMainGrid
        {
            // These expression-bodied accessors behave the same as the block-bodied ones
            // elsewhere. The DBKey string is "IsShowMainDgv", while the property is ShowMainGrid.
            get => _ShowMainGrid;
            set => _ShowMainGrid = value;
        }
        /// <summary>
        /// Starts true, so the main list is shown on a new instance.
        /// </summary>
        private bool _ShowMainGrid = true;

        /// <summary>
        /// 自动刷新过磅数据
        /// 相关的字段名: IsAutoRefresh_Main
        /// </summary>
        [DBKey("IsAutoRefresh_Main")]
        public bool AutoRefreshMainGrid
        {
            // The DBKey string is "IsAutoRefresh_Main", while the property is AutoRefreshMainGrid.
            get { return _AutoRefreshMainGrid; }
            set { _AutoRefreshMainGrid = value; }
        }
        /// <summary>
        /// Defaults to false. MainGridRefreshInterval keeps its value even while refreshing is off.
        /// </summary>
        private bool _AutoRefreshMainGrid;

        /// <summary>
        /// 主界面过磅刷新时间
        /// 相关的字段名: MainAutoRefreshSeconds
        /// </summary>
        [DBKey("MainAutoRefreshSeconds")]
        public int MainGridRefreshInterval
        {
            // The DBKey string is "MainAutoRefreshSeconds", which puts the unit in the key rather
            // than in the property name.
            get { return _MainGridRefreshInterval; }
            set { _MainGridRefreshInterval = value; }
        }
        /// <summary>
        /// Starts at 30, a 30-second default period under the key's seconds unit. Zero or negative
        /// values are stored unchanged.
        /// </summary>
        private int _MainGridRefreshInterval = 30;

        /// <summary>
        /// 表格面板不显示
        /// 相关的字段名: IsNotShowSum
        /// </summary>
        [DBKey("IsNotShowSum")]
        public bool HideSumPanel
        {
            // The DBKey "IsNotShowSum" and the property HideSumPanel both describe hiding, so true
            // means hidden under either name.
            get { return _HideSumPanel; }
            set { _HideSumPanel = value; }
        }
        /// <summary>
        /// Defaults to false, so the sum panel is shown unless this is set.
        /// </summary>
        private bool _HideSumPanel;

        /// <summary>
        /// 显示小九宫格
        /// 相关的字段名: IsShowNineRows
        /// </summary>
        [DBKey("IsShowNineRows")]
        public bool IsShowNineRows
        {
            get { return _IsShowNineRows; }
            set { _IsShowNineRows = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsShowNineRows;

        /// <summary>
        /// 双击打开编辑框
        /// 相关的字段名: IsOpenEditerFromDoubleClicked
        /// </summary>
        [DBKey("IsOpenEditerFromDoubleClicked")]
        public bool DoubleClickToOpenEditor
        {
            // The DBKey string is "IsOpenEditerFromDoubleClicked", spelled as given, while the
            // property is DoubleClickToOpenEditor.
            get { return _DoubleClickToOpenEditor; }
            set { _DoubleClickToOpenEditor = value; }
        }
        /// <summary>
        /// Defaults to false, so double-clicking does not open the editor on a new instance.
        /// </summary>
        private bool _DoubleClickToOpenEditor;

        /// <summary>
        /// 日期查找标识今日明日等
        /// 相关的字段名: DataDateSelected
        /// </summary>
        [DBKey("DataDateSelected")]
        public int DataDateSelected
        {
            // The value is returned as a raw int with no enum, so readers must agree on what each
            // number selects.
            get { return _DataDateSelected; }
            set { _DataDateSelected = value; }
        }
        /// <summary>
        /// Starts at 4. What 4 selects is decided by the code that reads it; the setter accepts any
        /// int.
        /// </summary>
        private int _DataDateSelected = 4;

        /// <summary>
        /// 过磅单查找类型
        /// 相关的字段名: DataTypeSelected
        /// </summary>
        [DBKey("DataTypeSelected")]
        public int DataTypeSelected
        {
            get { return _DataTypeSelected; }
            set { _DataTypeSelected = value; }
        }
        /// <summary>
        /// Defaults to 0 because there is no initializer.
        /// </summary>
        private int _DataTypeSelected;

        /// <summary>
        /// 车牌号码添加历史记录
        /// 相关的字段名: IsAddHistoryCarNumber
        /// </summary>
        [DBKey("IsAddHistoryCarNumber")]
        public bool IsAddHistoryCarNumber
        {
            get { return _IsAddHistoryCarNumber; }
            set { _IsAddHistoryCarNumber = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsAddHistoryCarNumber;

        /// <summary>
        /// 根据车牌号添加称重记录
        /// 相关的字段名: IsAddWeightDataByCarNumber
        /// </summary>
        [DBKey("IsAddWeightDataByCarNumber")]
        public bool IsAddWeightDataByCarNumber
        {
            get { return _IsAddWeightDataByCarNumber; }
            set { _IsAddWeightDataByCarNumber = value; }
        }
        /// <summary>
        /// Defaults to false, independent of IsAddHistoryCarNumber.
        /// </summary>
        private bool _IsAddWeightDataByCarNumber;

        /// <summary>
        /// 显示日志
        /// 相关的字段名: IsShowLogTextBox
        /// </summary>
        [DBKey("IsShowLogTextBox")]
        public bool ShowLogTextBox
        {
            // The DBKey string is "IsShowLogTextBox", with an Is prefix the property name drops.
            get { return _ShowLogTextBox; }
            set { _ShowLogTextBox = value; }
        }
        /// <summary>
        /// Defaults to false, so the log box is hidden on a new instance.
        /// </summary>
        private bool _ShowLogTextBox;

        /// <summary>
        /// 底行显示统计
        /// 相关的字段名: IsShowTotal
        /// </summary>
        [DBKey("IsShowTotal")]
        public bool ShowTotalInMainGrid
        {
            // The DBKey string is "IsShowTotal", while the property is ShowTotalInMainGrid.
            get { return _ShowTotalInMainGrid; }
            set { _ShowTotalInMainGrid = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ShowTotalInMainGrid;

        /// <summary>
        /// 显示称重图表
        /// 相关的字段名: IsOpenChart
        /// </summary>
        [DBKey("IsOpenChart")]
        public bool ShowWeighingChart
        {
            // The DBKey string is "IsOpenChart", while the property is ShowWeighingChart.
            get { return _ShowWeighingChart; }
            set { _ShowWeighingChart = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ShowWeighingChart;

        /// <summary>
        /// 过磅记录显示行数
        /// 相关的字段名: PageSize
        /// </summary>
        [DBKey("PageSize")]
        public int MainGridPageSize
        {
            // The DBKey string is the short "PageSize", while the property is MainGridPageSize.
            get { return _MainGridPageSize; }
            set { _MainGridPageSize = value; }
        }
        /// <summary>
        /// Starts at 12 rows. Zero or negative values are stored without complaint.
        /// </summary>
        private int _MainGridPageSize = 12;

        /// <summary>
        /// 选择打印机打印
        /// 相关的字段名: IsSelectPrint
        /// </summary>
        [DBKey("IsSelectPrint")]
        public bool SelectPrinter
        {
            // The DBKey string is "IsSelectPrint", while the property is SelectPrinter.
            get { return _SelectPrinter; }
            set { _SelectPrinter = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SelectPrinter;

        /// <summary>
        /// 归档打印联数
        /// 相关的字段名: IsPrintCopies
        /// </summary>
        [DBKey("IsPrintCopies")]
        public bool IsPrintCopies
        {
            get { return _IsPrintCopies; }
            set { _IsPrintCopies = value; }
        }
        /// <summary>
        /// Defaults to false. The copy count itself is held in PrintCopies, which keeps its value
        /// while this flag is off.
        /// </summary>
        private bool _IsPrintCopies;

        /// <summary>
        /// 打印联数
        /// 相关的字段名: PrintCopies
        /// </summary>
        [DBKey("PrintCopies")]
        public int PrintCopies
        {
            get { return _PrintCopies; }
            set { _PrintCopies = value; }
        }
        /// <summary>
        /// Starts at 1 copy. It is stored separately from IsPrintCopies, and zero or negative
        /// values are accepted.
        /// </summary>
        private int _PrintCopies = 1;

        /// <summary>
        /// 补打报表类型
        /// 相关的字段名: PrintReportType
        /// </summary>
        [DBKey("PrintReportType")]
        public bool PrintReportType
        {
            get { return _PrintReportType; }
            set { _PrintReportType = value; }
        }
        /// <summary>
        /// Starts true. As a bool it can only pick between two report kinds, not name one.
        /// </summary>
        private bool _PrintReportType = true;

        /// <summary>
        /// 默认选中打印机
        /// 相关的字段名: PrintDefault
        /// </summary>
        [DBKey("PrintDefault")]
        public bool PrintDefault
        {
            get { return _PrintDefault; }
            set { _PrintDefault = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _PrintDefault;

        /// <summary>
        /// 见伴重过磅复核打印
        /// 相关的字段名: IsOverloadRecheckPrint
        /// </summary>
        [DBKey("IsOverloadRecheckPrint")]
        public bool IsOverloadRecheckPrint
        {
            get { return _IsOverloadRecheckPrint; }
            set { _IsOverloadRecheckPrint = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsOverloadRecheckPrint;

        /// <summary>
        /// 不保存打印
        /// 相关的字段名: OverloadNotSaved
        /// </summary>
        [DBKey("OverloadNotSaved")]
        public bool OverloadNotSaved
        {
            get { return _OverloadNotSaved; }
            set { _OverloadNotSaved = value; }
        }
        /// <summary>
        /// Defaults to false, and it is not linked to IsOverloadRecheckPrint in this class.
        /// </summary>
        private bool _OverloadNotSaved;

        /// <summary>
        /// 优先打印一次过磅
        /// 相关的字段名: IsPrintFristWeighing
        /// </summary>
        [DBKey("IsPrintFristWeighing")]
        public bool IsPrintFirstWeighing
        {
            // The DBKey string is "IsPrintFristWeighing", spelled as given, so the key must be
            // copied exactly rather than retyped from the property name.
            get { return _IsPrintFirstWeighing; }
            set { _IsPrintFirstWeighing = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsPrintFirstWeighing;

        /// <summary>
        /// 一次过磅报表
        /// 相关的字段名: Weighingtype1Print
        /// </summary>
        [DBKey("Weighingtype1Print")]
        public string Weighingtype1Print
        {
            get { return _Weighingtype1Print; }
            set { _Weighingtype1Print = value; }
        }
        /// <summary>
        /// Null until set. The four report options differ only in the digit in their names, which
        /// matches the weighing kinds in their summaries.
        /// </summary>
        private string _Weighingtype1Print;

        /// <summary>
        /// 二次过磅报表
        /// 相关的字段名: Weighingtype2Print
        /// </summary>
        [DBKey("Weighingtype2Print")]
        public string Weighingtype2Print
        {
            get { return _Weighingtype2Print; }
            set { _Weighingtype2Print = value; }
        }
        /// <summary>
        /// Null until set, independent of Weighingtype1Print.
        /// </summary>
        private string _Weighingtype2Print;

        /// <summary>
        /// 轴次过磅报表
        /// 相关的字段名: Weighingtype3Print
        /// </summary>
        [DBKey("Weighingtype3Print")]
        public string Weighingtype3Print
        {
            get { return _Weighingtype3Print; }
            set { _Weighingtype3Print = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _Weighingtype3Print;

        /// <summary>
        /// 自定义过磅报表
        /// 相关的字段名: Weighingtype4Print
        /// </summary>
        [DBKey("Weighingtype4Print")]
        public string Weighingtype4Print
        {
            get { return _Weighingtype4Print; }
            set { _Weighingtype4Print = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _Weighingtype4Print;

        /// <summary>
        /// 自动过磅打印报表
        /// 相关的字段名: ReportTemplate
        /// </summary>
        [DBKey("ReportTemplate")]
        public string ReportTemplate
        {
            get { return _ReportTemplate; }
            set { _ReportTemplate = value; }
        }
        /// <summary>
        /// Null until set; the template is held as plain text.
        /// </summary>
        private string _ReportTemplate;

        /// <summary>
        /// 打印延迟
        /// 相关的字段名: IsDelayPrint
        /// </summary>
        [DBKey("IsDelayPrint")]
        public bool IsDelayPrint
        {
            get { return _IsDelayPrint; }
            set { _IsDelayPrint = value; }
        }
        /// <summary>
        /// Defaults to false. DelayPrintSeconds keeps its value whether or not delayed printing is
        /// on.
        /// </summary>
        private bool _IsDelayPrint;

        /// <summary>
        /// 延迟默认3S
        /// 相关的字段名: DelayPrintSeconds
        /// </summary>
        [DBKey("DelayPrintSeconds")]
        public int DelayPrintSeconds
        {
            get { return _DelayPrintSeconds; }
            set { _DelayPrintSeconds = value; }
        }
        /// <summary>
        /// Starts at 3, matching the summary. Zero or negative values are stored unchanged.
        /// </summary>
        private int _DelayPrintSeconds = 3;

        /// <summary>
        /// 标志打印自动还原预置车牌
        /// 相关的字段名: IsPrintPreCarNumber
        /// </summary>
        [DBKey("IsPrintPreCarNumber")]
        public bool IsPrintPreCarNumber
        {
            get { return _IsPrintPreCarNumber; }
            set { _IsPrintPreCarNumber = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsPrintPreCarNumber;

        /// <summary>
        /// 报表装载图片
        /// 相关的字段名: LoadPictureInReport
        /// </summary>
        [DBKey("LoadPictureInReport")]
        public bool LoadPictureInReport
        {
            get { return _LoadPictureInReport; }
            set { _LoadPictureInReport = value; }
        }
        /// <summary>
        /// Defaults to false, so pictures are not loaded into reports on a new instance.
        /// </summary>
        private bool _LoadPictureInReport;

        /// <summary>
        /// 
        /// 相关的字段名: WeighingRoomPrinterName
        /// </summary>
        [DBKey("WeighingRoomPrinterName")]
        public string WeighingRoomPrinterName
        {
            get { return _WeighingRoomPrinterName; }
            set { _WeighingRoomPrinterName = value; }
        }
        /// <summary>
        /// Null until set, so a missing printer name shows up as null.
        /// </summary>
        private string _WeighingRoomPrinterName;

        /// <summary>
        /// 启用语音播报
        /// 相关的字段名: SpeakEnable
        /// </summary>
        [DBKey("SpeakEnable")]
        public bool SpeakEnable
        {
            get { return _SpeakEnable; }
            set { _SpeakEnable = value; }
        }
        /// <summary>
        /// Defaults to false. The SpeakStr* options below keep their values while voice output is
        /// off.
        /// </summary>
        private bool _SpeakEnable;

        /// <summary>
        /// 计算吨数
        /// 相关的字段名: TonCalc
        /// </summary>
        [DBKey("TonCalc")]
        public bool TonCalc
        {
            get { return _TonCalc; }
            set { _TonCalc = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _TonCalc;

        /// <summary>
        /// 国标语音
        /// 相关的字段名: SpeakStr1
        /// </summary>
        [DBKey("SpeakStr1")]
        public string SpeakStr1
        {
            get { return _SpeakStr1; }
            set { _SpeakStr1 = value; }
        }
        /// <summary>
        /// Null until set; the voice text is held verbatim.
        /// </summary>
        private string _SpeakStr1;

        /// <summary>
        /// 自助称重打印完成提示 (first weighing)
        /// 相关的字段名: PrintCompleted
        /// </summary>
        [DBKey("PrintCompleted")]
        public string PrintCompleted
        {
            get { return _PrintCompleted; }
            set { _PrintCompleted = value; }
        }
        /// <summary>
        /// Null until set. PrintCompleted, SecondPrinted and Weighed_Message are three separate
        /// prompt texts, and any of them can be null.
        /// </summary>
        private string _PrintCompleted;

        /// <summary>
        /// 自助称重二次称重打印完成提示
        /// 相关的字段名: SecondPrinted
        /// </summary>
        [DBKey("SecondPrinted")]
        public string SecondPrinted
        {
            get { return _SecondPrinted; }
            set { _SecondPrinted = value; }
        }
        /// <summary>
        /// Null until set, independent of PrintCompleted.
        /// </summary>
        private string _SecondPrinted;

        /// <summary>
        /// 自助称重完成提示 (no slip printed)
        /// 相关的字段名: Weighed_Message
        /// </summary>
        [DBKey("Weighed_Message")]
        public string Weighed_Message
        {
            get { return _Weighed_Message; }
            set { _Weighed_Message = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _Weighed_Message;

        /// <summary>
        /// 自助称重选择出单 (only the statuses 出毛皮重/出皮重 get a slip)
        /// 相关的字段名: EnableChooseSlipType
        /// </summary>
        [DBKey("EnableChooseSlipType")]
        public bool EnableChooseSlipType
        {
            get { return _EnableChooseSlipType; }
            set { _EnableChooseSlipType = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _EnableChooseSlipType;

        /// <summary>
        /// 图片保存路径 (the kiosk's face captures)
        /// 相关的字段名: PicturePath
        /// </summary>
        [DBKey("PicturePath")]
        public string PicturePath
        {
            get { return _PicturePath; }
            set { _PicturePath = value; }
        }
        /// <summary>
        /// Null until set. It is a different option from CzUploadLocalPicUrl and EFPicturePath,
        /// which hold other picture paths.
        /// </summary>
        private string _PicturePath;

        /// <summary>
        /// 
        /// 相关的字段名: SpeakStr2
        /// </summary>
        [DBKey("SpeakStr2")]
        public string SpeakStr2
        {
            get { return _SpeakStr2; }
            set { _SpeakStr2 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _SpeakStr2;

        /// <summary>
        /// 自定义
        /// 相关的字段名: SpeakStr3
        /// </summary>
        [DBKey("SpeakStr3")]
        public string SpeakStr3
        {
            get { return _SpeakStr3; }
            set { _SpeakStr3 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _SpeakStr3;

        /// <summary>
        /// 语音串口号
        /// 相关的字段名: SpeakStr4
        /// </summary>
        [DBKey("SpeakStr4")]
        public string SpeakStr4
        {
            get { return _SpeakStr4; }
            set { _SpeakStr4 = value; }
        }
        /// <summary>
        /// Null until set. The port is held as text, unlike Card_ComName, which is also text but
        /// has its own key.
        /// </summary>
        private string _SpeakStr4;

        /// <summary>
        /// 语音波特率
        /// 相关的字段名: SpeakStr5
        /// </summary>
        [DBKey("SpeakStr5")]
        public string SpeakStr5
        {
            get { return _SpeakStr5; }
            set { _SpeakStr5 = value; }
        }
        /// <summary>
        /// Holds a baud rate as a string, while Card_ComBaudrate is an int, so callers must parse
        /// it. int.Parse throws on null or non-numeric text.
        /// </summary>
        private string _SpeakStr5;

        /// <summary>
        /// 启用led语音
        /// 相关的字段名: LEDSpeakEnble
        /// </summary>
        [DBKey("LEDSpeakEnble")]
        public bool LEDSpeakEnable
        {
            // The DBKey string is "LEDSpeakEnble", spelled as given, while the property is
            // LEDSpeakEnable.
            get { return _LEDSpeakEnable; }
            set { _LEDSpeakEnable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _LEDSpeakEnable;

        /// <summary>
        /// 对讲机串口号
        /// 相关的字段名: LEDSpeakStr1
        /// </summary>
        [DBKey("LEDSpeakStr1")]
        public string LEDSpeakStr1
        {
            get { return _LEDSpeakStr1; }
            set { _LEDSpeakStr1 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _LEDSpeakStr1;

        /// <summary>
        /// 对讲机波特率
        /// 相关的字段名: LEDSpeakStr2
        /// </summary>
        [DBKey("LEDSpeakStr2")]
        public string LEDSpeakStr2
        {
            get { return _LEDSpeakStr2; }
            set { _LEDSpeakStr2 = value; }
        }
        /// <summary>
        /// Like SpeakStr5, this baud rate is text, so it must be parsed before numeric use; a null
        /// value fails int.Parse.
        /// </summary>
        private string _LEDSpeakStr2;

        /// <summary>
        /// LEDSpeakStr3
        /// 相关的字段名: LEDSpeakStr3
        /// </summary>
        [DBKey("LEDSpeakStr3")]
        public string LEDSpeakStr3
        {
            get { return _LEDSpeakStr3; }
            set { _LEDSpeakStr3 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _LEDSpeakStr3;

        /// <summary>
        /// LEDSpeakStr4
        /// 相关的字段名: LEDSpeakStr4
        /// </summary>
        [DBKey("LEDSpeakStr4")]
        public string LEDSpeakStr4
        {
            get { return _LEDSpeakStr4; }
            set { _LEDSpeakStr4 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _LEDSpeakStr4;

        /// <summary>
        /// LEDSpeakStr5
        /// 相关的字段名: LEDSpeakStr5
        /// </summary>
        [DBKey("LEDSpeakStr5")]
        public string LEDSpeakStr5
        {
            get { return _LEDSpeakStr5; }
            set { _LEDSpeakStr5 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _LEDSpeakStr5;

        /// <summary>
        /// 型号
        /// 相关的字段名: LEDSpeak_Model
        /// </summary>
        [DBKey("LEDSpeak_Model")]
        public string LEDSpeakModel
        {
            // The DBKey string is "LEDSpeak_Model", with an underscore the property name
            // LEDSpeakModel lacks.
            get { return _LEDSpeakModel; }
            set { _LEDSpeakModel = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc with the same argument that LEDModel's initializer
        /// uses.
        /// </summary>
        private string _LEDSpeakModel = StringCache.dc(-313413688);

        /// <summary>
        /// 
        /// 相关的字段名: LEDScreen
        /// </summary>
        [DBKey("LEDScreen")]
        [Obsolete("新版本LED不使用此参数,请使用 ClientData.LedEnable", true)]
        public bool LEDEnable
        {
            // This Obsolete attribute passes true as its error flag, so any source reference to
            // LEDEnable fails to compile. The attribute does not remove the member, so reflection
            // still lists it.
            get { return _LEDEnable; }
            set { _LEDEnable = value; }
        }
        /// <summary>
        /// Starts true. The compile error from the attribute does not change this initializer,
        /// which still runs for every instance.
        /// </summary>
        private bool _LEDEnable = true;

        /// <summary>
        /// 
        /// 相关的字段名: LEDModel
        /// </summary>
        [DBKey("LEDModel")]
        [Obsolete("新版本支持多型号LED", true)]
        public string LEDModel
        {
            // This Obsolete attribute also has its error flag set, so LEDModel cannot be
            // referenced from compiled source, while reflection still sees it.
            get { return _LEDModel; }
            set { _LEDModel = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc with the same argument as LEDSpeakModel's.
        /// </summary>
        private string _LEDModel = StringCache.dc(-313413688);

        /// <summary>
        /// 
        /// 相关的字段名: LEDProgramID
        /// </summary>
        [DBKey("LEDProgramID")]
        [Obsolete("新版本LED不使用此参数")]
        public string LEDProgramID
        {
            // This Obsolete attribute has no error flag, so references still compile and only
            // produce a warning.
            get { return _LEDProgramID; }
            set { _LEDProgramID = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _LEDProgramID = StringCache.dc(-313413679);

        /// <summary>
        /// LED,Led(第一版)，snlLED,ljLED播放速度
        /// 相关的字段名: speakRate
        /// </summary>
        [DBKey("speakRate")]
        public int SpeakRate
        {
            // The DBKey string "speakRate" starts with a lower-case letter, while the property is
            // SpeakRate.
            get { return _SpeakRate; }
            set { _SpeakRate = value; }
        }
        /// <summary>
        /// Defaults to 0 because there is no initializer.
        /// </summary>
        private int _SpeakRate;

        /// <summary>
        /// 按异常重量触发语音内容
        /// 相关的字段名: IsExceptionVoice
        /// </summary>
        [DBKey("IsExceptionVoice")]
        public bool ExceptionVoiceEnable
        {
            // The DBKey string is "IsExceptionVoice", while the property is ExceptionVoiceEnable.
            get { return _ExceptionVoiceEnable; }
            set { _ExceptionVoiceEnable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ExceptionVoiceEnable;

        /// <summary>
        /// 按异常重量触发LED内容
        /// 相关的字段名: IsExceptionLed
        /// </summary>
        [DBKey("IsExceptionLed")]
        public bool ExceptionLEDEnable
        {
            // The DBKey string is "IsExceptionLed", while the property is ExceptionLEDEnable.
            get { return _ExceptionLEDEnable; }
            set { _ExceptionLEDEnable = value; }
        }
        /// <summary>
        /// Defaults to false, independent of ExceptionVoiceEnable.
        /// </summary>
        private bool _ExceptionLEDEnable;

        /// <summary>
        /// 红外报警语音
        /// 相关的字段名: IRAlarmVoice
        /// </summary>
        [DBKey("IRAlarmVoice")]
        public bool IRAlarmVoice
        {
            get { return _IRAlarmVoice; }
            set { _IRAlarmVoice = value; }
        }
        /// <summary>
        /// Starts true, one of the few alarm-related flags that is on by default.
        /// </summary>
        private bool _IRAlarmVoice = true;

        /// <summary>
        /// 启用皮重容差设置
        /// 相关的字段名: TareErrorPercentEnable
        /// </summary>
        [DBKey("TareErrorPercentEnable")]
        public bool TareErrorPercentEnable
        {
            get { return _TareErrorPercentEnable; }
            set { _TareErrorPercentEnable = value; }
        }
        /// <summary>
        /// Defaults to false. TareErrorPercent keeps its value while the tolerance check is off.
        /// </summary>
        private bool _TareErrorPercentEnable;

        /// <summary>
        /// 皮重容差百分比
        /// 相关的字段名: TareErrorPercent
        /// </summary>
        [DBKey("TareErrorPercent")]
        public int TareErrorPercent
        {
            get { return _TareErrorPercent; }
            set { _TareErrorPercent = value; }
        }
        /// <summary>
        /// Starts at 40. Read as a percentage, it would allow a 4000 difference on a 10000 tare;
        /// nothing here caps the value at 100.
        /// </summary>
        private int _TareErrorPercent = 40;

        /// <summary>
        /// 启用称重过程时间最小限制
        /// 相关的字段名: CHBWeightShortTime
        /// </summary>
        [DBKey("CHBWeightShortTime")]
        public bool IsWeightShortTime
        {
            // The DBKey string is "CHBWeightShortTime", while the property is IsWeightShortTime.
            get { return _IsWeightShortTime; }
            set { _IsWeightShortTime = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsWeightShortTime;

        /// <summary>
        /// 称重过程最小时间秒数
        /// 相关的字段名: WeightShortTime
        /// </summary>
        [DBKey("WeightShortTime")]
        public int WeightShortTime
        {
            get { return _WeightShortTime; }
            set { _WeightShortTime = value; }
        }
        /// <summary>
        /// Starts at 2 seconds.
        /// </summary>
        private int _WeightShortTime = 2;

        /// <summary>
        /// 启用称重过程超时
        /// 相关的字段名: CHBWeightLongTime
        /// </summary>
        [DBKey("CHBWeightLongTime")]
        public bool IsWeightLongTime
        {
            // The DBKey string is "CHBWeightLongTime", while the property is IsWeightLongTime.
            get { return _IsWeightLongTime; }
            set { _IsWeightLongTime = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsWeightLongTime;

        /// <summary>
        /// 称重过程超时最大秒数
        /// 相关的字段名: WeightLongTime
        /// </summary>
        [DBKey("WeightLongTime")]
        public int WeightLongTime
        {
            get { return _WeightLongTime; }
            set { _WeightLongTime = value; }
        }
        /// <summary>
        /// Starts at 48. With WeightShortTime at 2, the defaults give a 2 to 48 second window, but
        /// nothing here keeps the minimum below the maximum once either is changed.
        /// </summary>
        private int _WeightLongTime = 48;

        /// <summary>
        /// 车辆上磅时信号状态(1:0,2:1)
        /// 相关的字段名: GoUpcondition
        /// </summary>
        [DBKey("GoUpcondition")]
        public string GoUpcondition
        {
            get { return _GoUpcondition; }
            set { _GoUpcondition = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc with the same argument as GoDowncondition's
        /// initializer.
        /// </summary>
        private string _GoUpcondition = StringCache.dc(-313413662);

        /// <summary>
        /// 车辆离开时信号状态
        /// 相关的字段名: GoDowncondition
        /// </summary>
        [DBKey("GoDowncondition")]
        public string GoDowncondition
        {
            get { return _GoDowncondition; }
            set { _GoDowncondition = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc with the same argument as GoUpcondition's, but the
        /// two options are stored under separate keys.
        /// </summary>
        private string _GoDowncondition = StringCache.dc(-313413662);

        /// <summary>
        /// 计算稳定秒数
        /// 相关的字段名: StableTime
        /// </summary>
        [DBKey("StableTime")]
        public int StableTime
        {
            get { return _StableTime; }
            set { _StableTime = value; }
        }
        /// <summary>
        /// Starts at 1.
        /// </summary>
        private int _StableTime = 1;

        /// <summary>
        /// 是否启用稳定过程超时异常处理
        /// 相关的字段名: StartErrProcessEnble
        /// </summary>
        [DBKey("StartErrProcessEnble")]
        public bool StartErrProcessEnable
        {
            // The DBKey string is "StartErrProcessEnble", spelled as given, while the property is
            // StartErrProcessEnable.
            get { return _StartErrProcessEnable; }
            set { _StartErrProcessEnable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _StartErrProcessEnable;

        /// <summary>
        /// 直接开始异常处理计时
        /// 相关的字段名: StartProcessDirectly
        /// </summary>
        [DBKey("StartProcessDirectly")]
        public bool StartProcessDirectly
        {
            get { return _StartProcessDirectly; }
            set { _StartProcessDirectly = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _StartProcessDirectly;

        /// <summary>
        /// 是否计重降保存数据
        /// 相关的字段名: IsDownToSave
        /// </summary>
        [DBKey("IsDownToSave")]
        public bool IsDownToSave
        {
            get { return _IsDownToSave; }
            set { _IsDownToSave = value; }
        }
        /// <summary>
        /// Defaults to false. DownWeightPercent keeps its value whether this flag is on or off.
        /// </summary>
        private bool _IsDownToSave;

        /// <summary>
        /// 重量下降百分比
        /// 相关的字段名: DownWeightPre
        /// </summary>
        [DBKey("DownWeightPre")]
        public int DownWeightPercent
        {
            // The DBKey string is "DownWeightPre", while the property is DownWeightPercent.
            get { return _DownWeightPercent; }
            set { _DownWeightPercent = value; }
        }
        /// <summary>
        /// Starts at 50. Read as a percentage of a 30000 reading, that is a 15000 drop; values
        /// above 100 are not rejected.
        /// </summary>
        private int _DownWeightPercent = 50;

        /// <summary>
        /// 是否重量稳定就保存
        /// 相关的字段名: IsStableToSave
        /// </summary>
        [DBKey("IsStableToSave")]
        public bool StableToSave
        {
            // The DBKey string is "IsStableToSave", while the property is StableToSave.
            get { return _StableToSave; }
            set { _StableToSave = value; }
        }
        /// <summary>
        /// Starts true, so saving on a stable weight is on by default.
        /// </summary>
        private bool _StableToSave = true;

        /// <summary>
        /// 重量稳定直到稳定次数
        /// 相关的字段名: StableMinTimes
        /// </summary>
        [DBKey("StableMinTimes")]
        public int StableMinTimes
        {
            get { return _StableMinTimes; }
            set { _StableMinTimes = value; }
        }
        /// <summary>
        /// Starts at 20.
        /// </summary>
        private int _StableMinTimes = 20;

        /// <summary>
        /// 过磅数据类型（稳定保存数据）
        /// 相关的字段名: SaveStableDataType
        /// </summary>
        [DBKey("SaveStableDataType")]
        public int SaveStableDataType
        {
            get { return _SaveStableDataType; }
            set { _SaveStableDataType = value; }
        }
        /// <summary>
        /// Starts at 1. The setter accepts any int as the type code.
        /// </summary>
        private int _SaveStableDataType = 1;

        /// <summary>
        /// 重数稳定后HELP获取车牌号
        /// 相关的字段名: IsGetCarNoAfterStable
        /// </summary>
        [DBKey("IsGetCarNoAfterStable")]
        public bool GetCarNumAfterStable
        {
            // The DBKey string is "IsGetCarNoAfterStable", while the property is
            // GetCarNumAfterStable.
            get { return _GetCarNumAfterStable; }
            set { _GetCarNumAfterStable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _GetCarNumAfterStable;

        /// <summary>
        /// 保存后自动重置
        /// 相关的字段名: IsResetAfterSave
        /// </summary>
        [DBKey("IsResetAfterSave")]
        public bool IsResetAfterSave
        {
            get { return _IsResetAfterSave; }
            set { _IsResetAfterSave = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsResetAfterSave;

        /// <summary>
        /// 重置时间次数
        /// 相关的字段名: ResetAfterTimes
        /// </summary>
        [DBKey("ResetAfterTimes")]
        public int ResetAfterTimes
        {
            get { return _ResetAfterTimes; }
            set { _ResetAfterTimes = value; }
        }
        /// <summary>
        /// Defaults to 0 because there is no initializer, so this value is still 0 when
        /// IsResetAfterSave is switched on.
        /// </summary>
        private int _ResetAfterTimes;

        /// <summary>
        /// 是否启用轴距延时
        /// 相关的字段名: IsAxleDelay
        /// </summary>
        [DBKey("IsAxleDelay")]
        public bool IsAxleDelay
        {
            get { return _IsAxleDelay; }
            set { _IsAxleDelay = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsAxleDelay;

        /// <summary>
        /// 轴距延时时间
        /// 相关的字段名: AxleDelaySeconds
        /// </summary>
        [DBKey("AxleDelaySeconds")]
        public int AxleDelaySeconds
        {
            get { return _AxleDelaySeconds; }
            set { _AxleDelaySeconds = value; }
        }
        /// <summary>
        /// Defaults to 0, so an enabled axle delay still has a zero length until this is set.
        /// </summary>
        private int _AxleDelaySeconds;

        /// <summary>
        /// 启用出磅延时
        /// 相关的字段名: IsWeighDelay
        /// </summary>
        [DBKey("IsWeighDelay")]
        public bool IsWeighDelay
        {
            get { return _IsWeighDelay; }
            set { _IsWeighDelay = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsWeighDelay;

        /// <summary>
        /// 出磅延时秒数
        /// 相关的字段名: WeighDelaySeconds
        /// </summary>
        [DBKey("WeighDelaySeconds")]
        public int WeighDelaySeconds
        {
            get { return _WeighDelaySeconds; }
            set { _WeighDelaySeconds = value; }
        }
        /// <summary>
        /// Defaults to 0, with the same effect on IsWeighDelay as AxleDelaySeconds has on
        /// IsAxleDelay.
        /// </summary>
        private int _WeighDelaySeconds;

        /// <summary>
        /// 手动过磅时请求车辆信息忽略红外
        /// 相关的字段名: IgnoreInfrared
        /// </summary>
        [DBKey("IgnoreInfrared")]
        public bool IgnoreIRWhenManual
        {
            // The DBKey string is "IgnoreInfrared", while the property is IgnoreIRWhenManual.
            get { return _IgnoreIRWhenManual; }
            set { _IgnoreIRWhenManual = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IgnoreIRWhenManual;

        /// <summary>
        /// 过程异常秒数后自动重置
        /// 相关的字段名: IsResetAfterException
        /// </summary>
        [DBKey("IsResetAfterException")]
        public bool ResetAfterException
        {
            // The DBKey string is "IsResetAfterException", while the property is
            // ResetAfterException.
            get { return _ResetAfterException; }
            set { _ResetAfterException = value; }
        }
        /// <summary>
        /// Starts true, so resetting after an exception is on by default.
        /// </summary>
        private bool _ResetAfterException = true;

        /// <summary>
        /// 异常重置时间秒数
        /// 相关的字段名: ExceptionResetAfterTimes
        /// </summary>
        [DBKey("ExceptionResetAfterTimes")]
        public int ExceptionResetSeconds
        {
            // The DBKey string is "ExceptionResetAfterTimes", while the property is
            // ExceptionResetSeconds.
            get { return _ExceptionResetSeconds; }
            set { _ExceptionResetSeconds = value; }
        }
        /// <summary>
        /// Starts at 60. Together with the true default of ResetAfterException, a new instance asks
        /// for a reset after 60 seconds.
        /// </summary>
        private int _ExceptionResetSeconds = 60;

        /// <summary>
        /// 仅处理带计划的车辆
        /// 相关的字段名: IsPlanWeight
        /// </summary>
        [DBKey("IsPlanWeight")]
        public bool CarPlanWeighOnly
        {
            // The DBKey string is "IsPlanWeight", while the property is CarPlanWeighOnly.
            get { return _CarPlanWeighOnly; }
            set { _CarPlanWeighOnly = value; }
        }
        /// <summary>
        /// Defaults to false, and it is independent of EnableCarPlanWeighing.
        /// </summary>
        private bool _CarPlanWeighOnly;

        /// <summary>
        /// 是否要选择商品
        /// 相关的字段名: MustSelectGoods
        /// </summary>
        [DBKey("MustSelectGoods")]
        public bool MustSelectGoods
        {
            get { return _MustSelectGoods; }
            set { _MustSelectGoods = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _MustSelectGoods;

        /// <summary>
        /// 超限车辆可选择后放行
        /// 相关的字段名: DoNotRequiredFirst
        /// </summary>
        [DBKey("DoNotRequiredFirst")]
        public bool DoNotRequiredFirst
        {
            get { return _DoNotRequiredFirst; }
            set { _DoNotRequiredFirst = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DoNotRequiredFirst;

        /// <summary>
        /// 关联超限卡号
        /// 相关的字段名: LinkOverLoadBillCode
        /// </summary>
        [DBKey("LinkOverLoadBillCode")]
        public bool LinkOverLoadBillCode
        {
            get { return _LinkOverLoadBillCode; }
            set { _LinkOverLoadBillCode = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _LinkOverLoadBillCode;

        /// <summary>
        /// 轴重仪模式
        /// 相关的字段名: IsAxleMeter
        /// </summary>
        [DBKey("IsAxleMeter")]
        public bool IsAxleMeter
        {
            get { return _IsAxleMeter; }
            set { _IsAxleMeter = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsAxleMeter;

        /// <summary>
        /// 手动/自动
        /// 相关的字段名: IsAutoWeighing
        /// </summary>
        [DBKey("IsAutoWeighing")]
        public bool IsAutoWeighing
        {
            get { return _IsAutoWeighing; }
            set { _IsAutoWeighing = value; }
        }
        /// <summary>
        /// Defaults to false. Weighingmode separately holds 1 or 2 for manual or automatic, and
        /// this class does not keep the two in agreement.
        /// </summary>
        private bool _IsAutoWeighing;

        /// <summary>
        /// 读取车牌后保存
        /// 相关的字段名: SaveAfterPlate
        /// </summary>
        [DBKey("SaveAfterPlate")]
        public bool SaveAfterPlate
        {
            get { return _SaveAfterPlate; }
            set { _SaveAfterPlate = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SaveAfterPlate;

        /// <summary>
        /// 可达上传数据
        /// 相关的字段名: DordadorUserName
        /// </summary>
        [DBKey("DordadorUserName")]
        public string DordadorUserName
        {
            get { return _DordadorUserName; }
            set { _DordadorUserName = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _DordadorUserName = StringCache.dc(-313413638);

        /// <summary>
        /// 
        /// 相关的字段名: DordadorPassword
        /// </summary>
        [DBKey("DordadorPassword")]
        public string DordadorPassword
        {
            get { return _DordadorPassword; }
            set { _DordadorPassword = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _DordadorPassword = StringCache.dc(-313413643);

        /// <summary>
        /// 
        /// 相关的字段名: DordadorEnable
        /// </summary>
        [DBKey("DordadorEnable")]
        public bool DordadorEnable
        {
            get { return _DordadorEnable; }
            set { _DordadorEnable = value; }
        }
        /// <summary>
        /// Defaults to false. The Dordador upload switches below keep their own values while this
        /// flag is off.
        /// </summary>
        private bool _DordadorEnable;

        /// <summary>
        /// 
        /// 相关的字段名: DordadorReUpload
        /// </summary>
        [DBKey("DordadorReUpload")]
        public bool DordadorReUpload
        {
            get { return _DordadorReUpload; }
            set { _DordadorReUpload = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DordadorReUpload;

        /// <summary>
        /// 可达重新上传间隔时间（时）
        /// 相关的字段名: DordadorReUploadTime
        /// </summary>
        [DBKey("DordadorReUploadTime")]
        public int DordadorReUploadTime
        {
            get { return _DordadorReUploadTime; }
            set { _DordadorReUploadTime = value; }
        }
        /// <summary>
        /// Starts at 20 hours, per the summary's unit.
        /// </summary>
        private int _DordadorReUploadTime = 20;

        /// <summary>
        /// 可达上传数据
        /// 相关的字段名: DordadorUpLoadData
        /// </summary>
        [DBKey("DordadorUpLoadData")]
        public bool DordadorUpLoadData
        {
            get { return _DordadorUpLoadData; }
            set { _DordadorUpLoadData = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DordadorUpLoadData;

        /// <summary>
        /// 可达上传图片
        /// 相关的字段名: DordadorUpLoadPicture
        /// </summary>
        [DBKey("DordadorUpLoadPicture")]
        public bool DordadorUpLoadPicture
        {
            get { return _DordadorUpLoadPicture; }
            set { _DordadorUpLoadPicture = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DordadorUpLoadPicture;

        /// <summary>
        /// 可达上传视频
        /// 相关的字段名: DordadorUpLoadVideo
        /// </summary>
        [DBKey("DordadorUpLoadVideo")]
        public bool DordadorUpLoadVideo
        {
            get { return _DordadorUpLoadVideo; }
            set { _DordadorUpLoadVideo = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DordadorUpLoadVideo;

        /// <summary>
        /// 手动过磅同步标记mark
        /// 相关的字段名: Task_SyncMark
        /// </summary>
        [DBKey("Task_SyncMark")]
        public bool Task_SyncMark
        {
            get { return _Task_SyncMark; }
            set { _Task_SyncMark = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _Task_SyncMark;

        /// <summary>
        /// 表达式
        /// 相关的字段名: Task_Cron
        /// </summary>
        [DBKey("Task_Cron")]
        public string Task_Cron
        {
            get { return _Task_Cron; }
            set { _Task_Cron = value; }
        }
        /// <summary>
        /// Null until set. The expression is held as text and not parsed here, so a malformed value
        /// is only caught where it is used.
        /// </summary>
        private string _Task_Cron;

        /// <summary>
        /// 允许写入轴重文件
        /// 相关的字段名: Axle_Enable
        /// </summary>
        [DBKey("Axle_Enable")]
        public bool Axle_Enable
        {
            get { return _Axle_Enable; }
            set { _Axle_Enable = value; }
        }
        /// <summary>
        /// Defaults to false. Axle_FilePath keeps its value while writing is off.
        /// </summary>
        private bool _Axle_Enable;

        /// <summary>
        /// 轴重文件位置
        /// 相关的字段名: Axle_FilePath
        /// </summary>
        [DBKey("Axle_FilePath")]
        public string Axle_FilePath
        {
            get { return _Axle_FilePath; }
            set { _Axle_FilePath = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _Axle_FilePath;

        /// <summary>
        /// 是否下载商品价格
        /// 相关的字段名: IsDownloadCustomerGoodsPrice
        /// </summary>
        [DBKey("IsDownloadCustomerGoodsPrice")]
        public bool DownloadCustomerGoodsPrice
        {
            // The DBKey string is "IsDownloadCustomerGoodsPrice", with an Is prefix the property
            // name drops; the other Download* options follow the same pattern.
            get { return _DownloadCustomerGoodsPrice; }
            set { _DownloadCustomerGoodsPrice = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadCustomerGoodsPrice;

        /// <summary>
        /// 是否下载发货单位单价
        /// 相关的字段名: IsDownloadConsignerPrice
        /// </summary>
        [DBKey("IsDownloadConsignerPrice")]
        public bool DownloadConsignerPrice
        {
            // The DBKey string is "IsDownloadConsignerPrice".
            get { return _DownloadConsignerPrice; }
            set { _DownloadConsignerPrice = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadConsignerPrice;

        /// <summary>
        /// 是否下载车牌号
        /// 相关的字段名: IsDownloadCarNumbers
        /// </summary>
        [DBKey("IsDownloadCarNumbers")]
        public bool DownloadCarNumbers
        {
            // The DBKey string is "IsDownloadCarNumbers".
            get { return _DownloadCarNumbers; }
            set { _DownloadCarNumbers = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadCarNumbers;

        /// <summary>
        /// 是否下载车辆充值记录
        /// 相关的字段名: IsDownloadRechargeRecord
        /// </summary>
        [DBKey("IsDownloadRechargeRecord")]
        public bool DownloadRechargeRecord
        {
            // The DBKey string is "IsDownloadRechargeRecord".
            get { return _DownloadRechargeRecord; }
            set { _DownloadRechargeRecord = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadRechargeRecord;

        /// <summary>
        /// 是否下载商品
        /// 相关的字段名: IsDownloadGoods
        /// </summary>
        [DBKey("IsDownloadGoods")]
        public bool DownloadGoods
        {
            // The DBKey string is "IsDownloadGoods".
            get { return _DownloadGoods; }
            set { _DownloadGoods = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadGoods;

        /// <summary>
        /// 是否下载二维码
        /// 相关的字段名: IsQrCode
        /// </summary>
        [DBKey("IsQrCode")]
        public bool DownloadQRCode
        {
            // The DBKey string is "IsQrCode", which does not contain the word Download even though
            // the property name does.
            get { return _DownloadQRCode; }
            set { _DownloadQRCode = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadQRCode;

        /// <summary>
        /// 是否下载车辆计划
        /// 相关的字段名: IsCarPlan
        /// </summary>
        [DBKey("IsCarPlan")]
        public bool DownloadCarPlan
        {
            // The DBKey string is "IsCarPlan", while the property is DownloadCarPlan.
            get { return _DownloadCarPlan; }
            set { _DownloadCarPlan = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadCarPlan;

        /// <summary>
        /// 是否下载发货单位
        /// 相关的字段名: IsConsigner
        /// </summary>
        [DBKey("IsConsigner")]
        public bool DownloadConsigner
        {
            // The DBKey string is "IsConsigner".
            get { return _DownloadConsigner; }
            set { _DownloadConsigner = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadConsigner;

        /// <summary>
        /// 是否下载收货单位
        /// 相关的字段名: IsConsignee
        /// </summary>
        [DBKey("IsConsignee")]
        public bool DownloadConsignee
        {
            // The DBKey string is "IsConsignee", one letter pattern away from IsConsigner, so the
            // two keys are easy to swap by mistake.
            get { return _DownloadConsignee; }
            set { _DownloadConsignee = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadConsignee;

        /// <summary>
        /// 是否下载收货单位扣款配置
        /// 相关的字段名: IsConsigneeDeduction
        /// </summary>
        [DBKey("IsConsigneeDeduction")]
        public bool DownloadConsigneeDeduction
        {
            // The DBKey string is "IsConsigneeDeduction".
            get { return _DownloadConsigneeDeduction; }
            set { _DownloadConsigneeDeduction = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownloadConsigneeDeduction;

        /// <summary>
        /// 下载订单数据
        /// 相关的字段名: IsDownLoadOrderData
        /// </summary>
        [DBKey("IsDownLoadOrderData")]
        public bool DownLoadOrder
        {
            // The DBKey string is "IsDownLoadOrderData", while the property is DownLoadOrder.
            get { return _DownLoadOrder; }
            set { _DownLoadOrder = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DownLoadOrder;

        /// <summary>
        /// 是否下载界面配置
        /// 相关的字段名: IsDownloadUIConfig
        /// </summary>
        [DBKey("IsDownloadUIConfig")]
        public bool DownloadUIConfig
        {
            // The DBKey string is "IsDownloadUIConfig".
            get { return _DownloadUIConfig; }
            set { _DownloadUIConfig = value; }
        }
        /// <summary>
        /// Defaults to false. DownloadUIConfigUrl keeps its default even while downloading is off.
        /// </summary>
        private bool _DownloadUIConfig;

        /// <summary>
        /// 下载界面配置途径
        /// 相关的字段名: DownloadUIConfigUrl
        /// </summary>
        [DBKey("DownloadUIConfigUrl")]
        public string DownloadUIConfigUrl
        {
            get { return _DownloadUIConfigUrl; }
            set { _DownloadUIConfigUrl = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _DownloadUIConfigUrl = StringCache.dc(-313413754);

        /// <summary>
        /// 是否启用黑名单、警戒名单
        /// 相关的字段名: BlacklistEnable
        /// </summary>
        [DBKey("BlacklistEnable")]
        public bool BlacklistEnable
        {
            get { return _BlacklistEnable; }
            set { _BlacklistEnable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _BlacklistEnable;

        /// <summary>
        /// 黑名单表名
        /// 相关的字段名: BlacklistTable
        /// </summary>
        [DBKey("BlacklistTable")]
        public string BlacklistTable
        {
            get { return _BlacklistTable; }
            set { _BlacklistTable = value; }
        }
        /// <summary>
        /// Starts as string.Empty, while WhitelistTable starts as null. Checking with
        /// string.IsNullOrEmpty treats both unset states the same way.
        /// </summary>
        private string _BlacklistTable = string.Empty;

        /// <summary>
        /// 是否启用联网白名单
        /// 相关的字段名: IsWhiteList
        /// </summary>
        [DBKey("IsWhiteList")]
        public bool WhitelistEnable
        {
            // The DBKey string is "IsWhiteList", while the property is WhitelistEnable.
            get { return _WhitelistEnable; }
            set { _WhitelistEnable = value; }
        }
        /// <summary>
        /// Defaults to false. EnableAccessWhiteList is a separate option under its own key.
        /// </summary>
        private bool _WhitelistEnable;

        /// <summary>
        /// 白名单表名
        /// 相关的字段名: WhiteListTable
        /// </summary>
        [DBKey("WhiteListTable")]
        public string WhitelistTable
        {
            // The DBKey string is "WhiteListTable" with a capital L, while the property is
            // WhitelistTable.
            get { return _WhitelistTable; }
            set { _WhitelistTable = value; }
        }
        /// <summary>
        /// Null until set, unlike BlacklistTable's empty-string default.
        /// </summary>
        private string _WhitelistTable;

        /// <summary>
        /// 是否启用超限警戒管理
        /// 相关的字段名: OverloadLimit
        /// </summary>
        [DBKey("OverloadLimit")]
        public bool OverloadLimit
        {
            get { return _OverloadLimit; }
            set { _OverloadLimit = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _OverloadLimit;

        /// <summary>
        /// 超限警戒判断百分比
        /// 相关的字段名: OverloadPercent
        /// </summary>
        [DBKey("OverloadPercent")]
        public float OverloadLimitPercent
        {
            // The DBKey string is "OverloadPercent", while the property is OverloadLimitPercent.
            get { return _OverloadLimitPercent; }
            set { _OverloadLimitPercent = value; }
        }
        /// <summary>
        /// Defaults to 0f because there is no initializer, so the threshold is zero until it is
        /// set.
        /// </summary>
        private float _OverloadLimitPercent;

        /// <summary>
        /// 获取照片视频保存到统一平台
        /// 相关的字段名: IsSavePicVideo2Gdzc
        /// </summary>
        [DBKey("IsSavePicVideo2Gdzc")]
        public bool IsSavePicVideo2Gdzc
        {
            get { return _IsSavePicVideo2Gdzc; }
            set { _IsSavePicVideo2Gdzc = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsSavePicVideo2Gdzc;

        /// <summary>
        /// 上传平台类型（ZC和YTZC）
        /// 相关的字段名: CzUploadPlatform
        /// </summary>
        [DBKey("CzUploadPlatform")]
        public string CzUploadPlatform
        {
            get { return _CzUploadPlatform; }
            set { _CzUploadPlatform = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc. The summary lists ZC and YTZC, but any text is
        /// accepted.
        /// </summary>
        private string _CzUploadPlatform = StringCache.dc(-313413722);

        /// <summary>
        /// 授权ID
        /// 相关的字段名: ZCAuthorizeId
        /// </summary>
        [DBKey("AuthorizeId")]
        public string ZCAuthorizeId
        {
            // The DBKey string is "AuthorizeId", while both the property and the summary say
            // ZCAuthorizeId, so the key must be taken from the attribute.
            get { return _ZCAuthorizeId; }
            set { _ZCAuthorizeId = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZCAuthorizeId;

        /// <summary>
        /// 
        /// 相关的字段名: RALVOLIN_AuthorizeId
        /// </summary>
        [DBKey("RALVOLIN_AuthorizeId")]
        public string RALVOLIN_AuthorizeId
        {
            get { return _RALVOLIN_AuthorizeId; }
            set { _RALVOLIN_AuthorizeId = value; }
        }
        /// <summary>
        /// Null until set, independent of ZCAuthorizeId.
        /// </summary>
        private string _RALVOLIN_AuthorizeId;

        /// <summary>
        /// 溯源系统上传相关url文件
        /// 相关的字段名: CzUploadUrlFile
        /// </summary>
        [DBKey("CzUploadUrlFile")]
        public string CzUploadUrlFile
        {
            get { return _CzUploadUrlFile; }
            set { _CzUploadUrlFile = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _CzUploadUrlFile;

        /// <summary>
        /// 文件上传URL
        /// 相关的字段名: FileUploadUrl
        /// </summary>
        [DBKey("FileUploadUrl")]
        public string FileUploadUrl
        {
            get { return _FileUploadUrl; }
            set { _FileUploadUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _FileUploadUrl;

        /// <summary>
        /// 文件上传方式
        /// 相关的字段名: FileUploadMode
        /// </summary>
        [DBKey("FileUploadMode")]
        public string FileUploadMode
        {
            get { return _FileUploadMode; }
            set { _FileUploadMode = value; }
        }
        /// <summary>
        /// Null until set; the mode is held as text.
        /// </summary>
        private string _FileUploadMode;

        /// <summary>
        /// 过磅数据上传URL
        /// 相关的字段名: WeighingUrl
        /// </summary>
        [DBKey("WeighingUrl")]
        public string WeighingUrl
        {
            get { return _WeighingUrl; }
            set { _WeighingUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _WeighingUrl;

        /// <summary>
        /// 出车数据上传URL
        /// 相关的字段名: OutVehicleUrl
        /// </summary>
        [DBKey("OutVehicleUrl")]
        public string OutVehicleUrl
        {
            get { return _OutVehicleUrl; }
            set { _OutVehicleUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _OutVehicleUrl;

        /// <summary>
        /// 心跳记录URL
        /// 相关的字段名: SendHeartbeatUrl
        /// </summary>
        [DBKey("SendHeartbeatUrl")]
        public string SendHeartbeatUrl
        {
            get { return _SendHeartbeatUrl; }
            set { _SendHeartbeatUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _SendHeartbeatUrl;

        /// <summary>
        /// 用户名
        /// 相关的字段名: uploadUserName
        /// </summary>
        [DBKey("uploadUserName")]
        public string UploadUserName
        {
            // The DBKey string is "uploadUserName", starting with a lower-case letter, while the
            // property is UploadUserName.
            get { return _UploadUserName; }
            set { _UploadUserName = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _UploadUserName;

        /// <summary>
        /// 密码
        /// 相关的字段名: uploadPassWord
        /// </summary>
        [DBKey("uploadPassWord")]
        public string UploadPassWord
        {
            // The DBKey string is "uploadPassWord", starting with a lower-case letter.
            get { return _UploadPassWord; }
            set { _UploadPassWord = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _UploadPassWord;

        /// <summary>
        /// 本地图片保存路径
        /// 相关的字段名: CzUploadLocalPicUrl
        /// </summary>
        [DBKey("CzUploadLocalPicUrl")]
        public string CzUploadLocalPicUrl
        {
            get { return _CzUploadLocalPicUrl; }
            set { _CzUploadLocalPicUrl = value; }
        }
        /// <summary>
        /// Null until set, and a different option from PicturePath and EFPicturePath.
        /// </summary>
        private string _CzUploadLocalPicUrl;

        /// <summary>
        /// 溯源系统RequestTimeOut
        /// 相关的字段名: ZcReqTimeout
        /// </summary>
        [DBKey("ZcReqTimeout")]
        public int ZcReqTimeout
        {
            get { return _ZcReqTimeout; }
            set { _ZcReqTimeout = value; }
        }
        /// <summary>
        /// Starts at 2. The unit is not stated in code.
        /// </summary>
        private int _ZcReqTimeout = 2;

        /// <summary>
        /// 溯源系统毛明单位ID
        /// 相关的字段名: ZcZalbeRoDwId
        /// </summary>
        [DBKey("ZcZalbeRoDwId")]
        public int ZcZalbeRoDwId
        {
            get { return _ZcZalbeRoDwId; }
            set { _ZcZalbeRoDwId = value; }
        }
        /// <summary>
        /// Starts at 145. The setter accepts any other int.
        /// </summary>
        private int _ZcZalbeRoDwId = 145;

        /// <summary>
        /// 是否上传数据
        /// 相关的字段名: UpLoadData
        /// </summary>
        [DBKey("UpLoadData")]
        public bool IsUpLoadData
        {
            // The DBKey string is "UpLoadData", while the property is IsUpLoadData.
            get { return _IsUpLoadData; }
            set { _IsUpLoadData = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsUpLoadData;

        /// <summary>
        /// 是否上传图片
        /// 相关的字段名: UploadPicture
        /// </summary>
        [DBKey("UploadPicture")]
        public bool IsUpLoadPicture
        {
            // The DBKey string is "UploadPicture", with a lower-case l that differs from the
            // property IsUpLoadPicture.
            get { return _IsUpLoadPicture; }
            set { _IsUpLoadPicture = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsUpLoadPicture;

        /// <summary>
        /// 是否上传视频
        /// 相关的字段名: UploadVideo
        /// </summary>
        [DBKey("UploadVideo")]
        public bool IsUpLoadVideo
        {
            // The DBKey string is "UploadVideo", while the property is IsUpLoadVideo.
            get { return _IsUpLoadVideo; }
            set { _IsUpLoadVideo = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsUpLoadVideo;

        /// <summary>
        /// 重新上传时间间隔
        /// 相关的字段名: ReUpLoadTime
        /// </summary>
        [DBKey("ReUpLoadTime")]
        public int ReUpLoadTime
        {
            get { return _ReUpLoadTime; }
            set { _ReUpLoadTime = value; }
        }
        /// <summary>
        /// Starts at 30.
        /// </summary>
        private int _ReUpLoadTime = 30;

        /// <summary>
        /// 上传失败秒数后重新上传时间
        /// 相关的字段名: FailReUpLoadTime
        /// </summary>
        [DBKey("FailReUpLoadTime")]
        public int FailReUpLoadTime
        {
            get { return _FailReUpLoadTime; }
            set { _FailReUpLoadTime = value; }
        }
        /// <summary>
        /// Starts at 180 seconds, which is three minutes.
        /// </summary>
        private int _FailReUpLoadTime = 180;

        /// <summary>
        /// 条码添加地区编号前缀
        /// 相关的字段名: PrefixCode
        /// </summary>
        [DBKey("PrefixCode")]
        public string PrefixCode
        {
            get { return _PrefixCode; }
            set { _PrefixCode = value; }
        }
        /// <summary>
        /// Null until set, so no prefix is added until a caller assigns one.
        /// </summary>
        private string _PrefixCode;

        /// <summary>
        /// 是否启用监控
        /// 相关的字段名: GDZCVideoEnabled
        /// </summary>
        [DBKey("GDZCVideoEnabled")]
        public bool GDZCVideoEnabled
        {
            get { return _GDZCVideoEnabled; }
            set { _GDZCVideoEnabled = value; }
        }
        /// <summary>
        /// Defaults to false. The GDZCVideo* connection options keep their values while this flag
        /// is off.
        /// </summary>
        private bool _GDZCVideoEnabled;

        /// <summary>
        /// 视频监控IP
        /// 相关的字段名: GDZCVideoNetIP
        /// </summary>
        [DBKey("GDZCVideoNetIP")]
        public string GDZCVideoNetIP
        {
            get { return _GDZCVideoNetIP; }
            set { _GDZCVideoNetIP = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _GDZCVideoNetIP;

        /// <summary>
        /// 视频监控端口
        /// 相关的字段名: GDZCVideoNetPort
        /// </summary>
        [DBKey("GDZCVideoNetPort")]
        public int GDZCVideoNetPort
        {
            get { return _GDZCVideoNetPort; }
            set { _GDZCVideoNetPort = value; }
        }
        /// <summary>
        /// Defaults to 0 because there is no initializer, so no port is configured until one is
        /// assigned.
        /// </summary>
        private int _GDZCVideoNetPort;

        /// <summary>
        /// 视频监控点编号
        /// 相关的字段名: GDZCVideoPointNo
        /// </summary>
        [DBKey("GDZCVideoPointNo")]
        public string GDZCVideoPointNo
        {
            get { return _GDZCVideoPointNo; }
            set { _GDZCVideoPointNo = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _GDZCVideoPointNo;

        /// <summary>
        /// 视频监控点卡号
        /// 相关的字段名: GDZCVideoCardNo
        /// </summary>
        [DBKey("GDZCVideoCardNo")]
        public string GDZCVideoCardNo
        {
            get { return _GDZCVideoCardNo; }
            set { _GDZCVideoCardNo = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _GDZCVideoCardNo;

        /// <summary>
        /// 视频监控点授权ID
        /// 相关的字段名: GDZCVideoAuthId
        /// </summary>
        [DBKey("GDZCVideoAuthId")]
        public string GDZCVideoAuthId
        {
            get { return _GDZCVideoAuthId; }
            set { _GDZCVideoAuthId = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _GDZCVideoAuthId;

        /// <summary>
        /// 备用摄像头设置IP
        /// 相关的字段名: GDZCCameraIP
        /// </summary>
        [DBKey("GDZCCameraIP")]
        public string GDZCCameraIP
        {
            get { return _GDZCCameraIP; }
            set { _GDZCCameraIP = value; }
        }
        /// <summary>
        /// Null until set, and separate from GDZCVideoNetIP.
        /// </summary>
        private string _GDZCCameraIP;

        /// <summary>
        /// 备用摄像头端口
        /// 相关的字段名: GDZCCameraPort
        /// </summary>
        [DBKey("GDZCCameraPort")]
        public int GDZCCameraPort
        {
            get { return _GDZCCameraPort; }
            set { _GDZCCameraPort = value; }
        }
        /// <summary>
        /// Defaults to 0 because there is no initializer.
        /// </summary>
        private int _GDZCCameraPort;

        /// <summary>
        /// 备用摄像头登录ID
        /// 相关的字段名: GDZCCameraLoginId
        /// </summary>
        [DBKey("GDZCCameraLoginId")]
        public string GDZCCameraLoginId
        {
            get { return _GDZCCameraLoginId; }
            set { _GDZCCameraLoginId = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _GDZCCameraLoginId;

        /// <summary>
        /// 摄像头密码
        /// 相关的字段名: CameraPwd
        /// </summary>
        [DBKey("CameraPwd")]
        public string CameraPwd
        {
            get { return _CameraPwd; }
            set { _CameraPwd = value; }
        }
        /// <summary>
        /// Null until set. Its DBKey "CameraPwd" has no GDZC prefix, unlike the neighbouring camera
        /// options.
        /// </summary>
        private string _CameraPwd;

        /// <summary>
        /// 摄像头通道
        /// 相关的字段名: CameraChannel
        /// </summary>
        [DBKey("CameraChannel")]
        public int CameraChannel
        {
            get { return _CameraChannel; }
            set { _CameraChannel = value; }
        }
        /// <summary>
        /// Defaults to 0, so channel 0 is reported until a value is assigned.
        /// </summary>
        private int _CameraChannel;

        /// <summary>
        /// 视频上传处理URL
        /// 相关的字段名: VideoUploadUrl
        /// </summary>
        [DBKey("VideoUploadUrl")]
        public string VideoUploadUrl
        {
            get { return _VideoUploadUrl; }
            set { _VideoUploadUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _VideoUploadUrl;

        /// <summary>
        /// 保存过磅界面截图（测改）
        /// 相关的字段名: SaveWeighingScreen
        /// </summary>
        [DBKey("SaveWeighingScreen")]
        public bool SaveWeighingScreen
        {
            get { return _SaveWeighingScreen; }
            set { _SaveWeighingScreen = value; }
        }
        /// <summary>
        /// Starts true, so saving weighing-screen captures is on by default.
        /// </summary>
        private bool _SaveWeighingScreen = true;

        /// <summary>
        /// 启用视频水印
        /// 相关的字段名: EnableVideoWaterMark
        /// </summary>
        [DBKey("EnableVideoWaterMark")]
        public bool EnableVideoWaterMark
        {
            get { return _EnableVideoWaterMark; }
            set { _EnableVideoWaterMark = value; }
        }
        /// <summary>
        /// Defaults to false. The Overlay* options keep their values while watermarking is off.
        /// </summary>
        private bool _EnableVideoWaterMark;

        /// <summary>
        /// 视频水印文本格式
        /// 相关的字段名: OverlayTxt
        /// </summary>
        [DBKey("OverlayTxt")]
        public string OverlayText
        {
            // The DBKey string is "OverlayTxt", while the property is OverlayText.
            get { return _OverlayText; }
            set { _OverlayText = value; }
        }
        /// <summary>
        /// Starts as string.Empty, not null, so a new instance reports empty overlay text.
        /// </summary>
        private string _OverlayText = string.Empty;

        /// <summary>
        /// 视频打印水印字体名称
        /// 相关的字段名: OverlayFontName
        /// </summary>
        [DBKey("OverlayFontName")]
        public string OverlayFontName
        {
            get { return _OverlayFontName; }
            set { _OverlayFontName = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _OverlayFontName = StringCache.dc(-313417649);

        /// <summary>
        /// 视频水印字体大小
        /// 相关的字段名: OverlayFontSize
        /// </summary>
        [DBKey("OverlayFontSize")]
        public float OverlayFontSize
        {
            get { return _OverlayFontSize; }
            set { _OverlayFontSize = value; }
        }
        /// <summary>
        /// Starts at 20f; zero or negative sizes are not rejected.
        /// </summary>
        private float _OverlayFontSize = 20f;

        /// <summary>
        /// 视频打印水印颜色(-65536)
        /// 相关的字段名: OverlayColor
        /// </summary>
        [DBKey("OverlayColor")]
        public int OverlayFontColor
        {
            // The DBKey string is "OverlayColor", while the property is OverlayFontColor.
            get { return _OverlayFontColor; }
            set { _OverlayFontColor = value; }
        }
        /// <summary>
        /// Starts at -65536, whose 32-bit two's-complement pattern is 0xFFFF0000. The colour is
        /// therefore stored as a signed int and comes out negative when the top byte is set.
        /// </summary>
        private int _OverlayFontColor = -65536;

        /// <summary>
        /// 视频打印水印格式
        /// 相关的字段名: VideoOverlayTxt
        /// </summary>
        [DBKey("VideoOverlayTxt")]
        public string VideoOverlayText
        {
            // The DBKey string is "VideoOverlayTxt", while the property is VideoOverlayText.
            get { return _VideoOverlayText; }
            set { _VideoOverlayText = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _VideoOverlayText = StringCache.dc(-313417638);

        /// <summary>
        /// 图片路径
        /// 相关的字段名: EFPicturePath
        /// </summary>
        [DBKey("EFPicturePath")]
        public string EFPicturePath
        {
            get { return _EFPicturePath; }
            set { _EFPicturePath = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _EFPicturePath = StringCache.dc(-313417665);

        /// <summary>
        /// 视频路径
        /// 相关的字段名: EFVideoPath
        /// </summary>
        [DBKey("EFVideoPath")]
        public string EFVideoPath
        {
            get { return _EFVideoPath; }
            set { _EFVideoPath = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _EFVideoPath = StringCache.dc(-313417511);

        /// <summary>
        /// 是否保存业主表
        /// 相关的字段名: SaveYZTable
        /// </summary>
        [DBKey("SaveYZTable")]
        public bool SaveYZTable
        {
            get { return _SaveYZTable; }
            set { _SaveYZTable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SaveYZTable;

        /// <summary>
        /// 是否自动删除卡表
        /// 相关的字段名: IsDeleteTempCard
        /// </summary>
        [DBKey("IsDeleteTempCard")]
        public bool IsDeleteTempCard
        {
            get { return _IsDeleteTempCard; }
            set { _IsDeleteTempCard = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsDeleteTempCard;

        /// <summary>
        /// 启用司机管理
        /// 相关的字段名: IsStartCardManage
        /// </summary>
        [DBKey("IsStartCardManage")]
        public bool CarFileEnable
        {
            // The DBKey string is "IsStartCardManage", while the property is CarFileEnable.
            get { return _CarFileEnable; }
            set { _CarFileEnable = value; }
        }
        /// <summary>
        /// Defaults to false. The SaveTareToCarFile, SaveAxleToCarFile and SaveToCarFile flags
        /// below are not cleared when this is off.
        /// </summary>
        private bool _CarFileEnable;

        /// <summary>
        /// 重置皮重时保存到车档案
        /// 相关的字段名: IsResetTareWeight
        /// </summary>
        [DBKey("IsResetTareWeight")]
        public bool SaveTareToCarFile
        {
            // The DBKey string is "IsResetTareWeight", while the property is SaveTareToCarFile.
            get { return _SaveTareToCarFile; }
            set { _SaveTareToCarFile = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SaveTareToCarFile;

        /// <summary>
        /// 保存轴重记录到车辆档案
        /// 相关的字段名: SaveAxleToCarFile
        /// </summary>
        [DBKey("SaveAxleToCarFile")]
        public bool SaveAxleToCarFile
        {
            get { return _SaveAxleToCarFile; }
            set { _SaveAxleToCarFile = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SaveAxleToCarFile;

        /// <summary>
        /// 保存记录到车辆档案
        /// 相关的字段名: SaveToCarFile
        /// </summary>
        [DBKey("SaveToCarFile")]
        public bool SaveToCarFile
        {
            get { return _SaveToCarFile; }
            set { _SaveToCarFile = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SaveToCarFile;

        /// <summary>
        /// 过磅车辆无车辆档案弹预警窗口
        /// 相关的字段名: NotCarFileToWarning
        /// </summary>
        [DBKey("NotCarFileToWarning")]
        public bool NotCarFileToWarning
        {
            get { return _NotCarFileToWarning; }
            set { _NotCarFileToWarning = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _NotCarFileToWarning;

        /// <summary>
        /// 过磅识别（MergeList方法）
        /// 相关的字段名: StandardMerge
        /// </summary>
        [DBKey("StandardMerge")]
        public bool StandardMerge
        {
            get { return _StandardMerge; }
            set { _StandardMerge = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _StandardMerge;

        /// <summary>
        /// 手动过磅识别（MergeList方法）
        /// 相关的字段名: StandardMergeWPC
        /// </summary>
        [DBKey("StandardMergeWPC")]
        public bool StandardMergeWPC
        {
            get { return _StandardMergeWPC; }
            set { _StandardMergeWPC = value; }
        }
        /// <summary>
        /// Defaults to false, independent of StandardMerge.
        /// </summary>
        private bool _StandardMergeWPC;

        /// <summary>
        /// 过磅匹配上次记录称重
        /// 相关的字段名: IsmatchingLastRecord
        /// </summary>
        [DBKey("IsmatchingLastRecord")]
        public bool IsMatchingLastRecord
        {
            // The DBKey string is "IsmatchingLastRecord", with a lower-case m.
            get { return _IsMatchingLastRecord; }
            set { _IsMatchingLastRecord = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsMatchingLastRecord;

        /// <summary>
        /// 匹配时间间隔（秒）
        /// 相关的字段名: IsmatchingLastRecordTime
        /// </summary>
        [DBKey("IsmatchingLastRecordTime")]
        public int MatchingLastRecordTime
        {
            // The DBKey string is "IsmatchingLastRecordTime", even though the property is an int
            // named MatchingLastRecordTime.
            get { return _MatchingLastRecordTime; }
            set { _MatchingLastRecordTime = value; }
        }
        /// <summary>
        /// Defaults to 0 seconds because there is no initializer.
        /// </summary>
        private int _MatchingLastRecordTime;

        /// <summary>
        /// 启用进出长过磅，包含磅重类型为列表，名称为入口、出口的选项，进出长必须选择类型
        /// 相关的字段名: IsInOut
        /// </summary>
        [DBKey("IsInOut")]
        public bool IsInOut
        {
            get { return _IsInOut; }
            set { _IsInOut = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsInOut;

        /// <summary>
        /// 是否启动锁屏
        /// 相关的字段名: ISLock
        /// </summary>
        [DBKey("ISLock")]
        public bool ScreenLock
        {
            // The DBKey string is "ISLock", in upper case, while the property is ScreenLock.
            get { return _ScreenLock; }
            set { _ScreenLock = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ScreenLock;

        /// <summary>
        /// 自定义图片索引
        /// 相关的字段名: LockImageIndex
        /// </summary>
        [DBKey("LockImageIndex")]
        public int LockImageIndex
        {
            get { return _LockImageIndex; }
            set { _LockImageIndex = value; }
        }
        /// <summary>
        /// Starts at 1. Any int is accepted, whether or not an image exists for it.
        /// </summary>
        private int _LockImageIndex = 1;

        /// <summary>
        /// 启用起云人脸
        /// 相关的字段名: EnableQYFace
        /// </summary>
        [DBKey("EnableQYFace")]
        public bool EnableQYFace
        {
            get { return _EnableQYFace; }
            set { _EnableQYFace = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _EnableQYFace;

        /// <summary>
        /// 是否启用显示绘制识别区域
        /// 相关的字段名: DrawCameraRecgizeArea
        /// </summary>
        [DBKey("DrawCameraRecgizeArea")]
        public bool DrawCameraRecgizeArea
        {
            get { return _DrawCameraRecgizeArea; }
            set { _DrawCameraRecgizeArea = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _DrawCameraRecgizeArea;

        /// <summary>
        /// 启用车牌过滤处理
        /// 相关的字段名: FilterCarNumber
        /// </summary>
        [DBKey("FilterCarNumber")]
        public bool FilterCarNumber
        {
            get { return _FilterCarNumber; }
            set { _FilterCarNumber = value; }
        }
        /// <summary>
        /// Defaults to false. PlateFormat keeps its value while filtering is off.
        /// </summary>
        private bool _FilterCarNumber;

        /// <summary>
        /// 车牌格式
        /// 相关的字段名: PlateFormat
        /// </summary>
        [DBKey("PlateFormat")]
        public string PlateFormat
        {
            get { return _PlateFormat; }
            set { _PlateFormat = value; }
        }
        /// <summary>
        /// Null until set, so no plate format applies until one is assigned.
        /// </summary>
        private string _PlateFormat;

        /// <summary>
        /// 无牌车过滤
        /// 相关的字段名: NotClearTextOnPlate
        /// </summary>
        [DBKey("NotClearTextOnPlate")]
        public bool NotClearTextOnPlate
        {
            get { return _NotClearTextOnPlate; }
            set { _NotClearTextOnPlate = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _NotClearTextOnPlate;

        /// <summary>
        /// 识牌认别后认别无牌车
        /// 相关的字段名: IsSetNoNumber
        /// </summary>
        [DBKey("IsSetNoNumber")]
        public bool IsSetNoNumber
        {
            get { return _IsSetNoNumber; }
            set { _IsSetNoNumber = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsSetNoNumber;

        /// <summary>
        /// 设置无牌车间隔秒数
        /// 相关的字段名: SetNoNumberSeconds
        /// </summary>
        [DBKey("SetNoNumberSeconds")]
        public int SetNoNumberSeconds
        {
            get { return _SetNoNumberSeconds; }
            set { _SetNoNumberSeconds = value; }
        }
        /// <summary>
        /// Starts at 5 seconds.
        /// </summary>
        private int _SetNoNumberSeconds = 5;

        /// <summary>
        /// 允许最多一位错牌进行匹配
        /// 相关的字段名: IsMathCarNoOneWorng
        /// </summary>
        [DBKey("IsMathCarNoOneWorng")]
        public bool MatchOneWrongNum
        {
            // The DBKey string is "IsMathCarNoOneWorng", spelled as given, so the key must be
            // copied exactly.
            get { return _MatchOneWrongNum; }
            set { _MatchOneWrongNum = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _MatchOneWrongNum;

        /// <summary>
        /// 允许最多二位错牌进行匹配
        /// 相关的字段名: IsMathCarNoTwoWorng
        /// </summary>
        [DBKey("IsMathCarNoTwoWorng")]
        public bool MatchTwoWrongNum
        {
            // The DBKey string is "IsMathCarNoTwoWorng", spelled as given.
            get { return _MatchTwoWrongNum; }
            set { _MatchTwoWrongNum = value; }
        }
        /// <summary>
        /// Defaults to false. This flag and MatchOneWrongNum can both be true, because nothing here
        /// makes them exclusive.
        /// </summary>
        private bool _MatchTwoWrongNum;

        /// <summary>
        /// 读卡时查询的方式（true=收到读卡信号才查询,false=读卡做拿网口数据匹配）
        /// 相关的字段名: IsGetCardWithSignal
        /// </summary>
        [DBKey("IsGetCardWithSignal")]
        public bool ReadCardOnSignal
        {
            // The DBKey string is "IsGetCardWithSignal", while the property is ReadCardOnSignal.
            get { return _ReadCardOnSignal; }
            set { _ReadCardOnSignal = value; }
        }
        /// <summary>
        /// Defaults to false, the network-matching choice described in the summary.
        /// </summary>
        private bool _ReadCardOnSignal;

        /// <summary>
        /// 重置处理:M50重置皮重，HYSMT重置皮重重量
        /// 相关的字段名: IsReSetPlate
        /// </summary>
        [DBKey("IsReSetPlate")]
        public bool IsReSetPlate
        {
            get { return _IsReSetPlate; }
            set { _IsReSetPlate = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsReSetPlate;

        /// <summary>
        /// 超限复核
        /// 相关的字段名: IsOverloadManualCheck
        /// </summary>
        [DBKey("IsOverloadManualCheck")]
        public bool IsOverloadManualCheck
        {
            get { return _IsOverloadManualCheck; }
            set { _IsOverloadManualCheck = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsOverloadManualCheck;

        /// <summary>
        /// 是否启用了车辆白名单功能
        /// 相关的字段名: EnableAccessWhiteList
        /// </summary>
        [DBKey("EnableAccessWhiteList")]
        public bool EnableAccessWhiteList
        {
            get { return _EnableAccessWhiteList; }
            set { _EnableAccessWhiteList = value; }
        }
        /// <summary>
        /// Defaults to false. It is a different option from WhitelistEnable, which uses the key
        /// "IsWhiteList".
        /// </summary>
        private bool _EnableAccessWhiteList;

        /// <summary>
        /// 流水编号自动增长位数
        /// 相关的字段名: SerialNumberCnt
        /// </summary>
        [DBKey("SerialNumberCnt")]
        public int SerialNumberCnt
        {
            get { return _SerialNumberCnt; }
            set { _SerialNumberCnt = value; }
        }
        /// <summary>
        /// Defaults to 0 because there is no initializer.
        /// </summary>
        private int _SerialNumberCnt;

        /// <summary>
        /// 启用串口日志
        /// 相关的字段名: IsWriteComLog
        /// </summary>
        [DBKey("IsWriteComLog")]
        public bool IsWriteComLog
        {
            get { return _IsWriteComLog; }
            set { _IsWriteComLog = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsWriteComLog;

        /// <summary>
        /// 启用YTZC日志
        /// 相关的字段名: IsWritePriberaLog
        /// </summary>
        [DBKey("IsWritePriberaLog")]
        public bool IsWritePriberaLog
        {
            get { return _IsWritePriberaLog; }
            set { _IsWritePriberaLog = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsWritePriberaLog;

        /// <summary>
        /// 扫码充值后自动扣款
        /// 相关的字段名: IsRechangeDeduct
        /// </summary>
        [DBKey("IsRechangeDeduct")]
        public bool IsRechangeDeduct
        {
            get { return _IsRechangeDeduct; }
            set { _IsRechangeDeduct = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsRechangeDeduct;

        /// <summary>
        /// 支付充值扣款页面是否可编辑扣款金额
        /// 相关的字段名: InputRechartDeductAmount
        /// </summary>
        [DBKey("InputRechartDeductAmount")]
        public bool InputRechartDeductAmount
        {
            get { return _InputRechartDeductAmount; }
            set { _InputRechartDeductAmount = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _InputRechartDeductAmount;

        /// <summary>
        /// 启用支付功能
        /// 相关的字段名: PaymentEnabled
        /// </summary>
        [DBKey("PaymentEnabled")]
        public bool PaymentEnabled
        {
            get { return _PaymentEnabled; }
            set { _PaymentEnabled = value; }
        }
        /// <summary>
        /// Defaults to false. The Payment* connection strings below keep their values while payment
        /// is off.
        /// </summary>
        private bool _PaymentEnabled;

        /// <summary>
        /// 每次支付的金额
        /// 相关的字段名: PaymentPrice
        /// </summary>
        [DBKey("PaymentPrice")]
        public decimal PaymentPrice
        {
            get { return _PaymentPrice; }
            set { _PaymentPrice = value; }
        }
        /// <summary>
        /// Set from new decimal(0.001), which converts the double to the decimal 0.001. That
        /// constructor rounds to about 15 significant digits, so this value comes through exactly.
        /// </summary>
        private decimal _PaymentPrice = new decimal(0.001);

        /// <summary>
        /// 到站扣款最低金额
        /// 相关的字段名: MinPaymentAmount
        /// </summary>
        [DBKey("MinPaymentAmount")]
        public decimal MinPaymentAmount
        {
            get { return _MinPaymentAmount; }
            set { _MinPaymentAmount = value; }
        }
        /// <summary>
        /// Set from new decimal(5), an exact integer conversion to 5.
        /// </summary>
        private decimal _MinPaymentAmount = new decimal(5);

        /// <summary>
        /// 系统授权码
        /// 相关的字段名: PaymentCode
        /// </summary>
        [DBKey("PaymentCode")]
        public string PaymentCode
        {
            get { return _PaymentCode; }
            set { _PaymentCode = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PaymentCode;

        /// <summary>
        /// 组织设备ID
        /// 相关的字段名: PaymentDeviceId
        /// </summary>
        [DBKey("PaymentDeviceId")]
        public string PaymentDeviceId
        {
            get { return _PaymentDeviceId; }
            set { _PaymentDeviceId = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PaymentDeviceId;

        /// <summary>
        /// 设备序列号
        /// 相关的字段名: PaymentTerminalSN
        /// </summary>
        [DBKey("PaymentTerminalSN")]
        public string PaymentTerminalSN
        {
            get { return _PaymentTerminalSN; }
            set { _PaymentTerminalSN = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PaymentTerminalSN;

        /// <summary>
        /// 设备名称
        /// 相关的字段名: PaymentTerminalName
        /// </summary>
        [DBKey("PaymentTerminalName")]
        public string PaymentTerminalName
        {
            get { return _PaymentTerminalName; }
            set { _PaymentTerminalName = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PaymentTerminalName;

        /// <summary>
        /// APISECRET
        /// 相关的字段名: PaymentApiSecret
        /// </summary>
        [DBKey("PaymentApiSecret")]
        public string PaymentApiSecret
        {
            get { return _PaymentApiSecret; }
            set { _PaymentApiSecret = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PaymentApiSecret;

        /// <summary>
        /// API序列号
        /// 相关的字段名: PaymentApiSN
        /// </summary>
        [DBKey("PaymentApiSN")]
        public string PaymentApiSN
        {
            get { return _PaymentApiSN; }
            set { _PaymentApiSN = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PaymentApiSN;

        /// <summary>
        /// 最后签到时间
        /// 相关的字段名: LastCheckIn
        /// </summary>
        [DBKey("LastCheckIn")]
        public string LastCheckIn
        {
            get { return _LastCheckIn; }
            set { _LastCheckIn = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc. The check-in time is held as text, so comparing
        /// two values compares strings unless they are parsed first.
        /// </summary>
        private string _LastCheckIn = StringCache.dc(-313417503);

        /// <summary>
        /// 支付接口激活
        /// 相关的字段名: PaymentActivate
        /// </summary>
        [DBKey("PaymentActivate")]
        public bool PaymentActivate
        {
            get { return _PaymentActivate; }
            set { _PaymentActivate = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _PaymentActivate;

        /// <summary>
        /// 按吨保存技术
        /// 相关的字段名: IsSaveDataIsTon
        /// </summary>
        [DBKey("IsSaveDataIsTon")]
        public bool SaveInTons
        {
            // The DBKey string is "IsSaveDataIsTon", while the property is SaveInTons.
            get { return _SaveInTons; }
            set { _SaveInTons = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SaveInTons;

        /// <summary>
        /// 地磅状态显示
        /// 相关的字段名: IsPlatformWeighing
        /// </summary>
        [DBKey("IsPlatformWeighing")]
        public bool IsPlatformWeighing
        {
            get { return _IsPlatformWeighing; }
            set { _IsPlatformWeighing = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsPlatformWeighing;

        /// <summary>
        /// 保存流水号
        /// 相关的字段名: IsSerialNoPrefix
        /// </summary>
        [DBKey("IsSerialNoPrefix")]
        public bool IsSerialNoPrefix
        {
            get { return _IsSerialNoPrefix; }
            set { _IsSerialNoPrefix = value; }
        }
        /// <summary>
        /// Defaults to false. SerialNoPrefix keeps its value while this flag is off.
        /// </summary>
        private bool _IsSerialNoPrefix;

        /// <summary>
        /// 流水号前缀
        /// 相关的字段名: SerialNoPrefix
        /// </summary>
        [DBKey("SerialNoPrefix")]
        public string SerialNoPrefix
        {
            get { return _SerialNoPrefix; }
            set { _SerialNoPrefix = value; }
        }
        /// <summary>
        /// Starts as string.Empty, so a new instance reports an empty prefix rather than null.
        /// </summary>
        private string _SerialNoPrefix = string.Empty;

        /// <summary>
        /// 自动开启红外
        /// 相关的字段名: IsOpenInfraRed
        /// </summary>
        [DBKey("IsOpenInfraRed")]
        public bool IsOpenInfraRed
        {
            get { return _IsOpenInfraRed; }
            set { _IsOpenInfraRed = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsOpenInfraRed;

        /// <summary>
        /// 启用单个读卡器
        /// 相关的字段名: SingleCardReaderMode
        /// </summary>
        [DBKey("SingleCardReaderMode")]
        public bool SingleCardReaderMode
        {
            get { return _SingleCardReaderMode; }
            set { _SingleCardReaderMode = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _SingleCardReaderMode;

        /// <summary>
        /// 反转车牌字符串
        /// 相关的字段名: ReverseCardNumber
        /// </summary>
        [DBKey("ReverseCardNumber")]
        public bool ReverseCardNumber
        {
            get { return _ReverseCardNumber; }
            set { _ReverseCardNumber = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ReverseCardNumber;

        /// <summary>
        /// 启用以太网读取PLC
        /// 相关的字段名: PLCEthernet_Enble
        /// </summary>
        [DBKey("PLCEthernet_Enble")]
        public bool PLCEthernet_Enble
        {
            // The DBKey string is "PLCEthernet_Enble", spelled as given; the property uses the
            // same spelling.
            get { return _PLCEthernet_Enble; }
            set { _PLCEthernet_Enble = value; }
        }
        /// <summary>
        /// Starts true, so reading over Ethernet is on by default even though
        /// PLCEthernet_Com*Device start null.
        /// </summary>
        private bool _PLCEthernet_Enble = true;

        /// <summary>
        /// 型号
        /// 相关的字段名: PLCEthernet_Model
        /// </summary>
        [DBKey("PLCEthernet_Model")]
        public string PLCEthernet_Model
        {
            get { return _PLCEthernet_Model; }
            set { _PLCEthernet_Model = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _PLCEthernet_Model = StringCache.dc(-313417486);

        /// <summary>
        /// 通讯IP
        /// 相关的字段名: PLCEthernet_IP
        /// </summary>
        [DBKey("PLCEthernet_IP")]
        public string PLCEthernet_IP
        {
            get { return _PLCEthernet_IP; }
            set { _PLCEthernet_IP = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc with the same argument used for FaceR_MiddlewareIP
        /// and FaceR_ReceiveIP.
        /// </summary>
        private string _PLCEthernet_IP = StringCache.dc(-313417587);

        /// <summary>
        /// 端口号
        /// 相关的字段名: PLCEthernet_Port
        /// </summary>
        [DBKey("PLCEthernet_Port")]
        public int PLCEthernet_Port
        {
            get { return _PLCEthernet_Port; }
            set { _PLCEthernet_Port = value; }
        }
        /// <summary>
        /// Starts at 502. The setter accepts any int, including values outside the 0 to 65535 port
        /// range.
        /// </summary>
        private int _PLCEthernet_Port = 502;

        /// <summary>
        /// 串口设备1
        /// 相关的字段名: PLCEthernet_Com1Device
        /// </summary>
        [DBKey("PLCEthernet_Com1Device")]
        public string PLCEthernet_Com1Device
        {
            get { return _PLCEthernet_Com1Device; }
            set { _PLCEthernet_Com1Device = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PLCEthernet_Com1Device;

        /// <summary>
        /// 串口设备2
        /// 相关的字段名: PLCEthernet_Com2Device
        /// </summary>
        [DBKey("PLCEthernet_Com2Device")]
        public string PLCEthernet_Com2Device
        {
            get { return _PLCEthernet_Com2Device; }
            set { _PLCEthernet_Com2Device = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PLCEthernet_Com2Device;

        /// <summary>
        /// 串口设备3
        /// 相关的字段名: PLCEthernet_Com3Device
        /// </summary>
        [DBKey("PLCEthernet_Com3Device")]
        public string PLCEthernet_Com3Device
        {
            get { return _PLCEthernet_Com3Device; }
            set { _PLCEthernet_Com3Device = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _PLCEthernet_Com3Device;

        /// <summary>
        /// 启用中台人脸识别
        /// 相关的字段名: FaceR_Enble
        /// </summary>
        [DBKey("FaceR_Enble")]
        public bool FaceR_Enble
        {
            get { return _FaceR_Enble; }
            set { _FaceR_Enble = value; }
        }
        /// <summary>
        /// Defaults to false. The FaceR_* connection defaults below are still assigned while this
        /// flag is off.
        /// </summary>
        private bool _FaceR_Enble;

        /// <summary>
        /// 型号
        /// 相关的字段名: FaceR_Model
        /// </summary>
        [DBKey("FaceR_Model")]
        public string FaceR_Model
        {
            get { return _FaceR_Model; }
            set { _FaceR_Model = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _FaceR_Model = StringCache.dc(-313417571);

        /// <summary>
        /// 中台ip
        /// 相关的字段名: FaceR_MiddlewareIP
        /// </summary>
        [DBKey("FaceR_MiddlewareIP")]
        public string FaceR_MiddlewareIP
        {
            get { return _FaceR_MiddlewareIP; }
            set { _FaceR_MiddlewareIP = value; }
        }
        /// <summary>
        /// The default uses the same StringCache.dc argument as PLCEthernet_IP and FaceR_ReceiveIP,
        /// but each option has its own key.
        /// </summary>
        private string _FaceR_MiddlewareIP = StringCache.dc(-313417587);

        /// <summary>
        /// 
        /// 相关的字段名: FaceR_MiddlewarePort
        /// </summary>
        [DBKey("FaceR_MiddlewarePort")]
        public int FaceR_MiddlewarePort
        {
            get { return _FaceR_MiddlewarePort; }
            set { _FaceR_MiddlewarePort = value; }
        }
        /// <summary>
        /// Starts at 13334.
        /// </summary>
        private int _FaceR_MiddlewarePort = 13334;

        /// <summary>
        /// 
        /// 相关的字段名: FaceR_ClientID
        /// </summary>
        [DBKey("FaceR_ClientID")]
        public string FaceR_ClientID
        {
            get { return _FaceR_ClientID; }
            set { _FaceR_ClientID = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _FaceR_ClientID = StringCache.dc(-313417562);

        /// <summary>
        /// 
        /// 相关的字段名: FaceR_ClientSecret
        /// </summary>
        [DBKey("FaceR_ClientSecret")]
        public string FaceR_ClientSecret
        {
            get { return _FaceR_ClientSecret; }
            set { _FaceR_ClientSecret = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _FaceR_ClientSecret = StringCache.dc(-313417547);

        /// <summary>
        /// 
        /// 相关的字段名: FaceR_ReceiveIP
        /// </summary>
        [DBKey("FaceR_ReceiveIP")]
        public string FaceR_ReceiveIP
        {
            get { return _FaceR_ReceiveIP; }
            set { _FaceR_ReceiveIP = value; }
        }
        /// <summary>
        /// The default uses the same StringCache.dc argument as FaceR_MiddlewareIP.
        /// </summary>
        private string _FaceR_ReceiveIP = StringCache.dc(-313417587);

        /// <summary>
        /// 
        /// 相关的字段名: FaceR_ReceivePort
        /// </summary>
        [DBKey("FaceR_ReceivePort")]
        public int FaceR_ReceivePort
        {
            get { return _FaceR_ReceivePort; }
            set { _FaceR_ReceivePort = value; }
        }
        /// <summary>
        /// Starts at 9876, different from FaceR_MiddlewarePort's 13334.
        /// </summary>
        private int _FaceR_ReceivePort = 9876;

        /// <summary>
        /// 人脸上传记录表名
        /// 相关的字段名: FaceR_PresetTable
        /// </summary>
        [DBKey("FaceR_PresetTable")]
        public string FaceR_PresetTable
        {
            get { return _FaceR_PresetTable; }
            set { _FaceR_PresetTable = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc; the table name is held as text.
        /// </summary>
        private string _FaceR_PresetTable = StringCache.dc(-313417380);

        /// <summary>
        /// 是否有出入口
        /// 相关的字段名: IsEntranceGuard
        /// </summary>
        [DBKey("IsEntranceGuard")]
        public bool HasEntranceGuard
        {
            // The DBKey string is "IsEntranceGuard", while the property is HasEntranceGuard.
            get { return _HasEntranceGuard; }
            set { _HasEntranceGuard = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _HasEntranceGuard;

        /// <summary>
        /// 启用时间超时
        /// 相关的字段名: CHBEntranceGuardDataTime
        /// </summary>
        [DBKey("CHBEntranceGuardDataTime")]
        public bool EntranceTimeEnable
        {
            // The DBKey string is "CHBEntranceGuardDataTime", while the property is
            // EntranceTimeEnable.
            get { return _EntranceTimeEnable; }
            set { _EntranceTimeEnable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _EntranceTimeEnable;

        /// <summary>
        /// 超时时间
        /// 相关的字段名: EntranceGuardDataTime
        /// </summary>
        [DBKey("EntranceGuardDataTime")]
        public int EntranceGuardDataTime
        {
            get { return _EntranceGuardDataTime; }
            set { _EntranceGuardDataTime = value; }
        }
        /// <summary>
        /// Defaults to 0, so the timeout length is zero until it is set, even with
        /// EntranceTimeEnable on.
        /// </summary>
        private int _EntranceGuardDataTime;

        /// <summary>
        /// 启用设备照片复制
        /// 相关的字段名: CopyPictureFromEntranceGuard
        /// </summary>
        [DBKey("CopyPictureFromEntranceGuard")]
        public bool CopyPictureFromEntranceGuard
        {
            get { return _CopyPictureFromEntranceGuard; }
            set { _CopyPictureFromEntranceGuard = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _CopyPictureFromEntranceGuard;

        /// <summary>
        /// 供应商同步时间
        /// 相关的字段名: ZD_Supplier_LastTime
        /// </summary>
        [DBKey("ZD_Supplier_LastTime")]
        public string ZD_Supplier_LastTime
        {
            get { return _ZD_Supplier_LastTime; }
            set { _ZD_Supplier_LastTime = value; }
        }
        /// <summary>
        /// Null until set. The ZD_*_LastTime values are stored as strings, so ordering them needs
        /// parsing, not string comparison.
        /// </summary>
        private string _ZD_Supplier_LastTime;

        /// <summary>
        /// 物料同步时间
        /// 相关的字段名: ZD_Material_LastTime
        /// </summary>
        [DBKey("ZD_Material_LastTime")]
        public string ZD_Material_LastTime
        {
            get { return _ZD_Material_LastTime; }
            set { _ZD_Material_LastTime = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZD_Material_LastTime;

        /// <summary>
        /// 发货单位同步时间
        /// 相关的字段名: ZD_Consignee_LastTime
        /// </summary>
        [DBKey("ZD_Consignee_LastTime")]
        public string ZD_Consignee_LastTime
        {
            get { return _ZD_Consignee_LastTime; }
            set { _ZD_Consignee_LastTime = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZD_Consignee_LastTime;

        /// <summary>
        /// 项目同步时间
        /// 相关的字段名: ZD_Project_LastTime
        /// </summary>
        [DBKey("ZD_Project_LastTime")]
        public string ZD_Project_LastTime
        {
            get { return _ZD_Project_LastTime; }
            set { _ZD_Project_LastTime = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZD_Project_LastTime;

        /// <summary>
        /// 采购订单同步时间
        /// 相关的字段名: ZD_Purchase_LastTime
        /// </summary>
        [DBKey("ZD_Purchase_LastTime")]
        public string ZD_Purchase_LastTime
        {
            get { return _ZD_Purchase_LastTime; }
            set { _ZD_Purchase_LastTime = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZD_Purchase_LastTime;

        /// <summary>
        /// 任务单同步时间
        /// 相关的字段名: ZD_Task_LastTime
        /// </summary>
        [DBKey("ZD_Task_LastTime")]
        public string ZD_Task_LastTime
        {
            get { return _ZD_Task_LastTime; }
            set { _ZD_Task_LastTime = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZD_Task_LastTime;

        /// <summary>
        /// 运输单同步时间
        /// 相关的字段名: ZD_Order_LastTime
        /// </summary>
        [DBKey("ZD_Order_LastTime")]
        public string ZD_Order_LastTime
        {
            // The key string differs from ZD_Task_LastTime's above, so each property has its own
            // stored key.
            get { return _ZD_Order_LastTime; }
            set { _ZD_Order_LastTime = value; }
        }
        /// <summary>
        /// Null until set, like the other ZD_*_LastTime strings.
        /// </summary>
        private string _ZD_Order_LastTime;

        /// <summary>
        /// 启用车辆信息采集
        /// 相关的字段名: VehicleInfoCollectionEnable
        /// </summary>
        [DBKey("VehicleInfoCollectionEnable")]
        public bool VehicleInfoCollectionEnable
        {
            get { return _VehicleInfoCollectionEnable; }
            set { _VehicleInfoCollectionEnable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _VehicleInfoCollectionEnable;

        /// <summary>
        /// 车辆信息采集IP
        /// 相关的字段名: VehicleInfoCollectionIP
        /// </summary>
        [DBKey("VehicleInfoCollectionIP")]
        public string VehicleInfoCollectionIP
        {
            get { return _VehicleInfoCollectionIP; }
            set { _VehicleInfoCollectionIP = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _VehicleInfoCollectionIP;

        /// <summary>
        /// 车辆信息采集端口
        /// 相关的字段名: VehicleInfoCollectionPort
        /// </summary>
        [DBKey("VehicleInfoCollectionPort")]
        public int VehicleInfoCollectionPort
        {
            get { return _VehicleInfoCollectionPort; }
            set { _VehicleInfoCollectionPort = value; }
        }
        /// <summary>
        /// Defaults to 0 because there is no initializer.
        /// </summary>
        private int _VehicleInfoCollectionPort;

        /// <summary>
        /// 保持自动使用管理员登录
        /// 相关的字段名: AutoRoot
        /// </summary>
        [DBKey("AutoRoot")]
        public bool AutoRoot
        {
            get { return _AutoRoot; }
            set { _AutoRoot = value; }
        }
        /// <summary>
        /// The explicit false is the same value a bool field gets without an initializer.
        /// </summary>
        private bool _AutoRoot = false;

        /// <summary>
        /// 保存普通日志到每日文件
        /// 相关的字段名: IsDayLog
        /// </summary>
        [DBKey("IsDayLog")]
        public bool IsDayLog
        {
            get { return _IsDayLog; }
            set { _IsDayLog = value; }
        }
        /// <summary>
        /// Starts true, so daily log files are on by default.
        /// </summary>
        private bool _IsDayLog = true;

        /// <summary>
        /// 重置时关闸
        /// 相关的字段名: IsReSetAndCloseGate
        /// </summary>
        [DBKey("IsReSetAndCloseGate")]
        public bool CloseGateWhenResetting
        {
            // The DBKey string is "IsReSetAndCloseGate", while the property is
            // CloseGateWhenResetting.
            get { return _CloseGateWhenResetting; }
            set { _CloseGateWhenResetting = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _CloseGateWhenResetting;

        /// <summary>
        /// 启用预约一车多单
        /// 相关的字段名: IsOrderMaintain
        /// </summary>
        [DBKey("IsOrderMaintain")]
        public bool IsOrderMaintain
        {
            get { return _IsOrderMaintain; }
            set { _IsOrderMaintain = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsOrderMaintain;

        /// <summary>
        /// 车辆预约提示
        /// 相关的字段名: IsOrderPrompt
        /// </summary>
        [DBKey("IsOrderPrompt")]
        public bool IsOrderPrompt
        {
            get { return _IsOrderPrompt; }
            set { _IsOrderPrompt = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsOrderPrompt;

        /// <summary>
        /// 一车多单预约提示
        /// 相关的字段名: OrderQuantityPrompt
        /// </summary>
        [DBKey("OrderQuantityPrompt")]
        public int OrderQuantityPrompt
        {
            get { return _OrderQuantityPrompt; }
            set { _OrderQuantityPrompt = value; }
        }
        /// <summary>
        /// Defaults to 0.
        /// </summary>
        private int _OrderQuantityPrompt;

        /// <summary>
        /// 进出场装载限制
        /// 相关的字段名: IsOrificeLoading
        /// </summary>
        [DBKey("IsOrificeLoading")]
        public bool IsOrificeLoading
        {
            get { return _IsOrificeLoading; }
            set { _IsOrificeLoading = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsOrificeLoading;

        /// <summary>
        /// 无车牌号码不能称重
        /// 相关的字段名: IsNoCarNumNotWeight
        /// </summary>
        [DBKey("IsNoCarNumNotWeight")]
        public bool NoCarNumNotWeight
        {
            // The DBKey string is "IsNoCarNumNotWeight", while the property is NoCarNumNotWeight.
            get { return _NoCarNumNotWeight; }
            set { _NoCarNumNotWeight = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _NoCarNumNotWeight;

        /// <summary>
        /// 是否使用中控仪表
        /// 相关的字段名: IsBRIDATIXInstrument
        /// </summary>
        [DBKey("IsBRIDATIXInstrument")]
        public bool IsBRIDATIXInstrument
        {
            get { return _IsBRIDATIXInstrument; }
            set { _IsBRIDATIXInstrument = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsBRIDATIXInstrument;

        /// <summary>
        /// 启用设备异常报警
        /// 相关的字段名: IsEquipmentAbnormalAlarm
        /// </summary>
        [DBKey("IsEquipmentAbnormalAlarm")]
        public bool IsEquipmentAbnormalAlarm
        {
            get { return _IsEquipmentAbnormalAlarm; }
            set { _IsEquipmentAbnormalAlarm = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsEquipmentAbnormalAlarm;

        /// <summary>
        /// 启动
        /// 相关的字段名: MqttEnable
        /// </summary>
        [DBKey("MqttEnable")]
        public bool MqttEnable
        {
            get { return _MqttEnable; }
            set { _MqttEnable = value; }
        }
        /// <summary>
        /// Defaults to false. The Mqtt* connection options keep their values while this flag is
        /// off.
        /// </summary>
        private bool _MqttEnable;

        /// <summary>
        /// Mqtt地址
        /// 相关的字段名: MqttUrl
        /// </summary>
        [DBKey("MqttUrl")]
        public string MqttUrl
        {
            get { return _MqttUrl; }
            set { _MqttUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _MqttUrl;

        /// <summary>
        /// Mqtt图片
        /// 相关的字段名: MqttPictureUrl
        /// </summary>
        [DBKey("MqttPictureUrl")]
        public string MqttPictureUrl
        {
            get { return _MqttPictureUrl; }
            set { _MqttPictureUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _MqttPictureUrl;

        /// <summary>
        /// Mqtt端口
        /// 相关的字段名: MqttPort
        /// </summary>
        [DBKey("MqttPort")]
        public int MqttPort
        {
            get { return _MqttPort; }
            set { _MqttPort = value; }
        }
        /// <summary>
        /// Defaults to 0, so no port is set until a value is assigned.
        /// </summary>
        private int _MqttPort;

        /// <summary>
        /// Mqtt用户名
        /// 相关的字段名: MqttUserName
        /// </summary>
        [DBKey("MqttUserName")]
        public string MqttUserName
        {
            get { return _MqttUserName; }
            set { _MqttUserName = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _MqttUserName;

        /// <summary>
        /// Mqtt密码
        /// 相关的字段名: MqttPassword
        /// </summary>
        [DBKey("MqttPassword")]
        public string MqttPassword
        {
            get { return _MqttPassword; }
            set { _MqttPassword = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _MqttPassword;

        /// <summary>
        /// 以后皮重处理当毛重处理
        /// 相关的字段名: IsGetTareToStandard
        /// </summary>
        [DBKey("IsGetTareToStandard")]
        public bool GetTareToStandard
        {
            // The DBKey string is "IsGetTareToStandard", while the property is GetTareToStandard.
            get { return _GetTareToStandard; }
            set { _GetTareToStandard = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _GetTareToStandard;

        /// <summary>
        /// 手动操作进站信号-进站开闸
        /// 相关的字段名: IsOpenGateWithSignal
        /// </summary>
        [DBKey("IsOpenGateWithSignal")]
        public bool OpenGateOnSignal
        {
            // The DBKey string is "IsOpenGateWithSignal", while the property is OpenGateOnSignal.
            get { return _OpenGateOnSignal; }
            set { _OpenGateOnSignal = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _OpenGateOnSignal;

        /// <summary>
        /// 过磅时模块都没启用则第1次称重是皮重
        /// 相关的字段名: IsFirstTare
        /// </summary>
        [DBKey("IsFirstTare")]
        public bool FirstWeightIsTare
        {
            // The DBKey string is "IsFirstTare", while the property is FirstWeightIsTare.
            get { return _FirstWeightIsTare; }
            set { _FirstWeightIsTare = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _FirstWeightIsTare;

        /// <summary>
        /// 称重结束下载完成自动重置
        /// 相关的字段名: IsReSetAfterDown
        /// </summary>
        [DBKey("IsReSetAfterDown")]
        public bool IsReSetAfterDown
        {
            get { return _IsReSetAfterDown; }
            set { _IsReSetAfterDown = value; }
        }
        /// <summary>
        /// The explicit false matches the default a bool field would get anyway.
        /// </summary>
        private bool _IsReSetAfterDown = false;

        /// <summary>
        /// 下载完成后重量小于地磅量程的百分比
        /// 相关的字段名: WeightAfterDownPer
        /// </summary>
        [DBKey("WeightAfterDownPer")]
        public int WeightAfterDownPercent
        {
            // The DBKey string is "WeightAfterDownPer", while the property is
            // WeightAfterDownPercent.
            get { return _WeightAfterDownPercent; }
            set { _WeightAfterDownPercent = value; }
        }
        /// <summary>
        /// Starts at 75. Read against a 60000 scale range, that is 45000; values above 100 are
        /// accepted.
        /// </summary>
        private int _WeightAfterDownPercent = 75;

        /// <summary>
        /// 装载区域离开地磅停滞时间超重警戒
        /// 相关的字段名: IsLoadingAreaWeight
        /// </summary>
        [DBKey("IsLoadingAreaWeight")]
        public bool IsLoadingAreaWeight
        {
            get { return _IsLoadingAreaWeight; }
            set { _IsLoadingAreaWeight = value; }
        }
        /// <summary>
        /// Defaults to false. The loading thresholds below keep their values while this flag is
        /// off.
        /// </summary>
        private bool _IsLoadingAreaWeight;

        /// <summary>
        /// 标准装车重量超限校验阀值
        /// 相关的字段名: LoadingOverLoadWeight
        /// </summary>
        [DBKey("LoadingOverLoadWeight")]
        public int LoadingOverLoadWeight
        {
            get { return _LoadingOverLoadWeight; }
            set { _LoadingOverLoadWeight = value; }
        }
        /// <summary>
        /// Starts at 50000.
        /// </summary>
        private int _LoadingOverLoadWeight = 50000;

        /// <summary>
        /// 装载区域重量位置误差范围
        /// 相关的字段名: LoadingAreaWeightRange
        /// </summary>
        [DBKey("LoadingAreaWeightRange")]
        public int LoadingAreaWeightRange
        {
            get { return _LoadingAreaWeightRange; }
            set { _LoadingAreaWeightRange = value; }
        }
        /// <summary>
        /// Starts at 1000.
        /// </summary>
        private int _LoadingAreaWeightRange = 1000;

        /// <summary>
        /// 皮重重量误差范围
        /// 相关的字段名: TareWeightRange
        /// </summary>
        [DBKey("TareWeightRange")]
        public int TareWeightRange
        {
            get { return _TareWeightRange; }
            set { _TareWeightRange = value; }
        }
        /// <summary>
        /// Starts at 1000, the same as LoadingAreaWeightRange, but each is stored under its own
        /// key.
        /// </summary>
        private int _TareWeightRange = 1000;

        /// <summary>
        /// 根据车辆状态自动切换操磅类型
        /// 相关的字段名: IsAutoCheckPoundType
        /// </summary>
        [DBKey("IsAutoCheckPoundType")]
        public bool AutoSelectPoundType
        {
            // The DBKey string is "IsAutoCheckPoundType", while the property is
            // AutoSelectPoundType.
            get { return _AutoSelectPoundType; }
            set { _AutoSelectPoundType = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _AutoSelectPoundType;

        /// <summary>
        /// 称重时不更新装载信息
        /// 相关的字段名: DonotUpdateLoading
        /// </summary>
        [DBKey("DonotUpdateLoading")]
        public bool DonotUpdateLoading
        {
            get { return _DonotUpdateLoading; }
            set { _DonotUpdateLoading = value; }
        }
        /// <summary>
        /// The explicit false is the same value the field would have without an initializer.
        /// </summary>
        private bool _DonotUpdateLoading = false;

        /// <summary>
        /// 下载订单摘要数据
        /// 相关的字段名: IsUploadOrderSummary
        /// </summary>
        [DBKey("IsUploadOrderSummary")]
        public bool IsUploadOrderSummary
        {
            get { return _IsUploadOrderSummary; }
            set { _IsUploadOrderSummary = value; }
        }
        /// <summary>
        /// Defaults to false. Its key and property say Upload while the summary says download, so
        /// go by the key string when wiring it.
        /// </summary>
        private bool _IsUploadOrderSummary;

        /// <summary>
        /// 入口出口固定场内外（不需要中间接一场）
        /// 相关的字段名: FixedInOut
        /// </summary>
        [DBKey("FixedInOut")]
        public bool FixedInOut
        {
            get { return _FixedInOut; }
            set { _FixedInOut = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _FixedInOut;

        /// <summary>
        /// 日志文件保存天数
        /// 相关的字段名: LogFileKeepingDays
        /// </summary>
        [DBKey("LogFileKeepingDays")]
        public int LogFileKeepingDays
        {
            get { return _LogFileKeepingDays; }
            set { _LogFileKeepingDays = value; }
        }
        /// <summary>
        /// Starts at 30 days; zero or negative values are stored unchanged.
        /// </summary>
        private int _LogFileKeepingDays = 30;

        /// <summary>
        /// 监听报警指令显示抓拍照片
        /// 相关的字段名: IsStandardAndOverload
        /// </summary>
        [DBKey("IsStandardAndOverload")]
        public bool IsStandardAndOverload
        {
            get { return _IsStandardAndOverload; }
            set { _IsStandardAndOverload = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsStandardAndOverload;

        /// <summary>
        /// 启用汽车衡公共称重接口
        /// 相关的字段名: PubWeighingEnable
        /// </summary>
        [DBKey("PubWeighingEnable")]
        public bool PubWeighingEnable
        {
            get { return _PubWeighingEnable; }
            set { _PubWeighingEnable = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _PubWeighingEnable;

        /// <summary>
        /// 检修信号者红外
        /// 相关的字段名: IoInpuSignalIsInfrared
        /// </summary>
        [DBKey("IoInpuSignalIsInfrared")]
        public bool IoInpuSignalIsInfrared
        {
            get { return _IoInpuSignalIsInfrared; }
            set { _IoInpuSignalIsInfrared = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IoInpuSignalIsInfrared;

        /// <summary>
        /// 启用左下角统计功能(单车/每日累计)
        /// 相关的字段名: GridSumOption
        /// </summary>
        [DBKey("GridSumOption")]
        public string GridSumOption
        {
            get { return _GridSumOption; }
            set { _GridSumOption = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _GridSumOption = StringCache.dc(-313417362);

        /// <summary>
        /// 车辆预设信息下拉列表根据添加项拼音首字母查找（在左侧菜单维护）
        /// 相关的字段名: PresetInfoPinYin
        /// </summary>
        [DBKey("PresetInfoPinYin")]
        public bool PresetInfoPinYin
        {
            get { return _PresetInfoPinYin; }
            set { _PresetInfoPinYin = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _PresetInfoPinYin;

        /// <summary>
        /// 云平台类型
        /// 相关的字段名: CloudUploadPlatform
        /// </summary>
        [DBKey("CloudUploadPlatform")]
        public string CloudUploadPlatform
        {
            get { return _CloudUploadPlatform; }
            set { _CloudUploadPlatform = value; }
        }
        /// <summary>
        /// The default comes from StringCache.dc and is assigned at construction.
        /// </summary>
        private string _CloudUploadPlatform = StringCache.dc(-313417274);

        /// <summary>
        /// 珠海互联PUT数据地址
        /// 相关的字段名: ZhuhaiUpdUrl
        /// </summary>
        [DBKey("ZhuhaiUpdUrl")]
        public string ZhuhaiUpdUrl
        {
            get { return _ZhuhaiUpdUrl; }
            set { _ZhuhaiUpdUrl = value; }
        }
        /// <summary>
        /// Null until set. The Zhuhai* URLs are separate from WeighingUrl, OutVehicleUrl and
        /// SendHeartbeatUrl above.
        /// </summary>
        private string _ZhuhaiUpdUrl;

        /// <summary>
        /// 珠海互联称重数据上传URL
        /// 相关的字段名: ZhuhaiWeighingUrl
        /// </summary>
        [DBKey("ZhuhaiWeighingUrl")]
        public string ZhuhaiWeighingUrl
        {
            get { return _ZhuhaiWeighingUrl; }
            set { _ZhuhaiWeighingUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZhuhaiWeighingUrl;

        /// <summary>
        /// 珠海互联出车数据上传URL
        /// 相关的字段名: ZhuhaiOutVehicleUrl
        /// </summary>
        [DBKey("ZhuhaiOutVehicleUrl")]
        public string ZhuhaiOutVehicleUrl
        {
            get { return _ZhuhaiOutVehicleUrl; }
            set { _ZhuhaiOutVehicleUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZhuhaiOutVehicleUrl;

        /// <summary>
        /// 珠海互联心跳记录URL
        /// 相关的字段名: ZhuhaiSendHeartbeatUrl
        /// </summary>
        [DBKey("ZhuhaiSendHeartbeatUrl")]
        public string ZhuhaiSendHeartbeatUrl
        {
            get { return _ZhuhaiSendHeartbeatUrl; }
            set { _ZhuhaiSendHeartbeatUrl = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _ZhuhaiSendHeartbeatUrl;

        /// <summary>
        /// 珠海互联上传数据
        /// 相关的字段名: ZhuhaiUpLoadData
        /// </summary>
        [DBKey("ZhuhaiUpLoadData")]
        public bool ZhuhaiUpLoadData
        {
            get { return _ZhuhaiUpLoadData; }
            set { _ZhuhaiUpLoadData = value; }
        }
        /// <summary>
        /// Defaults to false, independent of IsUpLoadData.
        /// </summary>
        private bool _ZhuhaiUpLoadData;

        /// <summary>
        /// 珠海互联上传图片
        /// 相关的字段名: ZhuhaiUpLoadPicture
        /// </summary>
        [DBKey("ZhuhaiUpLoadPicture")]
        public bool ZhuhaiUpLoadPicture
        {
            get { return _ZhuhaiUpLoadPicture; }
            set { _ZhuhaiUpLoadPicture = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ZhuhaiUpLoadPicture;

        /// <summary>
        /// 珠海互联上传视频
        /// 相关的字段名: ZhuhaiUpLoadVideo
        /// </summary>
        [DBKey("ZhuhaiUpLoadVideo")]
        public bool ZhuhaiUpLoadVideo
        {
            get { return _ZhuhaiUpLoadVideo; }
            set { _ZhuhaiUpLoadVideo = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ZhuhaiUpLoadVideo;

        /// <summary>
        /// 超限数据库类型
        /// 相关的字段名: OverloadLimitDbType
        /// </summary>
        [DBKey("OverloadLimitDbType")]
        public string OverloadLimitDbType
        {
            get { return _OverloadLimitDbType; }
            set { _OverloadLimitDbType = value; }
        }
        /// <summary>
        /// Null until set; the database type is held as free text.
        /// </summary>
        private string _OverloadLimitDbType;

        /// <summary>
        /// 超限数据库IP地址
        /// 相关的字段名: OverloadLimitDbIp
        /// </summary>
        [DBKey("OverloadLimitDbIp")]
        public string OverloadLimitDbIp
        {
            get { return _OverloadLimitDbIp; }
            set { _OverloadLimitDbIp = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _OverloadLimitDbIp;

        /// <summary>
        /// 超限数据库名称
        /// 相关的字段名: OverloadLimitDbName
        /// </summary>
        [DBKey("OverloadLimitDbName")]
        public string OverloadLimitDbName
        {
            get { return _OverloadLimitDbName; }
            set { _OverloadLimitDbName = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _OverloadLimitDbName;

        /// <summary>
        /// 超限数据库用户ID
        /// 相关的字段名: OverloadLimitDbUserId
        /// </summary>
        [DBKey("OverloadLimitDbUserId")]
        public string OverloadLimitDbUserId
        {
            get { return _OverloadLimitDbUserId; }
            set { _OverloadLimitDbUserId = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _OverloadLimitDbUserId;

        /// <summary>
        /// 超限数据库用户密码
        /// 相关的字段名: OverloadLimitDbPwd
        /// </summary>
        [DBKey("OverloadLimitDbPwd")]
        public string OverloadLimitDbPwd
        {
            get { return _OverloadLimitDbPwd; }
            set { _OverloadLimitDbPwd = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _OverloadLimitDbPwd;

        /// <summary>
        /// 启用开关
        /// 相关的字段名: IsBackgroundSync
        /// </summary>
        [DBKey("IsBackgroundSync")]
        public bool IsBackgroundSync
        {
            // These expression-bodied accessors read and write the field in the same way as the
            // block-bodied ones.
            get => _IsBackgroundSync;
            set => _IsBackgroundSync = value;
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _IsBackgroundSync;

        /// <summary>
        /// 本地服务信赖度
        /// 相关的字段名: RobotReliability
        /// </summary>
        [DBKey("RobotReliability")]
        public int RobotReliability
        {
            get => _RobotReliability;
            set => _RobotReliability = value;
        }
        /// <summary>
        /// Starts at 90. Nothing here keeps it within 0 to 100.
        /// </summary>
        private int _RobotReliability = 90;

        /// <summary>
        /// 云平台信赖度
        /// 相关的字段名: CloudReliability
        /// </summary>
        [DBKey("CloudReliability")]
        public int CloudReliability
        {
            get => _CloudReliability;
            set => _CloudReliability = value;
        }
        /// <summary>
        /// Starts at 90, the same as RobotReliability, but each has its own key.
        /// </summary>
        private int _CloudReliability = 90;

        /// <summary>
        /// 保存用户角色
        /// 相关的字段名: UserRole
        /// </summary>
        [DBKey("UserRole")]
        public bool UserRole
        {
            get { return _UserRole; }
            set { _UserRole = value; }
        }
        /// <summary>
        /// Starts true, so saving user roles is on by default.
        /// </summary>
        private bool _UserRole = true;

        /// <summary>
        /// 称重时先支付
        /// 相关的字段名: ManualPay
        /// </summary>
        [DBKey("ManualPay")]
        public bool ManualPay
        {
            get { return _ManualPay; }
            set { _ManualPay = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ManualPay;

        /// <summary>
        /// 手动打印
        /// 相关的字段名: ManualPrint
        /// </summary>
        [DBKey("ManualPrint")]
        public bool ManualPrint
        {
            get { return _ManualPrint; }
            set { _ManualPrint = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _ManualPrint;

        /// <summary>
        /// 统计1
        /// 相关的字段名: Statistics1
        /// </summary>
        [DBKey("Statistics1")]
        public string Statistics1
        {
            get { return _Statistics1; }
            set { _Statistics1 = value; }
        }
        /// <summary>
        /// Null until set. Statistics1 to Statistics3 are three independent strings.
        /// </summary>
        private string _Statistics1;

        /// <summary>
        /// 统计2
        /// 相关的字段名: Statistics2
        /// </summary>
        [DBKey("Statistics2")]
        public string Statistics2
        {
            get { return _Statistics2; }
            set { _Statistics2 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _Statistics2;

        /// <summary>
        /// 统计3
        /// 相关的字段名: Statistics3
        /// </summary>
        [DBKey("Statistics3")]
        public string Statistics3
        {
            get { return _Statistics3; }
            set { _Statistics3 = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _Statistics3;

        /// <summary>
        /// MQTT上报称重数据
        /// 相关的字段名: MqttUploadWeightInfo
        /// </summary>
        [DBKey("MqttUploadWeightInfo")]
        public bool MqttUploadWeightInfo
        {
            get { return _MqttUploadWeightInfo; }
            set { _MqttUploadWeightInfo = value; }
        }
        /// <summary>
        /// Defaults to false, independent of MqttEnable.
        /// </summary>
        private bool _MqttUploadWeightInfo;

        /// <summary>
        /// MQTT上传支付状态
        /// 相关的字段名: MqttPaymentStatus
        /// </summary>
        [DBKey("MqttPaymentStatus")]
        public bool MqttPaymentStatus
        {
            get { return _MqttPaymentStatus; }
            set { _MqttPaymentStatus = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _MqttPaymentStatus;

        /// <summary>
        /// 保存后车牌可修改
        /// 相关的字段名: CarNumberModify
        /// </summary>
        [DBKey("CarNumberModify")]
        public bool CarNumberModify
        {
            get { return _CarNumberModify; }
            set { _CarNumberModify = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _CarNumberModify;

        /// <summary>
        /// 传感器IP
        /// 相关的字段名: SensorIp
        /// </summary>
        [DBKey("SensorIp")]
        public string SensorIp
        {
            get { return _SensorIp; }
            set { _SensorIp = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _SensorIp;

        /// <summary>
        /// 车辆轮廓仪型号
        /// 相关的字段名: VehicleProfileModel
        /// </summary>
        [DBKey("VehicleProfileModel")]
        public string VehicleProfileModel
        {
            get { return _VehicleProfileModel; }
            set { _VehicleProfileModel = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string _VehicleProfileModel;

        /// <summary>
        /// 预约是否为月结账单
        /// 相关的字段名: AppointmentIsMonthPayment
        /// </summary>
        [DBKey("AppointmentIsMonthPayment")]
        public bool AppointmentIsMonthPayment
        {
            // These expression-bodied accessors behave the same as the block-bodied ones.
            get => _AppointmentIsMonthPayment;
            set => _AppointmentIsMonthPayment = value;
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _AppointmentIsMonthPayment;

        /// <summary>
        /// 隐藏支付按钮
        /// 相关的字段名: HiddenPaymentButton
        /// </summary>
        [DBKey("HiddenPaymentButton")]
        public bool HiddenPaymentButton
        {
            // These expression-bodied accessors store and return the flag unchanged.
            get => _HiddenPaymentButton;
            set => _HiddenPaymentButton = value;
        }
        /// <summary>
        /// Defaults to false, so the payment button is visible unless this is set.
        /// </summary>
        private bool _HiddenPaymentButton;

        /// <summary>
        /// 称重时亮屏保存过磅数据
        /// 相关的字段名: WeighingSavePrint
        /// </summary>
        [DBKey("WeighingSavePrint")]
        public bool WeighingSavePrint
        {
            get { return _WeighingSavePrint; }
            set { _WeighingSavePrint = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool _WeighingSavePrint;
    }
}
