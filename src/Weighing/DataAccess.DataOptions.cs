/*
 * Holds the weighing station's settings in one shared object, and tags each public property with
 * the Option key it is stored under. The static constructor creates Instance once. C# runs every
 * field initializer first, which sets the defaults, and then the private constructor calls
 * OptionsHelper.CheckDupOptions and OptionsHelper.LoadOptions on that object. Default builds a
 * fresh object that skips both calls, so it holds only the initializer values. Apart from Default
 * and the path-building TaoyiFileDir, every property reads or writes one backing value with no
 * validation, no locking and no write-back to storage.
 */
namespace Weighing
{
  using System;

  /// <summary>
  /// Every setting the station uses, kept on one shared instance. Each public property carries an
  /// Option key, and OptionsHelper uses that key to match the property to a stored value. The
  /// stored key, not the property name, is the contract with storage. Renaming a property is
  /// harmless, but changing an Option string orphans any value already saved under the old key.
  /// </summary>
  public class SysOptions : IOptions
  {
    /// <summary>
    /// Assigned once by the static constructor and never replaced. Writes through its setters
    /// change the settings for every reader in the process.
    /// </summary>
    public static readonly SysOptions Instance;

    /// <summary>
    /// Fields with no initializer take the type's zero value: false for bool, 0 for numbers and
    /// null for strings. Readers see that value for any key that storage does not supply. Every
    /// Default copy holds it as well, because Default never loads.
    /// </summary>
    private bool _isUploadGateAlarm;

    private bool _isUploadDeviceStatus;

    private bool _carPlanEntryTimeControl;

    private bool _isFileService;

    /// <summary>
    /// The default comes from a bf.afp call. Field initializers are evaluated on each construction.
    /// For Instance this call therefore runs once, before LoadOptions can replace the value, and it
    /// runs again on every read of Default.
    /// </summary>
    private string _pictureFileApi = bf.afp(1907850417);

    /// <summary>
    /// Initialized in the same way as _pictureFileApi but with a different argument, so the two
    /// defaults are separate values that can change independently.
    /// </summary>
    private string _videoFileApi = bf.afp(1907850412);

    /// <summary>
    /// Starts false, while _isVoiceForIRBlocking starts true. With nothing stored,
    /// IsVoiceForIRBlocking reads true and IsLedForIRBlocking reads false.
    /// </summary>
    private bool _isLedForIRBlocking;

    /// <summary>
    /// Starts true, unlike most flags here. This value stays in effect whenever storage has no
    /// entry for the key.
    /// </summary>
    private bool _isVoiceForIRBlocking = true;

    private bool _scanUnIncludeCarNo;

    private bool _isScanPlanQrcode;

    /// <summary>
    /// The three USB camera fields start at false, 0 and null. A reader that acts on the flag
    /// before a device id is stored receives null for the id.
    /// </summary>
    private bool _usbCamEnabled;

    /// <summary>
    /// An int left at 0 cannot be told apart from a stored 0, so nothing here records whether a
    /// resolution was ever chosen.
    /// </summary>
    private int _usbCamResolution;

    private string _usbCamDeviceId;

    private bool _showWeightAfterStable;

    /// <summary>
    /// The four hot-key values start at 0 and are plain ints. Nothing in this class checks that two
    /// of them differ or that a value fits any key-code range.
    /// </summary>
    private int _hotKeyWeigh;

    private int _hotKeySave;

    private int _hotKeyPrint;

    private int _hotKeyReset;

    private bool _enableUploadCarPlanPic;

    /// <summary>
    /// Despite its name, the property over this field has no Obsolete attribute. It compiles, loads
    /// and can be set like any other flag.
    /// </summary>
    private bool _obsoleteCarPlanJoinWeighing;

    /// <summary>
    /// Defaults to true when no stored value exists.
    /// </summary>
    private bool _isCameraSnapByPreview = true;

    private bool _verifyCardNo;

    private bool _enableDeductionRecord;

    private bool _yearSerialEnabled;

    private bool _keepFieldTextAfterSaved;

    private bool _allowDupWeighInFirstDirection;

    private bool _faceRecogEnabled;

    private bool _getPlateByFace;

    /// <summary>
    /// Defaults to true when no stored value exists.
    /// </summary>
    private bool _verifyPlateByFace = true;

    /// <summary>
    /// The three face-engine strings start null. Nothing here masks or transforms them, so a getter
    /// returns exactly what was loaded or last set.
    /// </summary>
    private string _faceEngineActivateKey;

    private string _faceEngineAppId;

    private string _faceEngineSdkKey;

    private bool _doNotInsertRepeatedly;

    /// <summary>
    /// Loaded from a different key than _enableDeductionRecord above. The two flags are
    /// independent, and nothing here keeps them consistent.
    /// </summary>
    private bool _hasDeductionTable;

    private bool _meterException;

    /// <summary>
    /// Stays at 50 when storage has no entry for MeterWeight.
    /// </summary>
    private int _meterWeight = 50;

    private bool _showMeterWeight;

    private bool _notSaveIfOrderNotEnough;

    private bool _batchCheck;

    private bool _enableFreeWeight;

    /// <summary>
    /// A decimal with no initializer starts at 0m. FreeWeight therefore reads 0 until storage
    /// supplies a value, whether or not EnableFreeWeight is set.
    /// </summary>
    private decimal _freeWeight;

    /// <summary>
    /// Defaults to true when no stored value exists.
    /// </summary>
    private bool _printSelectedRecord = true;

    private bool _reloadAfterChangeType;

    private bool _isWriteCardNo;

    private bool _isInDirection;

    private bool _notUseCarFilePlate;

    private bool _carPlanMode;

    private bool _onlyDisplayMenuPermissions;

    private bool _cvrWriteCard;

    private bool _overloadNeedConfirm;

    private bool _autoWeighingDisableModify;

    /// <summary>
    /// Defaults to true, as does _enableSubstreamPreview below.
    /// </summary>
    private bool _h264CodecEnable = true;

    private bool _enableSubstreamPreview = true;

    private bool _enableLotNo;

    private bool _enableNewPrepayArithmetic;

    private bool _asyncSendLEDScreen;

    private bool _saveDebugLog;

    /// <summary>
    /// The field starts with a lowercase k, while the key is KLmplcDebugLogEnabled. Only the key
    /// string matters for loading, so the field name can change freely.
    /// </summary>
    private bool _kLmplcDebugLogEnabled;

    /// <summary>
    /// Like _obsoleteCarPlanJoinWeighing, the name says obsolete but the property carries no
    /// Obsolete attribute, so references compile without a warning.
    /// </summary>
    private bool _obsoleteUndoneDataFromInlet;

    private bool _isUploadVideoDelay;

    /// <summary>
    /// Starts at 0 minutes. IsUploadVideoDelay and this value use separate keys, so the flag can be
    /// true while the minutes remain 0 if only the flag was stored.
    /// </summary>
    private int _uploadVideoDelayMinutes;

    private bool _showHvDeviceVideo;

    private bool _cardShowHex;

    private bool _readCardInfo;

    private bool _openGateWithNoWeighing;

    private bool _isGoodsBigType;

    private bool _plcX1X2Closed;

    private bool _plcX1X2Grating3And4;

    private bool _manualDeductNoLimit;

    private bool _cashCustomersCodePay;

    private bool _paySuccessAddCarPlan;

    private bool _noCash;

    private bool _payHandClickSave;

    private bool _czAuthorizeIdEnCode;

    private bool _enableReturnOssUrl;

    private bool _enableOssUpload;

    /// <summary>
    /// Defaults to true when no stored value exists.
    /// </summary>
    private bool _uploadCenterWeight = true;

    private bool _netWeightAlarm;

    private bool _carPlanLimitGrossWeight;

    /// <summary>
    /// Both threshold fields start null, not empty, so a reader must cope with null before it
    /// parses either one.
    /// </summary>
    private string _alramLowThan;

    private string _alramHeightThan;

    private bool _enableChangePoundType;

    private bool _handSaveAssignData;

    private bool _alwaysOpenCard;

    private bool _isGetBoxData;

    private bool _enableCardIdJoinCarPlan;

    private bool _noDeductionsNoCumstomer;

    private bool _enableWeighingLimit;

    /// <summary>
    /// Starts null, unlike the four PoundTypeCode fields further down, which all get bf.afp
    /// defaults.
    /// </summary>
    private string _poundType;

    private bool _enableMinLoadLimit;

    private bool _enableTaskSchedule;

    private bool _reWeighingHasCardNo;

    private bool _overloadAlarm;

    private bool _enableOverloadCheck;

    private bool _showThisStationDataOnly;

    /// <summary>
    /// Both version strings start null. They load from keys spelled like their properties,
    /// AppVersion and DatabaseVer, and nothing in this class compares them.
    /// </summary>
    private string _appVersion;
    private string _databaseVer;

    private bool _chargeByNetWeight;

    private bool _isPlatformPay;

    private bool _requestCreatePaymentOrder;

    private bool _firstWeighCheckNeeded;

    private bool _updateLoadingStatusFromCloud;

    private bool _checkLaneNumSame;

    private bool _notEncryptPicture;

    private bool _isAlwaySaveCarPlan;

    private bool _isWritePriberaBase64Log;

    private bool _deleteThridCarFile;

    private bool _isVerifyCar;

    private bool _abnormalWeightFilterEnable;

    private bool _isAllowWeighingByPlatform;

    /// <summary>
    /// Unsigned, so a stored negative value cannot be represented. Stays at 8 when nothing is
    /// stored.
    /// </summary>
    private uint _messageTipsInterval = 8u;

    private bool _enableAuditCarPlan;

    private bool _isGetCardNoAfterStable;

    private bool _transferPlcData;

    private bool _vehicleControl;

    /// <summary>
    /// Starts at 0. As a plain int it takes negative stored values unchanged.
    /// </summary>
    private int _numberOfEntries;

    private bool _enableVerifyCardNoAndCarNo;

    private bool _isSetDefaultCarNumber;

    private bool _unScanCarNo;

    /// <summary>
    /// The default comes from a bf.afp call, so the string is non-null before loading. Its
    /// companion flag IsSetDefaultCarNumber loads from the DefaultWeight key, not from a key
    /// sharing this name.
    /// </summary>
    private string _defaultCarNumber = bf.afp(1907782390);

    private bool _isMpReader;

    private bool _flowCloseGate;

    private bool _disableExitApp;

    private bool _carInfoFill;

    private bool _recognitionPlateOpenGate;

    private bool _hasPlateNoReset;

    private bool _enablePaperNotification;

    /// <summary>
    /// The two PN_ lengths are decimals starting at 0m, while the paper counts below are ints.
    /// Among the PN_ values, only PN_NotifyRemainderNum starts above zero.
    /// </summary>
    private decimal _pnPaperLength;

    private decimal _pnReceiptLength;

    /// <summary>
    /// Stays at 10 until storage supplies PN_NotifyRemainderNum.
    /// </summary>
    private int _pnNotifyRemainderNum = 10;

    /// <summary>
    /// Both paper counts start at 0. Nothing here keeps _pnCurrentPaperCnt at or below
    /// _pnTotalPaperCnt, so any such rule belongs to the code that sets them.
    /// </summary>
    private int _pnTotalPaperCnt;

    private int _pnCurrentPaperCnt;

    /// <summary>
    /// This flag and the next both default to true.
    /// </summary>
    private bool _secondWeighingNoCheckCarPlan = true;

    private bool _fillCarPlanDataOnSecondWeigh = true;

    /// <summary>
    /// Stays at 2 when nothing is stored.
    /// </summary>
    private int _modifyCarNumLimit = 2;

    private bool _doubleClickShowData;

    private bool _remoteControlMonitor;

    /// <summary>
    /// Holds the port as a name string rather than a number, and is null until a value is stored.
    /// </summary>
    private string _remoteControlComPort;

    private bool _weiXinMessage;

    private bool _carPlateNoQueue;

    /// <summary>
    /// Starts null. The upload address also starts null while its port starts at 13805, so with
    /// nothing stored a reader gets a port but no address.
    /// </summary>
    private string _sensorIp;

    private string _sensorUploadIP;

    /// <summary>
    /// Default port used until SocketPort is loaded.
    /// </summary>
    private int _sensorUploadPort = 13805;

    private bool _noCarPlanGetCarInfo;

    private bool _isWriteAlarmLog;

    /// <summary>
    /// Defaults to true, with _outRangeValue starting at 20.
    /// </summary>
    private bool _outRangeReWeighing = true;

    private float _outRangeValue = 20f;

    /// <summary>
    /// Starts null. The two flags after it start false.
    /// </summary>
    private string _customizerKey;

    private bool _saveCustomizeLogInTrace;

    private bool _showCustomizeInSysOptionForm;

    /// <summary>
    /// _autoMode, _weighingType and _weighingmode all start at 1, not 0. Code that treats 0 as
    /// "unset" will not see 0 unless storage holds it.
    /// </summary>
    private int _autoMode = 1;

    private int _weighingType = 1;

    private int _weighingmode = 1;

    /// <summary>
    /// Initialized to string.Empty rather than null, as is _customSerialMatchExp, so readers can
    /// call string methods on either one with nothing stored.
    /// </summary>
    private string _customSerialFormat = string.Empty;

    private string _customSerialMatchExp = string.Empty;

    /// <summary>
    /// Stays at 5 when no CustomSerialDigits entry is stored.
    /// </summary>
    private int _customSerialDigits = 5;

    private bool _genSerialWhenComplete;

    /// <summary>
    /// Each of the four pound-type code defaults comes from its own bf.afp call with a different
    /// argument. All four are non-null before loading, whereas PoundType itself starts null.
    /// </summary>
    private string _purchasePoundTypeCode = bf.afp(1907850462);

    private string _salesPoundTypeCode = bf.afp(1907850433);

    private string _turnoverPoundTypeCode = bf.afp(1907850440);

    private string _otherPoundTypeCode = bf.afp(1907850483);

    private bool _showTareSavingButton;

    /// <summary>
    /// All six fields from _mainGridSortField to _carPlanFields take defaults from bf.afp calls, so
    /// each holds a non-null string before any stored value arrives.
    /// </summary>
    private string _mainGridSortField = bf.afp(1907805089);

    private string _mainFormTitle = bf.afp(1907850490);

    private string _languageCode = bf.afp(1907851200);

    private string _areaCode = bf.afp(1907850263);

    private string _skinFormula = bf.afp(1907850270);

    private string _carPlanFields = bf.afp(1907850243);

    /// <summary>
    /// Defaults to true, while _leftMenuVisible below defaults to false. The two are loaded from
    /// different keys, IsLeftMenuDispaly and LeftMenuDisplay.
    /// </summary>
    private bool _isLeftMenuDispaly = true;

    private bool _leftMenuVisible;

    /// <summary>
    /// Starts at 0. Nothing here sets a lower or upper bound on it.
    /// </summary>
    private int _leftMenuCloseTime;

    /// <summary>
    /// _loginBackground and _splashBackground start null, while _appLogo, _companyLogo, _appTitle,
    /// _companyName and _telephone get bf.afp defaults. Only the two background paths can be null
    /// with nothing stored.
    /// </summary>
    private string _loginBackground;

    private string _appLogo = bf.afp(1907850360);

    private string _companyLogo = bf.afp(1907850131);

    private string _splashBackground;

    private string _appTitle = bf.afp(1907850122);

    private string _companyName = bf.afp(1907793798);

    private string _telephone = bf.afp(1907850151);

    private bool _isOpenMonitor;

    /// <summary>
    /// Starts at 20 until MonitorWinPer is loaded.
    /// </summary>
    private int _monitorWinPercent = 20;

    /// <summary>
    /// Defaults to true when no stored value exists.
    /// </summary>
    private bool _showMainGrid = true;

    private bool _autoRefreshMainGrid;

    /// <summary>
    /// Starts at 30 until MainAutoRefreshSeconds is loaded.
    /// </summary>
    private int _mainGridRefreshInterval = 30;

    private bool _hideSumPanel;

    private bool _isShowNineRows;

    private bool _doubleClickToOpenEditor;

    /// <summary>
    /// Starts at 4, not 0, when no stored value exists.
    /// </summary>
    private int _dataDateSelected = 4;

    /// <summary>
    /// Starts at 0, unlike _dataDateSelected just above, which starts at 4.
    /// </summary>
    private int _dataTypeSelected;

    private bool _isAddHistoryCarNumber;

    private bool _isAddWeightDataByCarNumber;

    private bool _showLogTextBox;

    private bool _showTotalInMainGrid;

    private bool _showWeighingChart;

    /// <summary>
    /// Starts at 12 until PageSize is loaded.
    /// </summary>
    private int _mainGridPageSize = 12;

    /// <summary>
    /// The custom template and the three print-configuration strings that follow all start null.
    /// </summary>
    private string _customTemplate;

    private string _direction1PrintConfig;

    private string _direction2PrintConfig;

    private string _roomPrintConfig;

    private bool _selectPrinter;

    private bool _isPrintCopies;

    /// <summary>
    /// Starts at 1, so a printing path that reads it without a stored value prints one copy.
    /// </summary>
    private int _printCopies = 1;

    private bool _printReportType;

    private bool _printDefault;

    private bool _reportToImage;

    private bool _isOverloadRecheckPrint;

    private bool _secondOverloadNotSaved;

    private bool _firstOverloadNotSaved;

    private bool _isPrintFirstWeighing;

    /// <summary>
    /// Eight print strings follow, four named Weighingtype1Print to Weighingtype4Print and four
    /// with a Second prefix. The digit pairs them up, and all eight start null.
    /// </summary>
    private string _weighingtype1Print;

    private string _weighingtype2Print;

    private string _weighingtype3Print;

    private string _weighingtype4Print;

    private string _secondWeighingtype1Print;

    private string _secondWeighingtype2Print;

    private string _secondWeighingtype3Print;

    private string _secondWeighingtype4Print;

    private string _reportTemplate;

    private bool _isDelayPrint;

    /// <summary>
    /// Starts at 3 until a stored value replaces it.
    /// </summary>
    private int _delayPrintSeconds = 3;

    private bool _isPrintPreCarNumber;

    private bool _loadPictureInReport;

    private string _weighingRoomPrinterName;

    private string _weighingRoomPrinterName2;

    private bool _weighingRoomNoPrint;

    private string _weighingRoomRptName;

    private bool _isMultiplePrinter;

    private string _direction1PrinterName;

    private string _direction1RptName;

    private string _direction2PrinterName;

    private string _direction2RptName;

    /// <summary>
    /// Starts at 0. As a plain int it holds whatever mode number storage supplies, with no check
    /// against a list of known modes.
    /// </summary>
    private int _morePrinterMode;

    private bool _ledDisplayTextByImage;

    private bool _speakEnable;

    /// <summary>
    /// The five speak strings and the five LED speak strings further down all start null.
    /// </summary>
    private string _speakStr1;

    private string _speakStr2;

    private string _speakStr3;

    private string _speakStr4;

    private string _speakStr5;

    private bool _ledSpeakEnable;

    /// <summary>
    /// The LED volume is held as a string, not a number, and starts null. Any numeric meaning is up
    /// to its readers.
    /// </summary>
    private string _ledVolume;

    private string _ledSpeakStr1;

    private string _ledSpeakStr2;

    private string _ledSpeakStr3;

    private string _ledSpeakStr4;

    private string _ledSpeakStr5;

    /// <summary>
    /// _ledSpeakModel and _ledModel are initialized with the same bf.afp argument, so they start
    /// out equal even though they load from different keys.
    /// </summary>
    private string _ledSpeakModel = bf.afp(1907789875);

    /// <summary>
    /// This field backs LEDEnable, which is marked Obsolete with error set to true. Any compiled
    /// reference to that property fails to build, so the field can only be reached through the
    /// options loader or from inside this class.
    /// </summary>
    private bool _ledEnable = true;

    private string _ledModel = bf.afp(1907789875);

    private string _ledProgramID = bf.afp(1907850192);

    private int _speakRate;

    private bool _exceptionVoiceEnable;

    private bool _voiceSynthesizer;

    private bool _exceptionLEDEnable;

    private bool _isExtOkCancelSignal;

    private bool _isSaveByExternalSignal;

    private bool _checkLoadingStatusBeforeSaving;

    private bool _notOpenGateForCashCustomer;

    private bool _tareErrorPercentEnable;

    /// <summary>
    /// Starts at 40 until TareErrorPercent is loaded.
    /// </summary>
    private int _tareErrorPercent = 40;

    private bool _tareOverloadNotSaved;

    private bool _ignoreMinTimeWhenManual;

    private bool _isWeightShortTime;

    /// <summary>
    /// Starts at 2, and _weightLongTime starts at 48. Each is paired with its own enabling flag,
    /// loaded from a CHB-prefixed key.
    /// </summary>
    private int _weightShortTime = 2;

    private bool _isWeightLongTime;

    private int _weightLongTime = 48;

    /// <summary>
    /// _goUpcondition and _goDowncondition start from the same default expression.
    /// </summary>
    private string _goUpcondition = bf.afp(1907765416);

    private string _goDowncondition = bf.afp(1907765416);

    /// <summary>
    /// Starts at 1 until StableTime is loaded.
    /// </summary>
    private int _stableTime = 1;

    private bool _startErrProcessEnable;

    private bool _startProcessDirectly;

    private bool _isDownToSave;

    /// <summary>
    /// Starts at 50 until DownWeightPre is loaded.
    /// </summary>
    private int _downWeightPercent = 50;

    /// <summary>
    /// Defaults to true, with _stableMinTimes at 20 and _saveStableDataType at 1.
    /// </summary>
    private bool _stableToSave = true;

    private int _stableMinTimes = 20;

    private int _saveStableDataType = 1;

    private bool _getCarNumAfterStable;

    private bool _isResetAfterSave;

    /// <summary>
    /// Starts at 0, while its enabling flag _isResetAfterSave starts false.
    /// </summary>
    private int _resetAfterTimes;

    private bool _isAxleDelay;

    /// <summary>
    /// The axle, weigh and save delays each pair a flag with a seconds count. All six fields start
    /// at false or 0, so no delay applies with nothing stored.
    /// </summary>
    private int _axleDelaySeconds;

    private bool _isWeighDelay;

    private int _weighDelaySeconds;

    private bool _isSaveDelay;

    private int _saveDelaySeconds;

    private bool _ignoreIRWhenManual;

    /// <summary>
    /// Defaults to true, with _exceptionResetSeconds at 60. Its stored key is
    /// ExceptionResetAfterTimes.
    /// </summary>
    private bool _resetAfterException = true;

    private int _exceptionResetSeconds = 60;

    private bool _carPlanWeighOnly;

    private bool _receiptStatus;

    private bool _carPanNoSetType;

    private bool _mustSelectGoods;

    private bool _doNotRequiredFirst;

    private bool _linkOverLoadBillCode;

    private bool _isAxleMeter;

    private bool _isAutoWeighing;

    private bool _saveAfterPlate;

    /// <summary>
    /// The five Dordador strings, _dordadorPassword among them, take bf.afp defaults. They are
    /// non-null before loading, while the Dordador flags start false.
    /// </summary>
    private string _dordadorURL = bf.afp(1907829292);

    private string _dordadorImageURL = bf.afp(1907850179);

    private string _dordadorStationId = bf.afp(1907795322);

    private string _dordadorUserName = bf.afp(1907850211);

    private string _dordadorPassword = bf.afp(1907850004);

    private bool _dordadorEnable;

    private bool _dordadorReUpload;

    /// <summary>
    /// Starts at 20 until DordadorReUploadTime is loaded.
    /// </summary>
    private int _dordadorReUploadTime = 20;

    private bool _dordadorUpLoadData;

    private bool _dordadorUploadCompletedWeightOnly;

    private bool _notChangeDordadorUploadUnitToKg;

    private bool _dordadorUpLoadPicture;

    private bool _dordadorUpLoadVideo;

    private bool _isCloudHeartEnabled;

    private bool _downloadCustomerGoodsPrice;

    private bool _downloadConsignerPrice;

    private bool _downloadCarNumbers;

    private bool _downloadRechargeRecord;

    private bool _downloadRechargeRecordSingle;

    private bool _downloadGoods;

    private bool _downloadQRCode;

    private bool _downloadCarPlan;

    private bool _downloadConsigner;

    private bool _downloadConsignee;

    private bool _downloadConsigneeDeduction;

    private bool _downLoadOrder;

    private bool _downloadUIConfig;

    /// <summary>
    /// Gets a bf.afp default even though its flag _downloadUIConfig starts false.
    /// </summary>
    private string _downloadUIConfigUrl = bf.afp(1907849991);

    private bool _blacklistEnable;

    /// <summary>
    /// _blacklistTable starts as string.Empty but _whitelistTable starts null. With nothing stored,
    /// the two table names need different empty checks.
    /// </summary>
    private string _blacklistTable = string.Empty;

    private bool _whitelistEnable;

    private string _whitelistTable;

    /// <summary>
    /// Station name, id and site all take bf.afp defaults. The name loads from the all-lowercase
    /// key stationname.
    /// </summary>
    private string _stationName = bf.afp(1907850023);

