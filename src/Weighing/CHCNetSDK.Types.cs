using System;
using System.Runtime.InteropServices;

namespace Weighing
{
    /// <summary>
    /// Constants, structures and callback types of the Hikvision network SDK (HCNetSDK.h) that the
    /// CHCNetSDK wrappers and their callers use. Structures whose fields a caller reads or writes
    /// carry the SDK's sequential layout; the ones that appear only in a wrapper signature, with no
    /// caller touching them, are declared without fields.
    /// </summary>
    public static partial class CHCNetSDK
    {
        public const int SERIALNO_LEN = 48;
        public const int NAME_LEN = 32;
        public const int MACADDR_LEN = 6;
        public const int MAX_LICENSE_LEN = 16;
        public const int MAX_STRINGNUM_V30 = 8;
        public const int MAX_CHANNUM_V30 = 64;
        public const int MAX_IP_DEVICE_V40 = 64;
        public const int STREAM_ID_LEN = 32;
        public const int ACS_CARD_NO_LEN = 32;
        public const int MAX_ITS_PIC_NUM = 6;
        public const int NET_DVR_DEV_ADDRESS_MAX_LEN = 129;
        public const int NET_DVR_LOGIN_USERNAME_MAX_LEN = 64;
        public const int NET_DVR_LOGIN_PASSWD_MAX_LEN = 64;

        // Alarm message types (lCommand of the message callbacks).
        public const int COMM_UPLOAD_PLATE_RESULT = 0x2800;
        public const int COMM_ITS_PLATE_RESULT = 0x3050;
        public const int COMM_ALARM_ACS = 0x5002;

        // Remote configuration commands (NET_DVR_GetDVRConfig/NET_DVR_SetDVRConfig).
        public const int NET_DVR_SET_SHOWSTRING_V30 = 1031;
        public const int NET_DVR_GET_IPPARACFG_V40 = 1062;
        public const int NET_DVR_SET_RECORD_PACK = 6302;

        // File search results (NET_DVR_FindNextFile_*).
        public const int NET_DVR_FILE_SUCCESS = 1000;
        public const int NET_DVR_FILE_NOFIND = 1001;
        public const int NET_DVR_ISFINDING = 1002;
        public const int NET_DVR_NOMOREFILE = 1003;
        public const int NET_DVR_FILE_EXCEPTION = 1004;

        // Playback control codes.
        public const int NET_DVR_PLAYSTART = 1;

        public enum NET_SDK_LOCAL_CFG_TYPE
        {
            NET_SDK_LOCAL_CFG_TYPE_GENERAL = 17,
        }

        #region callbacks
        public delegate void EXCEPYIONCALLBACK(uint dwType, int lUserID, int lHandle, IntPtr pUser);
        public delegate bool MESSCALLBACK(int lCommand, string sDVRIP, string pBuf, uint dwBufLen);
        public delegate bool MESSCALLBACKEX(int iCommand, int iUserID, string pBuf, uint dwBufLen);
        public delegate int MESSCALLBACKNEW(int lCommand, string sDVRIP, string pBuf, uint dwBufLen, ushort dwLinkDVRPort);
        public delegate int MESSAGECALLBACK(int lCommand, IntPtr sDVRIP, IntPtr pBuf, uint dwBufLen, uint dwUser);
        public delegate void MSGCallBack(int lCommand, ref NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser);
        public delegate bool MSGCallBack_V31(int lCommand, ref NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser);
        public delegate void LOGINRESULTCALLBACK(int lUserID, int dwResult, IntPtr lpDeviceInfo, IntPtr pUser);
        public delegate void REALDATACALLBACK(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr pUser);
        public delegate void SETREALDATACALLBACK(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, uint dwUser);
        public delegate void STDDATACALLBACK(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, uint dwUser);
        public delegate void PLAYDATACALLBACK(int lPlayHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, uint dwUser);
        public delegate void DRAWFUN(int lRealHandle, IntPtr hDc, uint dwUser);
        public delegate void VOICEDATACALLBACK(int lVoiceComHandle, string pRecvDataBuffer, uint dwBufSize, byte byAudioFlag, uint dwUser);
        public delegate void VOICEDATACALLBACKV30(int lVoiceComHandle, IntPtr pRecvDataBuffer, uint dwBufSize, byte byAudioFlag, IntPtr pUser);
        public delegate void VOICEAUDIOSTART(string pRecvDataBuffer, uint dwBufSize, IntPtr pUser);
        public delegate void SERIALDATACALLBACK(int lSerialHandle, string pRecvDataBuffer, uint dwBufSize, uint dwUser);
        #endregion

