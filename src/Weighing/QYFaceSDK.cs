/*
 * Declares the managed half of a face-recognition camera SDK binding: integer limits, return-code
 * and option enums, structs whose field order and ByValArray sizes fix the byte layout exchanged
 * with the native side, and callback delegate types marked for stdcall. Apart from the exception
 * handling in Qfn_Init, each static Qfn_ method checks Environment.Is64BitProcess and forwards its
 * arguments unchanged to the method of the same name on QYFaceSDK64 or QYFaceSDK32, returning its
 * result where there is one. The split matters because IntPtr fields are 4 bytes in a 32-bit
 * process and 8 in a 64-bit one, so T_FaceBinInfo, for example, marshals to 76 bytes in one and 80
 * in the other. The static constructor runs Qfn_Init once and registers Qfn_UNinit with SDKManager
 * under the name "QYFaceSDK". No fields other than constants exist, so handles, delegates, context
 * pointers and unmanaged buffers pass straight through and stay the caller's to keep alive and
 * free.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Weighing.Component;


namespace Weighing
{
    /// <summary>
    /// Every member is static, constant or a nested type. Using only a nested type such as
    /// QYFaceSDK.T_NetSetup, or reading a const field, does not run the static constructor; the
    /// first call to a static method does, so Qfn_Init runs just before the first Qfn_ call made
    /// through this class.
    /// </summary>
    public class QYFaceSDK
    {
        //外部参数定义
        //一条通道单向连接的最大连接数

        public const Int32 MAX_HOST_LEN = 16;
        public const Int32 ONE_DIRECTION_LANES = 5;
        public const Int32 VERSION_NAME_LEN = 64;
        public const Int32 MAX_SERVER_NAME_LEN = 64;
        public const Int32 MAX_USER_PWD_LEN = 32;
        public const Int32 MAX_FILE_NAME_LEN = 256;
        public const Int32 MAX_TIMEBUCKET = 4;
        public const Int32 EVENT_CAP_TIMEBUCEKT_CNT = 4;
        public const Int32 MSG_PARAM_LEN = 1420;
        public const Int32 MAX_LED_COUNT = 5;
        public const Int32 MAX_LED_CONTENT = 64;
        public const Int32 MAX_WEL_CONTENT = 32;
        public const Int32 AVE_REG_NUM = 8;
        public const Int32 MAX_ASS_SEARCH = 32;
        public const Int32 NET_MAX_MAC_LEN = 32;   //ONVIF返回的MAC Bytes数量
        /// <summary>
        /// Being const lets it appear in MarshalAs SizeConst, which accepts only compile-time
        /// values. It sizes the person ID buffers of T_PersonInfo, T_PersonQuery, T_FaceRegBinInfo,
        /// T_FaceRegPathInfo, T_RecRecordNode, T_RecordQuery, T_ImageDataInfo and T_ImageUserInfo,
        /// so changing it shifts every later field in those structs and must match the native
        /// definition.
        /// </summary>
        public const Int32 PERSON_ID_LEN = 36;
        /// <summary>
        /// Sizes acFaceID in T_FaceBinInfo and T_FacePathInfo. T_ImageUserInfo.FaceId is written as
        /// a literal 32 and does not follow this constant.
        /// </summary>
        public const Int32 FACE_ID_LEN = 36;
        /// <summary>
        /// Sizes acName in T_PersonInfo, T_PersonQuery, T_RecRecordNode, T_RecordQuery,
        /// T_ImageDataInfo and T_ImageUserInfo. T_IDCardInfo.acName is also 20 bytes but uses a
        /// literal, so it would not move if this value changed.
        /// </summary>
        public const Int32 NAME_LEN = 20;
        /// <summary>
        /// Used only by T_PersonInfo.acIdNum; the ID fields in the card structs and in
        /// T_ImageDataInfo use their own literal widths.
        /// </summary>
        public const Int32 IDNUM_LEN = 32;
        public const Int32 MAX_IMAGE_LEN = 512000;
        /// <summary>
        /// Gives T_PersonInfo.tPassPeriod exactly three T_PassPeriod entries; at 5 bytes each they
        /// take 15 bytes of the person record.
        /// </summary>
        public const Int32 MAX_PASSPERIOD_NUM = 3;

        /// <summary>
        /// Wrappers return a plain Int32; cast it to compare, e.g. (E_ReturnCode)ret ==
        /// E_ReturnCode.DC_NO_ERROR. Values group by range: -1 to 35 for general and
        /// person-management results, 1000s for connection setup, 1200s upload, 1250s download,
        /// 1300s port lookup and 1400 for file update. Casting an unlisted number such as 14 still
        /// succeeds but yields an unnamed value that Enum.IsDefined reports as false.
        /// </summary>
        public enum E_ReturnCode : System.Int32
        {
            /// <summary>
            /// Qfn_Init also returns -1 when its native call throws, because its result variable
            /// starts at -1 and is not reassigned on that path.
            /// </summary>
            DC_UNDEFINED_ERROR = -1,	//未知错误
            DC_NO_ERROR = 0,	///< 操作成功
            DC_HANDLE_INVALID = 1,	///< 相机句柄无效
            DC_CONN_FAIL = 2,	///< 连接失败
            DC_OBJ_BUSY = 3,	///< 设备忙
            DC_OBJ_UNEXIST = 4,	///< 设备不存在
            DC_CMD_INVALID = 5,	///< 命令不支持
            DC_PARA_INVALID = 6,	///< 参数错误
            DC_REQ_TIMEOUT = 7,	///< 响应超时
            DC_MEMORY_LACK = 8,	///< 内存不足
            DC_SEND_FAIL = 9,	///< 发送失败
            DC_RECV_FAIL = 10,	///< 接收失败
            DC_OPT_FAIL = 11,	///< 操作失败
            DC_NOT_CONN = 12,	///< 相机未连接
            DC_BEYOND_MAX_CLIENT = 13,	///< 连接数已满

            DC_USER_MAX = 16,	///< 设备响应错误码
            DC_CONNECT_AUTH = 18,	///< 连接授权失败
            DC_USER_NOT_EXIST = 19,	///< 用户不存在
            DC_PASSWD_ERROR = 20,	///< 密码错误
            DC_TF_NOT_EXIST = 21,	///< TF卡不存在
            DC_TF_IO_ERROR = 22,	///< TF卡IO错误
            DC_ENCPYPTION_ERR = 23,	///< 加密失败
            DC_BULID_JSON_FAIL = 24,	///< 构建JSON包错误
            DC_MSG_BODY_ABNORMAL = 25,	///< 消息体信息异常

            DC_USER_ID_NOT_EXIST = 26,	///< 人员ID不存在
            DC_USER_ID_EXIST = 27,	///< 人员ID已存在
            DC_USER_ID_INVALID = 28,	///< 人员ID无效
            DC_FACE_ID_NOT_EXIST = 29,	///< 人脸ID不存在
            DC_FACE_ID_EXIST = 30,	///< 人脸ID已存在
            DC_FACE_ID_INVALID = 31,	///< 人脸ID无效
            DC_BUFILD_FEATURE_FAIL = 32,	///< 建立特征值失败
            DC_LACK_PARAM = 33,	///< 缺少必选字段
            DC_SERVER_ERROR = 34,	///< 服务器端处理错误
            DC_PERSON_BEYOND_MAX_NUM = 35,	///< 人员数量已达系统最大限制（10000人）

            // 扩展错误码
            DC_CONN_PORT_NEGO_FAIL = 1000,	///< 相机三个端口协商失败
            /// <summary>
            /// 1001 to 1003 carry no description; together with 1000 and 1004 to 1007 they form the
            /// block of codes for setting up a connection.
            /// </summary>
            DC_CONN_RXQUE_CREATE_FAIL = 1001,
            DC_CONN_TXQUE_CREATE_FAIL = 1002,
            DC_CONN_REQUE_CREATE_FAIL = 1003,
            DC_CONN_30000_CONTROL_TSK_CREATE_FAIL = 1004,	///< TCP30000端口控制线程创建失败
            DC_CONN_40000_CONTROL_TSK_CREATE_FAIL = 1005,	///< TCP40000端口控制线程创建失败
            DC_CONN_SERVER_ERROR = 1006,	///< 协商端口时设备无返回码
            DC_CONN_RESPONSE_CODE_AUTHORITY_LIMIT = 1007,	///< 协商端口时，设备返回权限不足

            // 上传
            DC_UPLOAD_DATA_SERVER_ALLOC_FAIL = 1200,	///< 开启UDP上传服务器失败
            DC_UPLOAD_UNABLE_TO_OPEN_FILE = 1201,	///< 本地无法创建FILE RW句柄
            DC_UPLOAD_SOCKET_CREATE_FAIL = 1202,	///< 创建SOCKET连接失败
            DC_UPLOAD_CONNECT_CAMERA_FAIL = 1203,	///< 连接相机失败
            DC_UPLOAD_READ_FILE_FAIL = 1204,	///< 从本地读取文件失败
            DC_UPLOAD_SEND_FILE_NO_ALL = 1205,	///< 发送文件未达到指定大小，被迫终止

            /// <summary>
            /// The two codes marked _OLD have their own numbers, 1220 and 1221, so a check against
            /// 1200 or 1201 does not catch them; test each value or the whole 1200 range.
            /// </summary>
            DC_UPLOAD_DATA_SERVER_ALLOC_FAIL_OLD = 1220,	///< 开启上传服务器失败
            DC_UPLOAD_DATA_CREATE_THREAD_FAIL_OLD = 1221,	///< 创建上传线程失败

            // 下载
            DC_DOWNLOAD_DATA_SERVER_ALLOC_FAIL = 1250,	///< 开启UDP下载服务器失败
            DC_DOWNLOAD_SOCKET_CREATE_FAIL = 1251,	///< 创建SOCKET连接失败
            DC_DOWNLOAD_CONNECT_CAMERA_FAIL = 1252,	///< 连接相机失败
            DC_DOWNLOAD_CREATE_FILE_FAIL = 1253,	///< 本地创建文件失败
            DC_DOWNLOAD_RECV_DATA_FAIL = 1254,	///< 接收数据失败

            /// <summary>
            /// The 1300 block is separate from the 1000 block, so a port-lookup failure and a
            /// port-negotiation failure can be told apart by number alone.
            /// </summary>
            DC_GET_PORT_SOCKET_ERROR = 1300,	///< GET PORT 时，创建套接字出错
            DC_GET_PORT_GET_LOCAL_IP_FAIL = 1301,	///< GET PORT 时，从网卡获取本地IP失败
            DC_GET_PORT_FAIL = 1302,	///< GET PORT 时，返回的PORT为空

            //更新文件错误
            DC_UPDATE_FILE_TYPE_ERROR = 1400,	///< 更新文件类型错误,只支持更新文件类型DC_SWU_FILE_TYPE_REQ_UPDATE

        }

        //网络配置
        public struct T_NetSetup
        {
            /// <summary>
            /// Under the default sequential layout, ucEth and the three reserved bytes fill offsets
            /// 0 to 3, which lets the five UInt32 fields start aligned at offset 4 with no padding;
            /// with the 16-byte host name at offset 24 the struct marshals to 40 bytes.
            /// </summary>
            public Byte ucEth;
            /// <summary>
            /// Every ByValArray field has to be allocated with exactly its SizeConst length, here
            /// new Byte[3], before the struct is passed on; the interop marshaler rejects an
            /// embedded array whose length does not match the declared one.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Byte[] aucReserved;
            /// <summary>
            /// Each address is one UInt32; how its four bytes map to dotted notation is decided by
            /// the native side, so compare with a value returned by Qfn_QueryNETSetup before
            /// packing addresses by hand.
            /// </summary>
            public UInt32 uiIPAddress;
            public UInt32 uiMaskAddress;
            public UInt32 uiGatewayAddress;
            public UInt32 uiDNS1;
            public UInt32 uiDNS2;
            /// <summary>
            /// The width is the literal 16, equal to MAX_HOST_LEN but not tied to it, so changing
            /// that constant leaves this field alone.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szHostName;
        } 

        //MAC配置
        public struct T_MACSetup
        {
            /// <summary>
            /// Every field is a byte or byte array, so the struct needs no padding and marshals to
            /// 10 bytes: ucEth, 3 reserved bytes, then 6 address bytes.
            /// </summary>
            public Byte ucEth;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Byte[] aucReserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] aucMACAddresss;
        }

        //相机设备信息配置结构信息
        public struct T_DevSetup
        {
            /// <summary>
            /// All nine fields are bytes or byte arrays, giving 276 bytes with no padding;
            /// ucDirection sits at offset 176 after the five leading text fields. Text is stored as
            /// raw bytes, so the caller picks the encoding and pads short values to the array
            /// width.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szDistrictNumber;		///< 设备区域编号，字符串，可由用户自定义
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] szProjectName;			///< 项目简称
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szDevNumber;			///< 设备编号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] szRoadName;				///< 设备安装道路名称
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szRoadNumber;			///< 设备安装道路编号
            public Byte ucDirection;			///< 设备安装方向 1：0X：进入  2：1X：离开;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Byte[] aucReserved;			    ///< 保留，置0xff
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] szLicenseNum;			    ///<产品SN码
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szRecordNum;             ///<产品备案号
        } 

        //时间配置
        public struct T_DCTimeSetup
        {
            /// <summary>
            /// Marshals to 12 bytes: usYear at offsets 0 to 1, the eight one-byte fields from
            /// ucMonth to ucTimeZone at 2 to 9, and the reserved pair at 10 to 11, which makes the
            /// size even so no tail padding follows.
            /// </summary>
            public UInt16 usYear;
            public Byte ucMonth;
            public Byte ucDay;
            public Byte ucHour;
            public Byte ucMinute;
            public Byte ucSecond;
            public Byte ucDayFmt;		//11 代表10年月日12 表示 10月年双12小时制。
            public Byte ucTimeFmt;       //24 24小时 12 12小时
            public Byte ucTimeZone;      // 时区区 0  代表位东八区  1 代表0时区
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] aucReserved;
        }

        //SNTP客户端配置
        public struct T_SNTPSetup
        {
            /// <summary>
            /// The 68 bytes of byte fields place usPort at offset 68, already 2-byte aligned, so
            /// the struct is 70 bytes with no gaps.
            /// </summary>
            public Byte ucEnabled;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Byte[] ucReserved;					///< 保留，置0xff
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] szSNTPServer;
            public UInt16 usPort;
        }

        // RS485配置结构信息
        public struct T_RS485Setup
        {
            /// <summary>
            /// Eight one-byte fields and no arrays, so the struct is exactly 8 bytes and can be
            /// built with new T_RS485Setup() without allocating anything further.
            /// </summary>
            public Byte ucIndex;
            public Byte ucFunction;	///<0X无定义 10x白光1外设 110x白光2外设
            public Byte ucBaudRate;	///<300
            public Byte ucDataBits;	///< = 1,   1InByte
            public Byte ucStopBits;	///< = 0,   0out
            public Byte ucCheckOut;	///< = 0,   0out
            public Byte ucType;	///< = 1,   0自定义  1 默认
            public Byte ucReserved;
        }

        /// <summary>
        /// Layout: acFaceID at 0 to 35, uiImageLen at 36 to 39, ptImage at 40, then 32 reserved
        /// bytes. A 32-bit process gives 40 + 4 + 32 = 76 bytes; a 64-bit process gives 40 + 8 + 32
        /// = 80, and the 8-byte pointer also makes 8 the struct's alignment when it is nested.
        /// </summary>
        public struct T_FaceBinInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = FACE_ID_LEN)]
            public Byte[] acFaceID;
            public UInt32 uiImageLen; ///<图片数据有效长度
            /// <summary>
            /// A raw address of image bytes the caller supplies, for example memory from
            /// Marshal.AllocHGlobal filled with Marshal.Copy. uiImageLen must give how many bytes
            /// there are valid, and the memory must stay allocated until the call that receives the
            /// struct returns, then be freed by whoever allocated it.
            /// </summary>
            public IntPtr ptImage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] acReserved;
        }

        //设备远程升级
        public struct T_UpdateSetup
        {
            UInt16 cci;
            /// <summary>
            /// The path starts at offset 2, after the two-byte field before it, so the struct is
            /// 258 bytes. Its width equals MAX_FILE_NAME_LEN but is written as a literal; the path
            /// text is encoded into the bytes by the caller.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public Byte[] aucFilePath;
        }

        //韦根数据
        public struct T_WeiGenData
        {

            /// <summary>
            /// Marshals to 64 bytes: the 12 data bytes at 0 to 11, ucDataLen at 12, and 51 reserved
            /// bytes at 13 to 63.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] szData;	            ///< 数据
            public Byte ucDataLen;             ///< 数据长度
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 51)]
            public Byte[] aucReserved;	        ///< 保留，置0xff
        }

        //按键控制
        public struct T_ControlGate
        {
            /// <summary>
            /// UnmanagedType.U1 on a Byte is the same one-byte marshaling the field gets by
            /// default; with the 3 reserved bytes the struct is 4 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)]
            public Byte ucState;		///< 0x00:关闭 0x01：开启
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Byte[] ucReserved;             ///< 保留，置0xff
        }

        //设备工作功能列表
        public struct T_FuntionDes
        {
            //	#10x支持 0x0不支持
            public Byte unEable;
            /// <summary>
            /// With unEable and these 3 bytes in offsets 0 to 3, uiParam lands aligned at offset 4,
            /// giving 8 bytes per entry.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Byte[] ucReserved;
            public UInt32 uiParam;
        }

        /// <summary>
        /// Values run consecutively from 0 to 9; FUNTION_LIST_MAX is the count of the entries
        /// before it, which is 9.
        /// </summary>
        public enum E_FuntionList:int
        {
            FUNTION_RS485 = 0,		///<串口功能 是否支持 1 支持
            FUNTION_IO_OUT = 1,		///<外部IO开关输出功能 是否支持 1 支持
            FUNTION_WG_IN = 2,		///<韦根数据输入功能 是否支持 1 支持
            FUNTION_OPEN_MOD = 3,	///<开闸模式是否曝光 1 目前不需要考虑
            FUNTION_LEDCTRL_MOD = 4,///<LED开关是否支持 1 目前不需要考虑
            FUNTION_COLOR_CAM = 5,	///<彩色相机是否有 UIParam 是彩铝相机分辨率 1 目前不需要考虑
            FUNTION_IR_CAM = 6,		///<红外相机是否有 UIParam 是彩铝相机分辨率 1 目前不需要考虑
            FUNTION_VERIFY_DISTANCE = 7,		///<识别距离可以设置的级别 LEVEL 1-5  目前不需要考虑
            FUNTION_USB_READ_DEV = 8,		///<是否支持USB读卡器
            FUNTION_LIST_MAX = 9,
        }

        //图片数据类型
        public enum E_ImageDataList : int
        {
            /// <summary>
            /// Values are not consecutive: 3 has no name, and 1, 2 and 4 are distinct single bits
            /// while 5 is not, so a cast from 3 gives an unnamed value.
            /// </summary>
            E_IMGD_NO = 0,
            E_IMGD_LRP = 1,
            E_IMGD_REG = 2,
            E_IMGD_CARD = 4,
            E_IMGD_MAX = 5,
        }

        //功能列表
        public struct T_FuntionListRsp
        {
            /// <summary>
            /// 100 entries of 8 bytes give 800 bytes. Before passing the struct, allocate new
            /// T_FuntionDes[100] and give every entry its own new Byte[3], since each nested
            /// ByValArray is checked as well.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public T_FuntionDes[] tFuntionDes;
        }

        //设备定时重启
        public struct T_TimeReboot
        {
            /// <summary>
            /// Four one-byte fields fill offsets 0 to 3, so uiAutoRebootTime is aligned at offset 4
            /// and the struct is 8 bytes.
            /// </summary>
            public Byte ucLogLevel;		        ///< 保留，置0xff
            public Byte ucAutoRebootEn;		    ///< 保留，置0xff
            public Byte ucDayOfWeek;		    ///< 保留，置0xff
            public Byte ucReserved;		    ///< 保留，置0xff
            public UInt32 uiAutoRebootTime;	///< 保留，置0xff
        }

        //版本查询
        public struct T_QueVersionRsp
        {
            /// <summary>
            /// Seven text fields take 448 bytes (five of 64, two of 16 and a 32-byte reserve),
            /// putting uiDateOfExpiry at offset 448 and szDSPVersion at 452 to 515, for 516 bytes
            /// in total.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] szKernelVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] szFileSystemVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] szAppVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szWebVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szProtocolVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] aucReserved;        ///< 保留位
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] szHardwareVersion;	///< 硬件版本
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] szDevType;			///< 设备型号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] szSerialNum;		    ///< 序列号
            public UInt32 uiDateOfExpiry;      ///< 算法到期时间
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] szDSPVersion;  //算法版本
        }

        //状态指示灯功能
        public enum E_LIGHT_COLOR_STATE : System.Int32
        {
            LED_STATE_SINGLE_GREEN = 0x00,     /** 单绿色状态 */
            LED_STATE_SINGLE_RED = 0x01,       /** 单红色状态 */
            LED_STATE_ALL_OFF = 0x02,           /** 全灭状态*/
            LED_STATE_COMMIX = 0x03           /** 混合状态*/
        }

        //设置指示灯颜色模式
        public struct T_LightColorMode
        {
            /// <summary>
            /// Three one-byte settings plus 61 reserved bytes make 64 bytes.
            /// </summary>
            public Byte ucSuccessColor;
            public Byte ucFailColor;
            public Byte ucNoResultColor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 61)]
            public Byte[] ucReserved;
        }

        //语音播报及文本设置
        public struct T_VoiceTips
        {
            /// <summary>
            /// Two one-byte settings plus 126 reserved bytes make 128 bytes.
            /// </summary>
            public Byte ucSuccessTips;
            public Byte ucFailTips;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
            public Byte[] aucReserved;
        }

        //设备主显示界面个性化设置
        //支持时间显示
        public struct T_UiLayout
        {									///<显示信息	
            /// <summary>
            /// The title, four one-byte settings, three content fields and 156 reserved bytes add
            /// to 32 + 4 + 16 + 16 + 32 + 156 = 256 bytes with no padding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szTitle;			///<标题名称
            public Byte ucTimeType;		///<时间显示 0:无; 1:炫彩;  2:模块
            public Byte ucDateType;		///<日期显示
            public Byte ucVerType;			///<版本显示
            public Byte Reserved;			///<保留
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szTimeContent;	///<时间显示内容，只有炫彩才支持设置
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szDateContent;	///<日期内容
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] sVerContent;		///<版本显示内容。
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 156)]
            public Byte[] aucReserved;		///<保留
        }

        //显示方式#设置 	  0:关闭, 1: ON, 2: OFF, 
        public struct T_DisplayMode
        {
            /// <summary>
            /// szContent at 0 to 31, ucPutOutType at 32 and 31 reserved bytes give 64 bytes;
            /// T_SerialOutMode has the same shape.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szContent; /**< 能力集 0-在识别界面曝光 1-那么结果界面曝光 2-在通过界面曝光 3-失败界面曝光*/
            public Byte ucPutOutType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
            public Byte[] aucReserved;
        }

        //陌生人处理方式#设置
        /* 当设备验证陌生人是，表现出的处理状态
        */
        //0XFF=等待核验结果15S超时识别
        //0:  	不显示; 
        //n  :   n秒重复显示。
        public struct T_StrangerParam
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szContent; /**< 能力集 0-在识别界面曝光 1-那么结果界面曝光 2-在通过界面曝光 3-失败界面曝光*/
            /// <summary>
            /// After the one-byte ucVoiceType at offset 32 the two UInt32 fields need 4-byte
            /// alignment, so 3 padding bytes follow and they sit at 36 and 40; the 29 reserved
            /// bytes end at 73 and the size rounds up to 76.
            /// </summary>
            public Byte ucVoiceType;
            public UInt32 ucVerify;
            public UInt32 ucConfirmTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 29)]
            public Byte[] aucReserved;
        }

        //串口数据透传
        public struct T_RS485Data
        {
            /// <summary>
            /// rs485Id at 0, a reserved byte at 1, dataLen at 2 to 3 and the data buffer at 4 to
            /// 1027: the struct is always 1028 bytes whatever dataLen says.
            /// </summary>
            public Byte rs485Id;
            public Byte ucReserved;
            public UInt16 dataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public Byte[] data;
        }

        //开关量接口功能使能及常态设置
        public struct T_QueryIOState
        {
            /// <summary>
            /// Four one-byte fields and 8 reserved bytes give 12 bytes.
            /// </summary>
            public Byte ucIOType;  //#.读取的IO类型。0:输入gpio; 1:IO输出;2:状态指示灯
            public Byte ucIndex;  //0: 常关; 1: 常开;
            public Byte ucValue;  //#
            public Byte ucState;  //#
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Byte[] ucReserved;  //#
        }

        //IO输出方式
        public struct T_IOPutOutMode
        {
            /// <summary>
            /// Two one-byte fields are padded to 4 so uiInterval sits at 4 and uiDelay at 8; the 54
            /// reserved bytes end at 66 and the size rounds to 68.
            /// </summary>
            public Byte ucPutOutType;
            public Byte ucIndex;
            public UInt32 uiInterval;
            public UInt32 uiDelay;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 54)]
            public Byte[] aucReserved;
        }

        //识别成功提示界面
        public struct T_SerialOutMode
        {
            /// <summary>
            /// Same 64-byte shape as T_DisplayMode: 32 bytes of content, one type byte at offset
            /// 32, 31 reserved bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szContent; /**< 能力集 0-在识别界面曝光 1-那么结果界面曝光 2-在通过界面曝光 3-失败界面曝光*/
            public Byte ucPutOutType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
            public Byte[] aucReserved;
        }

        //GPIO输入功能选择
        public struct T_IOInputFun
        {
            /// <summary>
            /// The field is unsigned, so the -1 listed in the comment is written as 255 (0xFF).
            /// Total size is 16 bytes.
            /// </summary>
            public Byte ucType;			///<输入功能类型， -1:不关心  0：曝光 1：验证
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public Byte[] acReserved;	        ///<保留
        }

        //GPIO输入参数
        public struct T_IOInputParam
        {
            /// <summary>
            /// Four one-byte settings, two UInt32 timings at offsets 4 and 8, then four 32-byte
            /// arrays at 12 to 139: 140 bytes in all.
            /// </summary>
            public Byte ucIndex;	        ///>输入IO类型类型， 0：常关 1：常开
            public Byte ucType;			///<输入功能类型， -1:不关心  0：曝光 1：验证
            public Byte ucAlarm;			///<告警使能 1:支持告警 0：不支持告警
            public Byte ucAlarmLevel;		///<告警触发电平,0：低电平触发 1：高电平触发
            public UInt32 uiAlarmTrigMs;	///<告警触发信号时间 单位MS
            public UInt32 uiValidMs;		///<内部判决时间 单位MS
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szName;			///<输入IO名称
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szHiName;		///<告警触发时名称
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szLowName;		///<告警取消名称
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] acReserved;		///<保留
        }

        //阈值设置-阈值参数的范围（建议默认参数）
        //人脸阈值：60~100，默认90
        //活体阈值：60~100，默认90
        //人像阈值：60~100，默认70
        //人脸检测阈值：80~100，默认90
        //环境光阈值：15~35，默认25
        //识别向间隔：0.5~ 10S， 以0.5S增大，默认1S
        //运动目标检测：OFF 0 | ON 1 ，默认1
        //结果显示页：1 曝光 | 2 不曝光 | 3曝光一段时间 ，默认1
        //识别距离：1米 |0.5米 | 0.25米， 默认0.5米
        //活体检测OFF|ON，默认1
        //戴帽子是否识别off|on
        //戴口罩是否识别off|on

        //查询阈值信息
        //1、返回当前设备阈值参数
        //2、可信度阈值 自定义 范围0~100，与人脸识别阈值相同
        //3、人像阈值   自定义，范围0~100，与证件识别阈值相同
        //4、人脸检测阈值 自定义 范围0~100  人脸面积/图片面积；
        //5、环境光 阈值 自定义 范围0~100 ，暗亮环境检测
        //6、识别间隔  自定义 范围0~9
        //7、多人脸识别 自定义 范围0~1 0识别离中心点最近的人/1识别所有的人
        //8、识别距离 自定义，范围0~2 0：0.5米 1：1米 2：2米
        //9、活体检测开关 自定义，范围0~1 0:关闭 1:打开
        //10、戴帽子 自定义范围 0~1 0:不识别/1：可识别
        //11、戴口罩 自定义范围 0~1 0:不识别/1：可识别

        public struct T_VerifyParam
        {
            /// <summary>
            /// Twelve one-byte settings at offsets 0 to 11 followed by 24 reserved bytes make 36
            /// bytes; each setting is unsigned, so values above 255 cannot be expressed.
            /// </summary>
            public Byte ucSimilarThres;	///<人脸相似度阈值 60 ~100 默认90
            public Byte ucLiveThres;		///<活体阈值 60~100 默认90
            public Byte ucAlignThres;		///<活体阈值 60~100 默认70
            public Byte ucDetThres;		///<检测阈值 80~100默认90
            public Byte ucVerifyLevel;    ///<识别级别  0-1-2-3-4-5
            public Byte ucInterval;		///<识别间隔 0.5~ 10S， 以0.5S增大，默认1S  表示的范围为	 0 对应0  1对应0.6s  2对应0.7s  3对应0.8s  4对应0.9s  5对应1s  6对应1.1s 						7对应1.2s  8对应1.3s  9 对应1.5s  其余默认为1S
            public Byte ucMultiFace;		///<多人脸识别 单人脸识别0/多人脸识别1
            public Byte ucDistance;		///<识别距离 2m 1m 0.5m		<--> 0 2m  1  1.5m    2 3m		目前不需要考虑
            public Byte ucLiveSwitch;		///<活体检测开关 活体检测 关闭0/ 活体检测 常开 1
            public Byte ucHelmet;			///<戴盔甲识别检测使能 ON 1|OFF 0
            public Byte ucMask;			///<戴口罩识别检测使能 ON 1|OFF 0
            public Byte ucSimilarThresIdCard;	///<人脸相似度阈值 60 ~100 默认90
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public Byte[] aucReserved;
        }

        public struct T_WeiGenParam
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szContent; /**< 能力集 0-在识别界面曝光 1-那么结果界面曝光 2-在通过界面曝光 3-失败界面曝光*/
            /// <summary>
            /// The -1 listed for ucType and ucPutOutType is stored as 255 because the fields are
            /// Byte. The struct is 32 + 3 + 29 = 64 bytes.
            /// </summary>
            public Byte ucType;		///<韦根类型, -1:不关心  0：韦根26 1：韦根34
            public Byte ucPutOutType; /**< 输出类型 -1:不关心 0-无效 1-通过 2-不通过 3-不可见*/
            public Byte ucInputType;		///<触发输入类型， 0警戒 1布防 2撤防
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 29)]
            public Byte[] aucReserved;		///<保留
        }

        //开闸方式设置
        public struct T_OpenDoorMode
        {
            //0-> 禁止 //1->全部开闸
            //2->IO//3WG
            //4->按键
            //27->IO+按键
            public Byte ucOPenMode;
            /// <summary>
            /// The mode byte at offset 0 and 31 reserved bytes make 32 bytes; the mode value 27 in
            /// the comment above still fits a byte.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
            public Byte[] aucReserved;
        }

        //在线开闸方式
        public struct T_OnlineOpenDoorMode
        {
            /// <summary>
            /// One mode byte and 3 reserved bytes: 4 bytes.
            /// </summary>
            public Byte ucMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public Byte[] acReserved;
        }

        //设备呼吸灯自定义控制功能
        public struct T_ParkLedLightSetup
        {
            /// <summary>
            /// Four one-byte fields and no arrays, so the struct is 4 bytes and needs no array
            /// allocation before use.
            /// </summary>
            public Byte ucWorkMode;		///<工作模式0:关闭识别 1：呼吸灯常开 2：点灯识别
            public Byte ucLevel;			///<亮度级别100-10
            public Byte ucLumaTH;			///<环境亮度阈值
            public Byte ucCloseScreen;		///<ucCloseScreen 主界面关闭
        }

        //人员范围
        public struct T_PassPeriod
        {
            /// <summary>
            /// Five one-byte fields with 1-byte alignment, so three entries pack into 15 bytes
            /// inside T_PersonInfo; hour and minute are separate bytes.
            /// </summary>
            public Byte ucEnable;
            public Byte ucStarttimeHour;
            public Byte ucStarttimeMinute;
            public Byte ucEndtimeHour;
            public Byte ucEndtimeMinute;
        }

        // 根据ID删除人员信息
        public struct T_PersonDelete
        {
            /// <summary>
            /// niPersonNum at 0 to 3, the pointer at 4 in a 32-bit process or 8 in a 64-bit one,
            /// then 128 reserved bytes: 136 or 144 bytes.
            /// </summary>
            public Int32 niPersonNum;      ///< 待删除的人员数量
            /// <summary>
            /// The memory it points at comes from the caller and must remain allocated until
            /// Qfn_PersonDelete returns; niPersonNum tells the callee how many IDs to read there.
            /// </summary>
            public IntPtr ptPersonIds;		///< 待删除的人员ID列表
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public Byte[] acReserved;		///< 保留
        }
        /// <summary>
        /// Two 4-byte counts, then the pointer at offset 8 and 120 reserved bytes: 132 bytes in a
        /// 32-bit process and 136 in a 64-bit one.
        /// </summary>
        public struct T_PersonDeleteRsp
        {
            public Int32 niInvalidNum;		///< 无效人员ID的数量
            public UInt32 uiBuffLen;			///< 无效人员ID列表内存长度
            /// <summary>
            /// Copy uiBuffLen bytes from this address with Marshal.Copy; nothing in this class
            /// keeps that memory alive or frees it.
            /// </summary>
            public IntPtr ptInvalidIdBuff;	///< 无效人员ID列表内存地址
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
            public Byte[] acReserved;				///< 保留
        }

        //人员管理
        public struct T_PersonInfo
        {
            /// <summary>
            /// Offsets: acName 36 to 55, niType 56, uiIcNum 60, acIdNum 64 to 95, the two times at
            /// 96 and 100, tPassPeriod 104 to 118, acPassWeek 119 and acReserved 120 to 359. Every
            /// field lands naturally aligned, so the 360 bytes contain no padding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PERSON_ID_LEN)]
            public Byte[] acPersonId;		///< 人员ID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN)]
            public Byte[] acName;			///< 人员姓名
            public Int32 niType;				///< 人员类型
            public UInt32 uiIcNum;			///< 卡号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = IDNUM_LEN)]
            public Byte[] acIdNum;			///< 身份证号
            public Int32 uiEffectSTime;		///< 生效时间（秒）
            public Int32 uiEffectETime;		///< 失效时间（秒）
            /// <summary>
            /// Must be new T_PassPeriod[3]; since T_PassPeriod holds only bytes, the three entries
            /// need no further allocation.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PASSPERIOD_NUM)]
            public T_PassPeriod[] tPassPeriod;	///< 每日开放时间段
            /// <summary>
            /// A single byte; E_PassWeek values are Int32 and need a cast, e.g.
            /// (Byte)E_PassWeek.PERSON_PASSWEEK_ALLPASS stores 254.
            /// </summary>
            public Byte acPassWeek;		///< 开放星期
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240)]
            public Byte[] acReserved;           ///< 保留
        }

        /// <summary>
        /// Each weekday is one bit from 0x80 for Monday down to 0x02 for Sunday, and bit 0x01 is
        /// unused. ALLPASS is all seven ORed: 0x80|0x40|0x20|0x10|0x08|0x04|0x02 = 0xFE. Monday to
        /// Friday would be 0x80|0x40|0x20|0x10|0x08 = 0xF8.
        /// </summary>
        public enum E_PassWeek : System.Int32
        {
            PERSON_PASSWEEK_ALLPASS = 0xfe,
            PERSON_PASSWEEK_MONDAY = 0x80,
            PERSON_PASSWEEK_TUESDAY = 0x40,
            PERSON_PASSWEEK_WEDNESDAY = 0x20,
            PERSON_PASSWEEK_THURSDAY = 0x10,
            PERSON_PASSWEEK_FRIDAY = 0x08,
            PERSON_PASSWEEK_SATURDAY = 0x04,
            PERSON_PASSWEEK_SUNDAY = 0x02
        }

        /// <summary>
        /// T_RecRecordNode.uiVerifyType and T_ImageUserInfo.ucVerifyType are unsigned fields; cast
        /// the enum value when writing or comparing.
        /// </summary>
        public enum E_UserVerifyType : System.Int32
        {
            VERIFY_TYPE_FACE = 0x00,/**< 人脸识别 */
            VERIFY_TYPE_CARD = 0x01,/**< IC卡 */
            VERIFY_TYPE_CARD_FACE = 0x02,/**< IC卡+人脸识别 */
            VERIFY_TYPE_IDCARD = 0x03,/** 身份证 */
            VERIFY_TYPE_IDCARD_FACE = 0x04,/** 身份证+人脸识别 */
            VERIFY_IDCARD_FACE_LIST = 0x05,/** 证件比对+黑名单+执法人员白名单 */
            /// <summary>
            /// Has no explicit value, so C# gives it the previous value plus one: 6.
            /// </summary>
            VERIFY_TYPE_MAX

        }

        /// <summary>
        /// T_ImageDataInfo.ucSnapType and T_ImageUserInfo.ucSnapType are bytes, so compare with
        /// (Byte)E_SnapType.SNAP_MODE_LPR and the like.
        /// </summary>
        public enum E_SnapType : System.Int32		///< 图片比对方式类型
        {
            SNAP_MODE_LPR = 0,		///< LPR图片比对
            SNAP_MODE_MANUAL = 1,		///< 手动触发抓拍比对
            SNAP_MODE_FACE_AUTO_REG = 2,		///< 人脸自动注册
            SNAP_MODE_FACE_MANUAL_REG = 3,		///< 人脸手动注册
            SNAP_MODE_MAX = 4,
        }

        /// <summary>
        /// Values from 0x01 to 0x10 are single bits and combine with OR; searching by ID within a
        /// time range sets 0x01|0x08 = 0x09.
        /// </summary>
        public enum E_RecordQueryCond : System.Int32
        {
            RECORD_Q_COND_UNKNOW = 0x00,
            RECORD_Q_COND_ID = 0x01,
            RECORD_Q_COND_NAME = 0x02,
            RECORD_Q_COND_IC = 0x04,
            RECORD_Q_COND_TIME = 0x08,
            RECORD_Q_COND_SCORE = 0x10,
            RECORD_Q_COND_MAX = 0x11
        }

        //查询人员总数
        public struct T_PersonTotal
        {
            /// <summary>
            /// Two Int32 counts at offsets 0 and 4 and 120 reserved bytes: 128 bytes.
            /// </summary>
            public Int32 uiPersonNum;			///< 人员数量
            public Int32 uiFaceNum;			///< 人脸数量
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
            public Byte[] acReserved;	        ///< 保留
        }

        //查询人员详情
        public struct T_PersonQuery
        {
            /// <summary>
            /// Six UInt32 at 0 to 23, acPersonId 24 to 59, acName 60 to 79, uiIcNum 80, four UInt32
            /// time bounds 84 to 99, then 62 reserved bytes ending at 161, rounded to 164.
            /// </summary>
            public Int32 niType;				///< 人员类型
            public UInt32 uiPageIndex;		///< 页码
            public UInt32 uiPageSize;		///< 页内记录数
            public UInt32 uiImgFlag;			///< 是否返回照片
            public UInt32 uiReserved;		///< 保留
            public UInt32 uiCondFlag;		///< E_PersonQueryCond
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PERSON_ID_LEN)]
            public Byte[] acPersonId;		///< 人员ID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN)]
            public Byte[] acName;			///< 人员姓名
            public UInt32 uiIcNum;				///< 卡号
            public UInt32 uiEEndTimeStart;	///< 失效时间区间，起始
            public UInt32 uiEEndTimeEnd;		///< 失效时间区间，结束
            public UInt32 uiEStartTimeStart;	///< 生效时间区间，起始
            public UInt32 uiEStartTimeEnd;	///< 生效时间区间，结束
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 62)]
            public Byte[] acReserved;			///< 保留
        }

        /// <summary>
        /// Single-bit values combine with OR; a search by name and card number sets 0x02|0x04 =
        /// 0x06.
        /// </summary>
        public enum E_PersonQueryCond : System.Int32
        {
            PERSON_Q_COND_UNKNOW = 0x00,
            PERSON_Q_COND_ID = 0x01,
            PERSON_Q_COND_NAME = 0x02,
            PERSON_Q_COND_IC = 0x04,
            PERSON_Q_COND_EET = 0x08,
            PERSON_Q_COND_EST = 0x10,
            PERSON_Q_COND_MAX = 0x11
        }

        //人员详情，结构
        public struct T_PersonQueryRsp
        {
            /// <summary>
            /// Four UInt32 fields, the pointer at offset 16 and 64 reserved bytes: 84 bytes in a
            /// 32-bit process, 88 in a 64-bit one.
            /// </summary>
            public UInt32 uiRecordTotal;		///< 记录总数
            public UInt32 uiPageIndex;		///< 返回记录的当前页码
            public UInt32 uiPageSize;		///< 返回记录的页内记录数
            public UInt32 uiPersonNum;		///< 返回人员数量
            /// <summary>
            /// Native memory read through this struct; if it holds consecutive T_PersonRecordNode
            /// entries, each is Marshal.SizeOf(typeof(T_PersonRecordNode)) bytes, 404 or 408
            /// depending on the process bitness, and uiPersonNum of them would be read.
            /// </summary>
            public IntPtr ptPersonRecordTab;	///< 返回人员详情缓存大小为sizeof(T_PersonRecordNode)*192
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] acReserved;				///< 保留
        }

        /// <summary>
        /// T_PersonInfo is embedded inline at offset 4 and fills 360 bytes, so uiFaceNum is at 364
        /// and the pointer at 368; with 32 reserved bytes the node is 404 bytes in a 32-bit process
        /// and 408 in a 64-bit one.
        /// </summary>
        public struct T_PersonRecordNode
        {
            public UInt32 uiRecordNo;		///< 记录序号
            public T_PersonInfo tPersonInfo;	///< 人员信息
            public UInt32 uiFaceNum;			///< 人脸数量
            /// <summary>
            /// A raw address; nothing in this struct states who allocates or frees that memory, so
            /// copy the data out while it is valid.
            /// </summary>
            public IntPtr ptFaceBinInfo;		///< 人脸特征绑定信息缓存地址
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] acReserved;	        ///<保留
        }

        /// <summary>
        /// 36 + 256 + 32 = 324 bytes with no pointers, so the size is the same in both process
        /// types; the path is stored as raw bytes encoded by the caller.
        /// </summary>
        public struct T_FacePathInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = FACE_ID_LEN)]
            public Byte[] acFaceID;			    ///< 人脸ID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public Byte[] acImagePath;		    ///< 图片路径（建议使用全路径）
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] acReserved;   			///< 保留
        }

        //图片注册
        //登记人脸信息
        public struct T_FaceRegBinInfo
        {
            /// <summary>
            /// In a 32-bit process the 3 entries of 76 bytes follow the ID directly: 36 + 228 + 64
            /// = 328 bytes. In a 64-bit process they need 8-byte alignment, so the ID is padded to
            /// 40 and the total is 40 + 240 + 64 = 344.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PERSON_ID_LEN)]
            public Byte[] acPersonId;		    ///< 人员ID
            /// <summary>
            /// Must be new T_FaceBinInfo[3], and each entry needs its own acFaceID and acReserved
            /// arrays of the right length before marshaling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public T_FaceBinInfo[] atFaceBinInfo;		///< 人脸图片信息
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] acReserved;				///< 保留
        }

        /// <summary>
        /// No pointers inside, so 36 + 3 × 324 + 64 = 1072 bytes regardless of bitness; each of the
        /// three T_FacePathInfo entries needs its own three arrays allocated.
        /// </summary>
        public struct T_FaceRegPathInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PERSON_ID_LEN)]
            public Byte[] acPersonId;		    ///< 人员ID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public T_FacePathInfo[] atFacePathInfo;		///< 人脸图片信息
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] acReserved;				///< 保留
        }

        //图片更新（type == I) 正常运行模式
        public struct T_FaceRegSnapOpt
        {
            /// <summary>
            /// One mode byte and 127 reserved bytes: 128 bytes.
            /// </summary>
            public Byte ucType;				            ///< 抓拍模式0定时 1 抓拍
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 127)]
            public Byte[] aucReserved;
        }

        //识别记录管理
        //下载识别记录
        public struct T_RecRecordNode
        {
            /// <summary>
            /// In a 32-bit process the pointers sit at 84 and 92 and the node is 356 bytes. In a
            /// 64-bit process each pointer is aligned to 8, adding 4 bytes of padding before each,
            /// so they sit at 88 and 104 and the node rounds to 376.
            /// </summary>
            public UInt32 uiRecordNo;		///< 记录序号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PERSON_ID_LEN)]
            public Byte[] acPersonId;		    ///< 人员ID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN)]
            public Byte[] acName;			    ///< 姓名
            public UInt32 uiPersonType;		///< 人员类型
            public UInt32 uiSnapTime;		    ///< 抓拍时间
            public UInt32 uiScore;			///< 验证相似度
            public UInt32 uiResult;			///< 验证结果 0验证失败 1验证成功
            public UInt32 uiVerifyType;		///< 验证类型 参考：E_UserVerifyType
            public UInt32 uiImageLen;		    ///< abImage图像数据长度
            /// <summary>
            /// Both image fields are raw addresses paired with their lengths; copy uiImageLen or
            /// uiRegImgLen bytes out with Marshal.Copy rather than holding on to the addresses.
            /// </summary>
            public IntPtr ptImageBuff;		///< 数据存储地址缓存大小：JPEG格式图片
            public UInt32 uiRegImgLen;		///< acRegImg登记图像长度
            public IntPtr ptRegImgBuff;		///< 登记照存储缓存大小：480x640x3
            public UInt32 uiPassTimeValid;	//通行时间合法
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Byte[] bodyTemperature;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 248)]
            public Byte[] acReserved;          //保留
        }

        //查询记录
        public struct T_RecordQuery
        {
            /// <summary>
            /// Five UInt32 at 0 to 19, acPersonId 20 to 55, acName 56 to 75, five more UInt32 at 76
            /// to 95 and 40 reserved bytes: 136 bytes with no padding.
            /// </summary>
            public UInt32 uiPageIndex;		///< 页码
            public UInt32 uiPageSize;		///< 页内记录数
            public UInt32 uiImageFlag;		///< 图片返回控制
            public UInt32 uiRegImgFlag;		///< 登记照返回控制
            public UInt32 uiRecordConFlag;	///< 包含查询条件的标志位 E_RecordQueryCond
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PERSON_ID_LEN)]
            public Byte[] acPersonId;		    ///< 人员ID
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN)]
            public Byte[] acName;			///< 姓名
            public UInt32 uiIcNum;			///< 卡号
            public UInt32 uiRecordStartTime;	///< 记录时间区间，起始时间
            public UInt32 uiRecordEndTime;	///< 记录时间区间，结束时间
            public UInt32 uiScoreMin;		///< 相似度范围，最小值 范围0~100
            public UInt32 uiScoreMax;		///< 相似度范围，最大值 范围0~100
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public Byte[] acReserved;			///< 保留
        }

        //返回记录详情
        public struct T_RecordQueryRsp
        {
            /// <summary>
            /// Four UInt32 fields, the pointer at offset 16, then 48 reserved bytes: 68 bytes in a
            /// 32-bit process and 72 in a 64-bit one.
            /// </summary>
            public UInt32 uiRecordTotal;		///< 记录总数
            public UInt32 uiPageIndex;		///< 返回记录的当前页码
            public UInt32 uiPageSize;		///< 返回记录的页内记录数
            public UInt32 uiRecRecordNum;		///< 返回记录数量
            public IntPtr ptRecRecordTab;		///< 返回记录缓存大小为sizeof(T_RecRecordNode)*192
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public Byte[] acReserved;				///< 保留
        }

        //身份证数据
        public struct T_IDCardInfo
        {
            /// <summary>
            /// Every text field is a fixed-width byte array, and the widths differ field by field,
            /// so decoding and trimming are up to the reader.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Byte[] acName;				///< 姓名
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public Byte[] acNation;				///< 民族
            // 性别代码：1.男 2.女 9.未说明 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] szGender;				///< 性别
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Byte[] acBirthDay;			///< 出生日期
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public Byte[] acUsefulLife;			///< 有效期限
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
            public Byte[] acIssuingOrgan;		///< 签发机关
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Byte[] szIDNum;			    ///< 身份证号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 106)]
            public Byte[] szAddress;			///< 住址
            /// <summary>
            /// The eight text fields before it total 241 bytes; an Int64 is aligned to 8, so 7
            /// padding bytes are inserted and this field sits at offset 248.
            /// </summary>
            public Int64 ulCreateTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] ucDeviceKey;           ///< 当没有转换成base64字符串的时候，需要使用该项
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] ucId;                    ///< 当没有转换成base64字符串的时候，需要使用该项
            public Int32 uiImgLen;
            /// <summary>
            /// Read uiImgLen bytes from this address while it is valid; the length is signed here,
            /// so check it is not negative before using it as a copy count.
            /// </summary>
            public IntPtr ptImageBuff;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
            public Byte[] acReserved;            ///<预留字段
        }

        //港澳通行证 (港澳台通行证）
        public struct T_HKANDMACardInfo
        {
            /// <summary>
            /// The thirteen byte arrays add to 301 bytes, so 3 padding bytes come before uiImgLen
            /// to give it 4-byte alignment at offset 304.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public Byte[] szName;		///< 姓名
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] szGender;		///< 性别
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Byte[] szReserved1;	///< 保留
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public Byte[] szBirthday;		///< 出生日期
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 106)]
            public Byte[] szAddress;		///< 住址
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public Byte[] szID;			///< ID号，目前就一个号码

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szMaker;		///< 发证机关
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public Byte[] szStartDate;	///< 起始日期，不一定有内容
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public Byte[] szEndDate;		///< 结束日期
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public Byte[] szPassNumber;	///< 通行证号码
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Byte[] szLssueTimes;	///< 签发次数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] szReserved2;	///< 保留
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] szCardType;		///< 通行证类型
            public Int32 uiImgLen;			///< 照片信息长度
            public IntPtr ptImageBuff;		///< 照片信息
           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 58)]
            public Byte[] szReserved3;	    ///<保留
        }

        //出入境通行证数据
        public struct T_PRCardInfo
        {
            /// <summary>
            /// The eleven byte arrays add to 268 bytes, already a multiple of 4, so uiImgLen
            /// follows at offset 268 with no padding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120)]
            public Byte[] szEnglishName;		///< 姓名
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] szGender;		///< 性别
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szIDNumber;		///< 证件号码
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Byte[] szAreaCode;		///< 签发地区
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] szChineseName;	///< 中文姓名
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public Byte[] szStartDate;		///< 起始日期
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public Byte[] szEndDate;		///< 结束日期
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public Byte[] szBirthday;		///< 出生日期
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] szVersionNumber;	///< 版本号码
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Byte[] szOfficeNumber;	///< 办证机关
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] szCardType;		///< 证件类型
            public Int32 uiImgLen;			///< 照片信息长度
            public IntPtr ptImageBuff;		///< 照片信息
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 59)]
            public Byte[] acReserved;	        ///<预留字段
        }

        //图片数据结构
        //result == 1 && VERIFY_IDCARD_FACE_LIST == verifytype 为执法人员
        //result == 1 && uiScore == 0 为黑名单

        public struct T_ImageDataInfo
        {
            /// <summary>
            /// All three card structs are embedded inline every time, so each record carries the
            /// full size of T_IDCardInfo, T_HKANDMACardInfo and T_PRCardInfo whichever one
            /// ucCertificatesType selects.
            /// </summary>
            public UInt16 usWidth;			///< 原始图片宽
            public UInt16 usHeight;			///< 原始图片高
            /// <summary>
            /// Four UInt16 values, 8 bytes; when building this struct on the managed side it must
            /// be new UInt16[4].
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] usFaceBox;   ///< 人脸框坐标 x0 y0 x1 y1
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PERSON_ID_LEN)]
            public Byte[] acPersonId;    ///< 核验通过的人ID号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN)]
            public Byte[] acName;			///< 姓名
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szIdCardNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Byte[] szIDNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Byte[] acSnapTime;		///< 抓拍时间
            public Byte ucPersonType;	///< 人员类型
            public Byte ucScore;			///< 验证相似度
            public Byte ucResult;		///< 验证结果 0验证失败 1验证成功
            public Byte ucSnapType;      ///< 图片比对方式类型 E_SnapType
            public Byte ucPassTimeValid; ///< 通行时间合法
            public Byte ucDirection;     ///< 通行方向,0:进入 1：离开
            /// <summary>
            /// Copy the snapshot with Marshal.Copy(ptImageBuff, buffer, 0, uiImgLen) while the
            /// address is valid; uiRegImgLen and ptRegImageBuff pair up the same way.
            /// </summary>
            public Int32 uiImgLen;		///< 数据长度
            public IntPtr ptImageBuff;	///< 抓拍照缓存大小：512K（JPEG图像数据）
            public Int32 uiRegImgLen;	///< 登记照长度
            public IntPtr ptRegImageBuff;	///< 登记照缓存大小：256K （JPEG图像数据）
            public Byte ucCertificatesType;   ///< 证件类型 参考：E_CerType枚举
            public Byte ucRecordType;   ///((0)Default(1)MonitorTime(2)OutOfLine)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] acReserved1;        ///< 保留
            //此处用户携带的数据可能是下面几类数据的一个
            public T_IDCardInfo tIDCardInfo;                ///< 身份证信息 ucCertificatesType == 0
            public T_HKANDMACardInfo tHKANDMACardInfo;      ///< 港澳台证件信息 ucCertificatesType == 3
            public T_PRCardInfo tPRCardInfo;                ///< 台湾通行证信息 ucCertificatesType == 2
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Byte[] bodyTemperature;
            public Byte ucFirstPush;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 503)]
            public Byte[] acReserved2;			///< 预留
        }

        //抓拍用户信息
        public struct T_ImageUserInfo
        {
            /// <summary>
            /// usWidth and usHeight at 0 to 3, usFaceBox 4 to 11, acPersonId 12 to 47, acName 48 to
            /// 67 and acSnapTime 68 to 85.
            /// </summary>
            public UInt16 usWidth;
            public UInt16 usHeight;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] usFaceBox;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = PERSON_ID_LEN)]
            public Byte[] acPersonId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NAME_LEN)]
            public Byte[] acName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public Byte[] acSnapTime;
            /// <summary>
            /// The snap time ends at offset 86, so 2 padding bytes align this Int32 at offset 88.
            /// </summary>
            public Int32 uiUserId;
            public Byte ucSnapType;
            public Byte ucPersonType;
            public Byte ucScore;
            public Byte ucResult;
            public Byte ucVerifyType;
            public Byte ucDirection;
            public Byte ucPassTimeValid;
            public Byte ucReserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] FaceId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szIdCardNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] szUserCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Byte[] szIDNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 172)]
            public Byte[] acReserved;
        }

        //抓拍图片信息
        public struct T_PicInfo
        {
            /// <summary>
            /// Two lengths and two addresses: 16 bytes in a 32-bit process; in a 64-bit one the
            /// pointers sit at 8 and 16 and the struct is 24 bytes. Each length goes with its own
            /// buffer.
            /// </summary>
            public UInt32 uiPanoramaPicLen;
            public UInt32 uiFacePicLen;
            public IntPtr ptPanoramaPicBuff;
            public IntPtr ptFacePicBuff;
        }

        //接收网络消息
        public struct T_RcvMsg
        {
            /// <summary>
            /// uiFlag at 0, the 6 MAC bytes and 64 adapter-name bytes at 4 to 73, then four 64-byte
            /// text fields from 80 to 335.
            /// </summary>
            public UInt32 uiFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Byte[] aucDstMACAdd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] aucAdapterName;
            /// <summary>
            /// The two byte arrays end at offset 74, so 2 padding bytes align this UInt32 at 76.
            /// </summary>
            public UInt32 uiAdapterSubMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] ancDevType;				///< 设备型号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] ancSerialNum;			///< 序列号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] ancAppVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VERSION_NAME_LEN)]
            public Byte[] ancDSPVersion; //算法版本
            /// <summary>
            /// Embedded inline at offset 336 and taking 40 bytes; T_MACSetup follows at 376, and
            /// the struct rounds to 388 bytes.
            /// </summary>
            public T_NetSetup tNetSetup;			///< 网络配置，已使用 
            public T_MACSetup tMacSetup;			///< MAC配置
        }

        //相机端口上下行状态
        public struct T_RegState
        {
            /// <summary>
            /// One state byte and 31 reserved bytes: 32 bytes.
            /// </summary>
            public Byte ucRegState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
            public Byte[] acReserved;				///< 保留
        }

        //设备搜索
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 FQfnFindDeviceCallback(ref T_RcvMsg ptFindDevice, IntPtr obj);
        /// <summary>
        /// The delegate is passed on as is and no reference to it is kept here, so the caller must
        /// hold it, for example in a static field, for as long as native code may invoke it;
        /// otherwise the garbage collector can reclaim it. obj is forwarded untouched, and a
        /// GCHandle.ToIntPtr value is one way to reach a managed object from inside the callback.
        /// </summary>
        public static Int32 Qfn_FindDeviceEx(FQfnFindDeviceCallback fCb, IntPtr obj)
        {
            // Environment.Is64BitProcess describes the running process, not the operating system:
            // a 32-bit process on 64-bit Windows takes the QYFaceSDK32 branch.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_FindDeviceEx(fCb, obj);
            }
            else
            {
                return QYFaceSDK32.Qfn_FindDeviceEx(fCb, obj);
            }
        }

        //修改设备IP
        public static Int32 Qfn_ModifyDeviceIpByMac(String strMac, String strIp,String strMaskAddress) 
        {
            // All three strings are forwarded without checking; their expected formats are decided
            // by the callee, and null is not rejected here.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_ModifyDeviceIpByMac(strMac, strIp,strMaskAddress);
            }
            else
            {
                return QYFaceSDK32.Qfn_ModifyDeviceIpByMac(strMac, strIp,strMaskAddress);
            }
        }
        //SDK相关函数
        // SDK 库初始化
        //Int32 CALLBACK Qfn_Init(void);
        public static Int32 Qfn_Init()
        {
            // Starts at -1, the value of DC_UNDEFINED_ERROR, and is returned unchanged if the
            // native call throws.
            Int32 iRet = -1;
            // The try covers only the dispatch, so any exception from either branch is turned into
            // a logged message and the -1 result.
            try
            {
                if (Environment.Is64BitProcess)
                {
                    iRet = QYFaceSDK64.Qfn_Init();
                }
                else
                {
                    iRet = QYFaceSDK32.Qfn_Init();
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; callers see only the return code, and the message
                // goes to LogHelper.Trace.
                LogHelper.Trace("func Qfn_Init Err:" + ex.Message);
            }
            // Holds the native result when the call completed, or -1 when it threw.
            return iRet;

        }
        /// <summary>
        /// Unlike Qfn_Init there is no try/catch, so any exception from the dispatched call
        /// propagates to whoever invokes this method, including through the SDKManager
        /// registration.
        /// </summary>
        public static void Qfn_UNinit()
        {
            if (Environment.Is64BitProcess)
            {
                QYFaceSDK64.Qfn_UNinit();
            }
            else
            {
                QYFaceSDK32.Qfn_UNinit();
            }

        }

        /// <summary>
        /// Runs once before the first static method call. Catching everything keeps an exception
        /// from escaping the type initializer, which would otherwise surface as
        /// TypeInitializationException and make every later use of the class fail.
        /// </summary>
        static QYFaceSDK()
        {
            try
            {
                // The return code is discarded; a failed initialization shows up only in the log
                // written by Qfn_Init itself.
                Qfn_Init();
                // Registration happens after the init attempt and whether or not it succeeded,
                // handing the method group Qfn_UNinit to RegisterSDK under the name "QYFaceSDK".
                Weighing.SDKManager.Instance.RegisterSDK("QYFaceSDK", Qfn_UNinit);
            }
            catch (Exception ex)
            {
                // Qfn_Init handles exceptions from its own call, so this catch mainly guards
                // SDKManager.Instance and RegisterSDK; the log text is the same in both cases.
                LogHelper.Trace("func Qfn_Init Err:" + ex.Message);
            }
        }

        //相机接入和断开管理
        //用于添加一个相机
        //Int32 CALLBACK Qfn_AddCamera(char * ptIp);
        public static Int32 Qfn_AddCamera(String ptIp)
        {
            // The Int32 returned is passed through unchanged; the other wrappers all take an Int32
            // tHandle and forward it the same way.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_AddCamera(ptIp);
            }
            else
            {
                return QYFaceSDK32.Qfn_AddCamera(ptIp);
            }

        }

        //用于删除一个相机
        //Int32 CALLBACK Qfn_DelCamera(int tHandle);
        public static Int32 Qfn_DelCamera(Int32 tHandle)
        {
            // The handle is forwarded without any check; an unknown handle is left to the callee
            // to report, for example as DC_HANDLE_INVALID.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_DelCamera(tHandle);
            }
            else
            {
                return QYFaceSDK32.Qfn_DelCamera(tHandle);
            }

        }
        //用于连接一个相机
        //Int32 CALLBACK Qfn_ConnCamera(int tHandle, UInt16 usPort, UInt16 usTimeout);
        public static Int32 Qfn_ConnCamera(Int32 tHandle, UInt16 usPort, UInt16 usTimeout)
        {
            // Both values are UInt16, so the largest port and timeout that can be passed is 65535;
            // their units are decided by the callee.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_ConnCamera(tHandle, usPort, usTimeout);
            }
            else
            {
                return QYFaceSDK32.Qfn_ConnCamera(tHandle, usPort, usTimeout);
            }
        }
        //用于断开一个相机 
        //Int32 CALLBACK Qfn_DisConnCamera(int tHandle);
        public static Int32 Qfn_DisConnCamera(Int32 tHandle)
        {
            // Takes the same Int32 handle as the connect call and forwards it unchanged.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_DisConnCamera(tHandle);
            }
            else
            {
                return QYFaceSDK32.Qfn_DisConnCamera(tHandle);
            }

        }

        //相机视频播放和录制
        //开始视频:nStreamType=0主码流 1=子码流(目前都返回0)
        //Int32 CALLBACK Qfn_StartVideo(int tHandle, int niStreamType, HWND hWnd)
        public static Int32 Qfn_StartVideo(Int32 tHandle, Int32 niStreamType, IntPtr hWnd)
        {
            // hWnd is a raw window handle passed as an IntPtr, so nothing here keeps the window
            // alive; niStreamType is not range-checked.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_StartVideo(tHandle, niStreamType, hWnd);
            }
            else
            {
                return QYFaceSDK32.Qfn_StartVideo(tHandle, niStreamType, hWnd);
            }

        }
        //停止视频 
        //Int32 CALLBACK Qfn_StopVideo(int tHandle); 
        public static Int32 Qfn_StopVideo(Int32 tHandle)
        {
            // Only the handle is forwarded; there is no record here of whether video was started.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_StopVideo(tHandle);
            }
            else
            {
                return QYFaceSDK32.Qfn_StopVideo(tHandle);
            }

        }
        //开始录制视频文件过期将会被删除
        //Int32 CALLBACK Qfn_StartRecord(int tHandle, char * strFile, int nSectionTime);
        public static Int32 Qfn_StartRecord(Int32 tHandle, String strFile, Int32 nSectionTime)
        {
            // The file path and nSectionTime are forwarded as given; no path or range validation
            // happens on the managed side.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_StartRecord(tHandle, strFile, nSectionTime);
            }
            else
            {
                return QYFaceSDK32.Qfn_StartRecord(tHandle, strFile, nSectionTime);
            }

        }
        //Int32 CALLBACK Qfn_StopRecord(int tHandle);
        public static Int32 Qfn_StopRecord(Int32 tHandle)
        {
            // Forwards the handle only, mirroring the start call above.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_StopRecord(tHandle);
            }
            else
            {
                return QYFaceSDK32.Qfn_StopRecord(tHandle);
            }

        }
        //存储成Jpg或者bmp图片
        //Int32 CALLBACK Qfn_SaveJpgFile(int tHandle, char * strJpgFile);
        public static Int32 Qfn_SaveJpgFile(Int32 tHandle, String strJpgFile)
        {
            // The file name string is forwarded as is; whether the directory exists is not checked
            // here.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SaveJpgFile(tHandle, strJpgFile);
            }
            else
            {
                return QYFaceSDK32.Qfn_SaveJpgFile(tHandle, strJpgFile);
            }

        }
        //Int32 CALLBACK Qfn_SaveBmpFile(int tHandle, char * strBmpFile);
        public static Int32 Qfn_SaveBmpFile(Int32 tHandle, String strBmpFile)
        {
            // Same dispatch as the JPEG variant with a different target method.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SaveBmpFile(tHandle, strBmpFile);
            }
            else
            {
                return QYFaceSDK32.Qfn_SaveBmpFile(tHandle, strBmpFile);
            }
        }

        //IMAGE SDK接口定义
        // 查看SDK版本
        ////Int32 CALLBACK Qfn_GetSdkVersion(char[] szVersion, int* ptLen);
        public static Int32 Qfn_GetSdkVersion([MarshalAs(UnmanagedType.LPStr)] StringBuilder szVersion, ref Int32 ptLen)
        {
            // The StringBuilder is handed on as is, so allocate it with enough capacity for the
            // text; ptLen is passed by ref, so the callee can read the value the caller sets and
            // overwrite it.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_GetSdkVersion(szVersion, ref ptLen);
            }
            else
            {
                return QYFaceSDK32.Qfn_GetSdkVersion(szVersion, ref ptLen);
            }
        }
        //帧信息结构体

        [StructLayout(LayoutKind.Sequential)]
        public struct T_FrameInfo
        {
            /// <summary>
            /// Four UInt32 fields and no arrays, 16 bytes; the explicit Sequential attribute gives
            /// the same layout a struct already has by default.
            /// </summary>
            public UInt32 uiFrameId;
            public UInt32 uiTimeStamp;
            public UInt32 uiEncSize;
            public UInt32 uiFrameType;
        }

        //触发一次抓拍 

        //Int32 CALLBACK Qfn_ImageSnap(int tHandle, T_FrameInfo* ptImageSnap);
        public static Int32 Qfn_ImageSnap(Int32 tHandle, ref T_FrameInfo ptImageSnap)
        {
            // The frame info is passed by ref, so what the callee writes into it ends up in the
            // caller's variable.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_ImageSnap(tHandle, ref ptImageSnap);
            }
            else
            {
                return QYFaceSDK32.Qfn_ImageSnap(tHandle, ref ptImageSnap);
            }

        }

        //SDK 内部调用，控制门禁机 
        public static Int32 Qfn_GateSetup(Int32 tHandle, ref T_ControlGate ptControlGate)
        {
            // Build T_ControlGate with its 3-byte reserved array before calling; the struct is
            // passed by ref.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_GateSetup(tHandle, ref ptControlGate);
            }
            else
            {
                return QYFaceSDK32.Qfn_GateSetup(tHandle, ref ptControlGate);
            }

        }

        //注册完整图片回调 
        //typedef Int32(CALLBACK * FGetImageCB)(int tHandle, const T_ImageUserInfo* tImageInfo, const T_PicInfo* tPicInfo);
        //函数申明
        //Int32 CALLBACK Qfn_RegImageRecv(void* ptRegImageRecv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 FGetImageCB(Int32 tHandle, ref T_ImageUserInfo tImageInfo, ref T_PicInfo tPicInfo);

        /// <summary>
        /// This form takes no handle and no context pointer, unlike Qfn_RegImageRecvEx; the same
        /// delegate-lifetime rule applies.
        /// </summary>
        public static Int32 Qfn_RegImageRecv(FGetImageCB fCb)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RegImageRecv(fCb);
            }
            else
            {
                return QYFaceSDK32.Qfn_RegImageRecv(fCb);
            }
        }

        //typedef Int32(CALLBACK * FGetImageCBEx)(int tHandle, T_ImageUserInfo* tImageInfo, T_PicInfo* tPicInfo, void* obj);
        //Int32 CALLBACK Qfn_RegImageRecvEx(int tHandle, FGetImageCBEx ptRegImageRecv, void* obj);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 FGetImageCBEx(Int32 tHandle, ref T_ImageUserInfo tImageInfo, ref T_PicInfo tPicInfo, IntPtr obj);

        /// <summary>
        /// The IntPtr fields of T_PicInfo received in the callback still point at native memory, so
        /// copy the image bytes out before the callback returns.
        /// </summary>
        public static Int32 Qfn_RegImageRecvEx(Int32 tHandle, FGetImageCBEx fCb, IntPtr obj)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RegImageRecvEx(tHandle, fCb, obj);
            }
            else
            {
                return QYFaceSDK32.Qfn_RegImageRecvEx(tHandle, fCb, obj);
            }
        }



        //Int32 CALLBACK Qfn_SaveImageToJpeg(int tHandle, unsigned char* ucPathNmme); 
        public static Int32 Qfn_SaveImageToJpeg(Int32 tHandle, String ucPathNmme)
        {
            // The path string is forwarded unchanged; the parameter name is used as it stands.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SaveImageToJpeg(tHandle, ucPathNmme);
            }
            else
            {
                return QYFaceSDK32.Qfn_SaveImageToJpeg(tHandle, ucPathNmme);
            }
        }

        //DataSDK接口定义
        //typedef Int32(CALLBACK *FGetReportCBEx)(int tHandle, unsigned char ucType, void * ptMessage, void* pUserData);
        //Int32 CALLBACK Qfn_RegReportMessEx(int tHandle, FGetReportCBEx ptRegReportMess, void* obj);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 FGetReportCBEx(Int32 tHandle, Byte ucType, IntPtr ptMessage, IntPtr pUserData);
        /// <summary>
        /// ptMessage is untyped, so the callback has to pick how to read it from ucType; pUserData
        /// receives whatever IntPtr the caller chose.
        /// </summary>
        public static Int32 Qfn_RegReportMessEx(Int32 tHandle, FGetReportCBEx fCb, IntPtr obj)
        {

            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RegReportMessEx(tHandle, fCb, obj);
            }
            else
            {
                return QYFaceSDK32.Qfn_RegReportMessEx(tHandle, fCb, obj);
            }
        }

        //Int32 CALLBACK Qfn_SetSynTimePeriod(UInt16 usSecTime);
        public static Int32 Qfn_SetSynTimePeriod(UInt16 usSecTime)
        {
            // No handle is taken, and the period is a UInt16, so 65535 is the largest value that
            // can be passed.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SetSynTimePeriod(usSecTime);
            }
            else
            {
                return QYFaceSDK32.Qfn_SetSynTimePeriod(usSecTime);
            }
        }

        //IO SDK接口定义

        //透传接口
        // Int32 CALLBACK Qfn_TransRS485DataEx(int tHandle, unsigned char ucRs485Id, const char * pRS485Data, UInt16 usDatalen);
        public static Int32 Qfn_TransRS485DataEx(Int32 tHandle, Byte ucRs485Id, String pRS485Data, UInt16 usDatalen)
        {
            // The string and its length are forwarded as separate arguments, so the caller must
            // keep usDatalen consistent with the data; the length here is a UInt16.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_TransRS485DataEx(tHandle, ucRs485Id, pRS485Data, usDatalen);
            }
            else
            {
                return QYFaceSDK32.Qfn_TransRS485DataEx(tHandle, ucRs485Id, pRS485Data, usDatalen);
            }
        }
        //Int32 CALLBACK Qfn_TransRS485HexDataEx(int tHandle, unsigned char ucRs485Id, const char * pRS485Data, UInt32 iDatalen);
        public static Int32 Qfn_TransRS485HexDataEx(Int32 tHandle, Byte ucRs485Id, String pRS485Data, UInt32 iDatalen)
        {
            // Same shape as the previous wrapper but the length is a UInt32, allowing values above
            // 65535.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_TransRS485HexDataEx(tHandle, ucRs485Id, pRS485Data, iDatalen);
            }
            else
            {
                return QYFaceSDK32.Qfn_TransRS485HexDataEx(tHandle, ucRs485Id, pRS485Data, iDatalen);
            }
        }
        //Int32 CALLBACK Qfn_ReadRS485Data(int tHandle, T_RS485Data *ptRS485Data);
        public static Int32 Qfn_ReadRS485Data(Int32 tHandle, ref T_RS485Data ptRS485Data)
        {
            // T_RS485Data always needs a data array of exactly 1024 bytes, even for short
            // transfers, because the struct has a fixed 1028-byte layout.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_ReadRS485Data(tHandle, ref ptRS485Data);
            }
            else
            {
                return QYFaceSDK32.Qfn_ReadRS485Data(tHandle, ref ptRS485Data);
            }
        }

        //IO状态读取
        //Int32 CALLBACK Qfn_ReadGPIOState(int tHandle, unsigned char ucIndex, unsigned char *pucValue);
        public static Int32 Qfn_ReadGPIOState(Int32 tHandle, Byte ucIndex, ref Byte pucValue)
        {
            // pucValue is passed by ref, so its value on entry also reaches the callee and any
            // value written back replaces it.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_ReadGPIOState(tHandle, ucIndex, ref pucValue);
            }
            else
            {
                return QYFaceSDK32.Qfn_ReadGPIOState(tHandle, ucIndex, ref pucValue);
            }
        }

        //IO状态输出
        //Int32 CALLBACK Qfn_WriteGPIOState(int tHandle, unsigned char ucIndex, unsigned char ucValue);
        public static Int32 Qfn_WriteGPIOState(Int32 tHandle, Byte ucIndex, Byte ucValue)
        {
            // Index and value are single bytes forwarded without validation.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_WriteGPIOState(tHandle, ucIndex, ucValue);
            }
            else
            {
                return QYFaceSDK32.Qfn_WriteGPIOState(tHandle, ucIndex, ucValue);

            }
        }


        //上下行状态函数回调注册
        //typedef Int32(CALLBACK *QFN_CONTROLCALLBACKEx)(int tHandle, unsigned char ucCtrlConnState, void* obj);
        //Int32 CALLBACK Qfn_SetControlCallBackEx(int tHandle, QFN_CONTROLCALLBACKEx fCb, void* obj);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 QFN_CONTROLCALLBACKEx(Int32 tHandle, Byte ucCtrlConnState, IntPtr obj);
        /// <summary>
        /// Another callback registration: keep the delegate instance referenced for as long as it
        /// may be called.
        /// </summary>
        public static Int32 Qfn_SetControlCallBackEx(Int32 tHandle, QFN_CONTROLCALLBACKEx fCb, IntPtr obj)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SetControlCallBackEx(tHandle, fCb, obj);
            }
            else
            {
                return QYFaceSDK32.Qfn_SetControlCallBackEx(tHandle, fCb, obj);

            }
        }

        //查询开关量配置功能
        //Int32 CALLBACK Qfn_QueryIOState(int tHandle, T_QueryIOState *ptQueryIOState);
        public static Int32 Qfn_QueryIOState(Int32 tHandle, ref T_QueryIOState ptQueryIOState)
        {
            // T_QueryIOState needs its 8-byte reserved array allocated before the call.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryIOState(tHandle, ref ptQueryIOState);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryIOState(tHandle, ref ptQueryIOState);
            }
        }

        //提示：
        //1.此接口需提前关闭实时抓拍推送模式，设置为“无需全景图猜”
        //2.选择点击拍摄后，根据返回状态提示用户选择正确和错误的照片
        //3.若拍摄照片无人脸数据，此接口无返回值，导致前台无推送消息
        //Int32 CALLBACK Qfn_FaceRegSnapOpt(int tHandle, T_FaceRegSnapOpt *ptFaceRegSnapOpt);
        public static Int32 Qfn_FaceRegSnapOpt(Int32 tHandle, ref T_FaceRegSnapOpt ptFaceRegSnapOpt)
        {
            // T_FaceRegSnapOpt is 128 bytes and needs new Byte[127] for its reserved field.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_FaceRegSnapOpt(tHandle, ref ptFaceRegSnapOpt);
            }
            else
            {
                return QYFaceSDK32.Qfn_FaceRegSnapOpt(tHandle, ref ptFaceRegSnapOpt);
            }
        }



        //设备重启
        //Int32 CALLBACK Qfn_RebootCamera(int tHandle);
        public static Int32 Qfn_RebootCamera(Int32 tHandle)
        {
            // Only the handle is forwarded; no wait or reconnect is performed here.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RebootCamera(tHandle);
            }
            else
            {
                return QYFaceSDK32.Qfn_RebootCamera(tHandle);

            }
        }

        //时间设置
        //Int32 CALLBACK Qfn_TimeSetup(int tHandle, T_DCTimeSetup* ptTimeSetup);
        public static Int32 Qfn_TimeSetup(Int32 tHandle, ref T_DCTimeSetup ptTimeSetup)
        {
            // When filling T_DCTimeSetup from a DateTime, usYear holds the full year as a UInt16
            // and each other part is one byte; aucReserved must be a 2-byte array.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_TimeSetup(tHandle, ref ptTimeSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_TimeSetup(tHandle, ref ptTimeSetup);
            }

        }
        //设备时间查询
        //Int32 CALLBACK Qfn_QueryTimeSetup(int tHandle, T_DCTimeSetup *ptTimeSetup);
        public static Int32 Qfn_QueryTimeSetup(Int32 tHandle, ref T_DCTimeSetup ptTimeSetup)
        {
            // Passed by ref; a value written by the callee is visible in the caller's
            // T_DCTimeSetup afterwards.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryTimeSetup(tHandle, ref ptTimeSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryTimeSetup(tHandle, ref ptTimeSetup);
            }
        }

        //SNTP设置
        //IP类型，IP地址，时区设置
        //Int32 CALLBACK Qfn_SntpSetup(int tHandle, T_SNTPSetup*ptSntpSetup);
        public static Int32 Qfn_SntpSetup(Int32 tHandle, ref T_SNTPSetup ptSntpSetup)
        {
            // The server name goes into the 64-byte szSNTPServer as raw bytes, and ucReserved must
            // be a 3-byte array.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SntpSetup(tHandle, ref ptSntpSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_SntpSetup(tHandle, ref ptSntpSetup);
            }

        }
        //SNTP配置，查询
        //IP，端口 
        //Int32 CALLBACK Qfn_QuerySntpSetup(int tHandle, T_SNTPSetup *ptSntpSetup);
        public static Int32 Qfn_QuerySntpSetup(Int32 tHandle, ref T_SNTPSetup ptSntpSetup)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QuerySntpSetup(tHandle, ref ptSntpSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_QuerySntpSetup(tHandle, ref ptSntpSetup);
            }
        }

        //Int32 CALLBACK Qfn_NETSetup(int tHandle, T_NetSetup * ptNetSetup);
        public static Int32 Qfn_NETSetup(Int32 tHandle, ref T_NetSetup ptNetSetup)
        {
            // Sends the 40-byte T_NetSetup by ref; aucReserved needs 3 bytes and szHostName 16.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_NETSetup(tHandle, ref ptNetSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_NETSetup(tHandle, ref ptNetSetup);
            }
        }
        //查询网络参数
        //Int32 CALLBACK Qfn_QueryNETSetup(int tHandle, T_NetSetup *ptNetSetup);
        public static Int32 Qfn_QueryNETSetup(Int32 tHandle, ref T_NetSetup ptNetSetup)
        {
            // Uses the same 40-byte struct as the set call, so a query result can be edited and
            // sent back with Qfn_NETSetup.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryNETSetup(tHandle, ref ptNetSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryNETSetup(tHandle, ref ptNetSetup);
            }
        }
        //查询MAC配置
        //Int32 CALLBACK Qfn_QueryMACSetup(int tHandle, T_MACSetup*ptMACSetup);
        public static Int32 Qfn_QueryMACSetup(Int32 tHandle, ref T_MACSetup ptMACSetup)
        {
            // T_MACSetup needs 3 reserved bytes and 6 address bytes allocated before the call.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryMACSetup(tHandle, ref ptMACSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryMACSetup(tHandle, ref ptMACSetup);
            }
        }
        //Int32 CALLBACK Qfn_DevInfoSetup(int tHandle, T_DevSetup*ptDevSetup);
        public static Int32 Qfn_DevInfoSetup(Int32 tHandle, ref T_DevSetup ptDevSetup)
        {
            // T_DevSetup has nine byte arrays, each of which must match its SizeConst before the
            // call.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_DevInfoSetup(tHandle, ref ptDevSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_DevInfoSetup(tHandle, ref ptDevSetup);
            }
        }
        //Int32 CALLBACK Qfn_QueryDevSetup(int tHandle, T_DevSetup*ptDevSetup);
        public static Int32 Qfn_QueryDevSetup(Int32 tHandle, ref T_DevSetup ptDevSetup)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryDevSetup(tHandle, ref ptDevSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryDevSetup(tHandle, ref ptDevSetup);
            }
        }


        //Int32 CALLBACK Qfn_RS485Setup(int tHandle, T_RS485Setup * ptRS485Setup);
        public static Int32 Qfn_RS485Setup(Int32 tHandle, ref T_RS485Setup ptRS485Setup)
        {
            // T_RS485Setup has no arrays, so a default-initialized struct marshals without extra
            // allocation.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RS485Setup(tHandle, ref ptRS485Setup);
            }
            else
            {
                return QYFaceSDK32.Qfn_RS485Setup(tHandle, ref ptRS485Setup);
            }
        }

        //查询串口配置
        //Int32 CALLBACK Qfn_QueryRS485Setup(int tHandle, T_RS485Setup *ptRS485Setup); 

        public static Int32 Qfn_QueryRS485Setup(Int32 tHandle, ref T_RS485Setup ptRS485Setup)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryRS485Setup(tHandle, ref ptRS485Setup);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryRS485Setup(tHandle, ref ptRS485Setup);
            }
        }
        //设备远程升级
        //Int32 CALLBACK Qfn_FileUpdate(int tHandle, T_UpdateSetup*ptUpdateSetup);
        public static Int32 Qfn_FileUpdate(Int32 tHandle, ref T_UpdateSetup ptUpdateSetup)
        {
            // T_UpdateSetup carries the path in a 256-byte array; progress can be followed through
            // Qfn_RegFileUpdateProgress.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_FileUpdate(tHandle, ref ptUpdateSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_FileUpdate(tHandle, ref ptUpdateSetup);
            }
        }

        //升级文件发送进度获取
        //typedef Int32(CALLBACK *QFN_FileSendProgress)(int tHandle, int nProgress, void *obj);
        //Int32 CALLBACK Qfn_RegFileUpdateProgress(int tHandle, QFN_FileSendProgress ptFileUpdatePro, void *obj);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 QFN_FileSendProgress(Int32 tHandle, Int32 nProgress, IntPtr obj);
        /// <summary>
        /// nProgress arrives as an Int32; the delegate has to stay referenced for the whole time
        /// progress reports may arrive.
        /// </summary>
        public static Int32 Qfn_RegFileUpdateProgress(Int32 tHandle, QFN_FileSendProgress fCb, IntPtr obj)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RegFileUpdateProgress(tHandle, fCb, obj);
            }
            else
            {
                return QYFaceSDK32.Qfn_RegFileUpdateProgress(tHandle, fCb, obj);
            }
        }

        //相机恢复出厂设置
        //Int32 CALLBACK Qfn_SetupRestore(int tHandle);
        public static Int32 Qfn_SetupRestore(Int32 tHandle)
        {
            // Only the handle is passed; nothing on the managed side is reset.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SetupRestore(tHandle);
            }
            else
            {
                return QYFaceSDK32.Qfn_SetupRestore(tHandle);
            }
        }
        //自动重启接口
        //Int32 CALLBACK Qfn_RebootTimeSetup(int tHandle, T_TimeReboot* ptTimeReboot);
        public static Int32 Qfn_RebootTimeSetup(Int32 tHandle, ref T_TimeReboot ptTimeReboot)
        {
            // T_TimeReboot holds no arrays, so it can be passed straight from new T_TimeReboot().
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RebootTimeSetup(tHandle, ref ptTimeReboot);
            }
            else
            {
                return QYFaceSDK32.Qfn_RebootTimeSetup(tHandle, ref ptTimeReboot);
            }
        }
        //自动重启查询
        //Int32 CALLBACK Qfn_QueryRebootTimeSetup(int tHandle, T_TimeReboot *ptTimeReboot);
        public static Int32 Qfn_QueryRebootTimeSetup(Int32 tHandle, ref T_TimeReboot ptTimeReboot)
        {
            if (Environment.Is64BitProcess)
            { 
                return QYFaceSDK64.Qfn_QueryRebootTimeSetup(tHandle, ref ptTimeReboot);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryRebootTimeSetup(tHandle, ref ptTimeReboot);
            }

        }
        //Int32 CALLBACK Qfn_QuerySysVersion(int tHandle, T_QueVersionRsp*ptT_QueVersionRsp);
        public static Int32 Qfn_QuerySysVersion(Int32 tHandle, ref T_QueVersionRsp ptT_QueVersionRsp)
        {
            // The 516-byte response holds text as raw bytes; decode each array and stop at the
            // width of its field.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QuerySysVersion(tHandle, ref ptT_QueVersionRsp);
            }
            else
            {
                return QYFaceSDK32.Qfn_QuerySysVersion(tHandle, ref ptT_QueVersionRsp);
            }
        }
        //Int32 CALLBACK Qfn_AlgSetupRestore(int tHandle);
        public static Int32 Qfn_AlgSetupRestore(Int32 tHandle)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_AlgSetupRestore(tHandle);
            }
            else
            {
                return QYFaceSDK32.Qfn_AlgSetupRestore(tHandle);
            }
        }
        //Int32 CALLBACK Qfn_QueryFuntionListRsp(int tHandle, T_FuntionListRsp *ptFuntionListRsp);
        public static Int32 Qfn_QueryFuntionListRsp(Int32 tHandle, ref T_FuntionListRsp ptFuntionListRsp)
        {
            // Prepare 100 T_FuntionDes entries, each with its own 3-byte array, before passing the
            // struct.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryFuntionListRsp(tHandle, ref ptFuntionListRsp);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryFuntionListRsp(tHandle, ref ptFuntionListRsp);

            }
        }

        //状态指示灯
        //Int32 CALLBACK Qfn_QueryLightColorMode(int tHandle, T_LightColorMode *ptLightColorMode);
        public static Int32 Qfn_QueryLightColorMode(Int32 tHandle, ref T_LightColorMode ptLightColorMode)
        {
            // T_LightColorMode needs its 61-byte reserved array allocated.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryLightColorMode(tHandle, ref ptLightColorMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryLightColorMode(tHandle, ref ptLightColorMode);

            }
        }
        //Int32 CALLBACK Qfn_LightColorMode(int tHandle, T_LightColorMode*ptLightColorMode);
        public static Int32 Qfn_LightColorMode(Int32 tHandle, ref T_LightColorMode ptLightColorMode)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_LightColorMode(tHandle, ref ptLightColorMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_LightColorMode(tHandle, ref ptLightColorMode);
            }
        }

        //韦根数据写入
        public static Int32 Qfn_WriteWeiGenData(Int32 tHandle, ref T_WeiGenData ptWeiGenData)
        {

            // T_WeiGenData is passed by ref; szData must be 12 bytes and aucReserved 51.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_WriteWeiGenData(tHandle, ref ptWeiGenData);
            }
            else
            {
                return QYFaceSDK32.Qfn_WriteWeiGenData(tHandle, ref ptWeiGenData);
            }
        }
        //韦根数据读取
        public static Int32 Qfn_ReadWeiGenData(Int32 tHandle, ref T_WeiGenData ptWeiGenData)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_ReadWeiGenData(tHandle, ref ptWeiGenData);
            }
            else
            {
                return QYFaceSDK32.Qfn_ReadWeiGenData(tHandle, ref ptWeiGenData);
            }
        }
        //Int32 CALLBACK Qfn_ParkLedLightSetup(int tHandle, T_ParkLedLightSetup* ptParkLedLightSetup);
        public static Int32 Qfn_ParkLedLightSetup(Int32 tHandle, ref T_ParkLedLightSetup ptParkLedLightSetup)
        {
            // T_ParkLedLightSetup is four plain bytes with no arrays to allocate.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_ParkLedLightSetup(tHandle, ref ptParkLedLightSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_ParkLedLightSetup(tHandle, ref ptParkLedLightSetup);
            }
        }
        //Int32 CALLBACK Qfn_QueryParkLedLightSetup(int tHandle, T_ParkLedLightSetup* ptParkLedLightSetup);
        public static Int32 Qfn_QueryParkLedLightSetup(Int32 tHandle, ref T_ParkLedLightSetup ptParkLedLightSetup)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryParkLedLightSetup(tHandle, ref ptParkLedLightSetup);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryParkLedLightSetup(tHandle, ref ptParkLedLightSetup);
            }
        }

        //设置云服务参数
        //Int32 CALLBACK Qfn_SetCloudParam(int tHandle, T_CloudParam* ptCloudParam);
        public static Int32 Qfn_SetCloudParam(Int32 tHandle, ref T_CloudParam ptCloudParam)
        {
            // T_CloudParam is declared at the end of the class; C# allows a member to refer to a
            // type declared later.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SetCloudParam(tHandle, ref ptCloudParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_SetCloudParam(tHandle, ref ptCloudParam);
            }
        }
        //查询云服务参数
        //Int32 CALLBACK Qfn_QueryCloudParam(int tHandle, T_CloudParam* ptCloudParam);
        public static Int32 Qfn_QueryCloudParam(Int32 tHandle, ref T_CloudParam ptCloudParam)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryCloudParam(tHandle, ref ptCloudParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryCloudParam(tHandle, ref ptCloudParam);
            }
        }
        //显示方式
        //Int32 CALLBACK   Qfn_QueryUiLayout(int tHandle, T_UiLayout* ptUiLayout);
        public static Int32 Qfn_QueryUiLayout(Int32 tHandle, ref T_UiLayout ptUiLayout)
        {
            // T_UiLayout needs five byte arrays of 32, 16, 16, 32 and 156 bytes.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryUiLayout(tHandle, ref ptUiLayout);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryUiLayout(tHandle, ref ptUiLayout);
            }
        }
        //Int32 CALLBACK Qfn_UiLayout(int tHandle, T_UiLayout* ptUiLayout);
        public static Int32 Qfn_UiLayout(Int32 tHandle, ref T_UiLayout ptUiLayout)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_UiLayout(tHandle, ref ptUiLayout);
            }
            else
            {
                return QYFaceSDK32.Qfn_UiLayout(tHandle, ref ptUiLayout);
            }
        }

        //语音播报及文本设置
        //Int32 CALLBACK Qfn_QueryVoiceTips(int tHandle, T_VoiceTips* ptVoiceTips);
        public static Int32 Qfn_QueryVoiceTips(Int32 tHandle, ref T_VoiceTips ptVoiceTips)
        {
            // T_VoiceTips needs a 126-byte reserved array.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryVoiceTips(tHandle, ref ptVoiceTips);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryVoiceTips(tHandle, ref ptVoiceTips);
            }
        }
        //Int32 CALLBACK Qfn_VoiceTips(int tHandle, T_VoiceTips* ptVoiceTips);
        public static Int32 Qfn_VoiceTips(Int32 tHandle, ref T_VoiceTips ptVoiceTips)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_VoiceTips(tHandle, ref ptVoiceTips);
            }
            else
            {
                return QYFaceSDK32.Qfn_VoiceTips(tHandle, ref ptVoiceTips);
            }
        }

        //IO输出方式
        //Int32 CALLBACK Qfn_IOPutOutMode(int tHandle, T_IOPutOutMode *ptIOPutOutMode);
        public static Int32 Qfn_IOPutOutMode(Int32 tHandle, ref T_IOPutOutMode ptIOPutOutMode)
        {
            // T_IOPutOutMode is 68 bytes after padding; only aucReserved needs allocation.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_IOPutOutMode(tHandle, ref ptIOPutOutMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_IOPutOutMode(tHandle, ref ptIOPutOutMode);
            }
        }
        //Int32 CALLBACK Qfn_QueryIOPutOutMode(int tHandle, T_IOPutOutMode *ptIOPutOutMode);
        public static Int32 Qfn_QueryIOPutOutMode(Int32 tHandle, ref T_IOPutOutMode ptIOPutOutMode)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryIOPutOutMode(tHandle, ref ptIOPutOutMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryIOPutOutMode(tHandle, ref ptIOPutOutMode);
            }
        }
        //陌生人#处理方式#设置
        //Int32 CALLBACK Qfn_StrangerParam(int tHandle, T_StrangerParam *ptStrangerParam);
        public static Int32 Qfn_StrangerParam(Int32 tHandle, ref T_StrangerParam ptStrangerParam)
        {
            // T_StrangerParam needs szContent of 32 bytes and aucReserved of 29.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_StrangerParam(tHandle, ref ptStrangerParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_StrangerParam(tHandle, ref ptStrangerParam);
            }
        }
        //Int32 CALLBACK Qfn_QueryStrangerParam(int tHandle, T_StrangerParam *ptStrangerParam);
        public static Int32 Qfn_QueryStrangerParam(Int32 tHandle, ref T_StrangerParam ptStrangerParam)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryStrangerParam(tHandle, ref ptStrangerParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryStrangerParam(tHandle, ref ptStrangerParam);
            }
        }
        //显示方式
        //Int32 CALLBACK Qfn_DisplayMode(int tHandle, T_DisplayMode *ptDisplayMode);
        public static Int32 Qfn_DisplayMode(Int32 tHandle, ref T_DisplayMode ptDisplayMode)
        {
            // T_DisplayMode needs 32 content bytes and 31 reserved bytes.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_DisplayMode(tHandle, ref ptDisplayMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_DisplayMode(tHandle, ref ptDisplayMode);
            }
        }
        //Int32 CALLBACK Qfn_QueryDisplayMode(int tHandle, T_DisplayMode *ptDisplayMode);
        public static Int32 Qfn_QueryDisplayMode(Int32 tHandle, ref T_DisplayMode ptDisplayMode)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryDisplayMode(tHandle, ref ptDisplayMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryDisplayMode(tHandle, ref ptDisplayMode);

            }
        }
        //识别成功提示界面
        //Int32 CALLBACK Qfn_SerialOutMode(int tHandle, T_SerialOutMode *ptSerialOutMode);
        public static Int32 Qfn_SerialOutMode(Int32 tHandle, ref T_SerialOutMode ptSerialOutMode)
        {
            // T_SerialOutMode has the same two arrays as T_DisplayMode.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_SerialOutMode(tHandle, ref ptSerialOutMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_SerialOutMode(tHandle, ref ptSerialOutMode);
            }
        }
        //Int32 CALLBACK Qfn_QuerySerialOutMode(int tHandle, T_SerialOutMode *ptSerialOutMode);
        public static Int32 Qfn_QuerySerialOutMode(Int32 tHandle, ref T_SerialOutMode ptSerialOutMode)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QuerySerialOutMode(tHandle, ref ptSerialOutMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_QuerySerialOutMode(tHandle, ref ptSerialOutMode);
            }


        }
        //Int32 CALLBACK Qfn_VerifyParam(int tHandle, T_VerifyParam* ptVerifyParam);
        public static Int32 Qfn_VerifyParam(Int32 tHandle, ref T_VerifyParam ptVerifyParam)
        {
            // T_VerifyParam holds twelve one-byte settings plus a 24-byte reserved array.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_VerifyParam(tHandle, ref ptVerifyParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_VerifyParam(tHandle, ref ptVerifyParam);
            }
        }
        //Int32 CALLBACK Qfn_QueryVerifyParam(int tHandle, T_VerifyParam * ptVerifyParam);
        public static Int32 Qfn_QueryVerifyParam(Int32 tHandle, ref T_VerifyParam ptVerifyParam)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryVerifyParam(tHandle, ref ptVerifyParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryVerifyParam(tHandle, ref ptVerifyParam);
            }
        }
        //Int32 CALLBACK Qfn_WeiGenParam(int tHandle, T_WeiGenParam* ptWeiGenParam);
        public static Int32 Qfn_WeiGenParam(Int32 tHandle, ref T_WeiGenParam ptWeiGenParam)
        {
            // Unsigned fields in T_WeiGenParam hold 255 where the struct comments list -1.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_WeiGenParam(tHandle, ref ptWeiGenParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_WeiGenParam(tHandle, ref ptWeiGenParam);
            }
        }
        //Int32 CALLBACK Qfn_QueryWeiGenParam(int tHandle, T_WeiGenParam *ptWeiGenParam);
        public static Int32 Qfn_QueryWeiGenParam(Int32 tHandle, ref T_WeiGenParam ptWeiGenParam)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryWeiGenParam(tHandle, ref ptWeiGenParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryWeiGenParam(tHandle, ref ptWeiGenParam);
            }
        }
        //开闸方式设置
        //Int32 CALLBACK Qfn_OpenDoorMode(int tHandle, T_OpenDoorMode *ptOpenDoorMode);
        public static Int32 Qfn_OpenDoorMode(Int32 tHandle, ref T_OpenDoorMode ptOpenDoorMode)
        {
            // Only ucOPenMode carries a setting; the 31 reserved bytes still need an array.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_OpenDoorMode(tHandle, ref ptOpenDoorMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_OpenDoorMode(tHandle, ref ptOpenDoorMode);
            }
        }
        //Int32 CALLBACK Qfn_QueryOpenDoorMode(int tHandle, T_OpenDoorMode* ptOpenDoorMode);
        public static Int32 Qfn_QueryOpenDoorMode(Int32 tHandle, ref T_OpenDoorMode ptOpenDoorMode)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryOpenDoorMode(tHandle, ref ptOpenDoorMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryOpenDoorMode(tHandle, ref ptOpenDoorMode);
            }
        }


        //人员及特征管理
        //Int32 CALLBACK Qfn_PersonCreate(int tHandle, T_PersonInfo* ptPersonInfo, int niFaceNum, char* ptFaceBinBuff);
        public static Int32 Qfn_PersonCreate(Int32 tHandle, ref T_PersonInfo ptPersonInfo, Int32 niFaceNum, ref T_FaceBinInfo ptFaceBinInfo)
        {
            // The person record and one T_FaceBinInfo go by ref; the image memory behind ptImage
            // has to stay allocated until this call returns.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_PersonCreate(tHandle, ref ptPersonInfo, niFaceNum, ref ptFaceBinInfo);
            }
            else
            {
                return QYFaceSDK32.Qfn_PersonCreate(tHandle, ref ptPersonInfo, niFaceNum, ref ptFaceBinInfo);
            }
        }

        //Int32 CALLBACK Qfn_PersonCreateByPath(int tHandle, T_PersonInfo* ptPersonInfo, int niFaceNum, char* ptFaceBinBuff);
        public static Int32 Qfn_PersonCreateByPath(Int32 tHandle, ref T_PersonInfo ptPersonInfo, Int32 niFaceNum, ref T_FacePathInfo ptFaceBinInfo)
        {
            // T_FacePathInfo carries the image path as raw bytes in a 256-byte array, so the
            // caller encodes the path into it.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_PersonCreateByPath(tHandle, ref ptPersonInfo, niFaceNum, ref ptFaceBinInfo);
            }
            else
            {
                return QYFaceSDK32.Qfn_PersonCreateByPath(tHandle, ref ptPersonInfo, niFaceNum, ref ptFaceBinInfo);

            }
        }

        //Int32 CALLBACK Qfn_PersonUpdate(int tHandle, T_PersonInfo* ptPersonInfo, int niFaceNum, T_FaceRegBinInfo* ptFaceBinInfo)
        public static Int32 Qfn_PersonUpdate(Int32 tHandle, ref T_PersonInfo ptPersonInfo, Int32 niFaceNum, ref T_FaceBinInfo ptFaceBinInfo)
        {
            // Same argument shape as Qfn_PersonCreate: a person record, a count and one
            // T_FaceBinInfo by ref.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_PersonUpdate(tHandle, ref ptPersonInfo, niFaceNum, ref ptFaceBinInfo);
            }
            else
            {
                return QYFaceSDK32.Qfn_PersonUpdate(tHandle, ref ptPersonInfo, niFaceNum, ref ptFaceBinInfo);
            }
        }

        //修改人员信息路径查询 
        //Int32 CALLBACK Qfn_PersonUpdateByPath(int tHandle, T_PersonInfo* ptPersonInfo, int niFaceNum, char* ptFaceBinBuff);
        public static Int32 Qfn_PersonUpdateByPath(Int32 tHandle, ref T_PersonInfo ptPersonInfo, Int32 niFaceNum, ref T_FacePathInfo ptFaceBinInfo)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_PersonUpdateByPath(tHandle, ref ptPersonInfo, niFaceNum, ref ptFaceBinInfo);
            }
            else
            {
                return QYFaceSDK32.Qfn_PersonUpdateByPath(tHandle, ref ptPersonInfo, niFaceNum, ref ptFaceBinInfo);
            }
        }

        //Int32 CALLBACK Qfn_PersonDelete(int tHandle, T_PersonDelete* ptDeleteInfo, T_PersonDeleteRsp* ptDeleteRsp);
        public static Int32 Qfn_PersonDelete(Int32 tHandle, ref T_PersonDelete ptDeleteInfo, ref T_PersonDeleteRsp ptDeleteRsp)
        {
            // The request and response structs go by ref; the response carries its own pointer and
            // length for IDs the callee reports back.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_PersonDelete(tHandle, ref ptDeleteInfo, ref ptDeleteRsp);
            }
            else
            {
                return QYFaceSDK32.Qfn_PersonDelete(tHandle, ref ptDeleteInfo, ref ptDeleteRsp);

            }
        }
        //Int32 CALLBACK Qfn_QueryPersonNum(int tHandle, T_PersonTotal* ptPersonTotal);
        public static Int32 Qfn_QueryPersonNum(Int32 tHandle, ref T_PersonTotal ptPersonTotal)
        {
            // T_PersonTotal needs its 120-byte reserved array allocated.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryPersonNum(tHandle, ref ptPersonTotal);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryPersonNum(tHandle, ref ptPersonTotal);
            }
        }
        //Int32 CALLBACK Qfn_QueryPerson(int tHandle, T_PersonQuery* ptPersonQuery);
        public static Int32 Qfn_QueryPerson(Int32 tHandle, ref T_PersonQuery ptPersonQuery)
        {
            // T_PersonQuery is 164 bytes after padding; its search flags use the E_PersonQueryCond
            // bits.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryPerson(tHandle, ref ptPersonQuery);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryPerson(tHandle, ref ptPersonQuery);
            }
        }

        //typedef Int32(CALLBACK *QFN_QUERYPERSONCALLBACK)(int tHandle, T_PersonQueryRsp* ptPersonQueryRsp, void* pUser);
        //Int32 CALLBACK Qfn_QueryPersonCallBack(int tHandle, QFN_QUERYPERSONCALLBACK ptQueryPersonCallBack, void * pUserData);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 QFN_QUERYPERSONCALLBACK(Int32 tHandle, ref T_PersonQueryRsp ptPersonQueryRsp, IntPtr pUser);
        /// <summary>
        /// Register this before queries whose results arrive through the callback; read
        /// ptPersonRecordTab inside the callback.
        /// </summary>
        public static Int32 Qfn_QueryPersonCallBack(Int32 tHandle, QFN_QUERYPERSONCALLBACK fCb, IntPtr pUserData)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryPersonCallBack(tHandle, fCb, pUserData);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryPersonCallBack(tHandle, fCb, pUserData);
            }
        }

        //Int32 CALLBACK Qfn_FaceRegByBin(int tHandle, T_FaceRegBinInfo* ptFaceRegByBin);
        public static Int32 Qfn_FaceRegByBin(Int32 tHandle, ref T_FaceRegBinInfo ptFaceRegByBin)
        {
            // T_FaceRegBinInfo needs three T_FaceBinInfo entries, each with allocated arrays and a
            // valid image pointer.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_FaceRegByBin(tHandle, ref ptFaceRegByBin);

            }
            else
            {
                return QYFaceSDK32.Qfn_FaceRegByBin(tHandle, ref ptFaceRegByBin);
            }
        }
        //Int32 CALLBACK Qfn_FaceRegByPath(int tHandle, T_FaceRegPathInfo* ptFaceRegByPath);
        public static Int32 Qfn_FaceRegByPath(Int32 tHandle, ref T_FaceRegPathInfo ptFaceRegByPath)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_FaceRegByPath(tHandle, ref ptFaceRegByPath);
            }
            else
            {
                return QYFaceSDK32.Qfn_FaceRegByPath(tHandle, ref ptFaceRegByPath);

            }
        }
        //Int32 CALLBACK Qfn_QueryFaceInfo(int tHandle, char * ptPersonId, T_FaceRegBinInfo *ptFaceRegBinInfo)
        public static Int32 Qfn_QueryFaceInfo(Int32 tHandle, String ptPersonId, ref T_FaceRegBinInfo ptFaceRegBinInfo)
        {
            // The person ID goes as a string while the face data comes back through the struct
            // passed by ref.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryFaceInfo(tHandle, ptPersonId, ref ptFaceRegBinInfo);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryFaceInfo(tHandle, ptPersonId, ref ptFaceRegBinInfo);
            }
        }
        //Int32 CALLBACK Qfn_DeleteFaceInfo(int tHandle, char* ptPersonId, char* ptFaceId);
        public static Int32 Qfn_DeleteFaceInfo(Int32 tHandle, String ptPersonId, String ptFaceId)
        {
            // Both IDs are forwarded as strings without length checks against PERSON_ID_LEN or
            // FACE_ID_LEN.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_DeleteFaceInfo(tHandle, ptPersonId, ptFaceId);
            }
            else
            {
                return QYFaceSDK32.Qfn_DeleteFaceInfo(tHandle, ptPersonId, ptFaceId);
            }
        }

        //Int32 CALLBACK Qfn_FaceUpdateByBin(int tHandle, T_FaceRegBinInfo* ptFaceRegByBin);
        public static Int32 Qfn_FaceUpdateByBin(Int32 tHandle, ref T_FaceRegBinInfo ptFaceRegByBin)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_FaceUpdateByBin(tHandle, ref ptFaceRegByBin);
            }
            else
            {
                return QYFaceSDK32.Qfn_FaceUpdateByBin(tHandle, ref ptFaceRegByBin);
            }
        }
        //Int32 CALLBACK Qfn_FaceUpdateByPath(int tHandle, T_FaceRegPathInfo* ptFaceRegByBin);
        public static Int32 Qfn_FaceUpdateByPath(Int32 tHandle, ref T_FaceRegPathInfo ptFaceRegByBin)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_FaceUpdateByPath(tHandle, ref ptFaceRegByBin);
            }
            else
            {
                return QYFaceSDK32.Qfn_FaceUpdateByPath(tHandle, ref ptFaceRegByBin);
            }
        }
        //Int32 CALLBACK Qfn_FaceRecordQuery(int tHandle, T_RecordQuery* ptRecordQuery);
        public static Int32 Qfn_FaceRecordQuery(Int32 tHandle, ref T_RecordQuery ptRecordQuery)
        {
            // T_RecordQuery is 136 bytes; its flag field takes E_RecordQueryCond bits ORed
            // together.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_FaceRecordQuery(tHandle, ref ptRecordQuery);
            }
            else
            {
                return QYFaceSDK32.Qfn_FaceRecordQuery(tHandle, ref ptRecordQuery);
            }
        }

        //typedef Int32(CALLBACK *QFN_QUERYRECORDCALLBACK)(int tHandle, T_RecordQueryRsp* ptRecordQueryRsp, void* pUser);
        //Int32 CALLBACK Qfn_QueryRecordCallBack(int tHandle,QFN_QUERYRECORDCALLBACK ptQueryRecordCallBack, void * pUserData);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 QFN_QUERYRECORDCALLBACK(Int32 tHandle, ref T_RecordQueryRsp ptRecordQueryRsp, IntPtr pUser);

        /// <summary>
        /// Results of record queries arrive through this delegate; copy image bytes out before it
        /// returns.
        /// </summary>
        public static Int32 Qfn_QueryRecordCallBack(Int32 tHandle, QFN_QUERYRECORDCALLBACK fCb, IntPtr pUserData)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryRecordCallBack(tHandle, fCb, pUserData);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryRecordCallBack(tHandle, fCb, pUserData);
            }
        }

        //Int32 CALLBACK Qfn_RecordDelete(int tHandle, UInt32 uiTime, UInt32 * ptDeleteNum);
        public static Int32 Qfn_RecordDelete(Int32 tHandle, UInt32 uiTime, ref UInt32 ptDeleteNum)
        {
            // ptDeleteNum is passed by ref, so a count written by the callee reaches the caller's
            // variable.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RecordDelete(tHandle, uiTime, ref ptDeleteNum);
            }
            else
            {
                return QYFaceSDK32.Qfn_RecordDelete(tHandle, uiTime, ref ptDeleteNum);
            }
        }
        //Int32 CALLBACK Qfn_OnlineOpenDoorMode(int tHandle, T_OnlineOpenDoorMode * ptOnlineOpenDoorMode);
        public static Int32 Qfn_OnlineOpenDoorMode(Int32 tHandle, ref T_OnlineOpenDoorMode ptOnlineOpenDoorMode)
        {
            // T_OnlineOpenDoorMode needs a 3-byte reserved array.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_OnlineOpenDoorMode(tHandle, ref ptOnlineOpenDoorMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_OnlineOpenDoorMode(tHandle, ref ptOnlineOpenDoorMode);
            }
        }
        //Int32 CALLBACK Qfn_QueryOnlineOpenDoorMode(int tHandle, T_OnlineOpenDoorMode * ptOnlineOpenDoorMode);
        public static Int32 Qfn_QueryOnlineOpenDoorMode(Int32 tHandle, ref T_OnlineOpenDoorMode ptOnlineOpenDoorMode)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryOnlineOpenDoorMode(tHandle, ref ptOnlineOpenDoorMode);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryOnlineOpenDoorMode(tHandle, ref ptOnlineOpenDoorMode);
            }
        }
        //Int32 CALLBACK Qfn_IOInputFun(int tHandle, T_IOInputFun * ptIOInputFun);
        public static Int32 Qfn_IOInputFun(Int32 tHandle, ref T_IOInputFun ptIOInputFun)
        {
            // T_IOInputFun is 16 bytes; store -1 as 255.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_IOInputFun(tHandle, ref ptIOInputFun);
            }
            else
            {
                return QYFaceSDK32.Qfn_IOInputFun(tHandle, ref ptIOInputFun);
            }
        }
        //Int32 CALLBACK Qfn_QueryIOInputFun(int tHandle, T_IOInputFun * ptIOInputFun);
        public static Int32 Qfn_QueryIOInputFun(Int32 tHandle, ref T_IOInputFun ptIOInputFun)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryIOInputFun(tHandle, ref ptIOInputFun);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryIOInputFun(tHandle, ref ptIOInputFun);
            }
        }
        //Int32 CALLBACK Qfn_IOInputParam(int tHandle, T_IOInputParam * ptIOInputParam);
        public static Int32 Qfn_IOInputParam(Int32 tHandle, ref T_IOInputParam ptIOInputParam)
        {
            // T_IOInputParam needs four 32-byte arrays allocated.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_IOInputParam(tHandle, ref ptIOInputParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_IOInputParam(tHandle, ref ptIOInputParam);
            }
        }
        //Int32 CALLBACK Qfn_QueryIOInputParam(int tHandle, T_IOInputParam * ptIOInputParam);
        public static Int32 Qfn_QueryIOInputParam(Int32 tHandle, ref T_IOInputParam ptIOInputParam)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_QueryIOInputParam(tHandle, ref ptIOInputParam);
            }
            else
            {
                return QYFaceSDK32.Qfn_QueryIOInputParam(tHandle, ref ptIOInputParam);
            }
        }
        //Int32 CALLBACK Qfn_RegOffLineClient(int tHandle, T_RegState* ptRegState);
        public static Int32 Qfn_RegOffLineClient(Int32 tHandle, ref T_RegState ptRegState)
        {
            // T_RegState needs its 31-byte reserved array.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RegOffLineClient(tHandle, ref ptRegState);
            }
            else
            {
                return QYFaceSDK32.Qfn_RegOffLineClient(tHandle, ref ptRegState);
            }
        }

        //typedef Int32 (CALLBACK FGetImageNewCb)(int tHandle, T_ImageDataInfo* ptRecordQueryRsp, void *pUser);
        //Int32 CALLBACK Qfn_RegImageRecvNew(int tHandle, FGetImageNewCb fGetImageNewCb, UInt32 ucImageType, void *pUserData);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate Int32 FGetImageNewCb(Int32 tHandle, ref T_ImageDataInfo ptRecordQueryRsp, IntPtr pUser);
        /// <summary>
        /// ucImageType is a UInt32 forwarded unchanged; the callback receives a full
        /// T_ImageDataInfo by ref, so keep the delegate referenced.
        /// </summary>
        public static Int32 Qfn_RegImageRecvNew(Int32 tHandle, FGetImageNewCb fCb, UInt32 ucImageType, IntPtr pUserData)
        {
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_RegImageRecvNew(tHandle, fCb, ucImageType, pUserData);
            }
            else
            {
                return QYFaceSDK32.Qfn_RegImageRecvNew(tHandle, fCb, ucImageType, pUserData);
            }

        }

        //Int32 CALLBACK Qfn_ImportUiPng(int tHandle, const char * szUiPngFile);
        public static Int32 Qfn_ImportUiPng(Int32 tHandle, String szUiPngFile)
        {
            // The PNG file name is forwarded as a string without a file existence check.
            if (Environment.Is64BitProcess)
            {
                return QYFaceSDK64.Qfn_ImportUiPng(tHandle, szUiPngFile);
            }
            else
            {
                return QYFaceSDK32.Qfn_ImportUiPng(tHandle, szUiPngFile);
            }
        }

        #region T_CloudParam
        /// <summary>
        /// Ten one-byte fields at 0 to 9, cloudport at 10, cloudaddr 12 to 75, usWebPort 76 and 126
        /// reserved bytes: 204 bytes, all 2-byte aligned.
        /// </summary>
        public struct T_CloudParam
        {
            public Byte ucEnable;						///< 开启云服务	0/1
            public Byte hb_interval;					///< 心跳包间隔	0~255
            public Byte ucPlatePush;					///< 推送车牌		0/1
            public Byte ucBigPic;						///< 推送大图		0/1
            public Byte ucSmallPic;						///< 推送小图		0/1
            public Byte ucVideoflag;					///<				0/1ucNSMFlag
            public Byte msg_timeout;					///<				20S
            public Byte ucSslEnable;					///<				0/1SSL/TLS 加密
            public Byte ucSyncTime;					///<				0/1从云获取时间
            public Byte uaReserved;					///<
            /// <summary>
            /// Both port fields are UInt16, so 65535 is the highest value they can hold.
            /// </summary>
            public UInt16 cloudport;						///<				端口
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Byte[] cloudaddr;						///<				域名/IP
            public UInt16 usWebPort;						///<			网页端口
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
            public Byte[] uaReserved2;						///<
        }
        #endregion
    }
}