    private string _stationId = bf.afp(1907850068);

    private string _stationSite = bf.afp(1907850075);

    /// <summary>
    /// Both lane strings start empty rather than null.
    /// </summary>
    private string _laneNum = string.Empty;

    private string _laneVariety = string.Empty;

    private bool _overloadLimit;

    /// <summary>
    /// A float starting at 0. Unlike the int percentage fields in this class, it can hold a
    /// fraction such as 2.5.
    /// </summary>
    private float _overloadLimitPercent;

    private bool _isSavePicVideo2Gdzc;

    /// <summary>
    /// Starts empty, while the upload URL and path strings after it start null.
    /// </summary>
    private string _czUploadPlatform = string.Empty;

    private string _czUploadUrl;
    private string _uploadDGCTUrl;
    private string _wJStorePath;

    private string _zcAuthorizeId;

    private string _ralvolinAuthorizeId;

    private string _czUploadUrlFile;
    /// <summary>
    /// _picLastRate starts at 0, and _webApiBaseUrl on the next line starts null.
    /// </summary>
    private int _picLastRate;
    private string _webApiBaseUrl;

    private string _fileUploadUrl;

    private string _fileUploadMode;

    private string _weighingUrl;

    private string _outVehicleUrl;

    private string _sendHeartbeatUrl;

    private string _uploadUserName;

    private string _uploadPassWord;

    private string _czUploadLocalPicUrl;

    /// <summary>
    /// Starts at 2 until ZcReqTimeout is loaded.
    /// </summary>
    private int _zcReqTimeout = 2;

    /// <summary>
    /// Starts at 145 until ZcZalbeRoDwId is loaded.
    /// </summary>
    private int _zcZalbeRoDwId = 145;

    /// <summary>
    /// The default comes from bf.afp. It is the only string around these upload settings that is
    /// initialized from bf.afp.
    /// </summary>
    private string _postContentType = bf.afp(1907798280);

    private bool _isUpLoadData;

    private bool _isUpLoadPicture;

    private bool _isUpLoadVideo;

    /// <summary>
    /// _reUpLoadTime starts at 30 and _failReUpLoadTime at 180, each replaced by its stored value.
    /// </summary>
    private int _reUpLoadTime = 30;

    private int _failReUpLoadTime = 180;

    private string _prefixCode;

    private bool _gdzcVideoEnabled;

    private string _gdzcVideoNetIP;

    /// <summary>
    /// Both GDZC ports, this one and _gdzcCameraPort, start at 0, while the PLC ports further down
    /// start at 502.
    /// </summary>
    private int _gdzcVideoNetPort;

    private string _gdzcVideoPointNo;

    private string _gdzcVideoCardNo;

    private string _gdzcVideoAuthId;

    private string _gdzcCameraIP;

    private int _gdzcCameraPort;

    private string _gdzcCameraLoginId;

    /// <summary>
    /// Starts null, like the camera login id before it. It loads from the unprefixed key CameraPwd.
    /// </summary>
    private string _cameraPwd;

    private int _cameraChannel;

    private string _videoUploadUrl;

    private bool _saveWeighingScreen;

    private bool _enableVideoWaterMark;

    /// <summary>
    /// Overlay text starts empty, while _videoOverlayText further down gets a bf.afp default.
    /// </summary>
    private string _overlayText = string.Empty;

    private string _overlayFontName = bf.afp(1907789838);

    /// <summary>
    /// Starts at 20 until OverlayFontSize is loaded.
    /// </summary>
    private float _overlayFontSize = 20f;

    /// <summary>
    /// Read as a 32-bit value, -65536 is 0xFFFF0000, so the top byte and the next byte are all ones
    /// and the two low bytes are zero. The property is stored under the key OverlayColor.
    /// </summary>
    private int _overlayFontColor = -65536;

    private string _videoOverlayText = bf.afp(1907850062);

    /// <summary>
    /// PicturePath's default comes from bf.afp. TaoyiFileDir computes its result from whatever
    /// PicturePath holds at the moment of each read.
    /// </summary>
    private string _picturePath = bf.afp(1907849941);

    private string _gateLogPictureDir = bf.afp(1907849920);

    private string _videoPath = bf.afp(1907849971);

    private string _picturePathGates = bf.afp(1907849964);

    private string _picturePathTaoyi = bf.afp(1907849729);

    private string _videoPathTaoyi = bf.afp(1907849786);

    private string _efPicturePath = bf.afp(1907849821);

    private string _efVideoPath = bf.afp(1907849847);

    private bool _saveYZTable;

    private bool _isDeleteTempCard;

    private bool _isDeleteCarPlan;

    private bool _carFileEnable;

    private bool _saveTareToCarFile;

    private bool _saveAxleToCarFile;

    private bool _saveToCarFile;

    private bool _notCarFileToWarning;

    private bool _standardMerge;

    private bool _standardMergeWPC;

    private bool _isMatchingLastRecord;

    /// <summary>
    /// Starts at 0. It loads from IsmatchingLastRecordTime, a key beginning with Is even though the
    /// value is a number.
    /// </summary>
    private int _matchingLastRecordTime;

    private bool _isInOut;

    private bool _screenLock;

    /// <summary>
    /// Starts at 100, and _lockImageIndex starts at 1.
    /// </summary>
    private int _autoLockTime = 100;

    private int _lockImageIndex = 1;

    private bool _drawCameraRecgizeArea;

    private bool _filterCarNumber;

    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    private string _plateFormat = string.Empty;

    private bool _notClearTextOnPlate;

    private bool _isTaoyiEnabled;

    /// <summary>
    /// Starts at 1, and _taoyiRecordEnabled defaults to true.
    /// </summary>
    private int _taoyiSeconds = 1;

    private bool _taoyiRecordEnabled = true;

    private bool _matchOneWrongNum;

    private bool _matchTwoWrongNum;

    private bool _readCardOnSignal;

    private bool _isReSetPlate;

    private bool _isOverloadManualCheck;

    private bool _enableAccessWhiteList;

    /// <summary>
    /// These five fields sit together without blank lines. _isWriteComLog and _hasCarPlanOpenGate
    /// start false, _iRAlarmVoice and _isDayLog start true, and _setNoNumberSeconds starts at 5.
    /// </summary>
    private bool _isWriteComLog;
    private bool _iRAlarmVoice = true;
    private bool _isDayLog = true;
    private int _setNoNumberSeconds = 5;
    private bool _hasCarPlanOpenGate;

    private bool _isWritePriberaLog;

    private bool _enableBalanceReminder;

    /// <summary>
    /// Starts at 10000 until RemindingBalance is loaded.
    /// </summary>
    private decimal _remindingBalance = 10000m;

    private bool _networkFailureVoicePrompt;

    /// <summary>
    /// Starts at 240 until PaymentTimeout is loaded.
    /// </summary>
    private int _paymentTimeout = 240;

    private bool _manualWeighingNoNeedCarPlan;

    private bool _isBackupWeighingData;

    /// <summary>
    /// Starts at 2 until BackupWeighingMonth is loaded.
    /// </summary>
    private int _backupWeighingMonth = 2;

    private bool _isCancelSplitLimit;

    private bool _theoreticalWeightSplit;

    private bool _weightExceptionAlarm;

    /// <summary>
    /// Starts at 50 until WeightExceptionValue is loaded.
    /// </summary>
    private decimal _weightExceptionValue = 50m;

    private bool _isRechangeDeduct;

    private bool _inputRechartDeductAmount;

    private bool _paymentEnabled;

    private bool _perPassPay;

    /// <summary>
    /// Decimal literals keep their exact value: 0.001 and 5 are stored without binary rounding.
    /// </summary>
    private decimal _paymentPrice = 0.001m;

    private decimal _minPaymentAmount = 5m;

    /// <summary>
    /// The payment strings from here to _paymentApiSN start null. _lastCheckIn is the one field in
    /// this group with a bf.afp default.
    /// </summary>
    private string _paymentCode;

    private string _paymentDeviceId;

    private string _paymentTerminalSN;

    private string _paymentTerminalName;

    private string _paymentApiSecret;

    private string _paymentApiSN;

    private string _lastCheckIn = bf.afp(1907849839);

    private bool _paymentActivate;

    private bool _saveInTons;

    private bool _isPlatformWeighing;

    private bool _isSerialNoPrefix;

    private string _serialNoPrefix = string.Empty;

    /// <summary>
    /// Starts at 0 and accepts any int, up to int.MaxValue, that storage supplies.
    /// </summary>
    private int _serialNumberCnt;

    private bool _isOpenInfraRed;

    private bool _singleCardReaderMode;

    private bool _reverseCardNumber;

    private bool _plcEthernetEnable;

    private string _plcEthernetModel = bf.afp(1907849630);

    private string _plcEthernetIP = bf.afp(1907846956);

    /// <summary>
    /// Both PLC ports start at 502. The first and second PLC connections share their model and IP
    /// defaults as well.
    /// </summary>
    private int _plcEthernetPort = 502;

    private bool _plcEthernet2Enable;

    private string _plcEthernet2Model = bf.afp(1907849630);

    private string _plcEthernet2IP = bf.afp(1907846956);

    private int _plcEthernet2Port = 502;

    /// <summary>
    /// The three COM device strings start null.
    /// </summary>
    private string _plcEthernetCom1Device;

    private string _plcEthernetCom2Device;

    private string _plcEthernetCom3Device;

    private bool _plcRtu;

    private bool _faceREnable;

    private string _faceRModel = bf.afp(1907849603);

    /// <summary>
    /// Initialized with the same bf.afp argument as _plcEthernetIP, _plcEthernet2IP and
    /// _faceRReceiveIP, so all four start with the same value.
    /// </summary>
    private string _faceRMiddlewareIP = bf.afp(1907846956);

    /// <summary>
    /// Starts at 13334, and _faceRReceivePort starts at 9876.
    /// </summary>
    private int _faceRMiddlewarePort = 13334;

    /// <summary>
    /// The client id and secret get bf.afp defaults, so both are non-null before loading.
    /// </summary>
    private string _faceRClientID = bf.afp(1907849658);

    private string _faceRClientSecret = bf.afp(1907849643);

    private string _faceRReceiveIP = bf.afp(1907846956);

    private int _faceRReceivePort = 9876;

    private string _faceRPresetTable = bf.afp(1907779273);

    private bool _hasEntranceGuard;

    private bool _entranceTimeEnable;

    /// <summary>
    /// Starts at 0.
    /// </summary>
    private int _entranceGuardDataTime;

    private bool _copyPictureFromEntranceGuard;

    /// <summary>
    /// The seven ZD_ time values are strings that start null. Nothing here parses them as dates, so
    /// their format and null handling belong to their readers.
    /// </summary>
    private string _zdSupplierLastTime;

    private string _zdMaterialLastTime;

    private string _zdConsigneeLastTime;

    private string _zdProjectLastTime;

    private string _zdPurchaseLastTime;

    private string _zdTaskLastTime;

    private string _zdOrderLastTime;

    private bool _vehicleInfoCollectionEnable;

    private bool _receptJson;

    private string _vehicleInfoCollectionIP;

    /// <summary>
    /// Starts at 0, next to an IP string that starts null.
    /// </summary>
    private int _vehicleInfoCollectionPort;

    private bool _autoRoot;

    private bool _closeGateWhenResetting;

    private bool _isOrderMaintain;

    /// <summary>
    /// Defaults to true, as does _checkOrderCarCount below.
    /// </summary>
    private bool _checkOrderQuantity = true;

    /// <summary>
    /// A decimal starting at 0m.
    /// </summary>
    private decimal _orderLastCarExceedLimit;

    private bool _checkOrderCarCount = true;

    private bool _isOrderPrompt;

    private int _orderQuantityPrompt;

    private bool _isRemindOrderExp;

    private uint _orderExpRemindMinutes;

    private bool _checkOrderCarBeforeOpenGate;

    private bool _isOrificeLoading;

    /// <summary>
    /// Defaults to true when no stored value exists.
    /// </summary>
    private bool _noCarNumNotWeight = true;

    private bool _isBRIDATIXInstrument;

    private bool _isEquipmentAbnormalAlarm;

    private bool _mqttEnable;

    private string _mqttUrl;

    private string _mqttPictureUrl;

    /// <summary>
    /// The MQTT port starts at 0, and the URL, picture URL, user name and password around it start
    /// null.
    /// </summary>
    private int _mqttPort;

    private string _mqttUserName;

    private string _mqttPassword;

    private bool _getTareToStandard;

    private bool _openGateOnSignal;

    private bool _firstWeightIsTare;

    private bool _isReSetAfterDown;

    /// <summary>
    /// Starts at 75 until WeightAfterDownPer is loaded.
    /// </summary>
    private int _weightAfterDownPercent = 75;

    private bool _isLoadingAreaWeight;

    /// <summary>
    /// Defaults: 50000 for _loadingOverLoadWeight, 1000 for _loadingAreaWeightRange and 1000 for
    /// _tareWeightRange.
    /// </summary>
    private float _loadingOverLoadWeight = 50000f;

    /// <summary>
    /// The loading-area range is an int while the tare range is a float. Both start at 1000, but
    /// only the tare range can hold a fraction such as 999.5.
    /// </summary>
    private int _loadingAreaWeightRange = 1000;

    private float _tareWeightRange = 1000f;

    private bool _autoSelectPoundType;

    private bool _donotUpdateLoading;

    private bool _isUploadOrderSummary;

    private bool _fixedInOut;

    private bool _isStandardAndOverload;

    private bool _pubWeighingEnable;

    private bool _ioInpuSignalIsInfrared;

    /// <summary>
    /// Both grid options take bf.afp defaults with different arguments.
    /// </summary>
    private string _gridSumOption = bf.afp(1907849664);

    private string _gridGroupOption = bf.afp(1907849547);

    private bool _presetInfoPinYin;

    /// <summary>
    /// The default comes from bf.afp, unlike _czUploadPlatform, which starts empty.
    /// </summary>
    private string _cloudUploadPlatform = bf.afp(1907849436);

    /// <summary>
    /// The four Zhuhai URLs start null and their three upload flags start false.
    /// </summary>
    private string _zhuhaiUpdUrl;

    private string _zhuhaiWeighingUrl;

    private string _zhuhaiOutVehicleUrl;

    private string _zhuhaiSendHeartbeatUrl;

    private bool _zhuhaiUpLoadData;

    private bool _zhuhaiUpLoadPicture;

    private bool _zhuhaiUpLoadVideo;

    private bool _updateOrderFromWeight;

    /// <summary>
    /// The five overload-limit database strings start null and the port starts at 0.
    /// </summary>
    private string _overloadLimitDbType;

    private string _overloadLimitDbIp;

    private string _overloadLimitDbName;

    private string _overloadLimitDbUserId;

    private string _overloadLimitDbPwd;

    private int _overloadLimitDbPort;

    private bool _isBackgroundSync;

    /// <summary>
    /// Both reliability values start at 90.
    /// </summary>
    private int _robotReliability = 90;

    private int _cloudReliability = 90;

    private bool _isDisplayOpenGate;

    private bool _isDisplayCloseGate;

    /// <summary>
    /// Defaults to true when no stored value exists.
    /// </summary>
    private bool _userRole = true;

    private bool _manualPay;

    private bool _manualPrint;

    /// <summary>
    /// The three statistics strings take bf.afp defaults with different arguments.
    /// </summary>
    private string _statistics1 = bf.afp(1907849423);

    private string _statistics2 = bf.afp(1907849467);

    private string _statistics3 = bf.afp(1907849233);

    private bool _mqttUploadWeightInfo;

    private bool _mqttPaymentStatus;

    private bool _carNumberModify;

    private string _vehicleProfileModel;

    private bool _appointmentIsMonthPayment;

    private bool _hiddenPaymentButton;

    private bool _weighingSavePrint;

    private bool _isPictureScannerEnabled;

    private bool _isOpenYBLED;

    private bool _isLimitCustCarCnt;

    private bool _isTareException;

    private bool _isOverloadByArchAlex;

    private bool _isOrderOverload;

    private bool _initWeighingRole;

    private bool _isMixedCargo;

    private bool _carPlanPrint;

    private bool _isOverloadGateOpen;

    private bool _isOverloadBackUp;

    private bool _isOverloadVehicle;

    private bool _isAddOrderIdByCarNumber;

    /// <summary>
    /// Defaults to true when no stored value exists.
    /// </summary>
    private bool _enableCache = true;

    private bool _isTemporaryCustomers;

    private bool _isOrderForwardWarn;

    private int _orderForwardWeight;

    private bool _orderOnlyConsignee;

    private bool _salesCardAndLimit;

    private bool _gateOpenCardReader;

    private bool _isSeparationStation;

    private bool _isOverloadReweighing;

    private bool _isOrderErrorBurst;

    private int _orderErrorWeight;

    private bool _isDownLoadOrderCarNum;

    private bool _isDownLoadSecondWeighOverload;

    /// <summary>
    /// The default cron text comes from bf.afp. It is held as plain text, and nothing here checks
    /// its format.
    /// </summary>
    private string _quartzHeartbeatCron = bf.afp(1907849228);

    private bool _isExportExcelEncryption;

    /// <summary>
    /// Starts null. With encryption switched on and nothing stored, a reader receives null here.
    /// </summary>
    private string _exportExcelPwd;

    private bool _cobranetUdpServerEnable;

    private string _cobranetUdpServerIp;

    private int _cobranetUdpServerPort;

    private bool _noPlatePicture;

    /// <summary>
    /// All five HikIoT strings start null, the port string among them.
    /// </summary>
    private string _hikIoTIp;

    private string _hikIoTPort;

    private string _hikIoTChan;

    private string _hikIoTSecret;

    private string _hikIoTDevCode;

    private bool _hikIoTUpLoadData;
    /// <summary>
    /// The nine cm fields are strings with no initializer, so each reads null until its same-named
    /// key is loaded.
    /// </summary>
    private string _cmc;
    private string _cmh;
    private string _cmi;
    private string _cmj;
    private string _cmk;
    private string _cmn;
    private string _cms;
    private string _cmt;
    private string _cmu;

    /// <summary>
    /// The last three flags in the class start false.
    /// </summary>
    private bool _isNetIntervene;

    private bool _isRegionUpload;

    private bool _isOpenCenterVoice;

    /// <summary>
    /// The flag decides whether storage is touched. When it is true, the Option keys are first
    /// checked for duplicates and then the stored values are loaded over the field defaults. That
    /// order makes a duplicate key visible before loading, rather than letting one stored value
    /// land on two properties unnoticed. When it is false, the instance keeps only the defaults set
    /// in the field initializers.
    /// </summary>
    private SysOptions(bool b = true)
    {
      // Within this class, the static constructor passes true and Default passes false. Because
      // the parameter defaults to true, a bare new SysOptions() written inside the class would
      // also touch storage.
      if (b)
      {
        // Every field initializer has run by this point, since C# runs them before the constructor
        // body. Both helper calls receive the instance itself and see the default values.
        OptionsHelper.CheckDupOptions(this);
        // Any property LoadOptions does not set keeps its initializer value. If either helper
        // throws, the exception leaves the constructor and no instance is produced.
        OptionsHelper.LoadOptions(this);
      }
    }

    /// <summary>
    /// Runs once, the first time the type is used. Storage is therefore read at that moment, on
    /// whichever thread first touches SysOptions. If loading throws here, the type fails to
    /// initialize and later uses also fail.
    /// </summary>
    static SysOptions()
    {
      // The runtime runs a static constructor at most once, and other threads that touch the type
      // wait until it finishes. Every caller therefore reaches this one Instance. Being readonly,
      // the field can be assigned only here or in a field initializer.
      SysOptions.Instance = new SysOptions(true);
    }

    /// <summary>
    /// Each read builds a new instance holding only the field initializer values. Storage is
    /// neither read nor checked, so this can serve as a "factory defaults" copy. Changes made to it
    /// do not reach Instance.
    /// </summary>
    public static SysOptions Default
    {
      get
      {
        // Each read allocates a new object and evaluates every field initializer again, the bf.afp
        // calls included. Two reads return two distinct objects, so comparing them by reference
        // yields false.
        return new SysOptions(false);
      }
    }

    /// <summary>
    /// Derived from PicturePath. Trailing slashes and backslashes are trimmed first, so
    /// GetDirectoryName returns the parent of the picture folder rather than the folder itself. A
    /// fixed suffix is then appended and the result is made absolute. For example, "D:\\Pic\\"
    /// trims to "D:\\Pic", whose directory is "D:\\", and the suffix is appended to that.
    /// </summary>
    public string TaoyiFileDir
    {
      get
      {
        // Starts empty so that the failure path returns string.Empty rather than null.
        string result = string.Empty;
        // A null, empty or malformed PicturePath makes the path calls throw. In that case an error
        // is logged and an empty string is returned, so callers must handle an empty result
        // instead of catching an exception.
        try
        {
          // For a root-only PicturePath, GetDirectoryName returns null. Concatenation then yields
          // just the suffix, which GetFullPath resolves against the current working directory.
          result = System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(this.PicturePath.TrimEnd(new char[]
          {
            '\\',
            '/'
          })) + bf.afp(1907849272));
        }
        catch (Exception)
        {
          // The catch declares no variable, so the exception's type and message are not passed to
          // LogHelper. Only the fixed text from bf.afp is logged.
          LogHelper.Error(bf.afp(1907849263));
        }
        // Nothing is cached. Each read recomputes from the current PicturePath, so setting
        // PicturePath changes the next result.
        return result;
      }
    }

    /// <summary>
    /// From here on, each property pairs one Option key with one private field. A new setting
    /// follows the same shape, with its own field and its own key string.
    /// </summary>
    [Option("IsUploadGateAlarm")]
    public bool IsUploadGateAlarm
    {
      get
      {
        // Getters return the field as it is now. Reading never goes back to storage.
        return _isUploadGateAlarm;
      }

      set
      {
        // Setters only assign the field: there is no range check, lock, change event or save.
        // Because Instance is shared, a value set through it is what later reads of Instance
        // return anywhere in the process.
        _isUploadGateAlarm = value;
      }
    }

    /// <summary>
    /// 是否上传设备状态 (DeviceHelper pings the devices and reports their state only when set).
    /// </summary>
    [Option("IsUploadDeviceStatus")]
    public bool IsUploadDeviceStatus
    {
      get
      {
        return _isUploadDeviceStatus;
      }

      set
      {
        _isUploadDeviceStatus = value;
      }
    }

    [Option("CarPlanEntryTimeControl")]
    public bool CarPlanEntryTimeControl
    {
      get
      {
        return _carPlanEntryTimeControl;
      }

      set
      {
        _carPlanEntryTimeControl = value;
      }
    }

    [Option("IsFileService")]
    public bool IsFileService
    {
      get
      {
        return _isFileService;
      }

      set
      {
        _isFileService = value;
      }
    }

    /// <summary>
    /// Returns the bf.afp default until a stored value or a setter call replaces it.
    /// </summary>
    [Option("PictureFileApi")]
    public string PictureFileApi
    {
      get
      {
        return _pictureFileApi;
      }

      set
      {
        _pictureFileApi = value;
      }
    }

    [Option("VideoFileApi")]
    public string VideoFileApi
    {
      get
      {
        return _videoFileApi;
      }

      set
      {
        _videoFileApi = value;
      }
    }

    /// <summary>
    /// Reads false with nothing stored, while IsVoiceForIRBlocking, loaded from its own key, reads
    /// true.
    /// </summary>
    [Option("IsLedForIRBlocking")]
    public bool IsLedForIRBlocking
    {
      get
      {
        return _isLedForIRBlocking;
      }

      set
      {
        _isLedForIRBlocking = value;
      }
    }

    [Option("IsVoiceForIRBlocking")]
    public bool IsVoiceForIRBlocking
    {
      get
      {
        return _isVoiceForIRBlocking;
      }

      set
      {
        _isVoiceForIRBlocking = value;
      }
    }

    [Option("ScanUnIncludeCarNo")]
    public bool ScanUnIncludeCarNo
    {
      get
      {
        return _scanUnIncludeCarNo;
      }

      set
      {
        _scanUnIncludeCarNo = value;
      }
    }

    [Option("IsScanPlanQrcode")]
    public bool IsScanPlanQrcode
    {
      get
      {
        return _isScanPlanQrcode;
      }

      set
      {
        _isScanPlanQrcode = value;
      }
    }

    [Option("UsbCamEnabled")]
    public bool UsbCamEnabled
    {
      get
      {
        return _usbCamEnabled;
      }

      set
      {
        _usbCamEnabled = value;
      }
    }

    /// <summary>
    /// Returned as a raw int. Nothing here maps the number to a width and height or checks it
    /// against what a camera offers.
    /// </summary>
    [Option("UsbCamResolution")]
    public int UsbCamResolution
    {
      get
      {
        return _usbCamResolution;
      }

      set
      {
        _usbCamResolution = value;
      }
    }