        #region structures used by callers
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_TIME
        {
            public uint dwYear;
            public uint dwMonth;
            public uint dwDay;
            public uint dwHour;
            public uint dwMinute;
            public uint dwSecond;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_TIME_V30
        {
            public ushort wYear;
            public byte byMonth;
            public byte byDay;
            public byte byHour;
            public byte byMinute;
            public byte bySecond;
            public byte byISO8601;
            public ushort wMilliSec;
            public byte cTimeDifferenceH;
            public byte cTimeDifferenceM;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_DEVICEINFO_V30
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = SERIALNO_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] sSerialNumber;
            public byte byAlarmInPortNum;
            public byte byAlarmOutPortNum;
            public byte byDiskNum;
            public byte byDVRType;
            public byte byChanNum;
            public byte byStartChan;
            public byte byAudioChanNum;
            public byte byIPChanNum;
            public byte byZeroChanNum;
            public byte byMainProto;
            public byte bySubProto;
            public byte bySupport;
            public byte bySupport1;
            public byte bySupport2;
            public ushort wDevType;
            public byte bySupport3;
            public byte byMultiStreamProto;
            public byte byStartDChan;
            public byte byStartDTalkChan;
            public byte byHighDChanNum;
            public byte bySupport4;
            public byte byLanguageType;
            public byte byVoiceInChanNum;
            public byte byStartVoiceInChanNo;
            public byte bySupport5;
            public byte bySupport6;
            public byte byMirrorChanNum;
            public ushort wStartMirrorChanNo;
            public byte bySupport7;
            public byte byRes2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_DEVICEINFO_V40
        {
            public NET_DVR_DEVICEINFO_V30 struDeviceV30;
            public byte bySupportLock;
            public byte byRetryLoginTime;
            public byte byPasswordLevel;
            public byte byProxyType;
            public uint dwSurplusLockTime;
            public byte byCharEncodeType;
            public byte bySupportDev5;
            public byte bySupport;
            public byte byLoginMode;
            public uint dwOEMCode;
            public int iResidualValidity;
            public byte byResidualValidity;
            public byte bySingleStartDTalkChan;
            public byte bySingleDTalkChanNums;
            public byte byPassWordResetLevel;
            public byte bySupportStreamEncrypt;
            public byte byMarketType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 238, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_USER_LOGIN_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_DVR_DEV_ADDRESS_MAX_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] sDeviceAddress;
            public byte byUseTransport;
            public ushort wPort;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_DVR_LOGIN_USERNAME_MAX_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] sUserName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_DVR_LOGIN_PASSWD_MAX_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] sPassword;
            public LOGINRESULTCALLBACK cbLoginResult;
            public IntPtr pUser;
            public bool bUseAsynLogin;
            public byte byProxyType;
            public byte byUseUTCTime;
            public byte byLoginMode;
            public byte byHttps;
            public int iProxyID;
            public byte byVerifyMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 119, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes3;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_PREVIEWINFO
        {
            public int lChannel;
            public uint dwStreamType;
            public uint dwLinkMode;
            public IntPtr hPlayWnd;
            public bool bBlocked;
            public bool bPassbackRecord;
            public byte byPreviewMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STREAM_ID_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] byStreamID;
            public byte byProtoType;
            public byte byRes1;
            public byte byVideoCodingType;
            public uint dwDisplayBufNum;
            public byte byNPQMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 215, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_JPEGPARA
        {
            public ushort wPicSize;
            public ushort wPicQuality;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_SETUPALARM_PARAM
        {
            public uint dwSize;
            public byte byLevel;
            public byte byAlarmInfoType;
            public byte byRetAlarmTypeV40;
            public byte byRetDevInfoVersion;
            public byte byRetVQDAlarmType;
            public byte byFaceAlarmDetection;
            public byte bySupport;
            public byte byBrokenNetHttp;
            public ushort wTaskNo;
            public byte byDeployType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes1;
            public byte byAlarmTypeURL;
            public byte byCustomCtrl;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_DVR_ALARMER
        {
            public byte byUserIDValid;
            public byte bySerialValid;
            public byte byVersionValid;
            public byte byDeviceNameValid;
            public byte byMacAddrValid;
            public byte byLinkPortValid;
            public byte byDeviceIPValid;
            public byte bySocketIPValid;
            public int lUserID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = SERIALNO_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] sSerialNumber;
            public uint dwDeviceVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NAME_LEN)]
            public string sDeviceName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MACADDR_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] byMacAddr;
            public ushort wLinkPort;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.I1)]
            public byte[] sDeviceIP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.I1)]
            public byte[] sSocketIP;
            public byte byIpProtocol;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_VCA_RECT
        {
            public float fX;
            public float fY;
            public float fWidth;
            public float fHeight;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_VCA_POINT
        {
            public float fX;
            public float fY;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_VCA_LINE
        {
            public NET_VCA_POINT struStart;
            public NET_VCA_POINT struEnd;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_PLATE_INFO
        {
            public byte byPlateType;
            public byte byColor;
            public byte byBright;
            public byte byLicenseLen;
            public byte byEntireBelieve;
            public byte byRegion;
            public byte byCountry;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes;
            public NET_VCA_RECT struPlateRect;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LICENSE_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] sLicense;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_LICENSE_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] byBelieve;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_VEHICLE_INFO
        {
            public uint dwIndex;
            public byte byVehicleType;
            public byte byColorDepth;
            public byte byColor;
            public byte byRadarState;
            public ushort wSpeed;
            public ushort wLength;
            public byte byIllegalType;
            public byte byVehicleLogoRecog;
            public byte byVehicleSubLogoRecog;
            public byte byVehicleModel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public byte[] byCustomInfo;
            public ushort wVehicleLogoRecog;
            public byte byIsParking;
            public byte byRes;
            public uint dwParkingTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes1;
        }

        /// <summary>Old plate result (COMM_UPLOAD_PLATE_RESULT).</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_PLATE_RESULT
        {
            public uint dwSize;
            public byte byResultType;
            public byte byChanIndex;
            public ushort wAlarmRecordID;
            public uint dwRelativeTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public byte[] byAbsTime;
            public uint dwPicLen;
            public uint dwPicPlateLen;
            public uint dwVideoLen;
            public byte byTrafficLight;
            public byte byPicNum;
            public byte byDriveChan;
            public byte byVehicleType;
            public uint dwBinPicLen;
            public uint dwCarPicLen;
            public uint dwFarCarPicLen;
            public IntPtr pBuffer3;
            public IntPtr pBuffer4;
            public IntPtr pBuffer5;
            public byte byRelaLaneDirectionType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes3;
            public NET_DVR_PLATE_INFO struPlateInfo;
            public NET_DVR_VEHICLE_INFO struVehicleInfo;
            public IntPtr pBuffer1;
            public IntPtr pBuffer2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_ITS_PICTURE_INFO
        {
            public uint dwDataLen;
            public byte byType;
            public byte byDataType;
            public byte byCloseUpType;
            public byte byPicRecogMode;
            public uint dwRedLightTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public byte[] byAbsTime;
            public NET_VCA_RECT struPlateRect;
            public NET_VCA_RECT struPlateRecgRect;
            public IntPtr pBuffer;
            public uint dwUTCTime;
            public byte byCompatibleAblity;
            public byte byTimeDiffFlag;
            public byte cTimeDifferenceH;
            public byte cTimeDifferenceM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes2;
        }

        /// <summary>New plate result (COMM_ITS_PLATE_RESULT).</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_ITS_PLATE_RESULT
        {
            public uint dwSize;
            public uint dwMatchNo;
            public byte byGroupNum;
            public byte byPicNo;
            public byte bySecondCam;
            public byte byFeaturePicNo;
            public byte byDriveChan;
            public byte byVehicleType;
            public byte byDetSceneID;
            public byte byVehicleAttribute;
            public ushort wIllegalType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
            public byte[] byIllegalSubType;
            public byte byPostPicNo;
            public byte byChanIndex;
            public ushort wSpeedLimit;
            public byte byChanIndexEx;
            public byte byRes2;
            public NET_DVR_PLATE_INFO struPlateInfo;
            public NET_DVR_VEHICLE_INFO struVehicleInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48, ArraySubType = UnmanagedType.I1)]
            public byte[] byMonitoringSiteID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48, ArraySubType = UnmanagedType.I1)]
            public byte[] byDeviceID;
            public byte byDir;
            public byte byDetectType;
            public byte byRelaLaneDirectionType;
            public byte byCarDirectionType;
            public uint dwCustomIllegalType;
            public IntPtr pIllegalInfoBuf;
            public byte byIllegalFromatType;
            public byte byPendant;
            public byte byDataAnalysis;
            public byte byYellowLabelCar;
            public byte byDangerousVehicles;
            public byte byPilotSafebelt;
            public byte byCopilotSafebelt;
            public byte byPilotSunVisor;
            public byte byCopilotSunVisor;
            public byte byPilotCall;
            public byte byBarrierGateCtrlType;
            public byte byAlarmDataType;
            public NET_DVR_TIME_V30 struSnapFirstPicTime;
            public uint dwIllegalTime;
            public uint dwPicNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ITS_PIC_NUM)]
            public NET_ITS_PICTURE_INFO[] struPicInfo;
        }

        /// <summary>Vehicle size measured by a weighing-lane camera (NET_DVR_PLATE_RESULT_V50).</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_WEIGHT_RESULT
        {
            public uint dwLength;
            public uint dwWidth;
            public uint dwHeight;
        }

        /// <summary>
        /// Plate result with vehicle size, as read by WeighingMainForm.OnPlateAlarmV50 (command
        /// 0x3063). Laid out like NET_ITS_PLATE_RESULT's plate, vehicle and picture parts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_PLATE_RESULT_V50
        {
            public uint dwSize;
            public NET_DVR_PLATE_INFO struPlateInfo;
            public NET_DVR_VEHICLE_INFO struVehicleInfo;
            public NET_DVR_WEIGHT_RESULT struWeightResult;
            public uint dwPicNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ITS_PIC_NUM)]
            public NET_ITS_PICTURE_INFO[] struPicInfo;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_DVR_SHOWSTRINGINFO
        {
            public ushort wShowString;
            public ushort wStringSize;
            public ushort wShowStringTopLeftX;
            public ushort wShowStringTopLeftY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 44)]
            public string sString;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_SHOWSTRING_V30
        {
            public uint dwSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_STRINGNUM_V30)]
            public NET_DVR_SHOWSTRINGINFO[] struStringInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_IPADDR
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public byte[] sIpV4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.I1)]
            public byte[] byIPv6;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_IPDEVINFO_V31
        {
            public byte byEnable;
            public byte byProType;
            public byte byEnableQuickAdd;
            public byte byRes1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] sUserName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public byte[] sPassword;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.I1)]
            public byte[] byDomain;
            public NET_DVR_IPADDR struIP;
            public ushort wDVRPort;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public byte[] szDeviceID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_STREAM_MODE
        {
            public byte byGetStreamType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 492, ArraySubType = UnmanagedType.I1)]
            public byte[] uGetStream;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_IPPARACFG_V40
        {
            public uint dwSize;
            public uint dwGroupNum;
            public uint dwAChanNum;
            public uint dwDChanNum;
            public uint dwStartDChan;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_CHANNUM_V30, ArraySubType = UnmanagedType.I1)]
            public byte[] byAnalogChanEnable;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_IP_DEVICE_V40)]
            public NET_DVR_IPDEVINFO_V31[] struIPDevInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_CHANNUM_V30)]
            public NET_DVR_STREAM_MODE[] struStreamMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_LOCAL_GENERAL_CFG
        {
            public byte byExceptionCbDirectly;
            public byte byNotSplitRecordFile;
            public byte byResumeUpgradeEnable;
            public byte byAlarmJsonPictureSeparate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes;
            public ulong i64FileSize;
            public uint dwResumeUpgradeTimeout;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 236, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes1;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_ACS_EVENT_INFO
        {
            public uint dwSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ACS_CARD_NO_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] byCardNo;
            public byte byCardType;
            public byte byWhiteListNo;
            public byte byReportChannel;
            public byte byCardReaderKind;
            public uint dwCardReaderNo;
            public uint dwDoorNo;
            public uint dwVerifyNo;
            public uint dwAlarmInNo;
            public uint dwAlarmOutNo;
            public uint dwCaseSensorNo;
            public uint dwRs485No;
            public uint dwMultiCardGroupNo;
            public ushort wAccessChannel;
            public byte byDeviceNo;
            public byte byDistractControlNo;
            public uint dwEmployeeNo;
            public ushort wLocalControllerID;
            public byte byInternetAccess;
            public byte byType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MACADDR_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] byMACAddr;
            public byte bySwipeCardType;
            public byte byMask;
            public uint dwSerialNo;
            public byte byChannelControllerID;
            public byte byChannelControllerLampID;
            public byte byChannelControllerIRAdaptorID;
            public byte byChannelControllerIREmitterID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_ACS_ALARM_INFO
        {
            public uint dwSize;
            public uint dwMajor;
            public uint dwMinor;
            public NET_DVR_TIME struTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN, ArraySubType = UnmanagedType.I1)]
            public byte[] sNetUser;
            public NET_DVR_IPADDR struRemoteHostAddr;
            public NET_DVR_ACS_EVENT_INFO struAcsEventInfo;
            public uint dwPicDataLen;
            public IntPtr pPicData;
            public ushort wInductiveEventType;
            public byte byPicTransType;
            public byte byRes1;
            public uint dwIOTChannelNo;
            public IntPtr pAcsEventInfoExtend;
            public byte byAcsEventInfoExtend;
            public byte byTimeType;
            public byte byAcsEventInfoExtendV20;
            public byte byRes2;
            public IntPtr pAcsEventInfoExtendV20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_FILECOND_V40
        {
            public int lChannel;
            public uint dwFileType;
            public uint dwIsLocked;
            public uint dwUseCardNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public byte[] sCardNumber;
            public NET_DVR_TIME struStartTime;
            public NET_DVR_TIME struStopTime;
            public byte byDrawFrame;
            public byte byFindType;
            public byte byQuickSearch;
            public byte bySpecialFindInfoType;
            public uint dwVolumeNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public byte[] byWorkingDeviceGUID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
            public byte[] uSpecialFindInfo;
            public byte byStreamType;
            public byte byAudioFile;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes2;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_DVR_FINDDATA_V30
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string sFileName;
            public NET_DVR_TIME struStartTime;
            public NET_DVR_TIME struStopTime;
            public uint dwFileSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string sCardNum;
            public byte byLocked;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_RECORD_PACK
        {
            public uint dwSize;
            public uint dwPackageInterval;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public byte[] byRes;
        }
        #endregion

        #region structures that appear only in wrapper signatures (no caller touches their fields)
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_ALARMOUTSTATUS { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_ATM_PROTOCOL { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_CARDINFO { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_CLIENTINFO { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_CRUISE_RET { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DECCFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DECCHANINFO { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DECODERINFO { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DECODERSTATE { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DECODER_WORK_STATUS { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DECSTATUS { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DEVICEINFO { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DISPLAY_PARA { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_DISP_LOGOCFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_FILECOND { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_FINDDATA_CARD { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_FINDDATA_V40 { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_FIND_DATA { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_FRAMEFORMAT { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_IPC_PROTO_LIST { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_IPC_PROTO_LIST_V41 { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_LOG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_LOG_V30 { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MANUALSNAP { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_DEC_CHAN_INFO { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_DEC_CHAN_INFO_V30 { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_DEC_CHAN_STATUS { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_DEC_REMOTE_PLAY { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_DEC_REMOTE_PLAY_STATUS { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_DYNAMIC_DEC { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_LOOP_DECINFO { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_LOOP_DECINFO_V30 { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_PASSIVEMODE { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_SCENECFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_TRAN_CHAN_CONFIG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_MATRIX_TRAN_CHAN_CONFIG_V30 { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_PLAYCOND { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_PLAYREMOTEFILE { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_POINT_FRAME { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_PORTCFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_PTZCFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_PU_STREAM_CFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_RTSPCFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_SCALECFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_SDKABL { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_SDKSTATE { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_SEARCH_EVENT_PARAM_V40 { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_SEARCH_EVENT_RET_V40 { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_UPNP_NAT_STATE { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_VGA_DISP_CHAN_CFG { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_VOD_PARA { }
        [StructLayout(LayoutKind.Sequential)] public struct NET_DVR_WORKSTATE { }
        #endregion

        /// <summary>
        /// Wrapper for the V30 login, picking the native library by process bitness like the
        /// other wrappers. Returns the user id, or -1 on failure (see NET_DVR_GetLastError).
        /// </summary>
        public static int NET_DVR_Login_V30(string sDVRIP, Int32 wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo)
        {
            if (Environment.Is64BitProcess) return Component.HCNetSDK64.NET_DVR_Login_V30(sDVRIP, wDVRPort, sUserName, sPassword, ref lpDeviceInfo);
            return Component.HCNetSDK32.NET_DVR_Login_V30(sDVRIP, wDVRPort, sUserName, sPassword, ref lpDeviceInfo);
        }

        /// <summary>
        /// Registers with a checkpoint (卡口) camera listening on wDVRPort and takes its alarms through
        /// fMessageCallBack. Returns the user id, or -1 on failure (see NET_DVR_GetLastError).
        /// </summary>
        public static int NET_DVR_LoginWithAlarm(string sDVRIP, ushort wDVRPort, MSGCallBack fMessageCallBack, IntPtr pUser)
        {
            if (Environment.Is64BitProcess) return Component.HCNetSDK64.NET_DVR_LoginWithAlarm(sDVRIP, wDVRPort, fMessageCallBack, pUser);
            return Component.HCNetSDK32.NET_DVR_LoginWithAlarm(sDVRIP, wDVRPort, fMessageCallBack, pUser);
        }

        public static int NET_DVR_Login_V40(ref NET_DVR_USER_LOGIN_INFO pLoginInfo, ref NET_DVR_DEVICEINFO_V40 lpDeviceInfo)
        {
            if (Environment.Is64BitProcess) return Component.HCNetSDK64.NET_DVR_Login_V40(ref pLoginInfo, ref lpDeviceInfo);
            return Component.HCNetSDK32.NET_DVR_Login_V40(ref pLoginInfo, ref lpDeviceInfo);
        }

        /// <summary>Name of a plate colour code (NET_DVR_PLATE_INFO.byColor).</summary>
        public static string GetPlateColor(byte byColor)
        {
            switch (byColor)
            {
                case 0: return "蓝色";
                case 1: return "黄色";
                case 2: return "白色";
                case 3: return "黑色";
                case 4: return "绿色";
                case 5: return "民航黑色";
                case 6: return "红色";
                case 7: return "橙色";
                default: return "其他";
            }
        }

        /// <summary>Name of a vehicle body colour code (NET_DVR_VEHICLE_INFO.byColor).</summary>
        public static string GetVehicleColor(byte byColor)
        {
            switch (byColor)
            {
                case 1: return "白色";
                case 2: return "银色";
                case 3: return "灰色";
                case 4: return "黑色";
                case 5: return "红色";
                case 6: return "深蓝色";
                case 7: return "蓝色";
                case 8: return "黄色";
                case 9: return "绿色";
                case 10: return "棕色";
                case 11: return "粉色";
                case 12: return "紫色";
                case 13: return "深灰色";
                case 14: return "青色";
                case 0xff: return "未识别";
                default: return "其他色";
            }
        }

        /// <summary>Name of a vehicle type code (NET_DVR_VEHICLE_INFO.byVehicleType).</summary>
        public static string GetVehicleType(byte byVehicleType)
        {
            switch (byVehicleType)
            {
                case 1: return "客车";
                case 2: return "货车";
                case 3: return "轿车";
                case 4: return "面包车";
                case 5: return "小货车";
                case 6: return "行人";
                case 7: return "二轮车";
                case 8: return "三轮车";
                case 9: return "SUV/MPV";
                case 10: return "中型客车";
                case 11: return "机动车";
                case 12: return "非机动车";
                case 13: return "小型轿车";
                case 14: return "微型轿车";
                case 15: return "皮卡车";
                case 16: return "集装箱卡车";
                case 17: return "微卡";
                case 18: return "渣土车";
                case 19: return "吊车";
                case 20: return "油罐车";
                case 21: return "混凝土搅拌车";
                case 22: return "平板拖车";
                default: return "其他车型";
            }
        }
    }
}
