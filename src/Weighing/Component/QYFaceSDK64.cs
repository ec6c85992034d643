/*
 * Declares the managed bindings for a native face-recognition device library: enums of modes and
 * bit flags, sequentially laid-out structs that mirror native records, and static extern entry
 * points all bound to one DLL path with the stdcall convention. Control flows straight through,
 * since each method marshals its arguments, runs the native export and returns its int result
 * unchanged; no managed state is kept between calls. The DLL is loaded on the first call to any of
 * these methods, not when the class is touched. Many signatures also take structs and delegates
 * declared in QYFaceSDK, so those layouts and the ones here must both match what the native side
 * expects, byte for byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Weighing.Component
{

    /// <summary>
    /// Holds only nested types and static extern methods, so no instance is ever needed; every call
    /// goes straight to native code through the marshaler.
    /// </summary>
    public class QYFaceSDK64
    {
        /// <summary>
        /// Members run from 0 to 8 without gaps, so FUNTION_LIST_MAX, at 9, equals the count of the
        /// function entries listed before it.
        /// </summary>
        public enum E_FuntionList
        {
            FUNTION_RS485 = 0,
            FUNTION_IO_OUT = 1,
            FUNTION_WG_IN = 2,
            FUNTION_OPEN_MOD = 3,
            FUNTION_LEDCTRL_MOD = 4,
            FUNTION_COLOR_CAM = 5,
            FUNTION_IR_CAM = 6,
            FUNTION_VERIFY_DISTANCE = 7,
            FUNTION_USB_READ_DEV = 8,
            FUNTION_LIST_MAX = 9,
        }

        /// <summary>
        /// E_IMGD_LRP, E_IMGD_REG and E_IMGD_CARD take the single bits 1, 2 and 4, while E_IMGD_NO
        /// at 0 sets no bit.
        /// </summary>
        public enum E_ImageDataList
        {
            E_IMGD_NO = 0,
            E_IMGD_LRP = 1,
            E_IMGD_REG = 2,
            E_IMGD_CARD = 4,
            E_IMGD_MAX = 5,
        }

        /// <summary>
        /// Four consecutive states from 0 to 3; the inline comments on the first two mark
        /// single-colour states, one green and one red.
        /// </summary>
        public enum E_LIGHT_COLOR_STATE
        { 
            LED_STATE_SINGLE_GREEN = 0, //单绿
            LED_STATE_SINGLE_RED = 1, //单红
            LED_STATE_ALL_OFF = 2,
            LED_STATE_COMMIX = 3,
        }

        /// <summary>
        /// Each weekday owns one bit, Monday at 0x80 down to Sunday at 0x02, and bit 0 is never
        /// used. ALLPASS, 0xFE, is the OR of all seven day bits. Example: a Monday-and-Friday mask
        /// is 0x80 | 0x08 = 0x88.
        /// </summary>
        public enum E_PassWeek
        {
            PERSON_PASSWEEK_ALLPASS = 0xFE,
            PERSON_PASSWEEK_MONDAY = 0x80,
            PERSON_PASSWEEK_TUESDAY = 0x40,
            PERSON_PASSWEEK_WEDNESDAY = 0x20,
            PERSON_PASSWEEK_THURSDAY = 0x10,
            PERSON_PASSWEEK_FRIDAY = 0x08,
            PERSON_PASSWEEK_SATURDAY = 0x04,
            PERSON_PASSWEEK_SUNDAY = 0x02,
        }


        /// <summary>
        /// ID, NAME, IC, EET and EST each take one distinct bit from 0x0001 to 0x0010, so several
        /// conditions can be ORed into one value, e.g. ID | NAME = 0x0003. UNKNOW at 0 sets no bit.
        /// </summary>
        public enum E_PersonQueryCond
        {
            PERSON_Q_COND_UNKNOW = 0,
            PERSON_Q_COND_ID = 0x0001,
            PERSON_Q_COND_NAME = 0x0002,
            PERSON_Q_COND_IC = 0x0004,
            PERSON_Q_COND_EET = 0x0008,
            PERSON_Q_COND_EST = 0x0010,
            PERSON_Q_COND_MAX = 0x0011,
        }

        /// <summary>
        /// Same bit scheme as the person conditions: ID through SCORE each own one bit, so NAME |
        /// TIME gives 0x000A, and UNKNOW at 0 selects nothing.
        /// </summary>
        public enum E_RecordQueryCond
        {
            RECORD_Q_COND_UNKNOW = 0,
            RECORD_Q_COND_ID = 0x0001,
            RECORD_Q_COND_NAME = 0x0002,
            RECORD_Q_COND_IC = 0x0004,
            RECORD_Q_COND_TIME = 0x0008,
            RECORD_Q_COND_SCORE = 0x0010,
            RECORD_Q_COND_MAX = 0x0011,
        }

        /// <summary>
        /// Consecutive values 0 to 3, with SNAP_MODE_MAX at 4 equal to the number of snap modes
        /// before it.
        /// </summary>
        public enum E_SnapType
        { 
            SNAP_MODE_LPR = 0,
            SNAP_MODE_MANUAL = 1,
            SNAP_MODE_FACE_AUTO_REG = 2,
            SNAP_MODE_FACE_MANUAL_REG = 3,
            SNAP_MODE_MAX = 4,
        }

        /// <summary>
        /// No explicit values are given, so C# numbers the members 0 to 6 in order; FACE = 0, CARD
        /// = 1 and CARD_FACE = 2 line up with the codes listed in the comment on
        /// T_RecRecordNode.uiVerifyType.
        /// </summary>
        public enum E_UserVerifyType
        {
            VERIFY_TYPE_FACE,
            VERIFY_TYPE_CARD,
            VERIFY_TYPE_CARD_FACE,
            VERIFY_TYPE_IDCARD,
            VERIFY_TYPE_IDCARD_FACE,
            VERIFY_IDCARD_FACE_LIST,
            VERIFY_TYPE_MAX,
        }

        /// <summary>
        /// Every ByValArray field in these structs is copied inline into the native record. When a
        /// struct goes to native code, an array shorter than its SizeConst makes the marshaler
        /// throw, so such arrays should be allocated as new byte[SizeConst]. Here the three
        /// reserved bytes after unEable put uiParam at offset 4, making the whole struct 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_FuntionDes
        {
            public byte unEable;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ucReserved;
            public uint uiParam;
        }

        /// <summary>
        /// The thirteen text arrays add up to 30+4+5+18+106+36+32+18+18+18+8+6+2 = 301 bytes.
        /// Alignment therefore moves uiImgLen to offset 304, and in a 64-bit process ptImageBuff
        /// moves from 308 to 312, so the struct size depends on process bitness.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_HKANDMACardInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1e)]
            public byte[] szName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] szGender;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] szReserved1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x12)]
            public byte[] szBirthday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 106)]
            public byte[] szAddress;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x24)]
            public byte[] szID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x20)]
            public byte[] szMaker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x12)]
            public byte[] szStartDate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x12)]
            public byte[] szEndDate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x12)]
            public byte[] szPassNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] szLssueTimes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] szReserved2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] szCardType;
            /// <summary>
            /// uiImgLen sits next to ptImageBuff as its paired length; the pointer refers to memory
            /// on the native side, and its bytes can be read only by copying out through Marshal.
            /// </summary>
            public int uiImgLen;
            public IntPtr ptImageBuff;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x3a)]
            public byte[] szReserved3;
        }

        /// <summary>
        /// The eight text arrays before ulCreateTime add up to 20+11+4+12+22+46+20+106 = 241 bytes,
        /// so the 8-byte field is aligned to offset 248 under the default packing.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_IDCardInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public byte[] acNation;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] szGender;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] acBirthDay;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public byte[] acUsefulLife;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
            public byte[] acIssuingOrgan;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] szIDNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 106)]
            public byte[] szAddress;
            /// <summary>
            /// C# long is a signed 64-bit integer, so this field always takes 8 bytes whatever the
            /// process bitness.
            /// </summary>
            public long ulCreateTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] ucDeviceKey;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] ucId;
            public int uiImgLen;
            public IntPtr ptImageBuff;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
            public byte[] acReserved;
        }

        /// <summary>
        /// Nests T_IDCardInfo, T_HKANDMACardInfo and T_PRCardInfo by value, not through pointers,
        /// so their full sizes are laid out inline here. Any change to one of those structs shifts
        /// bodyTemperature, ucFirstPush and acReserved2 behind it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_ImageDataInfo
        {
            /// <summary>
            /// Width and height are 16-bit unsigned, limiting each dimension to 65535.
            /// </summary>
            public ushort usWidth;
            public ushort usHeight;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] usFaceBox;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] acPersonId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szIdCardNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] szIDNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acSnapTime;
            public byte ucPersonType;
            public byte ucScore;
            public byte ucResult;
            public byte ucSnapType;
            public byte ucPassTimeValid;
            public byte ucDirection;
            /// <summary>
            /// Two length/pointer pairs follow: uiImgLen with ptImageBuff, and uiRegImgLen with
            /// ptRegImageBuff. On 64-bit, each int is padded so that the pointer after it starts on
            /// an 8-byte boundary.
            /// </summary>
            public int uiImgLen;
            public IntPtr ptImageBuff;
            public int uiRegImgLen;
            public IntPtr ptRegImageBuff;
            public byte ucCertificatesType;
            public byte ucRecordType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] acReserved1;
            /// <summary>
            /// Embedded by value; the three card structs follow in this order, and the order has to
            /// match the native layout.
            /// </summary>
            public T_IDCardInfo tIDCardInfo;
            public T_HKANDMACardInfo tHKANDMACardInfo;
            public T_PRCardInfo tPRCardInfo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bodyTemperature;
            public byte ucFirstPush;
            /// <summary>
            /// 0x1f7 is 503 reserved bytes at the end of the record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x1f7)]
            public byte[] acReserved2;
        }

        /// <summary>
        /// Contains no pointer fields, so its layout is the same in 32-bit and 64-bit processes.
        /// Worked offsets: 2+2+8 = 12 bytes of size and box, then 36+20+18 bytes of text reach 86,
        /// so uiUserId is aligned to 88.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_ImageUserInfo
        {
            public ushort usWidth;
            public ushort usHeight;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] usFaceBox;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] acPersonId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] acSnapTime;
            public int uiUserId;
            public byte ucSnapType;
            public byte ucPersonType;
            public byte ucScore;
            public byte ucResult;
            public byte ucVerifyType;
            public byte ucDirection;
            /// <summary>
            /// The trailing ucReserved byte keeps the run of eight single-byte fields at eight
            /// bytes, so FaceId starts at an offset that is a multiple of four.
            /// </summary>
            public byte ucPassTimeValid; // Flag of verify person is passed valid time user
            public byte ucReserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] FaceId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szIdCardNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szUserCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] szIDNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 172)]
            public byte[] acReserved;
        }

        /// <summary>
        /// The eleven text arrays add up to 120+4+32+8+32+18+18+18+6+10+2 = 268 bytes, so uiImgLen
        /// starts at 268 and, in a 64-bit process, ptImageBuff at 272 with no padding needed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PRCardInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
            public byte[] szEnglishName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] szGender;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szIDNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] szAreaCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szChineseName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szStartDate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szEndDate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szBirthday;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] szVersionNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] szOfficeNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] szCardType;
            public int uiImgLen;
            public IntPtr ptImageBuff;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 59)]
            public byte[] acReserved;
        }

        /// <summary>
        /// Five single-byte fields with no padding, 5 bytes in all; hours and minutes are separate
        /// bytes, so each fits 0 to 255 and the marshaler checks no range.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PassPeriod
        {
            public byte ucEnable;
            public byte ucStarttimeHour;
            public byte ucStarttimeMinute;
            public byte ucEndtimeHour;
            public byte ucEndtimeMinute;
        }

        /// <summary>
        /// The four uint counters take 16 bytes, so ptPersonRecordTab sits at offset 16 in both
        /// 32-bit and 64-bit processes. If the table is read as an array, each element lies
        /// Marshal.SizeOf(typeof(T_PersonRecordNode)) bytes after the previous one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PersonQueryRsp
        {
            public uint uiRecordTotal; /* 记录总数 */
            public uint uiPageIndex; /* 当前页数 */
            public uint uiPageSize; /* 当前页大小 */
            public uint uiPersonNum; /* 下位机返回的人员个数 */
            public IntPtr ptPersonRecordTab; /* 下位机返回的记录数据 T_PersonRecordNode 类型 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] acReserved; /* 保留字段 */
        }

        /// <summary>
        /// tPersonInfo is a QYFaceSDK struct embedded by value, so this node's size and the offset
        /// of every field after it depend on that type's layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PersonRecordNode
        {
            public uint uiRecordNo; /* 记录编号 */
            public QYFaceSDK.T_PersonInfo tPersonInfo; /*  人员信息*/
            public uint uiFaceNum; /* 人脸特征数 */
            /// <summary>
            /// Paired with uiFaceNum just above, which gives the number of entries the pointer
            /// refers to.
            /// </summary>
            public IntPtr ptFaceBinInfo; /* T_FaceBinInfo 类型 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] acReserved; /* 保留字段 */
        }

        /// <summary>
        /// Two uint lengths come first, so on 64-bit the pointers fall at offsets 8 and 16 without
        /// padding, for a total of 24 bytes; on 32-bit the total is 16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PicInfo
        {
            public uint uiPanoramaPicLen;/* 上位机返回的图像大小 */
            public uint uiFacePicLen;/* 上位机返回的注册人脸图像大小 */
            public IntPtr ptPanoramaPicBuff; /* 上位机返回的图像数据 */
            public IntPtr ptFacePicBuff;/* 上位机返回的注册人脸图像数据 */
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_RecRecordNode
        {
            public uint uiRecordNo; /* 记录编号 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] acPersonId;/* 人脸 ID */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acName;/* 姓名 */
            public uint uiPersonType;/* 人脸类型 */
            /// <summary>
            /// The value converts with DateTimeOffset.FromUnixTimeSeconds; for example 86400 is
            /// exactly one day after the epoch. Being a uint, it cannot hold times before the
            /// epoch.
            /// </summary>
            public uint uiSnapTime;/* 时间点,自1970年起秒数 */
            public uint uiScore;/* 相似度评分 */
            public uint uiResult;/* 对比结果 */
            public uint uiVerifyType; /* 验证类型:0 人脸;1 卡验证;2 卡加人脸; */
            public uint uiImageLen; /* 全景图片大小 */
            public IntPtr ptImageBuff;/* 全景图片数据 COMPATIBLE监视记录（T_ImageDataInfo类型）  USERIN验证记录（T_ImageUserInfo 类型）  */
            public uint uiRegImgLen; /* 注册人脸图片大小 */
            public IntPtr ptRegImgBuff;/* 注册人脸图片数据 */
            public uint uiPassTimeValid; /* 通行时段是否有效*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bodyTemperature;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 248)]
            public byte[] acReserved; /* 保留字段 */
        }

        /// <summary>
        /// Same header shape as T_PersonQueryRsp: 16 bytes of counters and then the table pointer.
        /// Only the reserved tail differs, 48 bytes here against 64 there.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_RecordQueryRsp
        {
            public uint uiRecordTotal;/* 记录总数 */
            public uint uiPageIndex;/* 当前页数 */
            public uint uiPageSize;/* 当前页大小 */
            public uint uiRecRecordNum;/* 下位机返回的记录个数 */
            public IntPtr ptRecRecordTab; /* 下位机返回的记录数据  T_RecRecordNode 类型 */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] acReserved; /* 保留字段 */
        }

        /// <summary>
        /// The delegate is turned into a native function pointer that is valid only while the
        /// delegate object is reachable. Keep a reference to it, for example in a field, for as
        /// long as native code may call it.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FindDeviceEx(QYFaceSDK.FQfnFindDeviceCallback fCb, IntPtr obj);

        /// <summary>
        /// Takes no device handle: the device is addressed by its MAC string, and all three strings
        /// are marshaled as ANSI char pointers.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ModifyDeviceIpByMac(string strMac, string strIp, string strMaskAddress);

        /// <summary>
        /// Takes no arguments and returns the library's int status; Qfn_UNinit is the matching call
        /// with no result.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_Init();

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void Qfn_UNinit();

        /// <summary>
        /// The address goes across as an ANSI string. The int result has the same type as the
        /// tHandle parameter taken by the per-device calls below.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_AddCamera(String ptIp);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DelCamera(int tHandle);

        /// <summary>
        /// Port and timeout are UInt16, so each is capped at 65535; a larger value does not compile
        /// without an explicit cast, and a cast wraps it.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ConnCamera(int tHandle, UInt16 usPort, UInt16 usTimeout);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DisConnCamera(int tHandle);

        /// <summary>
        /// hWnd passes a window handle straight through as a pointer-sized value; niStreamType is a
        /// plain int with no enum in this class.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StartVideo(int tHandle, int niStreamType, IntPtr hWnd);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StopVideo(int tHandle);

        /// <summary>
        /// nSectionTime is a signed 32-bit value, and strFile is marshaled as ANSI because the
        /// DllImport default character set is Ansi.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StartRecord(int tHandle, String strFile, Int32 nSectionTime);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StopRecord(int tHandle);

        /// <summary>
        /// The file paths here and in the other String parameters are converted with the system
        /// ANSI code page, so characters outside it cannot survive the conversion.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SaveJpgFile(int tHandle, String strJpgFile);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SaveBmpFile(int tHandle, String strBmpFile);

        /// <summary>
        /// The StringBuilder's capacity sets the size of the native buffer the marshaler provides,
        /// so it must be created large enough before the call. ptLen is passed by reference, so
        /// native code can both read it and write it back.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_GetSdkVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder szVersion, ref Int32 ptLen);


        /// <summary>
        /// A ref struct parameter is marshaled in and out: the managed copy is sent, and whatever
        /// native code writes into it is copied back after the call.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ImageSnap(int tHandle, ref QYFaceSDK.T_FrameInfo ptImageSnap);


        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_GateSetup(int tHandle, ref QYFaceSDK.T_ControlGate ptControlGate);

        /// <summary>
        /// Registers a callback without a device handle. The delegate must stay referenced for as
        /// long as the registration lasts, or the pointer handed to native code can outlive it.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegImageRecv(QYFaceSDK.FGetImageCB fCb);

        /// <summary>
        /// Per-device variant of the image callback; obj is an opaque pointer handed to native code
        /// with the registration and is not interpreted by the marshaler.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegImageRecvEx(int tHandle, QYFaceSDK.FGetImageCBEx fCb, IntPtr obj);


        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SaveImageToJpeg(int tHandle, String ucPathNmme);


        /// <summary>
        /// Same keep-alive rule as the other registrations: hold the FGetReportCBEx instance in a
        /// field while the handle is in use.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegReportMessEx(int tHandle, QYFaceSDK.FGetReportCBEx fCb, IntPtr obj);


        /// <summary>
        /// Takes no handle; the period is a 16-bit count of seconds, so its largest value is 65535.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SetSynTimePeriod(UInt16 usSecTime);

        /// <summary>
        /// usDatalen is a separate count, not derived from the string; for plain ASCII it equals
        /// pRS485Data.Length, but characters that take two ANSI bytes make the two differ.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_TransRS485DataEx(int tHandle, byte ucRs485Id, String pRS485Data, UInt16 usDatalen);

        /// <summary>
        /// Same shape as Qfn_TransRS485DataEx, except that the length is a 32-bit uint instead of a
        /// UInt16, so it is not capped at 65535.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_TransRS485HexDataEx(int tHandle, byte ucRs485Id, String pRS485Data, uint iDatalen);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ReadRS485Data(int tHandle, ref QYFaceSDK.T_RS485Data ptRS485Data);


        /// <summary>
        /// pucValue is passed by reference, so the state read for GPIO ucIndex lands in the
        /// caller's byte after the call returns.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ReadGPIOState(int tHandle, byte ucIndex, ref byte pucValue);


        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_WriteGPIOState(int tHandle, byte ucIndex, byte ucValue);

        /// <summary>
        /// Registers the control callback; the same keep-alive rule applies to the
        /// QFN_CONTROLCALLBACKEx delegate as to the image callbacks.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SetControlCallBackEx(int tHandle, QYFaceSDK.QFN_CONTROLCALLBACKEx fCb, IntPtr obj);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryIOState(int tHandle, ref QYFaceSDK.T_QueryIOState ptQueryIOState);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceRegSnapOpt(int tHandle, ref QYFaceSDK.T_FaceRegSnapOpt ptFaceRegSnapOpt);


        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RebootCamera(int tHandle);

        /// <summary>
        /// Setup and query calls come in pairs that take the same struct type; because of ref, a
        /// query call fills the struct the caller passes in.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_TimeSetup(int tHandle, ref QYFaceSDK.T_DCTimeSetup ptTimeSetup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryTimeSetup(int tHandle, ref QYFaceSDK.T_DCTimeSetup ptTimeSetup);
        
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SntpSetup(int tHandle, ref QYFaceSDK.T_SNTPSetup ptSntpSetup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QuerySntpSetup(int tHandle, ref QYFaceSDK.T_SNTPSetup ptSntpSetup);
        
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_NETSetup(int tHandle, ref QYFaceSDK.T_NetSetup ptNetSetup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryNETSetup(int tHandle, ref QYFaceSDK.T_NetSetup ptNetSetup);
        
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryMACSetup(int tHandle, ref QYFaceSDK.T_MACSetup ptMACSetup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DevInfoSetup(int tHandle, ref QYFaceSDK.T_DevSetup ptDevSetup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryDevSetup(int tHandle, ref QYFaceSDK.T_DevSetup ptDevSetup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RS485Setup(int tHandle, ref QYFaceSDK.T_RS485Setup ptRS485Setup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryRS485Setup(int tHandle, ref QYFaceSDK.T_RS485Setup ptRS485Setup);
        

        /// <summary>
        /// The update struct is marshaled by reference; Qfn_RegFileUpdateProgress below registers
        /// the callback that reports progress for a handle.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FileUpdate(int tHandle, ref QYFaceSDK.T_UpdateSetup ptUpdateSetup);

        /// <summary>
        /// The progress delegate has to remain reachable for the whole update, or native code may
        /// call a collected delegate.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegFileUpdateProgress(int tHandle, QYFaceSDK.QFN_FileSendProgress fCb, IntPtr obj);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SetupRestore(int tHandle);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RebootTimeSetup(int tHandle,ref QYFaceSDK.T_TimeReboot ptTimeReboot);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryRebootTimeSetup(int tHandle, ref QYFaceSDK.T_TimeReboot ptTimeReboot);

        /// <summary>
        /// Fills a QYFaceSDK.T_QueVersionRsp through ref; unlike Qfn_GetSdkVersion, it goes through
        /// a device handle and needs no caller-sized buffer.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QuerySysVersion(int tHandle,ref QYFaceSDK.T_QueVersionRsp ptT_QueVersionRsp);
        
        
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_AlgSetupRestore(int tHandle);


        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryFuntionListRsp(int tHandle, ref QYFaceSDK.T_FuntionListRsp ptFuntionListRsp);

        

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryLightColorMode(int tHandle, ref QYFaceSDK.T_LightColorMode ptLightColorMode);
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_LightColorMode(int tHandle, ref QYFaceSDK.T_LightColorMode ptLightColorMode);


        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_WriteWeiGenData(int tHandle, ref QYFaceSDK.T_WeiGenData ptWeiGenData);


        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ReadWeiGenData(int tHandle, ref QYFaceSDK.T_WeiGenData ptWeiGenData);


        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ParkLedLightSetup(int tHandle, ref QYFaceSDK.T_ParkLedLightSetup ptParkLedLightSetup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryParkLedLightSetup(int tHandle, ref QYFaceSDK.T_ParkLedLightSetup ptParkLedLightSetup);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SetCloudParam(int tHandle, ref QYFaceSDK.T_CloudParam ptCloudParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryCloudParam(int tHandle, ref QYFaceSDK.T_CloudParam ptCloudParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryUiLayout(int tHandle, ref QYFaceSDK.T_UiLayout ptUiLayout);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_UiLayout(int tHandle, ref QYFaceSDK.T_UiLayout ptUiLayout);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryVoiceTips(int tHandle, ref QYFaceSDK.T_VoiceTips ptVoiceTips);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_VoiceTips(int tHandle, ref QYFaceSDK.T_VoiceTips ptVoiceTips);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_IOPutOutMode(int tHandle, ref QYFaceSDK.T_IOPutOutMode ptIOPutOutMode);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryIOPutOutMode(int tHandle, ref QYFaceSDK.T_IOPutOutMode ptIOPutOutMode);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StrangerParam(int tHandle, ref QYFaceSDK.T_StrangerParam ptStrangerParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryStrangerParam(int tHandle, ref QYFaceSDK.T_StrangerParam ptStrangerParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DisplayMode(int tHandle, ref QYFaceSDK.T_DisplayMode ptDisplayMode);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryDisplayMode(int tHandle, ref QYFaceSDK.T_DisplayMode ptDisplayMode);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SerialOutMode(int tHandle, ref QYFaceSDK.T_SerialOutMode ptSerialOutMode);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QuerySerialOutMode(int tHandle, ref QYFaceSDK.T_SerialOutMode ptSerialOutMode);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_VerifyParam(int tHandle, ref QYFaceSDK.T_VerifyParam ptVerifyParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryVerifyParam(int tHandle, ref QYFaceSDK.T_VerifyParam ptVerifyParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_WeiGenParam(int tHandle, ref QYFaceSDK.T_WeiGenParam ptWeiGenParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryWeiGenParam(int tHandle, ref QYFaceSDK.T_WeiGenParam ptWeiGenParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_OpenDoorMode(int tHandle, ref QYFaceSDK.T_OpenDoorMode ptOpenDoorMode);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryOpenDoorMode(int tHandle, ref QYFaceSDK.T_OpenDoorMode ptOpenDoorMode);

        /// <summary>
        /// niFaceNum is passed beside a single ref T_FaceBinInfo; the ref marshals exactly one
        /// struct, and native code receives only its address.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonCreate(int tHandle, ref QYFaceSDK.T_PersonInfo ptPersonInfo, int niFaceNum, ref QYFaceSDK.T_FaceBinInfo ptFaceBinInfo);

        /// <summary>
        /// Same as Qfn_PersonCreate, but faces are described by T_FacePathInfo instead of binary
        /// face data.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonCreateByPath(int tHandle, ref QYFaceSDK.T_PersonInfo ptPersonInfo, int niFaceNum, ref QYFaceSDK.T_FacePathInfo ptFaceBinInfo);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonUpdate(int tHandle, ref QYFaceSDK.T_PersonInfo ptPersonInfo, int niFaceNum, ref QYFaceSDK.T_FaceBinInfo ptFaceBinInfo);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonUpdateByPath(int tHandle, ref QYFaceSDK.T_PersonInfo ptPersonInfo, int niFaceNum, ref QYFaceSDK.T_FacePathInfo ptFaceBinInfo);

        /// <summary>
        /// Two ref structs: the first carries the delete request in, and the second is copied back
        /// after the call as the response.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonDelete(int tHandle, ref QYFaceSDK.T_PersonDelete ptDeleteInfo, ref QYFaceSDK.T_PersonDeleteRsp ptDeleteRsp);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryPersonNum(int tHandle, ref QYFaceSDK.T_PersonTotal ptPersonTotal);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryPerson(int tHandle, ref QYFaceSDK.T_PersonQuery ptPersonQuery);

        /// <summary>
        /// Registers a person-query callback with a user-data pointer; the same keep-alive rule for
        /// delegates applies.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryPersonCallBack(int tHandle, QYFaceSDK.QFN_QUERYPERSONCALLBACK fCb, IntPtr pUserData);
        

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceRegByBin(int tHandle, ref QYFaceSDK.T_FaceRegBinInfo ptFaceRegByBin);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceRegByPath(int tHandle, ref QYFaceSDK.T_FaceRegPathInfo ptFaceRegByPath);
        
        /// <summary>
        /// ptPersonId is an ANSI string, and the face data for it comes back through the ref
        /// T_FaceRegBinInfo.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryFaceInfo(int tHandle, String ptPersonId, ref QYFaceSDK.T_FaceRegBinInfo ptFaceRegBinInfo);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DeleteFaceInfo(int tHandle, String ptPersonId, String ptFaceId);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceUpdateByBin(int tHandle, ref QYFaceSDK.T_FaceRegBinInfo ptFaceRegByBin);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceUpdateByPath(int tHandle, ref QYFaceSDK.T_FaceRegPathInfo ptFaceRegByBin);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceRecordQuery(int tHandle, ref QYFaceSDK.T_RecordQuery ptRecordQuery);

        /// <summary>
        /// Record-query counterpart of Qfn_QueryPersonCallBack; keep the QFN_QUERYRECORDCALLBACK
        /// instance alive while it is registered.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryRecordCallBack(int tHandle, QYFaceSDK.QFN_QUERYRECORDCALLBACK fCb, IntPtr pUserData);


        /// <summary>
        /// uiTime is a 32-bit unsigned value; ptDeleteNum is written back by reference after the
        /// native call.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RecordDelete(int tHandle, uint uiTime, ref uint ptDeleteNum);

        
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_OnlineOpenDoorMode(int tHandle, ref QYFaceSDK.T_OnlineOpenDoorMode ptOnlineOpenDoorMode);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryOnlineOpenDoorMode(int tHandle, ref QYFaceSDK.T_OnlineOpenDoorMode ptOnlineOpenDoorMode);



        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_IOInputFun(int tHandle, ref QYFaceSDK.T_IOInputFun ptIOInputFun);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryIOInputFun(int tHandle, ref QYFaceSDK.T_IOInputFun ptIOInputFun);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_IOInputParam(int tHandle, ref QYFaceSDK.T_IOInputParam ptIOInputParam);

        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryIOInputParam(int tHandle, ref QYFaceSDK.T_IOInputParam ptIOInputParam);



        /// <summary>
        /// Takes a QYFaceSDK.T_RegState by reference, so whatever native code writes into it is
        /// visible to the caller afterwards.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegOffLineClient(int tHandle, ref QYFaceSDK.T_RegState ptRegState);


        /// <summary>
        /// ucImageType is a uint, the same width as the E_ImageDataList bit values once they are
        /// cast; pUserData travels with the callback registration.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegImageRecvNew(int tHandle, QYFaceSDK.FGetImageNewCb fCb, uint ucImageType, IntPtr pUserData);

        /// <summary>
        /// The PNG path is marshaled as an ANSI string, like every other String parameter in this
        /// class.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win64\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ImportUiPng(int tHandle, String szUiPngFile);
    }
}