    /// <summary>
    /// Reads null with nothing stored, so a reader should check for null before it opens a device
    /// by this id.
    /// </summary>
    [Option("UsbCamDeviceId")]
    public string UsbCamDeviceId
    {
      get
      {
        return _usbCamDeviceId;
      }

      set
      {
        _usbCamDeviceId = value;
      }
    }

    [Option("ShowWeightAfterStable")]
    public bool ShowWeightAfterStable
    {
      get
      {
        return _showWeightAfterStable;
      }

      set
      {
        _showWeightAfterStable = value;
      }
    }

    /// <summary>
    /// The four HotKey properties read 0 with nothing stored. Two of them can hold the same value,
    /// because nothing here checks for clashes.
    /// </summary>
    [Option("HotKeyWeigh")]
    public int HotKeyWeigh
    {
      get
      {
        return _hotKeyWeigh;
      }

      set
      {
        _hotKeyWeigh = value;
      }
    }

    [Option("HotKeySave")]
    public int HotKeySave
    {
      get
      {
        return _hotKeySave;
      }

      set
      {
        _hotKeySave = value;
      }
    }

    [Option("HotKeyPrint")]
    public int HotKeyPrint
    {
      get
      {
        return _hotKeyPrint;
      }

      set
      {
        _hotKeyPrint = value;
      }
    }

    [Option("HotKeyReset")]
    public int HotKeyReset
    {
      get
      {
        return _hotKeyReset;
      }

      set
      {
        _hotKeyReset = value;
      }
    }

    [Option("EnableUploadCarPlanPic")]
    public bool EnableUploadCarPlanPic
    {
      get
      {
        return _enableUploadCarPlanPic;
      }

      set
      {
        _enableUploadCarPlanPic = value;
      }
    }

    /// <summary>
    /// Carries no Obsolete attribute despite its name, so it is loaded, set and read like any other
    /// flag.
    /// </summary>
    [Option("ObsoleteCarPlanJoinWeighing")]
    public bool ObsoleteCarPlanJoinWeighing
    {
      get
      {
        return _obsoleteCarPlanJoinWeighing;
      }

      set
      {
        _obsoleteCarPlanJoinWeighing = value;
      }
    }

    [Option("IsCameraSnapByPreview")]
    public bool IsCameraSnapByPreview
    {
      get
      {
        return _isCameraSnapByPreview;
      }

      set
      {
        _isCameraSnapByPreview = value;
      }
    }

    [Option("VerifyCardNo")]
    public bool VerifyCardNo
    {
      get
      {
        return _verifyCardNo;
      }

      set
      {
        _verifyCardNo = value;
      }
    }

    [Option("EnableDeductionRecord")]
    public bool EnableDeductionRecord
    {
      get
      {
        return _enableDeductionRecord;
      }

      set
      {
        _enableDeductionRecord = value;
      }
    }

    [Option("YearSerialEnabled")]
    public bool YearSerialEnabled
    {
      get
      {
        return _yearSerialEnabled;
      }

      set
      {
        _yearSerialEnabled = value;
      }
    }

    [Option("KeepFieldTextAfterSaved")]
    public bool KeepFieldTextAfterSaved
    {
      get
      {
        return _keepFieldTextAfterSaved;
      }

      set
      {
        _keepFieldTextAfterSaved = value;
      }
    }

    [Option("AllowDupWeighInFirstDirection")]
    public bool AllowDupWeighInFirstDirection
    {
      get
      {
        return _allowDupWeighInFirstDirection;
      }

      set
      {
        _allowDupWeighInFirstDirection = value;
      }
    }

    [Option("FaceRecogEnabled")]
    public bool FaceRecogEnabled
    {
      get
      {
        return _faceRecogEnabled;
      }

      set
      {
        _faceRecogEnabled = value;
      }
    }

    [Option("GetPlateByFace")]
    public bool GetPlateByFace
    {
      get
      {
        return _getPlateByFace;
      }

      set
      {
        _getPlateByFace = value;
      }
    }

    [Option("VerifyPlateByFace")]
    public bool VerifyPlateByFace
    {
      get
      {
        return _verifyPlateByFace;
      }

      set
      {
        _verifyPlateByFace = value;
      }
    }

    [Option("FaceEngineActivateKey")]
    public string FaceEngineActivateKey
    {
      get
      {
        return _faceEngineActivateKey;
      }

      set
      {
        _faceEngineActivateKey = value;
      }
    }

    [Option("FaceEngineAppId")]
    public string FaceEngineAppId
    {
      get
      {
        return _faceEngineAppId;
      }

      set
      {
        _faceEngineAppId = value;
      }
    }

    [Option("FaceEngineSdkKey")]
    public string FaceEngineSdkKey
    {
      get
      {
        return _faceEngineSdkKey;
      }

      set
      {
        _faceEngineSdkKey = value;
      }
    }

    [Option("DoNotInsertRepeatedly")]
    public bool DoNotInsertRepeatedly
    {
      get
      {
        return _doNotInsertRepeatedly;
      }

      set
      {
        _doNotInsertRepeatedly = value;
      }
    }

    [Option("HasDeductionTable")]
    public bool HasDeductionTable
    {
      get
      {
        return _hasDeductionTable;
      }

      set
      {
        _hasDeductionTable = value;
      }
    }

    [Option("MeterException")]
    public bool MeterException
    {
      get
      {
        return _meterException;
      }

      set
      {
        _meterException = value;
      }
    }

    [Option("MeterWeight")]
    public int MeterWeight
    {
      get
      {
        return _meterWeight;
      }

      set
      {
        _meterWeight = value;
      }
    }

    [Option("ShowMeterWeight")]
    public bool ShowMeterWeight
    {
      get
      {
        return _showMeterWeight;
      }

      set
      {
        _showMeterWeight = value;
      }
    }

    [Option("NotSaveIfOrderNotEnough")]
    public bool NotSaveIfOrderNotEnough
    {
      get
      {
        return _notSaveIfOrderNotEnough;
      }

      set
      {
        _notSaveIfOrderNotEnough = value;
      }
    }

    [Option("BatchCheck")]
    public bool BatchCheck
    {
      get
      {
        return _batchCheck;
      }

      set
      {
        _batchCheck = value;
      }
    }

    [Option("EnableFreeWeight")]
    public bool EnableFreeWeight
    {
      get
      {
        return _enableFreeWeight;
      }

      set
      {
        _enableFreeWeight = value;
      }
    }

    /// <summary>
    /// A decimal holding 0 until loaded. Decimal keeps values such as 0.5 exact, with no binary
    /// rounding.
    /// </summary>
    [Option("FreeWeight")]
    public decimal FreeWeight
    {
      get
      {
        return _freeWeight;
      }

      set
      {
        _freeWeight = value;
      }
    }

    [Option("PrintSelectedRecord")]
    public bool PrintSelectedRecord
    {
      get
      {
        return _printSelectedRecord;
      }

      set
      {
        _printSelectedRecord = value;
      }
    }

    [Option("ReloadAfterChangeType")]
    public bool ReloadAfterChangeType
    {
      get
      {
        return _reloadAfterChangeType;
      }

      set
      {
        _reloadAfterChangeType = value;
      }
    }

    [Option("IsWriteCardNo")]
    public bool IsWriteCardNo
    {
      get
      {
        return _isWriteCardNo;
      }

      set
      {
        _isWriteCardNo = value;
      }
    }

    [Option("IsInDirection")]
    public bool IsInDirection
    {
      get
      {
        return _isInDirection;
      }

      set
      {
        _isInDirection = value;
      }
    }

    [Option("NotUseCarFilePlate")]
    public bool NotUseCarFilePlate
    {
      get
      {
        return _notUseCarFilePlate;
      }

      set
      {
        _notUseCarFilePlate = value;
      }
    }

    [Option("CarPlanMode")]
    public bool CarPlanMode
    {
      get
      {
        return _carPlanMode;
      }

      set
      {
        _carPlanMode = value;
      }
    }

    [Option("OnlyDisplayMenuPermissions")]
    public bool OnlyDisplayMenuPermissions
    {
      get
      {
        return _onlyDisplayMenuPermissions;
      }

      set
      {
        _onlyDisplayMenuPermissions = value;
      }
    }

    /// <summary>
    /// The key uses uppercase CVR and the field uses lowercase, but only the key string takes part
    /// in loading.
    /// </summary>
    [Option("CVRWriteCard")]
    public bool CVRWriteCard
    {
      get
      {
        return _cvrWriteCard;
      }

      set
      {
        _cvrWriteCard = value;
      }
    }

    [Option("OverloadNeedConfirm")]
    public bool OverloadNeedConfirm
    {
      get
      {
        return _overloadNeedConfirm;
      }

      set
      {
        _overloadNeedConfirm = value;
      }
    }

    [Option("AutoWeighingDisableModify")]
    public bool AutoWeighingDisableModify
    {
      get
      {
        return _autoWeighingDisableModify;
      }

      set
      {
        _autoWeighingDisableModify = value;
      }
    }

    [Option("H264CodecEnable")]
    public bool H264CodecEnable
    {
      get
      {
        return _h264CodecEnable;
      }

      set
      {
        _h264CodecEnable = value;
      }
    }

    [Option("EnableSubstreamPreview")]
    public bool EnableSubstreamPreview
    {
      get
      {
        return _enableSubstreamPreview;
      }

      set
      {
        _enableSubstreamPreview = value;
      }
    }

    [Option("EnableLotNo")]
    public bool EnableLotNo
    {
      get
      {
        return _enableLotNo;
      }

      set
      {
        _enableLotNo = value;
      }
    }

    [Option("EnableNewPrepayArithmetic")]
    public bool EnableNewPrepayArithmetic
    {
      get
      {
        return _enableNewPrepayArithmetic;
      }

      set
      {
        _enableNewPrepayArithmetic = value;
      }
    }

    [Option("AsyncSendLEDScreen")]
    public bool AsyncSendLEDScreen
    {
      get
      {
        return _asyncSendLEDScreen;
      }

      set
      {
        _asyncSendLEDScreen = value;
      }
    }

    [Option("SaveDebugLog")]
    public bool SaveDebugLog
    {
      get
      {
        return _saveDebugLog;
      }

      set
      {
        _saveDebugLog = value;
      }
    }

    /// <summary>Writes the KL-MPLC control board's debug messages (KlMplcHelper.DebugLog) to the log.</summary>
    [Option("KLmplcDebugLogEnabled")]
    public bool KLmplcDebugLogEnabled
    {
      get
      {
        return _kLmplcDebugLogEnabled;
      }

      set
      {
        _kLmplcDebugLogEnabled = value;
      }
    }

    /// <summary>
    /// Despite its name it has no Obsolete attribute, so references compile without a warning.
    /// </summary>
    [Option("ObsoleteUndoneDataFromInlet")]
    public bool ObsoleteUndoneDataFromInlet
    {
      get
      {
        return _obsoleteUndoneDataFromInlet;
      }

      set
      {
        _obsoleteUndoneDataFromInlet = value;
      }
    }

    [Option("IsUploadVideoDelay")]
    public bool IsUploadVideoDelay
    {
      get
      {
        return _isUploadVideoDelay;
      }

      set
      {
        _isUploadVideoDelay = value;
      }
    }

    /// <summary>
    /// Minutes as an int with no lower bound. A stored 0 or a negative number is returned
    /// unchanged.
    /// </summary>
    [Option("UploadVideoDelayMinutes")]
    public int UploadVideoDelayMinutes
    {
      get
      {
        return _uploadVideoDelayMinutes;
      }

      set
      {
        _uploadVideoDelayMinutes = value;
      }
    }

    [Option("ShowHvDeviceVideo")]
    public bool ShowHvDeviceVideo
    {
      get
      {
        return _showHvDeviceVideo;
      }

      set
      {
        _showHvDeviceVideo = value;
      }
    }

    [Option("CardShowHex")]
    public bool CardShowHex
    {
      get
      {
        return _cardShowHex;
      }

      set
      {
        _cardShowHex = value;
      }
    }

    [Option("ReadCardInfo")]
    public bool ReadCardInfo
    {
      get
      {
        return _readCardInfo;
      }

      set
      {
        _readCardInfo = value;
      }
    }

    [Option("OpenGateWithNoWeighing")]
    public bool OpenGateWithNoWeighing
    {
      get
      {
        return _openGateWithNoWeighing;
      }

      set
      {
        _openGateWithNoWeighing = value;
      }
    }

    [Option("IsGoodsBigType")]
    public bool IsGoodsBigType
    {
      get
      {
        return _isGoodsBigType;
      }

      set
      {
        _isGoodsBigType = value;
      }
    }

    [Option("PlcX1X2Closed")]
    public bool PlcX1X2Closed
    {
      get
      {
        return _plcX1X2Closed;
      }

      set
      {
        _plcX1X2Closed = value;
      }
    }

    /// <summary>
    /// The stored key is missing the trailing "4" of the property name. Keep the key as it is, or
    /// values already saved will no longer load.
    /// </summary>
    [Option("PlcX1X2Grating3And")]
    public bool PlcX1X2Grating3And4
    {
      get
      {
        return _plcX1X2Grating3And4;
      }

      set
      {
        _plcX1X2Grating3And4 = value;
      }
    }

    /// <summary>
    /// The stored key is spelled "Munual". Existing stored values depend on that exact spelling.
    /// </summary>
    [Option("MunualDeductNoLimit")]
    public bool ManualDeductNoLimit
    {
      get
      {
        return _manualDeductNoLimit;
      }

      set
      {
        _manualDeductNoLimit = value;
      }
    }

    [Option("CashCustomersCodePay")]
    public bool CashCustomersCodePay
    {
      get
      {
        return _cashCustomersCodePay;
      }

      set
      {
        _cashCustomersCodePay = value;
      }
    }

    [Option("PaySuccessAddCarPlan")]
    public bool PaySuccessAddCarPlan
    {
      get
      {
        return _paySuccessAddCarPlan;
      }

      set
      {
        _paySuccessAddCarPlan = value;
      }
    }

    [Option("NoCash")]
    public bool NoCash
    {
      get
      {
        return _noCash;
      }

      set
      {
        _noCash = value;
      }
    }

    [Option("PayHandClickSave")]
    public bool PayHandClickSave
    {
      get
      {
        return _payHandClickSave;
      }

      set
      {
        _payHandClickSave = value;
      }
    }

    [Option("CzAuthorizeIdEnCode")]
    public bool CzAuthorizeIdEnCode
    {
      get
      {
        return _czAuthorizeIdEnCode;
      }

      set
      {
        _czAuthorizeIdEnCode = value;
      }
    }

    [Option("EnableReturnOssUrl")]
    public bool EnableReturnOssUrl
    {
      get
      {
        return _enableReturnOssUrl;
      }

      set
      {
        _enableReturnOssUrl = value;
      }
    }

    [Option("EnableOssUpload")]
    public bool EnableOssUpload
    {
      get
      {
        return _enableOssUpload;
      }

      set
      {
        _enableOssUpload = value;
      }
    }

    [Option("UploadCenterWeight")]
    public bool UploadCenterWeight
    {
      get
      {
        return _uploadCenterWeight;
      }

      set
      {
        _uploadCenterWeight = value;
      }
    }

    [Option("NetWeightAlarm")]
    public bool NetWeightAlarm
    {
      get
      {
        return _netWeightAlarm;
      }

      set
      {
        _netWeightAlarm = value;
      }
    }

    [Option("CarPlanLimitGrossWeight")]
    public bool CarPlanLimitGrossWeight
    {
      get
      {
        return _carPlanLimitGrossWeight;
      }

      set
      {
        _carPlanLimitGrossWeight = value;
      }
    }

    /// <summary>
    /// Loaded from a key with a "txt" prefix. The value is kept as a string, so any numeric parsing
    /// happens wherever it is read.
    /// </summary>
    [Option("txtAlramLowThan")]
    public string AlramLowThan
    {
      get
      {
        return _alramLowThan;
      }

      set
      {
        _alramLowThan = value;
      }
    }

    /// <summary>
    /// The key is txtAlramThan, which differs from the property name.
    /// </summary>
    [Option("txtAlramThan")]
    public string AlramHeightThan
    {
      get
      {
        return _alramHeightThan;
      }

      set
      {
        _alramHeightThan = value;
      }
    }

    [Option("EnableChangePoundType")]
    public bool EnableChangePoundType
    {
      get
      {
        return _enableChangePoundType;
      }

      set
      {
        _enableChangePoundType = value;
      }
    }

    [Option("HandSaveAssignData")]
    public bool HandSaveAssignData
    {
      get
      {
        return _handSaveAssignData;
      }

      set
      {
        _handSaveAssignData = value;
      }
    }

    [Option("AlwaysOpenCard")]
    public bool AlwaysOpenCard
    {
      get
      {
        return _alwaysOpenCard;
      }

      set
      {
        _alwaysOpenCard = value;
      }
    }

    [Option("IsGetBoxData")]
    public bool IsGetBoxData
    {
      get
      {
        return _isGetBoxData;
      }

      set
      {
        _isGetBoxData = value;
      }
    }

    [Option("EnableCardIdJoinCarPlan")]
    public bool EnableCardIdJoinCarPlan
    {
      get
      {
        return _enableCardIdJoinCarPlan;
      }

      set
      {
        _enableCardIdJoinCarPlan = value;
      }
    }

    [Option("NoDeductionsNoCumstomer")]
    public bool NoDeductionsNoCumstomer
    {
      get
      {
        return _noDeductionsNoCumstomer;
      }

      set
      {
        _noDeductionsNoCumstomer = value;
      }
    }

    [Option("EnableWeighingLimit")]
    public bool EnableWeighingLimit
    {
      get
      {
        return _enableWeighingLimit;
      }

      set
      {
        _enableWeighingLimit = value;
      }
    }

    /// <summary>
    /// Reads null with nothing stored, unlike the four PoundTypeCode properties, which start from
    /// bf.afp values.
    /// </summary>
    [Option("PoundType")]
    public string PoundType
    {
      get
      {
        return _poundType;
      }

      set
      {
        _poundType = value;
      }
    }

    [Option("EnableMinLoadLimit")]
    public bool EnableMinLoadLimit
    {
      get
      {
        return _enableMinLoadLimit;
      }

      set
      {
        _enableMinLoadLimit = value;
      }
    }

    [Option("EnableTaskSchedule")]
    public bool EnableTaskSchedule
    {
      get
      {
        return _enableTaskSchedule;
      }

      set
      {
        _enableTaskSchedule = value;
      }
    }

    [Option("ReWeighingHasCardNo")]
    public bool ReWeighingHasCardNo
    {
      get
      {
        return _reWeighingHasCardNo;
      }

      set
      {
        _reWeighingHasCardNo = value;
      }
    }

    [Option("OverloadAlarm")]
    public bool OverloadAlarm
    {
      get
      {
        return _overloadAlarm;
      }

      set
      {
        _overloadAlarm = value;
      }
    }

    [Option("EnableOverloadCheck")]
    public bool EnableOverloadCheck
    {
      get
      {
        return _enableOverloadCheck;
      }

      set
      {
        _enableOverloadCheck = value;
      }
    }

    /// <summary>
    /// The key says "Own" while the property says "This". The key governs loading.
    /// </summary>
    [Option("ShowOwnStationDataOnly")]
    public bool ShowThisStationDataOnly
    {
      get
      {
        return _showThisStationDataOnly;
      }

      set
      {
        _showThisStationDataOnly = value;
      }
    }

    /// <summary>
    /// AppVersion and DatabaseVer are ordinary settings here. They load and set like any other
    /// string, and nothing in this class ties them to the running build.
    /// </summary>
    [Option("AppVersion")]
    public string AppVersion
    {
      get
      {
        return _appVersion;
      }

      set
      {
        _appVersion = value;
      }
    }

    [Option("DatabaseVer")]
    public string DatabaseVer
    {
      get
      {
        return _databaseVer;
      }

      set
      {
        _databaseVer = value;
      }
    }

    [Option("ChargeByNetWeight")]
    public bool ChargeByNetWeight
    {
      get
      {
        return _chargeByNetWeight;
      }

      set
      {
        _chargeByNetWeight = value;
      }
    }

    [Option("IsPlatformPay")]
    public bool IsPlatformPay
    {
      get
      {
        return _isPlatformPay;
      }

      set
      {
        _isPlatformPay = value;
      }
    }

    [Option("RequestCreatePaymentOrder")]
    public bool RequestCreatePaymentOrder
    {
      get
      {
        return _requestCreatePaymentOrder;
      }

      set
      {
        _requestCreatePaymentOrder = value;
      }
    }

    [Option("FirstWeighCheckNeeded")]
    public bool FirstWeighCheckNeeded
    {
      get
      {
        return _firstWeighCheckNeeded;
      }

      set
      {
        _firstWeighCheckNeeded = value;
      }
    }

    [Option("UpdateLoadingStatusFromCloud")]
    public bool UpdateLoadingStatusFromCloud
    {
      get
      {
        return _updateLoadingStatusFromCloud;
      }

      set
      {
        _updateLoadingStatusFromCloud = value;
      }
    }

    [Option("CheckLaneNumSame")]
    public bool CheckLaneNumSame
    {
      get
      {
        return _checkLaneNumSame;
      }

      set
      {
        _checkLaneNumSame = value;
      }
    }

    /// <summary>
    /// The key is PictureSaveAsJpg, but the property is NotEncryptPicture. Both refer to the same
    /// stored flag, so true under that key means true here.
    /// </summary>
    [Option("PictureSaveAsJpg")]
    public bool NotEncryptPicture
    {
      get
      {
        return _notEncryptPicture;
      }

      set
      {
        _notEncryptPicture = value;
      }
    }

    [Option("IsAlwaySaveCarPlan")]
    public bool IsAlwaySaveCarPlan
    {
      get
      {
        return _isAlwaySaveCarPlan;
      }

      set
      {
        _isAlwaySaveCarPlan = value;
      }
    }

    [Option("IsWritePriberaBase64Log")]
    public bool IsWritePriberaBase64Log
    {
      get
      {
        return _isWritePriberaBase64Log;
      }

      set
      {
        _isWritePriberaBase64Log = value;
      }
    }

    [Option("DeleteThridCarFile")]
    public bool DeleteThridCarFile
    {
      get
      {
        return _deleteThridCarFile;
      }

      set
      {
        _deleteThridCarFile = value;
      }
    }

    [Option("IsVerifyCar")]
    public bool IsVerifyCar
    {
      get
      {
        return _isVerifyCar;
      }

      set
      {
        _isVerifyCar = value;
      }
    }

    [Option("AbnormalWeightFilterEnable")]
    public bool AbnormalWeightFilterEnable
    {
      get
      {
        return _abnormalWeightFilterEnable;
      }

      set
      {
        _abnormalWeightFilterEnable = value;
      }
    }

    [Option("IsAllowWeighingByPlatform")]
    public bool IsAllowWeighingByPlatform
    {
      get
      {
        return _isAllowWeighingByPlatform;
      }

      set
      {
        _isAllowWeighingByPlatform = value;
      }
    }

    /// <summary>
    /// A uint reaches 4294967295 at most. If other code assigns from a signed int, an unchecked
    /// cast of -1 becomes that maximum rather than an error.
    /// </summary>
    [Option("MessageTipsInterval")]
    public uint MessageTipsInterval
    {
      get
      {
        return _messageTipsInterval;
      }

      set
      {
        _messageTipsInterval = value;
      }
    }

    [Option("EnableAuditCarPlan")]
    public bool EnableAuditCarPlan
    {
      get
      {
        return _enableAuditCarPlan;
      }

      set
      {
        _enableAuditCarPlan = value;
      }
    }

    /// <summary>
    /// The key IsGetCardNoAfterStable differs from the later key IsGetCarNoAfterStable by one
    /// letter, d. They are two separate stored keys backing two separate properties.
    /// </summary>
    [Option("IsGetCardNoAfterStable")]
    public bool IsGetCardNoAfterStable
    {
      get
      {
        return _isGetCardNoAfterStable;
      }

      set
      {
        _isGetCardNoAfterStable = value;
      }
    }

    [Option("TransferPlcData")]
    public bool TransferPlcData
    {
      get
      {
        return _transferPlcData;
      }

      set
      {
        _transferPlcData = value;
      }
    }

    [Option("VehicleControl")]
    public bool VehicleControl
    {
      get
      {
        return _vehicleControl;
      }

      set
      {
        _vehicleControl = value;
      }
    }

    /// <summary>
    /// Read as a plain int starting at 0, with no bound applied here.
    /// </summary>
    [Option("NumberOfEntries")]
    public int NumberOfEntries
    {
      get
      {
        return _numberOfEntries;
      }

      set
      {
        _numberOfEntries = value;
      }
    }

    [Option("EnableVerifyCardNoAndCarNo")]
    public bool EnableVerifyCardNoAndCarNo
    {
      get
      {
        return _enableVerifyCardNoAndCarNo;
      }

      set
      {
        _enableVerifyCardNoAndCarNo = value;
      }
    }

    /// <summary>
    /// The key DefaultWeight loads a flag named IsSetDefaultCarNumber. Keep the key when renaming.
    /// </summary>
    [Option("DefaultWeight")]
    public bool IsSetDefaultCarNumber
    {
      get
      {
        return _isSetDefaultCarNumber;
      }

      set
      {
        _isSetDefaultCarNumber = value;
      }
    }

    [Option("UnScanCarNo")]
    public bool UnScanCarNo
    {
      get
      {
        return _unScanCarNo;
      }

      set
      {
        _unScanCarNo = value;
      }
    }

    /// <summary>
    /// Starts from a bf.afp value rather than null. It is paired with IsSetDefaultCarNumber, whose
    /// key is DefaultWeight.
    /// </summary>
    [Option("DefaultCarNumber")]
    public string DefaultCarNumber
    {
      get
      {
        return _defaultCarNumber;
      }

      set
      {
        _defaultCarNumber = value;
      }
    }

    [Option("IsMpReader")]
    public bool IsMpReader
    {
      get
      {
        return _isMpReader;
      }

      set
      {
        _isMpReader = value;
      }
    }

    [Option("FlowCloseGate")]
    public bool FlowCloseGate
    {
      get
      {
        return _flowCloseGate;
      }

      set
      {
        _flowCloseGate = value;
      }
    }

    [Option("DisableExitApp")]
    public bool DisableExitApp
    {
      get
      {
        return _disableExitApp;
      }

      set
      {
        _disableExitApp = value;
      }
    }

    [Option("CarInfoFill")]
    public bool CarInfoFill
    {
      get
      {
        return _carInfoFill;
      }

      set
      {
        _carInfoFill = value;
      }
    }

    [Option("RecognitionPlateOpenGate")]
    public bool RecognitionPlateOpenGate
    {
      get
      {
        return _recognitionPlateOpenGate;
      }

      set
      {
        _recognitionPlateOpenGate = value;
      }
    }

    [Option("HasPlateNoReset")]
    public bool HasPlateNoReset
    {
      get
      {
        return _hasPlateNoReset;
      }

      set
      {
        _hasPlateNoReset = value;
      }
    }

    [Option("EnablePaperNotification")]
    public bool EnablePaperNotification
    {
      get
      {
        return _enablePaperNotification;
      }

      set
      {
        _enablePaperNotification = value;
      }
    }

    /// <summary>
    /// Decimal, so a length such as 79.5 is held exactly. It reads 0 with nothing stored, as does
    /// PN_ReceiptLength.
    /// </summary>
    [Option("PN_PaperLength")]
    public decimal PN_PaperLength
    {
      get
      {
        return _pnPaperLength;
      }

      set
      {
        _pnPaperLength = value;
      }
    }

    [Option("PN_ReceiptLength")]
    public decimal PN_ReceiptLength
    {
      get
      {
        return _pnReceiptLength;
      }

      set
      {
        _pnReceiptLength = value;
      }
    }

    [Option("PN_NotifyRemainderNum")]
    public int PN_NotifyRemainderNum
    {
      get
      {
        return _pnNotifyRemainderNum;
      }

      set
      {
        _pnNotifyRemainderNum = value;
      }
    }

    /// <summary>
    /// Reads 0 with nothing stored, as does PN_CurrentPaperCnt. Neither count is checked against
    /// the other here.
    /// </summary>
    [Option("PN_TotalPaperCnt")]
    public int PN_TotalPaperCnt
    {
      get
      {
        return _pnTotalPaperCnt;
      }

      set
      {
        _pnTotalPaperCnt = value;
      }
    }

    [Option("PN_CurrentPaperCnt")]
    public int PN_CurrentPaperCnt
    {
      get
      {
        return _pnCurrentPaperCnt;
      }

      set
      {
        _pnCurrentPaperCnt = value;
      }
    }

    [Option("SecondWeighingNoCheckCarPlan")]
    public bool SecondWeighingNoCheckCarPlan
    {
      get
      {
        return _secondWeighingNoCheckCarPlan;
      }

      set
      {
        _secondWeighingNoCheckCarPlan = value;
      }
    }

    /// <summary>
    /// The stored key ends in "Weight" while the property ends in "Weigh".
    /// </summary>
    [Option("FillCarPlanDataOnSecondWeight")]
    public bool FillCarPlanDataOnSecondWeigh
    {
      get
      {
        return _fillCarPlanDataOnSecondWeigh;
      }

      set
      {
        _fillCarPlanDataOnSecondWeigh = value;
      }
    }

    [Option("ModifyCarNumLimit")]
    public int ModifyCarNumLimit
    {
      get
      {
        return _modifyCarNumLimit;
      }

      set
      {
        _modifyCarNumLimit = value;
      }
    }

    [Option("DoubleClickShowData")]
    public bool DoubleClickShowData
    {
      get
      {
        return _doubleClickShowData;
      }

      set
      {
        _doubleClickShowData = value;
      }
    }

    [Option("RemoteControlMonitor")]
    public bool RemoteControlMonitor
    {
      get
      {
        return _remoteControlMonitor;
      }

      set
      {
        _remoteControlMonitor = value;
      }
    }

    /// <summary>
    /// A port name kept as text, null until stored. Nothing here checks its format.
    /// </summary>
    [Option("RemoteControlComPort")]
    public string RemoteControlComPort
    {
      get
      {
        return _remoteControlComPort;
      }

      set
      {
        _remoteControlComPort = value;
      }
    }

    [Option("WeiXinMessage")]
    public bool WeiXinMessage
    {
      get
      {
        return _weiXinMessage;
      }

      set
      {
        _weiXinMessage = value;
      }
    }

    [Option("CarPlateNoQueue")]
    public bool CarPlateNoQueue
    {
      get
      {
        return _carPlateNoQueue;
      }

      set
      {
        _carPlateNoQueue = value;
      }
    }

    /// <summary>
    /// Reads null with nothing stored. It loads from SensorIp, a different key from the SocketIp
    /// key that backs SensorUploadIP.
    /// </summary>
    [Option("SensorIp")]
    public string SensorIp
    {
      get
      {
        return _sensorIp;
      }

      set
      {
        _sensorIp = value;
      }
    }

    /// <summary>
    /// SensorUploadIP and SensorUploadPort load from the SocketIp and SocketPort keys.
    /// </summary>
    [Option("SocketIp")]
    public string SensorUploadIP
    {
      get
      {
        return _sensorUploadIP;
      }

      set
      {
        _sensorUploadIP = value;
      }
    }

    /// <summary>
    /// An int accepts values such as 70000, above the 65535 top of the port range, and nothing here
    /// rejects them.
    /// </summary>
    [Option("SocketPort")]
    public int SensorUploadPort
    {
      get
      {
        return _sensorUploadPort;
      }

      set
      {
        _sensorUploadPort = value;
      }
    }

    [Option("NoCarPlanGetCarInfo")]
    public bool NoCarPlanGetCarInfo
    {
      get
      {
        return _noCarPlanGetCarInfo;
      }

      set
      {
        _noCarPlanGetCarInfo = value;
      }
    }

    [Option("IsWriteAlarmLog")]
    public bool IsWriteAlarmLog
    {
      get
      {
        return _isWriteAlarmLog;
      }

      set
      {
        _isWriteAlarmLog = value;
      }
    }

    [Option("OutRangeReWeighing")]
    public bool OutRangeReWeighing
    {
      get
      {
        return _outRangeReWeighing;
      }

      set
      {
        _outRangeReWeighing = value;
      }
    }

    /// <summary>
    /// A float keeps about seven significant digits, so 20.5 is held exactly but 0.1 is only
    /// approximated.
    /// </summary>
    [Option("OutRangeValue")]
    public float OutRangeValue
    {
      get
      {
        return _outRangeValue;
      }

      set
      {
        _outRangeValue = value;
      }
    }

    /// <summary>
    /// Reads null with nothing stored. The two customize flags after it read false.
    /// </summary>
    [Option("CustomizerKey")]
    public string CustomizerKey
    {
      get
      {
        return _customizerKey;
      }

      set
      {
        _customizerKey = value;
      }
    }

    [Option("SaveCustomizeLogInTrace")]
    public bool SaveCustomizeLogInTrace
    {
      get
      {
        return _saveCustomizeLogInTrace;
      }

      set
      {
        _saveCustomizeLogInTrace = value;
      }
    }

    [Option("ShowCustomizeInSysOptionForm")]
    public bool ShowCustomizeInSysOptionForm
    {
      get
      {
        return _showCustomizeInSysOptionForm;
      }

      set
      {
        _showCustomizeInSysOptionForm = value;
      }
    }

    /// <summary>
    /// Starts at 1, so a reader sees 1 rather than 0 when no AutoMode value is stored.
    /// </summary>
    [Option("AutoMode")]
    public int AutoMode
    {
      get
      {
        return _autoMode;
      }

      set
      {
        _autoMode = value;
      }
    }

    /// <summary>
    /// The key is Weighingtype with a lowercase t, while the property is WeighingType. The key
    /// keeps the lowercase spelling.
    /// </summary>
    [Option("Weighingtype")]
    public int WeighingType
    {
      get
      {
        return _weighingType;
      }

      set
      {
        _weighingType = value;
      }
    }

    /// <summary>
    /// Unlike WeighingType, this property name keeps the lowercase m of its key Weighingmode.
    /// </summary>
    [Option("Weighingmode")]
    public int Weighingmode
    {
      get
      {
        return _weighingmode;
      }

      set
      {
        _weighingmode = value;
      }
    }

    /// <summary>
    /// Reads string.Empty rather than null with nothing stored, as CustomSerialMatchExp does.
    /// </summary>
    [Option("CustomSerialFormat")]
    public string CustomSerialFormat
    {
      get
      {
        return _customSerialFormat;
      }

      set
      {
        _customSerialFormat = value;
      }
    }

    [Option("CustomSerialMatchExp")]
    public string CustomSerialMatchExp
    {
      get
      {
        return _customSerialMatchExp;
      }

      set
      {
        _customSerialMatchExp = value;
      }
    }

    /// <summary>
    /// A plain int starting at 5. A stored 0 or 40 passes through unchanged, because no range is
    /// enforced here.
    /// </summary>
    [Option("CustomSerialDigits")]
    public int CustomSerialDigits
    {
      get
      {
        return _customSerialDigits;
      }

      set
      {
        _customSerialDigits = value;
      }
    }

    [Option("GenSerialWhenComplete")]
    public bool GenSerialWhenComplete
    {
      get
      {
        return _genSerialWhenComplete;
      }

      set
      {
        _genSerialWhenComplete = value;
      }
    }

    /// <summary>
    /// Reads a bf.afp value until loaded. The other three PoundTypeCode properties follow the same
    /// pattern with their own arguments.
    /// </summary>
    [Option("PurchasePoundTypeCode")]
    public string PurchasePoundTypeCode
    {
      get
      {
        return _purchasePoundTypeCode;
      }

      set
      {
        _purchasePoundTypeCode = value;
      }
    }

    [Option("SalesPoundTypeCode")]
    public string SalesPoundTypeCode
    {
      get
      {
        return _salesPoundTypeCode;
      }

      set
      {
        _salesPoundTypeCode = value;
      }
    }

    [Option("TurnoverPoundTypeCode")]
    public string TurnoverPoundTypeCode
    {
      get
      {
        return _turnoverPoundTypeCode;
      }

      set
      {
        _turnoverPoundTypeCode = value;
      }
    }

    [Option("OtherPoundTypeCode")]
    public string OtherPoundTypeCode
    {
      get
      {
        return _otherPoundTypeCode;
      }

      set
      {
        _otherPoundTypeCode = value;
      }
    }

    [Option("ShowTareSavingButton")]
    public bool ShowTareSavingButton
    {
      get
      {
        return _showTareSavingButton;
      }

      set
      {
        _showTareSavingButton = value;
      }
    }

    /// <summary>
    /// Holds a field name as text with a bf.afp default. Nothing here checks that the name matches
    /// a real column.
    /// </summary>
    [Option("MainGridSortField")]
    public string MainGridSortField
    {
      get
      {
        return _mainGridSortField;
      }

      set
      {
        _mainGridSortField = value;
      }
    }

    /// <summary>
    /// The key is MainTitle, not the property name.
    /// </summary>
    [Option("MainTitle")]
    public string MainFormTitle
    {
      get
      {
        return _mainFormTitle;
      }

      set
      {
        _mainFormTitle = value;
      }
    }

    /// <summary>
    /// The key is Language, shorter than the property name LanguageCode, and the default comes from
    /// bf.afp.
    /// </summary>
    [Option("Language")]
    public string LanguageCode
    {
      get
      {
        return _languageCode;
      }

      set
      {
        _languageCode = value;
      }
    }

    [Option("AreaCode")]
    public string AreaCode
    {
      get
      {
        return _areaCode;
      }

      set
      {
        _areaCode = value;
      }
    }

    /// <summary>
    /// The key is SkinColorFormula while the property is SkinFormula. The value is held as text
    /// with a bf.afp default.
    /// </summary>
    [Option("SkinColorFormula")]
    public string SkinFormula
    {
      get
      {
        return _skinFormula;
      }

      set
      {
        _skinFormula = value;
      }
    }

    [Option("CarPlanFields")]
    public string CarPlanFields
    {
      get
      {
        return _carPlanFields;
      }

      set
      {
        _carPlanFields = value;
      }
    }

    /// <summary>
    /// The key and the property share the spelling Dispaly.
    /// </summary>
    [Option("IsLeftMenuDispaly")]
    public bool IsLeftMenuDispaly
    {
      get
      {
        return _isLeftMenuDispaly;
      }

      set
      {
        _isLeftMenuDispaly = value;
      }
    }

    /// <summary>
    /// The key is LeftMenuDisplay, a different key from the IsLeftMenuDispaly option above. The two
    /// are not interchangeable.
    /// </summary>
    [Option("LeftMenuDisplay")]
    public bool LeftMenuVisible
    {
      get
      {
        return _leftMenuVisible;
      }

      set
      {
        _leftMenuVisible = value;
      }
    }

    /// <summary>
    /// The key is plural (LeftMenuCloseTimes) while the property is singular.
    /// </summary>
    [Option("LeftMenuCloseTimes")]
    public int LeftMenuCloseTime
    {
      get
      {
        return _leftMenuCloseTime;
      }

      set
      {
        _leftMenuCloseTime = value;
      }
    }

    /// <summary>
    /// Reads null with nothing stored, unlike AppLogo and CompanyLogo, which have bf.afp defaults.
    /// </summary>
    [Option("LoginBackground")]
    public string LoginBackground
    {
      get
      {
        return _loginBackground;
      }

      set
      {
        _loginBackground = value;
      }
    }

    [Option("AppLogo")]
    public string AppLogo
    {
      get
      {
        return _appLogo;
      }

      set
      {
        _appLogo = value;
      }
    }

    [Option("CompanyLogo")]
    public string CompanyLogo
    {
      get
      {
        return _companyLogo;
      }

      set
      {
        _companyLogo = value;
      }
    }

    /// <summary>
    /// The key is SplashPicture.
    /// </summary>
    [Option("SplashPicture")]
    public string SplashBackground
    {
      get
      {
        return _splashBackground;
      }

      set
      {
        _splashBackground = value;
      }
    }

    [Option("AppTitle")]
    public string AppTitle
    {
      get
      {
        return _appTitle;
      }

      set
      {
        _appTitle = value;
      }
    }

    [Option("CompanyName")]
    public string CompanyName
    {
      get
      {
        return _companyName;
      }

      set
      {
        _companyName = value;
      }
    }

    /// <summary>
    /// The key is the short form Tel, and the default comes from bf.afp.
    /// </summary>
    [Option("Tel")]
    public string Telephone
    {
      get
      {
        return _telephone;
      }

      set
      {
        _telephone = value;
      }
    }

    [Option("IsOpenMonitor")]
    public bool IsOpenMonitor
    {
      get
      {
        return _isOpenMonitor;
      }

      set
      {
        _isOpenMonitor = value;
      }
    }

    /// <summary>
    /// The key is MonitorWinPer.
    /// </summary>
    [Option("MonitorWinPer")]
    public int MonitorWinPercent
    {
      get
      {
        return _monitorWinPercent;
      }

      set
      {
        _monitorWinPercent = value;
      }
    }

    /// <summary>
    /// From here on, several grid options load from older key names (IsShowMainDgv,
    /// IsAutoRefresh_Main, MainAutoRefreshSeconds and others). Renaming the property is safe;
    /// changing the key is not.
    /// </summary>
    [Option("IsShowMainDgv")]
    public bool ShowMainGrid
    {
      get
      {
        return _showMainGrid;
      }

      set
      {
        _showMainGrid = value;
      }
    }

    [Option("IsAutoRefresh_Main")]
    public bool AutoRefreshMainGrid
    {
      get
      {
        return _autoRefreshMainGrid;
      }

      set
      {
        _autoRefreshMainGrid = value;
      }
    }

    [Option("MainAutoRefreshSeconds")]
    public int MainGridRefreshInterval
    {
      get
      {
        return _mainGridRefreshInterval;
      }

      set
      {
        _mainGridRefreshInterval = value;
      }
    }

    /// <summary>
    /// The key IsNotShowSum backs HideSumPanel. Both names point the same way, so true under the
    /// key means true here.
    /// </summary>
    [Option("IsNotShowSum")]
    public bool HideSumPanel
    {
      get
      {
        return _hideSumPanel;
      }

      set
      {
        _hideSumPanel = value;
      }
    }

    [Option("IsShowNineRows")]
    public bool IsShowNineRows
    {
      get
      {
        return _isShowNineRows;
      }

      set
      {
        _isShowNineRows = value;
      }
    }

    /// <summary>
    /// The key IsOpenEditerFromDoubleClicked, with the spelling Editer, backs
    /// DoubleClickToOpenEditor.
    /// </summary>
    [Option("IsOpenEditerFromDoubleClicked")]
    public bool DoubleClickToOpenEditor
    {
      get
      {
        return _doubleClickToOpenEditor;
      }

      set
      {
        _doubleClickToOpenEditor = value;
      }
    }

    [Option("DataDateSelected")]
    public int DataDateSelected
    {
      get
      {
        return _dataDateSelected;
      }

      set
      {
        _dataDateSelected = value;
      }
    }

    [Option("DataTypeSelected")]
    public int DataTypeSelected
    {
      get
      {
        return _dataTypeSelected;
      }

      set
      {
        _dataTypeSelected = value;
      }
    }

    [Option("IsAddHistoryCarNumber")]
    public bool IsAddHistoryCarNumber
    {
      get
      {
        return _isAddHistoryCarNumber;
      }

      set
      {
        _isAddHistoryCarNumber = value;
      }
    }

    [Option("IsAddWeightDataByCarNumber")]
    public bool IsAddWeightDataByCarNumber
    {
      get
      {
        return _isAddWeightDataByCarNumber;
      }

      set
      {
        _isAddWeightDataByCarNumber = value;
      }
    }

    /// <summary>
    /// The key IsShowLogTextBox backs ShowLogTextBox.
    /// </summary>
    [Option("IsShowLogTextBox")]
    public bool ShowLogTextBox
    {
      get
      {
        return _showLogTextBox;
      }

      set
      {
        _showLogTextBox = value;
      }
    }

    /// <summary>
    /// The key IsShowTotal backs ShowTotalInMainGrid.
    /// </summary>
    [Option("IsShowTotal")]
    public bool ShowTotalInMainGrid
    {
      get
      {
        return _showTotalInMainGrid;
      }

      set
      {
        _showTotalInMainGrid = value;
      }
    }

    /// <summary>
    /// The key IsOpenChart backs ShowWeighingChart.
    /// </summary>
    [Option("IsOpenChart")]
    public bool ShowWeighingChart
    {
      get
      {
        return _showWeighingChart;
      }

      set
      {
        _showWeighingChart = value;
      }
    }

    [Option("PageSize")]
    public int MainGridPageSize
    {
      get
      {
        return _mainGridPageSize;
      }

      set
      {
        _mainGridPageSize = value;
      }
    }

    [Option("CustomTemplate")]
    public string CustomTemplate
    {
      get
      {
        return _customTemplate;
      }

      set
      {
        _customTemplate = value;
      }
    }

    [Option("Direction1PrintConfig")]
    public string Direction1PrintConfig
    {
      get
      {
        return _direction1PrintConfig;
      }

      set
      {
        _direction1PrintConfig = value;
      }
    }

    [Option("Direction2PrintConfig")]
    public string Direction2PrintConfig
    {
      get
      {
        return _direction2PrintConfig;
      }

      set
      {
        _direction2PrintConfig = value;
      }
    }

    [Option("RoomPrintConfig")]
    public string RoomPrintConfig
    {
      get
      {
        return _roomPrintConfig;
      }

      set
      {
        _roomPrintConfig = value;
      }
    }

    /// <summary>
    /// The key IsSelectPrint backs SelectPrinter.
    /// </summary>
    [Option("IsSelectPrint")]
    public bool SelectPrinter
    {
      get
      {
        return _selectPrinter;
      }

      set
      {
        _selectPrinter = value;
      }
    }

    [Option("IsPrintCopies")]
    public bool IsPrintCopies
    {
      get
      {
        return _isPrintCopies;
      }

      set
      {
        _isPrintCopies = value;
      }
    }

    /// <summary>
    /// An int starting at 1. A stored 0 or negative count is returned as it is, because nothing
    /// here clamps it.
    /// </summary>
    [Option("PrintCopies")]
    public int PrintCopies
    {
      get
      {
        return _printCopies;
      }

      set
      {
        _printCopies = value;
      }
    }

    [Option("PrintReportType")]
    public bool PrintReportType
    {
      get
      {
        return _printReportType;
      }

      set
      {
        _printReportType = value;
      }
    }

    [Option("PrintDefault")]
    public bool PrintDefault
    {
      get
      {
        return _printDefault;
      }

      set
      {
        _printDefault = value;
      }
    }

    [Option("ReportToImage")]
    public bool ReportToImage
    {
      get
      {
        return _reportToImage;
      }

      set
      {
        _reportToImage = value;
      }
    }

    [Option("IsOverloadRecheckPrint")]
    public bool IsOverloadRecheckPrint
    {
      get
      {
        return _isOverloadRecheckPrint;
      }

      set
      {
        _isOverloadRecheckPrint = value;
      }
    }

    /// <summary>
    /// The key OverloadNotSaved backs the property for the second weighing, while
    /// FirstOverloadNotSaved has its own key.
    /// </summary>
    [Option("OverloadNotSaved")]
    public bool SecondOverloadNotSaved
    {
      get
      {
        return _secondOverloadNotSaved;
      }

      set
      {
        _secondOverloadNotSaved = value;
      }
    }

    [Option("FirstOverloadNotSaved")]
    public bool FirstOverloadNotSaved
    {
      get
      {
        return _firstOverloadNotSaved;
      }

      set
      {
        _firstOverloadNotSaved = value;
      }
    }

    /// <summary>
    /// The key keeps the spelling "Frist".
    /// </summary>
    [Option("IsPrintFristWeighing")]
    public bool IsPrintFirstWeighing
    {
      get
      {
        return _isPrintFirstWeighing;
      }

      set
      {
        _isPrintFirstWeighing = value;
      }
    }

    /// <summary>
    /// These keys keep the lowercase t of Weighingtype, matching the property names.
    /// </summary>
    [Option("Weighingtype1Print")]
    public string Weighingtype1Print
    {
      get
      {
        return _weighingtype1Print;
      }

      set
      {
        _weighingtype1Print = value;
      }
    }

    [Option("Weighingtype2Print")]
    public string Weighingtype2Print
    {
      get
      {
        return _weighingtype2Print;
      }

      set
      {
        _weighingtype2Print = value;
      }
    }

    [Option("Weighingtype3Print")]
    public string Weighingtype3Print
    {
      get
      {
        return _weighingtype3Print;
      }

      set
      {
        _weighingtype3Print = value;
      }
    }

    [Option("Weighingtype4Print")]
    public string Weighingtype4Print
    {
      get
      {
        return _weighingtype4Print;
      }

      set
      {
        _weighingtype4Print = value;
      }
    }

    [Option("SecondWeighingtype1Print")]
    public string SecondWeighingtype1Print
    {
      get
      {
        return _secondWeighingtype1Print;
      }

      set
      {
        _secondWeighingtype1Print = value;
      }
    }

    [Option("SecondWeighingtype2Print")]
    public string SecondWeighingtype2Print
    {
      get
      {
        return _secondWeighingtype2Print;
      }

      set
      {
        _secondWeighingtype2Print = value;
      }
    }

    [Option("SecondWeighingtype3Print")]
    public string SecondWeighingtype3Print
    {
      get
      {
        return _secondWeighingtype3Print;
      }

      set
      {
        _secondWeighingtype3Print = value;
      }
    }

    [Option("SecondWeighingtype4Print")]
    public string SecondWeighingtype4Print
    {
      get
      {
        return _secondWeighingtype4Print;
      }

      set
      {
        _secondWeighingtype4Print = value;
      }
    }

    [Option("ReportTemplate")]
    public string ReportTemplate
    {
      get
      {
        return _reportTemplate;
      }

      set
      {
        _reportTemplate = value;
      }
    }

    [Option("IsDelayPrint")]
    public bool IsDelayPrint
    {
      get
      {
        return _isDelayPrint;
      }

      set
      {
        _isDelayPrint = value;
      }
    }

    /// <summary>
    /// Seconds as an int starting at 3. IsDelayPrint is a separate key, so the seconds value exists
    /// whether or not the flag is set.
    /// </summary>
    [Option("DelayPrintSeconds")]
    public int DelayPrintSeconds
    {
      get
      {
        return _delayPrintSeconds;
      }

      set
      {
        _delayPrintSeconds = value;
      }
    }

    [Option("IsPrintPreCarNumber")]
    public bool IsPrintPreCarNumber
    {
      get
      {
        return _isPrintPreCarNumber;
      }

      set
      {
        _isPrintPreCarNumber = value;
      }
    }

    [Option("LoadPictureInReport")]
    public bool LoadPictureInReport
    {
      get
      {
        return _loadPictureInReport;
      }

      set
      {
        _loadPictureInReport = value;
      }
    }

    [Option("WeighingRoomPrinterName")]
    public string WeighingRoomPrinterName
    {
      get
      {
        return _weighingRoomPrinterName;
      }

      set
      {
        _weighingRoomPrinterName = value;
      }
    }

    [Option("WeighingRoomPrinterName2")]
    public string WeighingRoomPrinterName2
    {
      get
      {
        return _weighingRoomPrinterName2;
      }

      set
      {
        _weighingRoomPrinterName2 = value;
      }
    }

    [Option("WeighingRoomNoPrint")]
    public bool WeighingRoomNoPrint
    {
      get
      {
        return _weighingRoomNoPrint;
      }

      set
      {
        _weighingRoomNoPrint = value;
      }
    }

    [Option("WeighingRoomRptName")]
    public string WeighingRoomRptName
    {
      get
      {
        return _weighingRoomRptName;
      }

      set
      {
        _weighingRoomRptName = value;
      }
    }

    [Option("IsMultiplePrinter")]
    public bool IsMultiplePrinter
    {
      get
      {
        return _isMultiplePrinter;
      }

      set
      {
        _isMultiplePrinter = value;
      }
    }

    [Option("Direction1PrinterName")]
    public string Direction1PrinterName
    {
      get
      {
        return _direction1PrinterName;
      }

      set
      {
        _direction1PrinterName = value;
      }
    }

    [Option("Direction1RptName")]
    public string Direction1RptName
    {
      get
      {
        return _direction1RptName;
      }

      set
      {
        _direction1RptName = value;
      }
    }

    [Option("Direction2PrinterName")]
    public string Direction2PrinterName
    {
      get
      {
        return _direction2PrinterName;
      }

      set
      {
        _direction2PrinterName = value;
      }
    }

    [Option("Direction2RptName")]
    public string Direction2RptName
    {
      get
      {
        return _direction2RptName;
      }

      set
      {
        _direction2RptName = value;
      }
    }

    /// <summary>
    /// Reads 0 with nothing stored. Any meaning of the numbers is decided by the code that reads
    /// it.
    /// </summary>
    [Option("MorePrinterMode")]
    public int MorePrinterMode
    {
      get
      {
        return _morePrinterMode;
      }

      set
      {
        _morePrinterMode = value;
      }
    }

    [Option("LedDisplayTextByImage")]
    public bool LedDisplayTextByImage
    {
      get
      {
        return _ledDisplayTextByImage;
      }

      set
      {
        _ledDisplayTextByImage = value;
      }
    }

    /// <summary>
    /// The key keeps the spelling "Enble", as do LEDSpeakEnble and several later keys.
    /// </summary>
    [Option("SpeakEnble")]
    public bool SpeakEnable
    {
      get
      {
        return _speakEnable;
      }

      set
      {
        _speakEnable = value;
      }
    }

    [Option("SpeakStr1")]
    public string SpeakStr1
    {
      get
      {
        return _speakStr1;
      }

      set
      {
        _speakStr1 = value;
      }
    }

    [Option("SpeakStr2")]
    public string SpeakStr2
    {
      get
      {
        return _speakStr2;
      }

      set
      {
        _speakStr2 = value;
      }
    }

    [Option("SpeakStr3")]
    public string SpeakStr3
    {
      get
      {
        return _speakStr3;
      }

      set
      {
        _speakStr3 = value;
      }
    }

    [Option("SpeakStr4")]
    public string SpeakStr4
    {
      get
      {
        return _speakStr4;
      }

      set
      {
        _speakStr4 = value;
      }
    }

    [Option("SpeakStr5")]
    public string SpeakStr5
    {
      get
      {
        return _speakStr5;
      }

      set
      {
        _speakStr5 = value;
      }
    }

    /// <summary>
    /// The key keeps the Enble spelling, like SpeakEnble.
    /// </summary>
    [Option("LEDSpeakEnble")]
    public bool LEDSpeakEnable
    {
      get
      {
        return _ledSpeakEnable;
      }

      set
      {
        _ledSpeakEnable = value;
      }
    }

    /// <summary>
    /// A string rather than a number, null until stored.
    /// </summary>
    [Option("LEDVolume")]
    public string LEDVolume
    {
      get
      {
        return _ledVolume;
      }

      set
      {
        _ledVolume = value;
      }
    }

    [Option("LEDSpeakStr1")]
    public string LEDSpeakStr1
    {
      get
      {
        return _ledSpeakStr1;
      }

      set
      {
        _ledSpeakStr1 = value;
      }
    }

    [Option("LEDSpeakStr2")]
    public string LEDSpeakStr2
    {
      get
      {
        return _ledSpeakStr2;
      }

      set
      {
        _ledSpeakStr2 = value;
      }
    }

    [Option("LEDSpeakStr3")]
    public string LEDSpeakStr3
    {
      get
      {
        return _ledSpeakStr3;
      }

      set
      {
        _ledSpeakStr3 = value;
      }
    }

    [Option("LEDSpeakStr4")]
    public string LEDSpeakStr4
    {
      get
      {
        return _ledSpeakStr4;
      }

      set
      {
        _ledSpeakStr4 = value;
      }
    }

    [Option("LEDSpeakStr5")]
    public string LEDSpeakStr5
    {
      get
      {
        return _ledSpeakStr5;
      }

      set
      {
        _ledSpeakStr5 = value;
      }
    }

    /// <summary>
    /// The key has an underscore, LEDSpeak_Model, while the property has none. The default matches
    /// LEDModel's.
    /// </summary>
    [Option("LEDSpeak_Model")]
    public string LEDSpeakModel
    {
      get
      {
        return _ledSpeakModel;
      }

      set
      {
        _ledSpeakModel = value;
      }
    }

    /// <summary>
    /// Marked Obsolete with error set to true, so any code that references this property fails to
    /// compile. It stays in the class so its stored key is still recognized.
    /// </summary>
    [Option("LEDScreen")]
    [Obsolete("新版本LED不使用此参数,请使用 ClientData.LedEnable", true)]
    public bool LEDEnable
    {
      // The Obsolete error is applied by the compiler only. Code that reaches this property by
      // reflection is not stopped by it.
      get
      {
        return _ledEnable;
      }

      set
      {
        _ledEnable = value;
      }
    }

    /// <summary>
    /// Obsolete with error set to true, like LEDEnable.
    /// </summary>
    [Option("LEDModel")]
    [Obsolete("新版本支持多型号LED", true)]
    public string LEDModel
    {
      // Like LEDEnable, source references fail to compile, but reflection can still read and write
      // the value.
      get
      {
        return _ledModel;
      }

      set
      {
        _ledModel = value;
      }
    }

    /// <summary>
    /// Obsolete only as a warning, so references still compile.
    /// </summary>
    [Option("LEDProgramID")]
    [Obsolete("新版本LED不使用此参数")]
    public string LEDProgramID
    {
      // A warning-level Obsolete lets existing references build, with a compiler warning at each
      // use.
      get
      {
        return _ledProgramID;
      }

      set
      {
        _ledProgramID = value;
      }
    }

    /// <summary>
    /// The key starts with a lowercase letter ("speakRate"). Whether key matching is case-sensitive
    /// depends on OptionsHelper.
    /// </summary>
    [Option("speakRate")]
    public int SpeakRate
    {
      get
      {
        return _speakRate;
      }

      set
      {
        _speakRate = value;
      }
    }

    /// <summary>
    /// The key IsExceptionVoice backs ExceptionVoiceEnable.
    /// </summary>
    [Option("IsExceptionVoice")]
    public bool ExceptionVoiceEnable
    {
      get
      {
        return _exceptionVoiceEnable;
      }

      set
      {
        _exceptionVoiceEnable = value;
      }
    }

    [Option("VoiceSynthesizer")]
    public bool VoiceSynthesizer
    {
      get
      {
        return _voiceSynthesizer;
      }

      set
      {
        _voiceSynthesizer = value;
      }
    }

    /// <summary>
    /// The key IsExceptionLed backs ExceptionLEDEnable.
    /// </summary>
    [Option("IsExceptionLed")]
    public bool ExceptionLEDEnable
    {
      get
      {
        return _exceptionLEDEnable;
      }

      set
      {
        _exceptionLEDEnable = value;
      }
    }

    [Option("IsExtOkCancelSignal")]
    public bool IsExtOkCancelSignal
    {
      get
      {
        return _isExtOkCancelSignal;
      }

      set
      {
        _isExtOkCancelSignal = value;
      }
    }

    [Option("IsSaveByExternalSignal")]
    public bool IsSaveByExternalSignal
    {
      get
      {
        return _isSaveByExternalSignal;
      }

      set
      {
        _isSaveByExternalSignal = value;
      }
    }

    /// <summary>
    /// 报到过磅: a plate is weighed only when it has a plan reported as arrived (NorviTro).
    /// </summary>
    [Option("SignInWeighing")]
    public bool SignInWeighing { get; set; }

    [Option("CheckLoadingStatusBeforeSaving")]
    public bool CheckLoadingStatusBeforeSaving
    {
      get
      {
        return _checkLoadingStatusBeforeSaving;
      }

      set
      {
        _checkLoadingStatusBeforeSaving = value;
      }
    }

    [Option("NotOpenGateForCashCustomer")]
    public bool NotOpenGateForCashCustomer
    {
      get
      {
        return _notOpenGateForCashCustomer;
      }

      set
      {
        _notOpenGateForCashCustomer = value;
      }
    }

    [Option("TareErrorPercentEnable")]
    public bool TareErrorPercentEnable
    {
      get
      {
        return _tareErrorPercentEnable;
      }

      set
      {
        _tareErrorPercentEnable = value;
      }
    }

    /// <summary>
    /// A whole-number int starting at 40, so a fractional percentage such as 40.5 cannot be held
    /// here.
    /// </summary>
    [Option("TareErrorPercent")]
    public int TareErrorPercent
    {
      get
      {
        return _tareErrorPercent;
      }

      set
      {
        _tareErrorPercent = value;
      }
    }

    [Option("TareOverloadNotSaved")]
    public bool TareOverloadNotSaved
    {
      get
      {
        return _tareOverloadNotSaved;
      }

      set
      {
        _tareOverloadNotSaved = value;
      }
    }

    [Option("IgnoreMinTimeWhenManual")]
    public bool IgnoreMinTimeWhenManual
    {
      get
      {
        return _ignoreMinTimeWhenManual;
      }

      set
      {
        _ignoreMinTimeWhenManual = value;
      }
    }

    /// <summary>
    /// The enabling flags for the short and long time limits use CHB-prefixed keys, while their
    /// numeric values use plain keys.
    /// </summary>
    [Option("CHBWeightShortTime")]
    public bool IsWeightShortTime
    {
      get
      {
        return _isWeightShortTime;
      }

      set
      {
        _isWeightShortTime = value;
      }
    }

    /// <summary>
    /// Starts at 2 and is read regardless of the CHBWeightShortTime flag. Readers decide whether
    /// the flag gates it.
    /// </summary>
    [Option("WeightShortTime")]
    public int WeightShortTime
    {
      get
      {
        return _weightShortTime;
      }

      set
      {
        _weightShortTime = value;
      }
    }

    [Option("CHBWeightLongTime")]
    public bool IsWeightLongTime
    {
      get
      {
        return _isWeightLongTime;
      }

      set
      {
        _isWeightLongTime = value;
      }
    }

    /// <summary>
    /// Starts at 48. Nothing here keeps it above WeightShortTime.
    /// </summary>
    [Option("WeightLongTime")]
    public int WeightLongTime
    {
      get
      {
        return _weightLongTime;
      }

      set
      {
        _weightLongTime = value;
      }
    }

    /// <summary>
    /// Held as a string starting from a bf.afp value shared with GoDowncondition. Nothing here
    /// parses or checks it.
    /// </summary>
    [Option("GoUpcondition")]
    public string GoUpcondition
    {
      get
      {
        return _goUpcondition;
      }

      set
      {
        _goUpcondition = value;
      }
    }

    [Option("GoDowncondition")]
    public string GoDowncondition
    {
      get
      {
        return _goDowncondition;
      }

      set
      {
        _goDowncondition = value;
      }
    }

    /// <summary>
    /// Starts at 1. As an int it accepts zero or negative stored values without complaint.
    /// </summary>
    [Option("StableTime")]
    public int StableTime
    {
      get
      {
        return _stableTime;
      }

      set
      {
        _stableTime = value;
      }
    }

    /// <summary>
    /// The key keeps the Enble spelling, StartErrProcessEnble.
    /// </summary>
    [Option("StartErrProcessEnble")]
    public bool StartErrProcessEnable
    {
      get
      {
        return _startErrProcessEnable;
      }

      set
      {
        _startErrProcessEnable = value;
      }
    }

    [Option("StartProcessDirectly")]
    public bool StartProcessDirectly
    {
      get
      {
        return _startProcessDirectly;
      }

      set
      {
        _startProcessDirectly = value;
      }
    }

    [Option("IsDownToSave")]
    public bool IsDownToSave
    {
      get
      {
        return _isDownToSave;
      }

      set
      {
        _isDownToSave = value;
      }
    }

    /// <summary>
    /// The key is DownWeightPre.
    /// </summary>
    [Option("DownWeightPre")]
    public int DownWeightPercent
    {
      get
      {
        return _downWeightPercent;
      }

      set
      {
        _downWeightPercent = value;
      }
    }

    /// <summary>
    /// The key IsStableToSave backs StableToSave, which starts true.
    /// </summary>
    [Option("IsStableToSave")]
    public bool StableToSave
    {
      get
      {
        return _stableToSave;
      }

      set
      {
        _stableToSave = value;
      }
    }

    /// <summary>
    /// Starts at 20, with no lower bound applied here.
    /// </summary>
    [Option("StableMinTimes")]
    public int StableMinTimes
    {
      get
      {
        return _stableMinTimes;
      }

      set
      {
        _stableMinTimes = value;
      }
    }

    /// <summary>
    /// Starts at 1. The number's meaning is left to its readers.
    /// </summary>
    [Option("SaveStableDataType")]
    public int SaveStableDataType
    {
      get
      {
        return _saveStableDataType;
      }

      set
      {
        _saveStableDataType = value;
      }
    }

    /// <summary>
    /// The key IsGetCarNoAfterStable backs GetCarNumAfterStable. It differs from
    /// IsGetCardNoAfterStable earlier by one letter, and the two are separate stored keys.
    /// </summary>
    [Option("IsGetCarNoAfterStable")]
    public bool GetCarNumAfterStable
    {
      get
      {
        return _getCarNumAfterStable;
      }

      set
      {
        _getCarNumAfterStable = value;
      }
    }

    [Option("IsResetAfterSave")]
    public bool IsResetAfterSave
    {
      get
      {
        return _isResetAfterSave;
      }

      set
      {
        _isResetAfterSave = value;
      }
    }

    /// <summary>
    /// Starts at 0. It is paired with IsResetAfterSave, which has its own key.
    /// </summary>
    [Option("ResetAfterTimes")]
    public int ResetAfterTimes
    {
      get
      {
        return _resetAfterTimes;
      }

      set
      {
        _resetAfterTimes = value;
      }
    }

    [Option("IsAxleDelay")]
    public bool IsAxleDelay
    {
      get
      {
        return _isAxleDelay;
      }

      set
      {
        _isAxleDelay = value;
      }
    }

    /// <summary>
    /// The three delay-seconds properties start at 0 and accept any int.
    /// </summary>
    [Option("AxleDelaySeconds")]
    public int AxleDelaySeconds
    {
      get
      {
        return _axleDelaySeconds;
      }

      set
      {
        _axleDelaySeconds = value;
      }
    }

    [Option("IsWeighDelay")]
    public bool IsWeighDelay
    {
      get
      {
        return _isWeighDelay;
      }

      set
      {
        _isWeighDelay = value;
      }
    }

    [Option("WeighDelaySeconds")]
    public int WeighDelaySeconds
    {
      get
      {
        return _weighDelaySeconds;
      }

      set
      {
        _weighDelaySeconds = value;
      }
    }

    [Option("IsSaveDelay")]
    public bool IsSaveDelay
    {
      get
      {
        return _isSaveDelay;
      }

      set
      {
        _isSaveDelay = value;
      }
    }

    [Option("SaveDelaySeconds")]
    public int SaveDelaySeconds
    {
      get
      {
        return _saveDelaySeconds;
      }

      set
      {
        _saveDelaySeconds = value;
      }
    }

    /// <summary>
    /// The key IgnoreInfrared backs IgnoreIRWhenManual.
    /// </summary>
    [Option("IgnoreInfrared")]
    public bool IgnoreIRWhenManual
    {
      get
      {
        return _ignoreIRWhenManual;
      }

      set
      {
        _ignoreIRWhenManual = value;
      }
    }

    /// <summary>
    /// The key IsResetAfterException backs ResetAfterException, which starts true.
    /// </summary>
    [Option("IsResetAfterException")]
    public bool ResetAfterException
    {
      get
      {
        return _resetAfterException;
      }

      set
      {
        _resetAfterException = value;
      }
    }

    /// <summary>
    /// The key names "Times", but the property treats the value as seconds.
    /// </summary>
    [Option("ExceptionResetAfterTimes")]
    public int ExceptionResetSeconds
    {
      get
      {
        return _exceptionResetSeconds;
      }

      set
      {
        _exceptionResetSeconds = value;
      }
    }

    /// <summary>
    /// The key IsPlanWeight backs CarPlanWeighOnly.
    /// </summary>
    [Option("IsPlanWeight")]
    public bool CarPlanWeighOnly
    {
      get
      {
        return _carPlanWeighOnly;
      }

      set
      {
        _carPlanWeighOnly = value;
      }
    }

    /// <summary>
    /// The key IsReceiptStatus backs ReceiptStatus.
    /// </summary>
    [Option("IsReceiptStatus")]
    public bool ReceiptStatus
    {
      get
      {
        return _receiptStatus;
      }

      set
      {
        _receiptStatus = value;
      }
    }

    /// <summary>
    /// The key and the property share the spelling CarPan.
    /// </summary>
    [Option("CarPanNoSetType")]
    public bool CarPanNoSetType
    {
      get
      {
        return _carPanNoSetType;
      }

      set
      {
        _carPanNoSetType = value;
      }
    }

    [Option("MustSelectGoods")]
    public bool MustSelectGoods
    {
      get
      {
        return _mustSelectGoods;
      }

      set
      {
        _mustSelectGoods = value;
      }
    }

    [Option("DoNotRequiredFirst")]
    public bool DoNotRequiredFirst
    {
      get
      {
        return _doNotRequiredFirst;
      }

      set
      {
        _doNotRequiredFirst = value;
      }
    }

    [Option("LinkOverLoadBillCode")]
    public bool LinkOverLoadBillCode
    {
      get
      {
        return _linkOverLoadBillCode;
      }

      set
      {
        _linkOverLoadBillCode = value;
      }
    }

    [Option("IsAxleMeter")]
    public bool IsAxleMeter
    {
      get
      {
        return _isAxleMeter;
      }

      set
      {
        _isAxleMeter = value;
      }
    }

    [Option("IsAutoWeighing")]
    public bool IsAutoWeighing
    {
      get
      {
        return _isAutoWeighing;
      }

      set
      {
        _isAutoWeighing = value;
      }
    }

    [Option("SaveAfterPlate")]
    public bool SaveAfterPlate
    {
      get
      {
        return _saveAfterPlate;
      }

      set
      {
        _saveAfterPlate = value;
      }
    }

    /// <summary>
    /// Reads a bf.afp value before loading, as do the other four Dordador strings.
    /// </summary>
    [Option("DordadorURL")]
    public string DordadorURL
    {
      get
      {
        return _dordadorURL;
      }

      set
      {
        _dordadorURL = value;
      }
    }

    [Option("DordadorImageURL")]
    public string DordadorImageURL
    {
      get
      {
        return _dordadorImageURL;
      }

      set
      {
        _dordadorImageURL = value;
      }
    }

    [Option("DordadorStationId")]
    public string DordadorStationId
    {
      get
      {
        return _dordadorStationId;
      }

      set
      {
        _dordadorStationId = value;
      }
    }

    [Option("DordadorUserName")]
    public string DordadorUserName
    {
      get
      {
        return _dordadorUserName;
      }

      set
      {
        _dordadorUserName = value;
      }
    }

    /// <summary>
    /// Has a bf.afp default like its neighbours. The getter returns the value as stored, with
    /// nothing masked.
    /// </summary>
    [Option("DordadorPassword")]
    public string DordadorPassword
    {
      get
      {
        return _dordadorPassword;
      }

      set
      {
        _dordadorPassword = value;
      }
    }

    /// <summary>
    /// The key keeps the Enble spelling, DordadorEnble.
    /// </summary>
    [Option("DordadorEnble")]
    public bool DordadorEnable
    {
      get
      {
        return _dordadorEnable;
      }

      set
      {
        _dordadorEnable = value;
      }
    }

    [Option("DordadorReUpload")]
    public bool DordadorReUpload
    {
      get
      {
        return _dordadorReUpload;
      }

      set
      {
        _dordadorReUpload = value;
      }
    }

    /// <summary>
    /// Starts at 20, with no range check.
    /// </summary>
    [Option("DordadorReUploadTime")]
    public int DordadorReUploadTime
    {
      get
      {
        return _dordadorReUploadTime;
      }

      set
      {
        _dordadorReUploadTime = value;
      }
    }

    [Option("DordadorUpLoadData")]
    public bool DordadorUpLoadData
    {
      get
      {
        return _dordadorUpLoadData;
      }

      set
      {
        _dordadorUpLoadData = value;
      }
    }

    [Option("DordadorUploadCompletedWeightOnly")]
    public bool DordadorUploadCompletedWeightOnly
    {
      get
      {
        return _dordadorUploadCompletedWeightOnly;
      }

      set
      {
        _dordadorUploadCompletedWeightOnly = value;
      }
    }

    /// <summary>
    /// The name is worded in the negative, so true under this key means the conversion named in it
    /// is not done.
    /// </summary>
    [Option("NotChangeDordadorUploadUnitToKg")]
    public bool NotChangeDordadorUploadUnitToKg
    {
      get
      {
        return _notChangeDordadorUploadUnitToKg;
      }

      set
      {
        _notChangeDordadorUploadUnitToKg = value;
      }
    }

    [Option("DordadorUpLoadPicture")]
    public bool DordadorUpLoadPicture
    {
      get
      {
        return _dordadorUpLoadPicture;
      }

      set
      {
        _dordadorUpLoadPicture = value;
      }
    }

    [Option("DordadorUpLoadVideo")]
    public bool DordadorUpLoadVideo
    {
      get
      {
        return _dordadorUpLoadVideo;
      }

      set
      {
        _dordadorUpLoadVideo = value;
      }
    }

    [Option("IsCloudHeartEnabled")]
    public bool IsCloudHeartEnabled
    {
      get
      {
        return _isCloudHeartEnabled;
      }

      set
      {
        _isCloudHeartEnabled = value;
      }
    }

    /// <summary>
    /// The download flags load from Is-prefixed keys. Some are abbreviated, for example IsQrCode
    /// and IsCarPlan.
    /// </summary>
    [Option("IsDownloadCustomerGoodsPrice")]
    public bool DownloadCustomerGoodsPrice
    {
      get
      {
        return _downloadCustomerGoodsPrice;
      }

      set
      {
        _downloadCustomerGoodsPrice = value;
      }
    }

    [Option("IsDownloadConsignerPrice")]
    public bool DownloadConsignerPrice
    {
      get
      {
        return _downloadConsignerPrice;
      }

      set
      {
        _downloadConsignerPrice = value;
      }
    }

    [Option("IsDownloadCarNumbers")]
    public bool DownloadCarNumbers
    {
      get
      {
        return _downloadCarNumbers;
      }

      set
      {
        _downloadCarNumbers = value;
      }
    }

    [Option("IsDownloadRechargeRecord")]
    public bool DownloadRechargeRecord
    {
      get
      {
        return _downloadRechargeRecord;
      }

      set
      {
        _downloadRechargeRecord = value;
      }
    }

    [Option("IsDownloadRechargeRecordSingle")]
    public bool DownloadRechargeRecordSingle
    {
      get
      {
        return _downloadRechargeRecordSingle;
      }

      set
      {
        _downloadRechargeRecordSingle = value;
      }
    }

    [Option("IsDownloadGoods")]
    public bool DownloadGoods
    {
      get
      {
        return _downloadGoods;
      }

      set
      {
        _downloadGoods = value;
      }
    }

    [Option("IsQrCode")]
    public bool DownloadQRCode
    {
      get
      {
        return _downloadQRCode;
      }

      set
      {
        _downloadQRCode = value;
      }
    }

    [Option("IsCarPlan")]
    public bool DownloadCarPlan
    {
      get
      {
        return _downloadCarPlan;
      }

      set
      {
        _downloadCarPlan = value;
      }
    }

    [Option("IsConsigner")]
    public bool DownloadConsigner
    {
      get
      {
        return _downloadConsigner;
      }

      set
      {
        _downloadConsigner = value;
      }
    }

    [Option("IsConsignee")]
    public bool DownloadConsignee
    {
      get
      {
        return _downloadConsignee;
      }

      set
      {
        _downloadConsignee = value;
      }
    }

    [Option("IsConsigneeDeduction")]
    public bool DownloadConsigneeDeduction
    {
      get
      {
        return _downloadConsigneeDeduction;
      }

      set
      {
        _downloadConsigneeDeduction = value;
      }
    }

    /// <summary>
    /// The key IsDownLoadOrderData backs DownLoadOrder.
    /// </summary>
    [Option("IsDownLoadOrderData")]
    public bool DownLoadOrder
    {
      get
      {
        return _downLoadOrder;
      }

      set
      {
        _downLoadOrder = value;
      }
    }

    [Option("IsDownloadUIConfig")]
    public bool DownloadUIConfig
    {
      get
      {
        return _downloadUIConfig;
      }

      set
      {
        _downloadUIConfig = value;
      }
    }

    /// <summary>
    /// Has a bf.afp default that stays in place whatever DownloadUIConfig holds.
    /// </summary>
    [Option("DownloadUIConfigUrl")]
    public string DownloadUIConfigUrl
    {
      get
      {
        return _downloadUIConfigUrl;
      }

      set
      {
        _downloadUIConfigUrl = value;
      }
    }

    [Option("BlacklistEnable")]
    public bool BlacklistEnable
    {
      get
      {
        return _blacklistEnable;
      }

      set
      {
        _blacklistEnable = value;
      }
    }

    /// <summary>
    /// Reads string.Empty with nothing stored, while WhitelistTable reads null.
    /// </summary>
    [Option("BlacklistTable")]
    public string BlacklistTable
    {
      get
      {
        return _blacklistTable;
      }

      set
      {
        _blacklistTable = value;
      }
    }

    /// <summary>
    /// The key IsWhiteList backs WhitelistEnable.
    /// </summary>
    [Option("IsWhiteList")]
    public bool WhitelistEnable
    {
      get
      {
        return _whitelistEnable;
      }

      set
      {
        _whitelistEnable = value;
      }
    }

    /// <summary>
    /// The key WhiteListTable has a capital L, while the property WhitelistTable does not. It reads
    /// null with nothing stored.
    /// </summary>
    [Option("WhiteListTable")]
    public string WhitelistTable
    {
      get
      {
        return _whitelistTable;
      }

      set
      {
        _whitelistTable = value;
      }
    }

    /// <summary>
    /// The key is all lowercase, stationname, while the property is StationName.
    /// </summary>
    [Option("stationname")]
    public string StationName
    {
      get
      {
        return _stationName;
      }

      set
      {
        _stationName = value;
      }
    }

    /// <summary>
    /// The property name is lowercase to match its key, unlike the other properties.
    /// </summary>
    [Option("stationid")]
    public string stationid
    {
      get
      {
        return _stationId;
      }

      set
      {
        _stationId = value;
      }
    }

    [Option("StationSite")]
    public string StationSite
    {
      get
      {
        return _stationSite;
      }

      set
      {
        _stationSite = value;
      }
    }

    /// <summary>
    /// LaneNum is text, not a number, and reads empty with nothing stored.
    /// </summary>
    [Option("LaneNum")]
    public string LaneNum
    {
      get
      {
        return _laneNum;
      }

      set
      {
        _laneNum = value;
      }
    }

    [Option("LaneVariety")]
    public string LaneVariety
    {
      get
      {
        return _laneVariety;
      }

      set
      {
        _laneVariety = value;
      }
    }

    [Option("OverloadLimit")]
    public bool OverloadLimit
    {
      get
      {
        return _overloadLimit;
      }

      set
      {
        _overloadLimit = value;
      }
    }

    /// <summary>
    /// The key OverloadPercent backs the float OverloadLimitPercent, which starts at 0.
    /// </summary>
    [Option("OverloadPercent")]
    public float OverloadLimitPercent
    {
      get
      {
        return _overloadLimitPercent;
      }

      set
      {
        _overloadLimitPercent = value;
      }
    }

    [Option("IsSavePicVideo2Gdzc")]
    public bool IsSavePicVideo2Gdzc
    {
      get
      {
        return _isSavePicVideo2Gdzc;
      }

      set
      {
        _isSavePicVideo2Gdzc = value;
      }
    }

    [Option("CzUploadPlatform")]
    public string CzUploadPlatform
    {
      get
      {
        return _czUploadPlatform;
      }

      set
      {
        _czUploadPlatform = value;
      }
    }

    [Option("CzUploadUrl")]
    public string CzUploadUrl
    {
      get
      {
        return _czUploadUrl;
      }

      set
      {
        _czUploadUrl = value;
      }
    }

    [Option("UploadDGCTUrl")]
    public string UploadDGCTUrl
    {
      get
      {
        return _uploadDGCTUrl;
      }

      set
      {
        _uploadDGCTUrl = value;
      }
    }

    [Option("WJStorePath")]
    public string WJStorePath
    {
      get
      {
        return _wJStorePath;
      }

      set
      {
        _wJStorePath = value;
      }
    }

    /// <summary>
    /// The key is the bare AuthorizeId, while the property adds a ZC prefix.
    /// </summary>
    [Option("AuthorizeId")]
    public string ZCAuthorizeId
    {
      get
      {
        return _zcAuthorizeId;
      }

      set
      {
        _zcAuthorizeId = value;
      }
    }

    /// <summary>
    /// The key and the property share the spelling RALVOLIN_AuthorizeId, and the value starts null.
    /// </summary>
    [Option("RALVOLIN_AuthorizeId")]
    public string RALVOLIN_AuthorizeId
    {
      get
      {
        return _ralvolinAuthorizeId;
      }

      set
      {
        _ralvolinAuthorizeId = value;
      }
    }

    [Option("CzUploadUrlFile")]
    public string CzUploadUrlFile
    {
      get
      {
        return _czUploadUrlFile;
      }

      set
      {
        _czUploadUrlFile = value;
      }
    }

    /// <summary>
    /// Starts at 0, and nothing here bounds it.
    /// </summary>
    [Option("PicLastRate")]
    public int PicLastRate
    {
      get
      {
        return _picLastRate;
      }

      set
      {
        _picLastRate = value;
      }
    }

    [Option("WebApiBaseUrl")]
    public string WebApiBaseUrl
    {
      get
      {
        return _webApiBaseUrl;
      }

      set
      {
        _webApiBaseUrl = value;
      }
    }

    [Option("FileUploadUrl")]
    public string FileUploadUrl
    {
      get
      {
        return _fileUploadUrl;
      }

      set
      {
        _fileUploadUrl = value;
      }
    }

    [Option("FileUploadMode")]
    public string FileUploadMode
    {
      get
      {
        return _fileUploadMode;
      }

      set
      {
        _fileUploadMode = value;
      }
    }

    [Option("WeighingUrl")]
    public string WeighingUrl
    {
      get
      {
        return _weighingUrl;
      }

      set
      {
        _weighingUrl = value;
      }
    }

    [Option("OutVehicleUrl")]
    public string OutVehicleUrl
    {
      get
      {
        return _outVehicleUrl;
      }

      set
      {
        _outVehicleUrl = value;
      }
    }

    [Option("SendHeartbeatUrl")]
    public string SendHeartbeatUrl
    {
      get
      {
        return _sendHeartbeatUrl;
      }

      set
      {
        _sendHeartbeatUrl = value;
      }
    }

    /// <summary>
    /// The key begins with a lowercase u, uploadUserName, while the property begins with an
    /// uppercase U.
    /// </summary>
    [Option("uploadUserName")]
    public string UploadUserName
    {
      get
      {
        return _uploadUserName;
      }

      set
      {
        _uploadUserName = value;
      }
    }

    /// <summary>
    /// Lowercase-initial key like uploadUserName. The value starts null and is returned unmasked.
    /// </summary>
    [Option("uploadPassWord")]
    public string UploadPassWord
    {
      get
      {
        return _uploadPassWord;
      }

      set
      {
        _uploadPassWord = value;
      }
    }

    [Option("CzUploadLocalPicUrl")]
    public string CzUploadLocalPicUrl
    {
      get
      {
        return _czUploadLocalPicUrl;
      }

      set
      {
        _czUploadLocalPicUrl = value;
      }
    }

    /// <summary>
    /// Starts at 2. The number's unit is not set here.
    /// </summary>
    [Option("ZcReqTimeout")]
    public int ZcReqTimeout
    {
      get
      {
        return _zcReqTimeout;
      }

      set
      {
        _zcReqTimeout = value;
      }
    }

    [Option("ZcZalbeRoDwId")]
    public int ZcZalbeRoDwId
    {
      get
      {
        return _zcZalbeRoDwId;
      }

      set
      {
        _zcZalbeRoDwId = value;
      }
    }

    /// <summary>
    /// Has a bf.afp default, so it is non-null before loading.
    /// </summary>
    [Option("PostContentType")]
    public string PostContentType
    {
      get
      {
        return _postContentType;
      }

      set
      {
        _postContentType = value;
      }
    }

    /// <summary>
    /// The key is UpLoadData, while the two below are UploadPicture and UploadVideo, with different
    /// casing.
    /// </summary>
    [Option("UpLoadData")]
    public bool IsUpLoadData
    {
      get
      {
        return _isUpLoadData;
      }

      set
      {
        _isUpLoadData = value;
      }
    }

    [Option("UploadPicture")]
    public bool IsUpLoadPicture
    {
      get
      {
        return _isUpLoadPicture;
      }

      set
      {
        _isUpLoadPicture = value;
      }
    }

    [Option("UploadVideo")]
    public bool IsUpLoadVideo
    {
      get
      {
        return _isUpLoadVideo;
      }

      set
      {
        _isUpLoadVideo = value;
      }
    }

    /// <summary>
    /// Starts at 30, while FailReUpLoadTime starts at 180. The two are separate keys with no
    /// ordering check between them.
    /// </summary>
    [Option("ReUpLoadTime")]
    public int ReUpLoadTime
    {
      get
      {
        return _reUpLoadTime;
      }

      set
      {
        _reUpLoadTime = value;
      }
    }

    [Option("FailReUpLoadTime")]
    public int FailReUpLoadTime
    {
      get
      {
        return _failReUpLoadTime;
      }

      set
      {
        _failReUpLoadTime = value;
      }
    }

    [Option("PrefixCode")]
    public string PrefixCode
    {
      get
      {
        return _prefixCode;
      }

      set
      {
        _prefixCode = value;
      }
    }

    [Option("GDZCVideoEnabled")]
    public bool GDZCVideoEnabled
    {
      get
      {
        return _gdzcVideoEnabled;
      }

      set
      {
        _gdzcVideoEnabled = value;
      }
    }

    [Option("GDZCVideoNetIP")]
    public string GDZCVideoNetIP
    {
      get
      {
        return _gdzcVideoNetIP;
      }

      set
      {
        _gdzcVideoNetIP = value;
      }
    }

    /// <summary>
    /// Starts at 0 and accepts any int.
    /// </summary>
    [Option("GDZCVideoNetPort")]
    public int GDZCVideoNetPort
    {
      get
      {
        return _gdzcVideoNetPort;
      }

      set
      {
        _gdzcVideoNetPort = value;
      }
    }

    [Option("GDZCVideoPointNo")]
    public string GDZCVideoPointNo
    {
      get
      {
        return _gdzcVideoPointNo;
      }

      set
      {
        _gdzcVideoPointNo = value;
      }
    }

    [Option("GDZCVideoCardNo")]
    public string GDZCVideoCardNo
    {
      get
      {
        return _gdzcVideoCardNo;
      }

      set
      {
        _gdzcVideoCardNo = value;
      }
    }

    [Option("GDZCVideoAuthId")]
    public string GDZCVideoAuthId
    {
      get
      {
        return _gdzcVideoAuthId;
      }

      set
      {
        _gdzcVideoAuthId = value;
      }
    }

    [Option("GDZCCameraIP")]
    public string GDZCCameraIP
    {
      get
      {
        return _gdzcCameraIP;
      }

      set
      {
        _gdzcCameraIP = value;
      }
    }

    [Option("GDZCCameraPort")]
    public int GDZCCameraPort
    {
      get
      {
        return _gdzcCameraPort;
      }

      set
      {
        _gdzcCameraPort = value;
      }
    }

    [Option("GDZCCameraLoginId")]
    public string GDZCCameraLoginId
    {
      get
      {
        return _gdzcCameraLoginId;
      }

      set
      {
        _gdzcCameraLoginId = value;
      }
    }

    /// <summary>
    /// The key CameraPwd has no GDZC prefix, unlike the camera IP, port and login id around it.
    /// </summary>
    [Option("CameraPwd")]
    public string CameraPwd
    {
      get
      {
        return _cameraPwd;
      }

      set
      {
        _cameraPwd = value;
      }
    }

    /// <summary>
    /// Starts at 0.
    /// </summary>
    [Option("CameraChannel")]
    public int CameraChannel
    {
      get
      {
        return _cameraChannel;
      }

      set
      {
        _cameraChannel = value;
      }
    }

    [Option("VideoUploadUrl")]
    public string VideoUploadUrl
    {
      get
      {
        return _videoUploadUrl;
      }

      set
      {
        _videoUploadUrl = value;
      }
    }

    [Option("SaveWeighingScreen")]
    public bool SaveWeighingScreen
    {
      get
      {
        return _saveWeighingScreen;
      }

      set
      {
        _saveWeighingScreen = value;
      }
    }

    [Option("EnableVideoWaterMark")]
    public bool EnableVideoWaterMark
    {
      get
      {
        return _enableVideoWaterMark;
      }

      set
      {
        _enableVideoWaterMark = value;
      }
    }

    /// <summary>
    /// The key OverlayTxt backs OverlayText, which reads string.Empty with nothing stored.
    /// </summary>
    [Option("OverlayTxt")]
    public string OverlayText
    {
      get
      {
        return _overlayText;
      }

      set
      {
        _overlayText = value;
      }
    }

    [Option("OverlayFontName")]
    public string OverlayFontName
    {
      get
      {
        return _overlayFontName;
      }

      set
      {
        _overlayFontName = value;
      }
    }

    /// <summary>
    /// A float starting at 20, so a fractional size such as 10.5 can be held.
    /// </summary>
    [Option("OverlayFontSize")]
    public float OverlayFontSize
    {
      get
      {
        return _overlayFontSize;
      }

      set
      {
        _overlayFontSize = value;
      }
    }

    /// <summary>
    /// An int holding a packed color; the default is -65536. Any stored int is accepted here.
    /// </summary>
    [Option("OverlayColor")]
    public int OverlayFontColor
    {
      get
      {
        return _overlayFontColor;
      }

      set
      {
        _overlayFontColor = value;
      }
    }

    /// <summary>
    /// The key VideoOverlayTxt backs VideoOverlayText, which has a bf.afp default.
    /// </summary>
    [Option("VideoOverlayTxt")]
    public string VideoOverlayText
    {
      get
      {
        return _videoOverlayText;
      }

      set
      {
        _videoOverlayText = value;
      }
    }

    /// <summary>
    /// Changing this value also changes what TaoyiFileDir returns on its next read.
    /// </summary>
    [Option("PicturePath")]
    public string PicturePath
    {
      get
      {
        return _picturePath;
      }

      set
      {
        _picturePath = value;
      }
    }

    [Option("GateLogPictureDir")]
    public string GateLogPictureDir
    {
      get
      {
        return _gateLogPictureDir;
      }

      set
      {
        _gateLogPictureDir = value;
      }
    }

    [Option("VideoPath")]
    public string VideoPath
    {
      get
      {
        return _videoPath;
      }

      set
      {
        _videoPath = value;
      }
    }

    /// <summary>
    /// Keys and properties in the underscore path group share their spelling. Each starts from its
    /// own bf.afp value.
    /// </summary>
    [Option("PicturePath_gates")]
    public string PicturePath_gates
    {
      get
      {
        return _picturePathGates;
      }

      set
      {
        _picturePathGates = value;
      }
    }

    [Option("PicturePath_taoyi")]
    public string PicturePath_taoyi
    {
      get
      {
        return _picturePathTaoyi;
      }

      set
      {
        _picturePathTaoyi = value;
      }
    }

    [Option("VideoPath_taoyi")]
    public string VideoPath_taoyi
    {
      get
      {
        return _videoPathTaoyi;
      }

      set
      {
        _videoPathTaoyi = value;
      }
    }

    /// <summary>
    /// EFPicturePath and EFVideoPath start from bf.afp values.
    /// </summary>
    [Option("EFPicturePath")]
    public string EFPicturePath
    {
      get
      {
        return _efPicturePath;
      }

      set
      {
        _efPicturePath = value;
      }
    }

    [Option("EFVideoPath")]
    public string EFVideoPath
    {
      get
      {
        return _efVideoPath;
      }

      set
      {
        _efVideoPath = value;
      }
    }

    [Option("SaveYZTable")]
    public bool SaveYZTable
    {
      get
      {
        return _saveYZTable;
      }

      set
      {
        _saveYZTable = value;
      }
    }

    [Option("IsDeleteTempCard")]
    public bool IsDeleteTempCard
    {
      get
      {
        return _isDeleteTempCard;
      }

      set
      {
        _isDeleteTempCard = value;
      }
    }

    [Option("IsDeleteCarPlan")]
    public bool IsDeleteCarPlan
    {
      get
      {
        return _isDeleteCarPlan;
      }

      set
      {
        _isDeleteCarPlan = value;
      }
    }

    /// <summary>
    /// The key IsStartCardManage backs CarFileEnable.
    /// </summary>
    [Option("IsStartCardManage")]
    public bool CarFileEnable
    {
      get
      {
        return _carFileEnable;
      }

      set
      {
        _carFileEnable = value;
      }
    }

    /// <summary>
    /// The key IsResetTareWeight backs SaveTareToCarFile.
    /// </summary>
    [Option("IsResetTareWeight")]
    public bool SaveTareToCarFile
    {
      get
      {
        return _saveTareToCarFile;
      }

      set
      {
        _saveTareToCarFile = value;
      }
    }

    [Option("SaveAxleToCarFile")]
    public bool SaveAxleToCarFile
    {
      get
      {
        return _saveAxleToCarFile;
      }

      set
      {
        _saveAxleToCarFile = value;
      }
    }

    /// <summary>
    /// Separate from SaveTareToCarFile and SaveAxleToCarFile, which have their own keys. All three
    /// start false.
    /// </summary>
    [Option("SaveToCarFile")]
    public bool SaveToCarFile
    {
      get
      {
        return _saveToCarFile;
      }

      set
      {
        _saveToCarFile = value;
      }
    }

    [Option("NotCarFileToWarning")]
    public bool NotCarFileToWarning
    {
      get
      {
        return _notCarFileToWarning;
      }

      set
      {
        _notCarFileToWarning = value;
      }
    }

    /// <summary>
    /// StandardMerge and StandardMergeWPC are separate keys that can be set independently.
    /// </summary>
    [Option("StandardMerge")]
    public bool StandardMerge
    {
      get
      {
        return _standardMerge;
      }

      set
      {
        _standardMerge = value;
      }
    }

    [Option("StandardMergeWPC")]
    public bool StandardMergeWPC
    {
      get
      {
        return _standardMergeWPC;
      }

      set
      {
        _standardMergeWPC = value;
      }
    }

    /// <summary>
    /// Both keys for last-record matching use a lowercase "matching".
    /// </summary>
    [Option("IsmatchingLastRecord")]
    public bool IsMatchingLastRecord
    {
      get
      {
        return _isMatchingLastRecord;
      }

      set
      {
        _isMatchingLastRecord = value;
      }
    }

    /// <summary>
    /// An int loaded from a key that starts with Is. It reads 0 with nothing stored.
    /// </summary>
    [Option("IsmatchingLastRecordTime")]
    public int MatchingLastRecordTime
    {
      get
      {
        return _matchingLastRecordTime;
      }

      set
      {
        _matchingLastRecordTime = value;
      }
    }

    [Option("IsInOut")]
    public bool IsInOut
    {
      get
      {
        return _isInOut;
      }

      set
      {
        _isInOut = value;
      }
    }

    /// <summary>
    /// The key ISLock backs ScreenLock, and LockTimesWaiting backs AutoLockTime.
    /// </summary>
    [Option("ISLock")]
    public bool ScreenLock
    {
      get
      {
        return _screenLock;
      }

      set
      {
        _screenLock = value;
      }
    }

    [Option("LockTimesWaiting")]
    public int AutoLockTime
    {
      get
      {
        return _autoLockTime;
      }

      set
      {
        _autoLockTime = value;
      }
    }

    /// <summary>
    /// Starts at 1. Nothing here checks the index against an image count.
    /// </summary>
    [Option("LockImageIndex")]
    public int LockImageIndex
    {
      get
      {
        return _lockImageIndex;
      }

      set
      {
        _lockImageIndex = value;
      }
    }

    [Option("DrawCameraRecgizeArea")]
    public bool DrawCameraRecgizeArea
    {
      get
      {
        return _drawCameraRecgizeArea;
      }

      set
      {
        _drawCameraRecgizeArea = value;
      }
    }

    [Option("FilterCarNumber")]
    public bool FilterCarNumber
    {
      get
      {
        return _filterCarNumber;
      }

      set
      {
        _filterCarNumber = value;
      }
    }

    /// <summary>
    /// Reads string.Empty with nothing stored.
    /// </summary>
    [Option("PlateFormat")]
    public string PlateFormat
    {
      get
      {
        return _plateFormat;
      }

      set
      {
        _plateFormat = value;
      }
    }

    [Option("NotClearTextOnPlate")]
    public bool NotClearTextOnPlate
    {
      get
      {
        return _notClearTextOnPlate;
      }

      set
      {
        _notClearTextOnPlate = value;
      }
    }

    /// <summary>
    /// The key IsSetNoNumber backs IsTaoyiEnabled.
    /// </summary>
    [Option("IsSetNoNumber")]
    public bool IsTaoyiEnabled
    {
      get
      {
        return _isTaoyiEnabled;
      }

      set
      {
        _isTaoyiEnabled = value;
      }
    }


    /// <summary>
    /// Starts at 1, while TaoyiRecordEnabled starts true. Both use keys separate from
    /// IsSetNoNumber.
    /// </summary>
    [Option("TaoyiSeconds")]
    public int TaoyiSeconds
    {
      get
      {
        return _taoyiSeconds;
      }

      set
      {
        _taoyiSeconds = value;
      }
    }

    [Option("TaoyiRecordEnabled")]
    public bool TaoyiRecordEnabled
    {
      get
      {
        return _taoyiRecordEnabled;
      }

      set
      {
        _taoyiRecordEnabled = value;
      }
    }

    /// <summary>
    /// The keys IsMathCarNoOneWorng and IsMathCarNoTwoWorng keep their spelling.
    /// </summary>
    [Option("IsMathCarNoOneWorng")]
    public bool MatchOneWrongNum
    {
      get
      {
        return _matchOneWrongNum;
      }

      set
      {
        _matchOneWrongNum = value;
      }
    }

    [Option("IsMathCarNoTwoWorng")]
    public bool MatchTwoWrongNum
    {
      get
      {
        return _matchTwoWrongNum;
      }

      set
      {
        _matchTwoWrongNum = value;
      }
    }

    /// <summary>
    /// The key IsGetCardWithSignal backs ReadCardOnSignal.
    /// </summary>
    [Option("IsGetCardWithSignal")]
    public bool ReadCardOnSignal
    {
      get
      {
        return _readCardOnSignal;
      }

      set
      {
        _readCardOnSignal = value;
      }
    }

    [Option("IsReSetPlate")]
    public bool IsReSetPlate
    {
      get
      {
        return _isReSetPlate;
      }

      set
      {
        _isReSetPlate = value;
      }
    }

    [Option("IsOverloadManualCheck")]
    public bool IsOverloadManualCheck
    {
      get
      {
        return _isOverloadManualCheck;
      }

      set
      {
        _isOverloadManualCheck = value;
      }
    }

    [Option("EnableAccessWhiteList")]
    public bool EnableAccessWhiteList
    {
      get
      {
        return _enableAccessWhiteList;
      }

      set
      {
        _enableAccessWhiteList = value;
      }
    }

    /// <summary>
    /// Reads false with nothing stored, while IRAlarmVoice and IsDayLog after it read true.
    /// </summary>
    [Option("IsWriteComLog")]
    public bool IsWriteComLog
    {
      get
      {
        return _isWriteComLog;
      }

      set
      {
        _isWriteComLog = value;
      }
    }

    /// <summary>
    /// The key IRAlarmVoice matches the property. The field uses a lowercase i, _iRAlarmVoice.
    /// </summary>
    [Option("IRAlarmVoice")]
    public bool IRAlarmVoice
    {
      get
      {
        return _iRAlarmVoice;
      }

      set
      {
        _iRAlarmVoice = value;
      }
    }

    [Option("IsDayLog")]
    public bool IsDayLog
    {
      get
      {
        return _isDayLog;
      }

      set
      {
        _isDayLog = value;
      }
    }

    /// <summary>
    /// Starts at 5. It has its own key, separate from IsSetNoNumber and TaoyiSeconds.
    /// </summary>
    [Option("SetNoNumberSeconds")]
    public int SetNoNumberSeconds
    {
      get
      {
        return _setNoNumberSeconds;
      }

      set
      {
        _setNoNumberSeconds = value;
      }
    }

    [Option("HasCarPlanOpenGate")]
    public bool HasCarPlanOpenGate
    {
      get
      {
        return _hasCarPlanOpenGate;
      }

      set
      {
        _hasCarPlanOpenGate = value;
      }
    }

    [Option("IsWritePriberaLog")]
    public bool IsWritePriberaLog
    {
      get
      {
        return _isWritePriberaLog;
      }

      set
      {
        _isWritePriberaLog = value;
      }
    }


    [Option("EnableBalanceReminder")]
    public bool EnableBalanceReminder
    {
      get
      {
        return _enableBalanceReminder;
      }

      set
      {
        _enableBalanceReminder = value;
      }
    }

    /// <summary>
    /// A decimal starting at 10000m, so amounts such as 9999.99 are held exactly.
    /// </summary>
    [Option("RemindingBalance")]
    public decimal RemindingBalance
    {
      get
      {
        return _remindingBalance;
      }

      set
      {
        _remindingBalance = value;
      }
    }

    [Option("NetworkFailureVoicePrompt")]
    public bool NetworkFailureVoicePrompt
    {
      get
      {
        return _networkFailureVoicePrompt;
      }

      set
      {
        _networkFailureVoicePrompt = value;
      }
    }

    /// <summary>
    /// Starts at 240. The number's unit is not set here.
    /// </summary>
    [Option("PaymentTimeout")]
    public int PaymentTimeout
    {
      get
      {
        return _paymentTimeout;
      }

      set
      {
        _paymentTimeout = value;
      }
    }

    /// <summary>
    /// The key says "Require" while the property says "NoNeed". Only the stored boolean is carried
    /// over; the property name alone does not settle which value means what.
    /// </summary>
    [Option("ManualWeighingRequireCarPlan")]
    public bool ManualWeighingNoNeedCarPlan
    {
      get
      {
        return _manualWeighingNoNeedCarPlan;
      }

      set
      {
        _manualWeighingNoNeedCarPlan = value;
      }
    }

    [Option("IsBackupWeighingData")]
    public bool IsBackupWeighingData
    {
      get
      {
        return _isBackupWeighingData;
      }

      set
      {
        _isBackupWeighingData = value;
      }
    }

    /// <summary>
    /// Starts at 2. As an int it accepts 0 or negative values unchanged.
    /// </summary>
    [Option("BackupWeighingMonth")]
    public int BackupWeighingMonth
    {
      get
      {
        return _backupWeighingMonth;
      }

      set
      {
        _backupWeighingMonth = value;
      }
    }

    [Option("IsCancelSplitLimit")]
    public bool IsCancelSplitLimit
    {
      get
      {
        return _isCancelSplitLimit;
      }

      set
      {
        _isCancelSplitLimit = value;
      }
    }

    [Option("TheoreticalWeightSplit")]
    public bool TheoreticalWeightSplit
    {
      get
      {
        return _theoreticalWeightSplit;
      }

      set
      {
        _theoreticalWeightSplit = value;
      }
    }

    [Option("WeightExceptionAlarm")]
    public bool WeightExceptionAlarm
    {
      get
      {
        return _weightExceptionAlarm;
      }

      set
      {
        _weightExceptionAlarm = value;
      }
    }

    /// <summary>
    /// A decimal starting at 50m.
    /// </summary>
    [Option("WeightExceptionValue")]
    public decimal WeightExceptionValue
    {
      get
      {
        return _weightExceptionValue;
      }

      set
      {
        _weightExceptionValue = value;
      }
    }

    [Option("IsRechangeDeduct")]
    public bool IsRechangeDeduct
    {
      get
      {
        return _isRechangeDeduct;
      }

      set
      {
        _isRechangeDeduct = value;
      }
    }

    /// <summary>
    /// The key and the property share the spelling Rechart.
    /// </summary>
    [Option("InputRechartDeductAmount")]
    public bool InputRechartDeductAmount
    {
      get
      {
        return _inputRechartDeductAmount;
      }

      set
      {
        _inputRechartDeductAmount = value;
      }
    }

    [Option("PaymentEnabled")]
    public bool PaymentEnabled
    {
      get
      {
        return _paymentEnabled;
      }

      set
      {
        _paymentEnabled = value;
      }
    }

    /// <summary>
    /// The key and the property share underscores, Per_Pass_Pay, while the field is _perPassPay.
    /// </summary>
    [Option("Per_Pass_Pay")]
    public bool Per_Pass_Pay
    {
      get
      {
        return _perPassPay;
      }

      set
      {
        _perPassPay = value;
      }
    }

    /// <summary>
    /// A decimal starting at 0.001m, so a product such as 0.001 times 30000 comes to exactly 30 in
    /// decimal arithmetic.
    /// </summary>
    [Option("PaymentPrice")]
    public decimal PaymentPrice
    {
      get
      {
        return _paymentPrice;
      }

      set
      {
        _paymentPrice = value;
      }
    }

    /// <summary>
    /// A decimal starting at 5m.
    /// </summary>
    [Option("MinPaymentAmount")]
    public decimal MinPaymentAmount
    {
      get
      {
        return _minPaymentAmount;
      }

      set
      {
        _minPaymentAmount = value;
      }
    }

    [Option("PaymentCode")]
    public string PaymentCode
    {
      get
      {
        return _paymentCode;
      }

      set
      {
        _paymentCode = value;
      }
    }

    [Option("PaymentDeviceId")]
    public string PaymentDeviceId
    {
      get
      {
        return _paymentDeviceId;
      }

      set
      {
        _paymentDeviceId = value;
      }
    }

    [Option("PaymentTerminalSN")]
    public string PaymentTerminalSN
    {
      get
      {
        return _paymentTerminalSN;
      }

      set
      {
        _paymentTerminalSN = value;
      }
    }

    [Option("PaymentTerminalName")]
    public string PaymentTerminalName
    {
      get
      {
        return _paymentTerminalName;
      }

      set
      {
        _paymentTerminalName = value;
      }
    }

    /// <summary>
    /// Starts null and is returned exactly as it was stored or set.
    /// </summary>
    [Option("PaymentApiSecret")]
    public string PaymentApiSecret
    {
      get
      {
        return _paymentApiSecret;
      }

      set
      {
        _paymentApiSecret = value;
      }
    }

    [Option("PaymentApiSN")]
    public string PaymentApiSN
    {
      get
      {
        return _paymentApiSN;
      }

      set
      {
        _paymentApiSN = value;
      }
    }

    /// <summary>
    /// A string with a bf.afp default. Nothing here parses it as a date or time.
    /// </summary>
    [Option("LastCheckIn")]
    public string LastCheckIn
    {
      get
      {
        return _lastCheckIn;
      }

      set
      {
        _lastCheckIn = value;
      }
    }

    [Option("PaymentActivate")]
    public bool PaymentActivate
    {
      get
      {
        return _paymentActivate;
      }

      set
      {
        _paymentActivate = value;
      }
    }

    /// <summary>
    /// The key IsSaveDataIsTon backs SaveInTons.
    /// </summary>
    [Option("IsSaveDataIsTon")]
    public bool SaveInTons
    {
      get
      {
        return _saveInTons;
      }

      set
      {
        _saveInTons = value;
      }
    }

    [Option("IsPlatformWeighing")]
    public bool IsPlatformWeighing
    {
      get
      {
        return _isPlatformWeighing;
      }

      set
      {
        _isPlatformWeighing = value;
      }
    }

    [Option("IsSerialNoPrefix")]
    public bool IsSerialNoPrefix
    {
      get
      {
        return _isSerialNoPrefix;
      }

      set
      {
        _isSerialNoPrefix = value;
      }
    }

    /// <summary>
    /// Unlike the other fields, the next four are declared next to their properties. _axle_FilePath
    /// and _task_Cron start null, and _axle_Enable and _task_SyncMark start false.
    /// </summary>
    private string _axle_FilePath;

    [Option("Axle_FilePath")]
    public string Axle_FilePath
    {
      get
      {
        return _axle_FilePath;
      }

      set
      {
        _axle_FilePath = value;
      }
    }

    /// <summary>
    /// Starts false.
    /// </summary>
    private bool _axle_Enable;

    [Option("Axle_Enable")]
    public bool Axle_Enable
    {
      get
      {
        return _axle_Enable;
      }

      set
      {
        _axle_Enable = value;
      }
    }

    /// <summary>
    /// Cron text that starts null. Nothing here checks the expression.
    /// </summary>
    private string _task_Cron;

    [Option("Task_Cron")]
    public string Task_Cron
    {
      get
      {
        return _task_Cron;
      }

      set
      {
        _task_Cron = value;
      }
    }

    /// <summary>
    /// Starts false.
    /// </summary>
    private bool _task_SyncMark;

    [Option("Task_SyncMark")]
    public bool Task_SyncMark
    {
      get
      {
        return _task_SyncMark;
      }

      set
      {
        _task_SyncMark = value;
      }
    }

    /// <summary>
    /// Reads string.Empty with nothing stored.
    /// </summary>
    [Option("SerialNoPrefix")]
    public string SerialNoPrefix
    {
      get
      {
        return _serialNoPrefix;
      }

      set
      {
        _serialNoPrefix = value;
      }
    }

    /// <summary>
    /// Starts at 0.
    /// </summary>
    [Option("SerialNumberCnt")]
    public int SerialNumberCnt
    {
      get
      {
        return _serialNumberCnt;
      }

      set
      {
        _serialNumberCnt = value;
      }
    }

    [Option("IsOpenInfraRed")]
    public bool IsOpenInfraRed
    {
      get
      {
        return _isOpenInfraRed;
      }

      set
      {
        _isOpenInfraRed = value;
      }
    }

    [Option("SingleCardReaderMode")]
    public bool SingleCardReaderMode
    {
      get
      {
        return _singleCardReaderMode;
      }

      set
      {
        _singleCardReaderMode = value;
      }
    }

    [Option("ReverseCardNumber")]
    public bool ReverseCardNumber
    {
      get
      {
        return _reverseCardNumber;
      }

      set
      {
        _reverseCardNumber = value;
      }
    }

    /// <summary>
    /// The property keeps the Enble spelling of its key, while its field is _plcEthernetEnable.
    /// </summary>
    [Option("PLCEthernet_Enble")]
    public bool PLCEthernet_Enble
    {
      get
      {
        return _plcEthernetEnable;
      }

      set
      {
        _plcEthernetEnable = value;
      }
    }

    [Option("PLCEthernet_Model")]
    public string PLCEthernet_Model
    {
      get
      {
        return _plcEthernetModel;
      }

      set
      {
        _plcEthernetModel = value;
      }
    }

    [Option("PLCEthernet_IP")]
    public string PLCEthernet_IP
    {
      get
      {
        return _plcEthernetIP;
      }

      set
      {
        _plcEthernetIP = value;
      }
    }

    /// <summary>
    /// Starts at 502. As an int it can hold values outside 0 to 65535, and nothing here rejects
    /// them.
    /// </summary>
    [Option("PLCEthernet_Port")]
    public int PLCEthernet_Port
    {
      get
      {
        return _plcEthernetPort;
      }

      set
      {
        _plcEthernetPort = value;
      }
    }

    [Option("PLCEthernet2_Enble")]
    public bool PLCEthernet2_Enble
    {
      get
      {
        return _plcEthernet2Enable;
      }

      set
      {
        _plcEthernet2Enable = value;
      }
    }

    [Option("PLCEthernet2_Model")]
    public string PLCEthernet2_Model
    {
      get
      {
        return _plcEthernet2Model;
      }

      set
      {
        _plcEthernet2Model = value;
      }
    }

    [Option("PLCEthernet2_IP")]
    public string PLCEthernet2_IP
    {
      get
      {
        return _plcEthernet2IP;
      }

      set
      {
        _plcEthernet2IP = value;
      }
    }

    [Option("PLCEthernet2_Port")]
    public int PLCEthernet2_Port
    {
      get
      {
        return _plcEthernet2Port;
      }

      set
      {
        _plcEthernet2Port = value;
      }
    }

    /// <summary>
    /// The three COM device strings read null with nothing stored.
    /// </summary>
    [Option("PLCEthernet_Com1Device")]
    public string PLCEthernet_Com1Device
    {
      get
      {
        return _plcEthernetCom1Device;
      }

      set
      {
        _plcEthernetCom1Device = value;
      }
    }

    [Option("PLCEthernet_Com2Device")]
    public string PLCEthernet_Com2Device
    {
      get
      {
        return _plcEthernetCom2Device;
      }

      set
      {
        _plcEthernetCom2Device = value;
      }
    }

    [Option("PLCEthernet_Com3Device")]
    public string PLCEthernet_Com3Device
    {
      get
      {
        return _plcEthernetCom3Device;
      }

      set
      {
        _plcEthernetCom3Device = value;
      }
    }

    /// <summary>The serial parameters last written to the PLC's COM1 (PlcSettingsForm saves them).</summary>
    [Option("PLCSerialParam_COM1")]
    public string PLCSerialParam_COM1 { get; set; }

    /// <summary>The serial parameters last written to the PLC's COM2 (PlcSettingsForm saves them).</summary>
    [Option("PLCSerialParam_COM2")]
    public string PLCSerialParam_COM2 { get; set; }

    /// <summary>The serial parameters last written to the PLC's COM3 (PlcSettingsForm saves them).</summary>
    [Option("PLCSerialParam_COM3")]
    public string PLCSerialParam_COM3 { get; set; }

    /// <summary>
    /// Starts false.
    /// </summary>
    [Option("PlcRtu")]
    public bool PlcRtu
    {
      get
      {
        return _plcRtu;
      }

      set
      {
        _plcRtu = value;
      }
    }

    /// <summary>
    /// Like PLCEthernet_Enble, the property name keeps the Enble spelling, while the field is
    /// _faceREnable.
    /// </summary>
    [Option("FaceR_Enble")]
    public bool FaceR_Enble
    {
      get
      {
        return _faceREnable;
      }

      set
      {
        _faceREnable = value;
      }
    }

    [Option("FaceR_Model")]
    public string FaceR_Model
    {
      get
      {
        return _faceRModel;
      }

      set
      {
        _faceRModel = value;
      }
    }

    [Option("FaceR_MiddlewareIP")]
    public string FaceR_MiddlewareIP
    {
      get
      {
        return _faceRMiddlewareIP;
      }

      set
      {
        _faceRMiddlewareIP = value;
      }
    }

    /// <summary>
    /// Starts at 13334, and FaceR_ReceivePort starts at 9876.
    /// </summary>
    [Option("FaceR_MiddlewarePort")]
    public int FaceR_MiddlewarePort
    {
      get
      {
        return _faceRMiddlewarePort;
      }

      set
      {
        _faceRMiddlewarePort = value;
      }
    }

    [Option("FaceR_ClientID")]
    public string FaceR_ClientID
    {
      get
      {
        return _faceRClientID;
      }

      set
      {
        _faceRClientID = value;
      }
    }

    /// <summary>
    /// Has a bf.afp default and is returned unmasked.
    /// </summary>
    [Option("FaceR_ClientSecret")]
    public string FaceR_ClientSecret
    {
      get
      {
        return _faceRClientSecret;
      }

      set
      {
        _faceRClientSecret = value;
      }
    }

    [Option("FaceR_ReceiveIP")]
    public string FaceR_ReceiveIP
    {
      get
      {
        return _faceRReceiveIP;
      }

      set
      {
        _faceRReceiveIP = value;
      }
    }

    [Option("FaceR_ReceivePort")]
    public int FaceR_ReceivePort
    {
      get
      {
        return _faceRReceivePort;
      }

      set
      {
        _faceRReceivePort = value;
      }
    }

    [Option("FaceR_PresetTable")]
    public string FaceR_PresetTable
    {
      get
      {
        return _faceRPresetTable;
      }

      set
      {
        _faceRPresetTable = value;
      }
    }

    /// <summary>
    /// The key IsEntranceGuard backs HasEntranceGuard.
    /// </summary>
    [Option("IsEntranceGuard")]
    public bool HasEntranceGuard
    {
      get
      {
        return _hasEntranceGuard;
      }

      set
      {
        _hasEntranceGuard = value;
      }
    }

    /// <summary>
    /// The key CHBEntranceGuardDataTime backs EntranceTimeEnable.
    /// </summary>
    [Option("CHBEntranceGuardDataTime")]
    public bool EntranceTimeEnable
    {
      get
      {
        return _entranceTimeEnable;
      }

      set
      {
        _entranceTimeEnable = value;
      }
    }

    /// <summary>
    /// Starts at 0, with its flag under the separate key CHBEntranceGuardDataTime.
    /// </summary>
    [Option("EntranceGuardDataTime")]
    public int EntranceGuardDataTime
    {
      get
      {
        return _entranceGuardDataTime;
      }

      set
      {
        _entranceGuardDataTime = value;
      }
    }

    [Option("CopyPictureFromEntranceGuard")]
    public bool CopyPictureFromEntranceGuard
    {
      get
      {
        return _copyPictureFromEntranceGuard;
      }

      set
      {
        _copyPictureFromEntranceGuard = value;
      }
    }

    /// <summary>
    /// Each ZD_ property is a string with a matching key. It reads null until stored and is never
    /// parsed here.
    /// </summary>
    [Option("ZD_Supplier_LastTime")]
    public string ZD_Supplier_LastTime
    {
      get
      {
        return _zdSupplierLastTime;
      }

      set
      {
        _zdSupplierLastTime = value;
      }
    }

    [Option("ZD_Material_LastTime")]
    public string ZD_Material_LastTime
    {
      get
      {
        return _zdMaterialLastTime;
      }

      set
      {
        _zdMaterialLastTime = value;
      }
    }

    [Option("ZD_Consignee_LastTime")]
    public string ZD_Consignee_LastTime
    {
      get
      {
        return _zdConsigneeLastTime;
      }

      set
      {
        _zdConsigneeLastTime = value;
      }
    }

    [Option("ZD_Project_LastTime")]
    public string ZD_Project_LastTime
    {
      get
      {
        return _zdProjectLastTime;
      }

      set
      {
        _zdProjectLastTime = value;
      }
    }

    [Option("ZD_Purchase_LastTime")]
    public string ZD_Purchase_LastTime
    {
      get
      {
        return _zdPurchaseLastTime;
      }

      set
      {
        _zdPurchaseLastTime = value;
      }
    }

    [Option("ZD_Task_LastTime")]
    public string ZD_Task_LastTime
    {
      get
      {
        return _zdTaskLastTime;
      }

      set
      {
        _zdTaskLastTime = value;
      }
    }

    [Option("ZD_Order_LastTime")]
    public string ZD_Order_LastTime
    {
      get
      {
        return _zdOrderLastTime;
      }

      set
      {
        _zdOrderLastTime = value;
      }
    }

    [Option("VehicleInfoCollectionEnable")]
    public bool VehicleInfoCollectionEnable
    {
      get
      {
        return _vehicleInfoCollectionEnable;
      }

      set
      {
        _vehicleInfoCollectionEnable = value;
      }
    }

    [Option("ReceptJson")]
    public bool ReceptJson
    {
      get
      {
        return _receptJson;
      }

      set
      {
        _receptJson = value;
      }
    }

    [Option("VehicleInfoCollectionIP")]
    public string VehicleInfoCollectionIP
    {
      get
      {
        return _vehicleInfoCollectionIP;
      }

      set
      {
        _vehicleInfoCollectionIP = value;
      }
    }

    /// <summary>
    /// Starts at 0.
    /// </summary>
    [Option("VehicleInfoCollectionPort")]
    public int VehicleInfoCollectionPort
    {
      get
      {
        return _vehicleInfoCollectionPort;
      }

      set
      {
        _vehicleInfoCollectionPort = value;
      }
    }

    [Option("AutoRoot")]
    public bool AutoRoot
    {
      get
      {
        return _autoRoot;
      }

      set
      {
        _autoRoot = value;
      }
    }

    /// <summary>
    /// The key IsReSetAndCloseGate backs CloseGateWhenResetting.
    /// </summary>
    [Option("IsReSetAndCloseGate")]
    public bool CloseGateWhenResetting
    {
      get
      {
        return _closeGateWhenResetting;
      }

      set
      {
        _closeGateWhenResetting = value;
      }
    }

    /// <summary>
    /// Starts false, while CheckOrderQuantity and CheckOrderCarCount start true.
    /// </summary>
    [Option("IsOrderMaintain")]
    public bool IsOrderMaintain
    {
      get
      {
        return _isOrderMaintain;
      }

      set
      {
        _isOrderMaintain = value;
      }
    }

    /// <summary>
    /// Reads true with nothing stored.
    /// </summary>
    [Option("CheckOrderQuantity")]
    public bool CheckOrderQuantity
    {
      get
      {
        return _checkOrderQuantity;
      }

      set
      {
        _checkOrderQuantity = value;
      }
    }

    /// <summary>
    /// A decimal starting at 0m.
    /// </summary>
    [Option("OrderLastCarExceedLimit")]
    public decimal OrderLastCarExceedLimit
    {
      get
      {
        return _orderLastCarExceedLimit;
      }

      set
      {
        _orderLastCarExceedLimit = value;
      }
    }

    /// <summary>
    /// The key IsOrderUseCarCount backs CheckOrderCarCount.
    /// </summary>
    [Option("IsOrderUseCarCount")]
    public bool CheckOrderCarCount
    {
      get
      {
        return _checkOrderCarCount;
      }

      set
      {
        _checkOrderCarCount = value;
      }
    }

    [Option("IsOrderPrompt")]
    public bool IsOrderPrompt
    {
      get
      {
        return _isOrderPrompt;
      }

      set
      {
        _isOrderPrompt = value;
      }
    }

    /// <summary>
    /// Starts at 0.
    /// </summary>
    [Option("OrderQuantityPrompt")]
    public int OrderQuantityPrompt
    {
      get
      {
        return _orderQuantityPrompt;
      }

      set
      {
        _orderQuantityPrompt = value;
      }
    }

    /// <summary>
    /// The key OrderExprie keeps its spelling, and OrderRemind stores the minutes value below.
    /// </summary>
    [Option("OrderExprie")]
    public bool IsRemindOrderExp
    {
      get
      {
        return _isRemindOrderExp;
      }

      set
      {
        _isRemindOrderExp = value;
      }
    }

    /// <summary>
    /// Unsigned, so negative values cannot be held.
    /// </summary>
    [Option("OrderRemind")]
    public uint OrderExpRemindMinutes
    {
      get
      {
        return _orderExpRemindMinutes;
      }

      set
      {
        _orderExpRemindMinutes = value;
      }
    }

    /// <summary>
    /// The key CheckOrderCar backs CheckOrderCarBeforeOpenGate.
    /// </summary>
    [Option("CheckOrderCar")]
    public bool CheckOrderCarBeforeOpenGate
    {
      get
      {
        return _checkOrderCarBeforeOpenGate;
      }

      set
      {
        _checkOrderCarBeforeOpenGate = value;
      }
    }

    [Option("IsOrificeLoading")]
    public bool IsOrificeLoading
    {
      get
      {
        return _isOrificeLoading;
      }

      set
      {
        _isOrificeLoading = value;
      }
    }

    /// <summary>
    /// The key IsNoCarNumNotWeight backs NoCarNumNotWeight.
    /// </summary>
    [Option("IsNoCarNumNotWeight")]
    public bool NoCarNumNotWeight
    {
      get
      {
        return _noCarNumNotWeight;
      }

      set
      {
        _noCarNumNotWeight = value;
      }
    }

    [Option("IsBRIDATIXInstrument")]
    public bool IsBRIDATIXInstrument
    {
      get
      {
        return _isBRIDATIXInstrument;
      }

      set
      {
        _isBRIDATIXInstrument = value;
      }
    }

    [Option("IsEquipmentAbnormalAlarm")]
    public bool IsEquipmentAbnormalAlarm
    {
      get
      {
        return _isEquipmentAbnormalAlarm;
      }

      set
      {
        _isEquipmentAbnormalAlarm = value;
      }
    }

    [Option("MqttEnable")]
    public bool MqttEnable
    {
      get
      {
        return _mqttEnable;
      }

      set
      {
        _mqttEnable = value;
      }
    }

    [Option("MqttUrl")]
    public string MqttUrl
    {
      get
      {
        return _mqttUrl;
      }

      set
      {
        _mqttUrl = value;
      }
    }

    [Option("MqttPictureUrl")]
    public string MqttPictureUrl
    {
      get
      {
        return _mqttPictureUrl;
      }

      set
      {
        _mqttPictureUrl = value;
      }
    }

    /// <summary>
    /// Starts at 0, next to a null URL.
    /// </summary>
    [Option("MqttPort")]
    public int MqttPort
    {
      get
      {
        return _mqttPort;
      }

      set
      {
        _mqttPort = value;
      }
    }

    [Option("MqttUserName")]
    public string MqttUserName
    {
      get
      {
        return _mqttUserName;
      }

      set
      {
        _mqttUserName = value;
      }
    }

    /// <summary>
    /// Starts null and is returned unmasked.
    /// </summary>
    [Option("MqttPassword")]
    public string MqttPassword
    {
      get
      {
        return _mqttPassword;
      }

      set
      {
        _mqttPassword = value;
      }
    }

    /// <summary>
    /// The keys IsGetTareToStandard, IsOpenGateWithSignal and IsFirstTare back these three
    /// properties.
    /// </summary>
    [Option("IsGetTareToStandard")]
    public bool GetTareToStandard
    {
      get
      {
        return _getTareToStandard;
      }

      set
      {
        _getTareToStandard = value;
      }
    }

    [Option("IsOpenGateWithSignal")]
    public bool OpenGateOnSignal
    {
      get
      {
        return _openGateOnSignal;
      }

      set
      {
        _openGateOnSignal = value;
      }
    }

    [Option("IsFirstTare")]
    public bool FirstWeightIsTare
    {
      get
      {
        return _firstWeightIsTare;
      }

      set
      {
        _firstWeightIsTare = value;
      }
    }

    /// <summary>
    /// Starts false. WeightAfterDownPercent after it starts at 75.
    /// </summary>
    [Option("IsReSetAfterDown")]
    public bool IsReSetAfterDown
    {
      get
      {
        return _isReSetAfterDown;
      }

      set
      {
        _isReSetAfterDown = value;
      }
    }

    /// <summary>
    /// The key is WeightAfterDownPer.
    /// </summary>
    [Option("WeightAfterDownPer")]
    public int WeightAfterDownPercent
    {
      get
      {
        return _weightAfterDownPercent;
      }

      set
      {
        _weightAfterDownPercent = value;
      }
    }

    [Option("IsLoadingAreaWeight")]
    public bool IsLoadingAreaWeight
    {
      get
      {
        return _isLoadingAreaWeight;
      }

      set
      {
        _isLoadingAreaWeight = value;
      }
    }

    /// <summary>
    /// A float starting at 50000. That value is exact, but above 16777216 not every whole number
    /// fits in a float.
    /// </summary>
    [Option("LoadingOverLoadWeight")]
    public float LoadingOverLoadWeight
    {
      get
      {
        return _loadingOverLoadWeight;
      }

      set
      {
        _loadingOverLoadWeight = value;
      }
    }

    /// <summary>
    /// An int starting at 1000, so unlike TareWeightRange it cannot hold a fraction.
    /// </summary>
    [Option("LoadingAreaWeightRange")]
    public int LoadingAreaWeightRange
    {
      get
      {
        return _loadingAreaWeightRange;
      }

      set
      {
        _loadingAreaWeightRange = value;
      }
    }

    /// <summary>
    /// A float starting at 1000.
    /// </summary>
    [Option("TareWeightRange")]
    public float TareWeightRange
    {
      get
      {
        return _tareWeightRange;
      }

      set
      {
        _tareWeightRange = value;
      }
    }

    /// <summary>
    /// The key IsAutoCheckPoundType backs AutoSelectPoundType.
    /// </summary>
    [Option("IsAutoCheckPoundType")]
    public bool AutoSelectPoundType
    {
      get
      {
        return _autoSelectPoundType;
      }

      set
      {
        _autoSelectPoundType = value;
      }
    }

    [Option("DonotUpdateLoading")]
    public bool DonotUpdateLoading
    {
      get
      {
        return _donotUpdateLoading;
      }

      set
      {
        _donotUpdateLoading = value;
      }
    }

    [Option("IsUploadOrderSummary")]
    public bool IsUploadOrderSummary
    {
      get
      {
        return _isUploadOrderSummary;
      }

      set
      {
        _isUploadOrderSummary = value;
      }
    }

    [Option("FixedInOut")]
    public bool FixedInOut
    {
      get
      {
        return _fixedInOut;
      }

      set
      {
        _fixedInOut = value;
      }
    }

    [Option("IsStandardAndOverload")]
    public bool IsStandardAndOverload
    {
      get
      {
        return _isStandardAndOverload;
      }

      set
      {
        _isStandardAndOverload = value;
      }
    }

    [Option("PubWeighingEnable")]
    public bool PubWeighingEnable
    {
      get
      {
        return _pubWeighingEnable;
      }

      set
      {
        _pubWeighingEnable = value;
      }
    }

    [Option("IoInpuSignalIsInfrared")]
    public bool IoInpuSignalIsInfrared
    {
      get
      {
        return _ioInpuSignalIsInfrared;
      }

      set
      {
        _ioInpuSignalIsInfrared = value;
      }
    }

    /// <summary>
    /// GridSumOption and GridGroupOption hold text with bf.afp defaults, and nothing here parses
    /// it.
    /// </summary>
    [Option("GridSumOption")]
    public string GridSumOption
    {
      get
      {
        return _gridSumOption;
      }

      set
      {
        _gridSumOption = value;
      }
    }

    [Option("GridGroupOption")]
    public string GridGroupOption
    {
      get
      {
        return _gridGroupOption;
      }

      set
      {
        _gridGroupOption = value;
      }
    }

    [Option("PresetInfoPinYin")]
    public bool PresetInfoPinYin
    {
      get
      {
        return _presetInfoPinYin;
      }

      set
      {
        _presetInfoPinYin = value;
      }
    }

    /// <summary>
    /// Has a bf.afp default, unlike CzUploadPlatform, which starts empty.
    /// </summary>
    [Option("CloudUploadPlatform")]
    public string CloudUploadPlatform
    {
      get
      {
        return _cloudUploadPlatform;
      }

      set
      {
        _cloudUploadPlatform = value;
      }
    }

    /// <summary>
    /// The four Zhuhai URLs read null with nothing stored.
    /// </summary>
    [Option("ZhuhaiUpdUrl")]
    public string ZhuhaiUpdUrl
    {
      get
      {
        return _zhuhaiUpdUrl;
      }

      set
      {
        _zhuhaiUpdUrl = value;
      }
    }

    [Option("ZhuhaiWeighingUrl")]
    public string ZhuhaiWeighingUrl
    {
      get
      {
        return _zhuhaiWeighingUrl;
      }

      set
      {
        _zhuhaiWeighingUrl = value;
      }
    }

    [Option("ZhuhaiOutVehicleUrl")]
    public string ZhuhaiOutVehicleUrl
    {
      get
      {
        return _zhuhaiOutVehicleUrl;
      }

      set
      {
        _zhuhaiOutVehicleUrl = value;
      }
    }

    [Option("ZhuhaiSendHeartbeatUrl")]
    public string ZhuhaiSendHeartbeatUrl
    {
      get
      {
        return _zhuhaiSendHeartbeatUrl;
      }

      set
      {
        _zhuhaiSendHeartbeatUrl = value;
      }
    }

    [Option("ZhuhaiUpLoadData")]
    public bool ZhuhaiUpLoadData
    {
      get
      {
        return _zhuhaiUpLoadData;
      }

      set
      {
        _zhuhaiUpLoadData = value;
      }
    }

    [Option("ZhuhaiUpLoadPicture")]
    public bool ZhuhaiUpLoadPicture
    {
      get
      {
        return _zhuhaiUpLoadPicture;
      }

      set
      {
        _zhuhaiUpLoadPicture = value;
      }
    }

    [Option("ZhuhaiUpLoadVideo")]
    public bool ZhuhaiUpLoadVideo
    {
      get
      {
        return _zhuhaiUpLoadVideo;
      }

      set
      {
        _zhuhaiUpLoadVideo = value;
      }
    }

    [Option("UpdateOrderFromWeight")]
    public bool UpdateOrderFromWeight
    {
      get
      {
        return _updateOrderFromWeight;
      }

      set
      {
        _updateOrderFromWeight = value;
      }
    }

    /// <summary>
    /// The overload-limit database settings read null for the strings. The port follows below.
    /// </summary>
    [Option("OverloadLimitDbType")]
    public string OverloadLimitDbType
    {
      get
      {
        return _overloadLimitDbType;
      }

      set
      {
        _overloadLimitDbType = value;
      }
    }

    [Option("OverloadLimitDbIp")]
    public string OverloadLimitDbIp
    {
      get
      {
        return _overloadLimitDbIp;
      }

      set
      {
        _overloadLimitDbIp = value;
      }
    }

    [Option("OverloadLimitDbName")]
    public string OverloadLimitDbName
    {
      get
      {
        return _overloadLimitDbName;
      }

      set
      {
        _overloadLimitDbName = value;
      }
    }

    [Option("OverloadLimitDbUserId")]
    public string OverloadLimitDbUserId
    {
      get
      {
        return _overloadLimitDbUserId;
      }

      set
      {
        _overloadLimitDbUserId = value;
      }
    }

    [Option("OverloadLimitDbPwd")]
    public string OverloadLimitDbPwd
    {
      get
      {
        return _overloadLimitDbPwd;
      }

      set
      {
        _overloadLimitDbPwd = value;
      }
    }

    /// <summary>
    /// Starts at 0.
    /// </summary>
    [Option("OverloadLimitDbPort")]
    public int OverloadLimitDbPort
    {
      get
      {
        return _overloadLimitDbPort;
      }

      set
      {
        _overloadLimitDbPort = value;
      }
    }

    [Option("IsBackgroundSync")]
    public bool IsBackgroundSync
    {
      get
      {
        return _isBackgroundSync;
      }

      set
      {
        _isBackgroundSync = value;
      }
    }

    /// <summary>
    /// Starts at 90, as does CloudReliability.
    /// </summary>
    [Option("RobotReliability")]
    public int RobotReliability
    {
      get
      {
        return _robotReliability;
      }

      set
      {
        _robotReliability = value;
      }
    }

    [Option("CloudReliability")]
    public int CloudReliability
    {
      get
      {
        return _cloudReliability;
      }

      set
      {
        _cloudReliability = value;
      }
    }

    [Option("IsDisplayOpenGate")]
    public bool IsDisplayOpenGate
    {
      get
      {
        return _isDisplayOpenGate;
      }

      set
      {
        _isDisplayOpenGate = value;
      }
    }

    [Option("IsDisplayCloseGate")]
    public bool IsDisplayCloseGate
    {
      get
      {
        return _isDisplayCloseGate;
      }

      set
      {
        _isDisplayCloseGate = value;
      }
    }

    /// <summary>
    /// Reads true with nothing stored.
    /// </summary>
    [Option("UserRole")]
    public bool UserRole
    {
      get
      {
        return _userRole;
      }

      set
      {
        _userRole = value;
      }
    }

    [Option("ManualPay")]
    public bool ManualPay
    {
      get
      {
        return _manualPay;
      }

      set
      {
        _manualPay = value;
      }
    }

    [Option("ManualPrint")]
    public bool ManualPrint
    {
      get
      {
        return _manualPrint;
      }

      set
      {
        _manualPrint = value;
      }
    }

    /// <summary>
    /// The three statistics strings start from bf.afp values.
    /// </summary>
    [Option("Statistics1")]
    public string Statistics1
    {
      get
      {
        return _statistics1;
      }

      set
      {
        _statistics1 = value;
      }
    }

    [Option("Statistics2")]
    public string Statistics2
    {
      get
      {
        return _statistics2;
      }

      set
      {
        _statistics2 = value;
      }
    }

    [Option("Statistics3")]
    public string Statistics3
    {
      get
      {
        return _statistics3;
      }

      set
      {
        _statistics3 = value;
      }
    }

    [Option("MqttUploadWeightInfo")]
    public bool MqttUploadWeightInfo
    {
      get
      {
        return _mqttUploadWeightInfo;
      }

      set
      {
        _mqttUploadWeightInfo = value;
      }
    }

    [Option("MqttPaymentStatus")]
    public bool MqttPaymentStatus
    {
      get
      {
        return _mqttPaymentStatus;
      }

      set
      {
        _mqttPaymentStatus = value;
      }
    }

    [Option("CarNumberModify")]
    public bool CarNumberModify
    {
      get
      {
        return _carNumberModify;
      }

      set
      {
        _carNumberModify = value;
      }
    }

    [Option("VehicleProfileModel")]
    public string VehicleProfileModel
    {
      get
      {
        return _vehicleProfileModel;
      }

      set
      {
        _vehicleProfileModel = value;
      }
    }

    [Option("AppointmentIsMonthPayment")]
    public bool AppointmentIsMonthPayment
    {
      get
      {
        return _appointmentIsMonthPayment;
      }

      set
      {
        _appointmentIsMonthPayment = value;
      }
    }

    [Option("HiddenPaymentButton")]
    public bool HiddenPaymentButton
    {
      get
      {
        return _hiddenPaymentButton;
      }

      set
      {
        _hiddenPaymentButton = value;
      }
    }

    [Option("WeighingSavePrint")]
    public bool WeighingSavePrint
    {
      get
      {
        return _weighingSavePrint;
      }

      set
      {
        _weighingSavePrint = value;
      }
    }

    [Option("IsPictureScannerEnabled")]
    public bool IsPictureScannerEnabled
    {
      get
      {
        return _isPictureScannerEnabled;
      }

      set
      {
        _isPictureScannerEnabled = value;
      }
    }

    [Option("IsOpenYBLED")]
    public bool IsOpenYBLED
    {
      get
      {
        return _isOpenYBLED;
      }

      set
      {
        _isOpenYBLED = value;
      }
    }

    [Option("IsLimitCustCarCnt")]
    public bool IsLimitCustCarCnt
    {
      get
      {
        return _isLimitCustCarCnt;
      }

      set
      {
        _isLimitCustCarCnt = value;
      }
    }

    [Option("IsTareException")]
    public bool IsTareException
    {
      get
      {
        return _isTareException;
      }

      set
      {
        _isTareException = value;
      }
    }

    [Option("IsOverloadByArchAlex")]
    public bool IsOverloadByArchAlex
    {
      get
      {
        return _isOverloadByArchAlex;
      }

      set
      {
        _isOverloadByArchAlex = value;
      }
    }

    [Option("IsOrderOverload")]
    public bool IsOrderOverload
    {
      get
      {
        return _isOrderOverload;
      }

      set
      {
        _isOrderOverload = value;
      }
    }

    [Option("InitWeighingRole")]
    public bool InitWeighingRole
    {
      get
      {
        return _initWeighingRole;
      }

      set
      {
        _initWeighingRole = value;
      }
    }


    [Option("IsMixedCargo")]
    public bool IsMixedCargo
    {
      get
      {
        return _isMixedCargo;
      }

      set
      {
        _isMixedCargo = value;
      }
    }

    [Option("CarPlanPrint")]
    public bool CarPlanPrint
    {
      get
      {
        return _carPlanPrint;
      }

      set
      {
        _carPlanPrint = value;
      }
    }

    [Option("IsOverloadGateOpen")]
    public bool IsOverloadGateOpen
    {
      get
      {
        return _isOverloadGateOpen;
      }

      set
      {
        _isOverloadGateOpen = value;
      }
    }

    [Option("IsOverloadBackUp")]
    public bool IsOverloadBackUp
    {
      get
      {
        return _isOverloadBackUp;
      }

      set
      {
        _isOverloadBackUp = value;
      }
    }

    [Option("IsOverloadVehicle")]
    public bool IsOverloadVehicle
    {
      get
      {
        return _isOverloadVehicle;
      }

      set
      {
        _isOverloadVehicle = value;
      }
    }

    [Option("IsAddOrderIdByCarNumber")]
    public bool IsAddOrderIdByCarNumber
    {
      get
      {
        return _isAddOrderIdByCarNumber;
      }

      set
      {
        _isAddOrderIdByCarNumber = value;
      }
    }

    [Option("EnableCache")]
    public bool EnableCache
    {
      get
      {
        return _enableCache;
      }

      set
      {
        _enableCache = value;
      }
    }

    [Option("IsTemporaryCustomers")]
    public bool IsTemporaryCustomers
    {
      get
      {
        return _isTemporaryCustomers;
      }

      set
      {
        _isTemporaryCustomers = value;
      }
    }

    [Option("IsOrderForwardWarn")]
    public bool IsOrderForwardWarn
    {
      get
      {
        return _isOrderForwardWarn;
      }

      set
      {
        _isOrderForwardWarn = value;
      }
    }

    /// <summary>
    /// Starts at 0.
    /// </summary>
    [Option("OrderForwardWeight")]
    public int OrderForwardWeight
    {
      get
      {
        return _orderForwardWeight;
      }

      set
      {
        _orderForwardWeight = value;
      }
    }

    [Option("OrderOnlyConsignee")]
    public bool OrderOnlyConsignee
    {
      get
      {
        return _orderOnlyConsignee;
      }

      set
      {
        _orderOnlyConsignee = value;
      }
    }

    [Option("SalesCardAndLimit")]
    public bool SalesCardAndLimit
    {
      get
      {
        return _salesCardAndLimit;
      }

      set
      {
        _salesCardAndLimit = value;
      }
    }

    [Option("GateOpenCardReader")]
    public bool GateOpenCardReader
    {
      get
      {
        return _gateOpenCardReader;
      }

      set
      {
        _gateOpenCardReader = value;
      }
    }

    [Option("IsSeparationStation")]
    public bool IsSeparationStation
    {
      get
      {
        return _isSeparationStation;
      }

      set
      {
        _isSeparationStation = value;
      }
    }

    [Option("IsOverloadReweighing")]
    public bool IsOverloadReweighing
    {
      get
      {
        return _isOverloadReweighing;
      }

      set
      {
        _isOverloadReweighing = value;
      }
    }

    [Option("IsOrderErrorBurst")]
    public bool IsOrderErrorBurst
    {
      get
      {
        return _isOrderErrorBurst;
      }

      set
      {
        _isOrderErrorBurst = value;
      }
    }

    /// <summary>
    /// Starts at 0.
    /// </summary>
    [Option("OrderErrorWeight")]
    public int OrderErrorWeight
    {
      get
      {
        return _orderErrorWeight;
      }

      set
      {
        _orderErrorWeight = value;
      }
    }

    [Option("IsDownLoadOrderCarNum")]
    public bool IsDownLoadOrderCarNum
    {
      get
      {
        return _isDownLoadOrderCarNum;
      }

      set
      {
        _isDownLoadOrderCarNum = value;
      }
    }

    [Option("IsDownLoadSecondWeighOverload")]
    public bool IsDownLoadSecondWeighOverload
    {
      get
      {
        return _isDownLoadSecondWeighOverload;
      }

      set
      {
        _isDownLoadSecondWeighOverload = value;
      }
    }

    /// <summary>
    /// The key keeps the underscore, Quartz_HeartbeatCron, and the cron text starts from a bf.afp
    /// value.
    /// </summary>
    [Option("Quartz_HeartbeatCron")]
    public string Quartz_HeartbeatCron
    {
      get
      {
        return _quartzHeartbeatCron;
      }

      set
      {
        _quartzHeartbeatCron = value;
      }
    }

    [Option("IsExportExcelEncryption")]
    public bool IsExportExcelEncryption
    {
      get
      {
        return _isExportExcelEncryption;
      }

      set
      {
        _isExportExcelEncryption = value;
      }
    }

    /// <summary>
    /// The key is spelled "ExportEccelPwd". Existing stored values depend on that spelling.
    /// </summary>
    [Option("ExportEccelPwd")]
    public string ExportExcelPwd
    {
      get
      {
        return _exportExcelPwd;
      }

      set
      {
        _exportExcelPwd = value;
      }
    }

    [Option("CobranetUdpServerEnable")]
    public bool CobranetUdpServerEnable
    {
      get
      {
        return _cobranetUdpServerEnable;
      }

      set
      {
        _cobranetUdpServerEnable = value;
      }
    }

    [Option("CobranetUdpServerIp")]
    public string CobranetUdpServerIp
    {
      get
      {
        return _cobranetUdpServerIp;
      }

      set
      {
        _cobranetUdpServerIp = value;
      }
    }

    /// <summary>
    /// Starts at 0 and accepts any int.
    /// </summary>
    [Option("CobranetUdpServerPort")]
    public int CobranetUdpServerPort
    {
      get
      {
        return _cobranetUdpServerPort;
      }

      set
      {
        _cobranetUdpServerPort = value;
      }
    }

    /// <summary>
    /// Starts false.
    /// </summary>
    [Option("NoPlatePicture")]
    public bool NoPlatePicture
    {
      get
      {
        return _noPlatePicture;
      }

      set
      {
        _noPlatePicture = value;
      }
    }

    /// <summary>
    /// The HikIoT strings, the port among them, read null with nothing stored.
    /// </summary>
    [Option("HikIoTIp")]
    public string HikIoTIp
    {
      get
      {
        return _hikIoTIp;
      }

      set
      {
        _hikIoTIp = value;
      }
    }

    /// <summary>
    /// The port is held as a string, unlike the integer ports elsewhere in this class.
    /// </summary>
    [Option("HikIoTPort")]
    public string HikIoTPort
    {
      get
      {
        return _hikIoTPort;
      }

      set
      {
        _hikIoTPort = value;
      }
    }

    [Option("HikIoTChan")]
    public string HikIoTChan
    {
      get
      {
        return _hikIoTChan;
      }

      set
      {
        _hikIoTChan = value;
      }
    }

    [Option("HikIoTSecret")]
    public string HikIoTSecret
    {
      get
      {
        return _hikIoTSecret;
      }

      set
      {
        _hikIoTSecret = value;
      }
    }

    [Option("HikIoTDevCode")]
    public string HikIoTDevCode
    {
      get
      {
        return _hikIoTDevCode;
      }

      set
      {
        _hikIoTDevCode = value;
      }
    }

    [Option("HikIoTUpLoadData")]
    public bool HikIoTUpLoadData
    {
      get
      {
        return _hikIoTUpLoadData;
      }

      set
      {
        _hikIoTUpLoadData = value;
      }
    }

    /// <summary>
    /// The nine cm properties each read and write a string under a key spelled like the property,
    /// and each reads null until it is loaded or set.
    /// </summary>
    [Option("cmc")]
    public string cmc
    {
      get
      {
        return _cmc;
      }

      set
      {
        _cmc = value;
      }
    }

    [Option("cmh")]
    public string cmh
    {
      get
      {
        return _cmh;
      }

      set
      {
        _cmh = value;
      }
    }

    [Option("cmi")]
    public string cmi
    {
      get
      {
        return _cmi;
      }

      set
      {
        _cmi = value;
      }
    }

    [Option("cmj")]
    public string cmj
    {
      get
      {
        return _cmj;
      }

      set
      {
        _cmj = value;
      }
    }

    [Option("cmk")]
    public string cmk
    {
      get
      {
        return _cmk;
      }

      set
      {
        _cmk = value;
      }
    }

    [Option("cmn")]
    public string cmn
    {
      get
      {
        return _cmn;
      }

      set
      {
        _cmn = value;
      }
    }

    [Option("cms")]
    public string cms
    {
      get
      {
        return _cms;
      }

      set
      {
        _cms = value;
      }
    }

    [Option("cmt")]
    public string cmt
    {
      get
      {
        return _cmt;
      }

      set
      {
        _cmt = value;
      }
    }

    [Option("cmu")]
    public string cmu
    {
      get
      {
        return _cmu;
      }

      set
      {
        _cmu = value;
      }
    }

    /// <summary>
    /// The last three flags read false with nothing stored.
    /// </summary>
    [Option("IsNetIntervene")]
    public bool IsNetIntervene
    {
      get
      {
        return _isNetIntervene;
      }

      set
      {
        _isNetIntervene = value;
      }
    }

    [Option("IsRegionUpload")]
    public bool IsRegionUpload
    {
      get
      {
        return _isRegionUpload;
      }

      set
      {
        _isRegionUpload = value;
      }
    }

    [Option("IsOpenCenterVoice")]
    public bool IsOpenCenterVoice
    {
      get
      {
        return _isOpenCenterVoice;
      }

      set
      {
        // Like every setter here, this one assigns the field and does nothing else.
        _isOpenCenterVoice = value;
      }
    }
  }
}
