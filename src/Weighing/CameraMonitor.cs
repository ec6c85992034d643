/*
 * Connects to plate-recognition and video cameras through several native SDKs, takes in their
 * recognition callbacks and alarm messages, and writes the captured pictures and videos to disk.
 * One shared instance holds the per-camera state in parallel 16-slot arrays, indexed by camera
 * slot, where most handles start at -1 or IntPtr.Zero to mean "not open". The arming, snapshot,
 * recording and teardown methods all read and write these same slots. Init must run first: it
 * starts the HKDevice SDK, registers the global alarm callback and creates the SVT_STTC_ANPR
 * delegates that IPCSDK_Login later hands to each camera. Native callbacks flow into On_plate or
 * AlarmMessageHandle, which save pictures under Data/PictureBatch and raise PlateNumberChanged.
 * Shoot and Record save files for each weighing record, and Stop ends recordings once a per-slot
 * tick count runs out.
 */
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using HKDevice = Weighing.CHCNetSDK;
using App = SydaDor.Plugin.App;

namespace Weighing
{
    /// <summary>
    /// The per-camera handle and recording arrays hold 16 slots, so a camera slot index must be 0
    /// to 15. Shoot, Record and RecordThread derive that index from the port name as the port
    /// number minus one.
    /// </summary>
    public class CameraMonitor
    {
        #region 单例模式 创建锁定义

        /// <summary>
        /// Lazily created by Instance, and null until that property is first read.
        /// </summary>
        private static CameraMonitor _camera = null;
        /// <summary>
        /// Guards creation of _camera and also the CameraCount update in RecordThread, which may
        /// run at the same time for several cameras.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// Bound to ShowCount in Init. ShowCount has an empty body.
        /// </summary>
        public CameraMonitor.UpdatePlateInfoDelegate updatePlateInfo;
        /// <summary>
        /// The four SVT_STTC_ANPR delegates are created in Init and kept in fields, so the managed
        /// objects stay reachable for as long as native code holds pointers to them. IPCSDK_Login
        /// registers them on each camera handle, and they are still null there if Init has not
        /// created them.
        /// </summary>
        public SVT_STTC_ANPR.onPlateDelegate onPlate = null;
        public SVT_STTC_ANPR.onIOEventByPassDelegate onIOEvent = null;
        public SVT_STTC_ANPR.onSerialPortByPassDelegate onSerialPort_com1 = null;
        public SVT_STTC_ANPR.onSerialPortRS232ByPassDelegate onSerialPort_com2 = null;
        public long totalCount = 0;
        /// <summary>
        /// On_plate overwrites vdcInfo and vbrResult whenever the native result pointer is nonzero.
        /// Otherwise they keep the values from an earlier plate, and On_plate's later checks still
        /// read those values.
        /// </summary>
        public ICE_VDC_PICTRUE_INFO_S vdcInfo;
        public ICE_VBR_RESULT_S vbrResult;
        /// <summary>
        /// When set, On_plate, SDK_OnPlate and both serial-port callbacks return at once, so
        /// incoming recognition results are dropped.
        /// </summary>
        public bool m_bExit = false;//true为遍历，false标识正常识别
        public bool isAddCarNum = false;
        public int CameraCount = 0;       //摄像头的数量
        //摄像头登录
        public int[] count = new int[4];                //计数器
        public string[] strVehicleColor_old = new string[] { "未知", "白色", "灰色", "黄色", "粉色", "红色", "紫色", "绿色", "蓝色", "黑色", "车身颜色" };
        public string[] strVehicleColor = new string[] { "未知", "绿色", "黄色", "紫色", "黑色", "灰色", "绿", "蓝色", "白色", "红色", "粉色" };
        /// <summary>
        /// Per-slot SVT_STTC_ANPR camera handles set by IPCSDK_Login. Shoot snaps only from a
        /// nonzero slot, and CameraDisarm unloads the handle and zeroes the slot.
        /// </summary>
        public IntPtr[] pUid = new IntPtr[16] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, };     //登录实例句柄
        /// <summary>
        /// The two serial-port callbacks index this array by the slot number carried in pvParam and
        /// read the Eas_CameraIP or Light_CameraIP key. The entries start as null, so a slot that
        /// was never filled throws a NullReferenceException at that lookup.
        /// </summary>
        public Dictionary<string, string>[] externalDevice = new Dictionary<string, string>[8];  //包含IP－PORT      
        /// <summary>
        /// Set by Init from the result of NET_DVR_Init.
        /// </summary>
        public bool m_bInitSDK = false;                             //SDK初始化标志
        /// <summary>
        /// iLastErr and strErr hold the code and message of the most recent HKDevice failure in
        /// login, arming or disarming. Each new failure overwrites them.
        /// </summary>
        public uint iLastErr = 0;                                   //错误代码
        /// <summary>
        /// Taken from OptionsHelper.Options when the instance is built. Shoot and Record read
        /// PicturePath and VideoPath from it.
        /// </summary>
        private SysOptions opt = OptionsHelper.Options;         //系统配置
        /// <summary>
        /// Per-slot gate checked by SDK_OnPlate. IPCSDK_Login clears it just before registering
        /// callbacks, and CameraDisarm sets it before unloading, so plates arriving during teardown
        /// are ignored.
        /// </summary>
        public bool[] bClose = new bool[16];
        public string strErr = string.Empty;
        //布防句柄
        public int[] m_lUserID = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        /// <summary>
        /// Login handles used for snapshots and recording, kept apart from the arming login. Shoot,
        /// Record and RecordThread log in only while the slot is negative, and Stop logs out and
        /// resets it to -1.
        /// </summary>
        public int[] m_CaptureID = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        /// <summary>
        /// Alarm channel handles from NET_DVR_SetupAlarmChan_V41. A nonnegative value means the
        /// slot is armed and CameraDisarm will close it.
        /// </summary>
        public int[] m_lAlarmHandle = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        /// <summary>
        /// Kept in fields so the delegates handed to the HKDevice SDK are not collected. The V31
        /// form is registered globally in Init, and the plain form is created by CameraArming's
        /// login-with-alarm branch.
        /// </summary>
        public HKDevice.MSGCallBack_V31 m_falarmData_V31 = null;
        public HKDevice.MSGCallBack m_falarmData = null;
        //视频保存 使用数组而不使用集合是因为多线程中没有对list集合操作进行加锁，变量为基本类型则有影响能
        public bool[] m_bRecord = new bool[16];
        /// <summary>
        /// Set when Shoot begins on a slot, and cleared only when that slot's capture login fails.
        /// </summary>
        public bool[] m_bSnapshot = new bool[16];
        /// <summary>
        /// When set, Stop ends the slot's recording after m_RecordTimes_Min ticks instead of
        /// m_RecordTimes_Max. Stop resets it after a successful logout.
        /// </summary>
        public bool[] m_StopRecord = new bool[16];
        /// <summary>
        /// Ticks counted by Stop while a slot records. The count goes back to 0 only when Stop logs
        /// the slot out.
        /// </summary>
        public int[] m_RecordTimes = new int[16];       //防止长度较大的变量赋值不成功
        public int[] m_RecordTimes_Max = new int[16];
        public int[] m_RecordTimes_Min = new int[16];
        /// <summary>
        /// Live-view handles opened by Record or RecordThread. NET_DVR_SaveRealData records from
        /// this handle, and Shoot keeps its capture login open while the handle is nonnegative.
        /// </summary>
        public int[] m_lRealHandle = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        //摄像机预览句柄
        public int[] PreviewID = new int[32];
        //摄像机登录信息
        public string RecognitionCameraIP1_1 = string.Empty;
        /// <summary>
        /// Kept in a field so the delegate stays reachable. Record creates it on first use.
        /// </summary>
        private HKDevice.REALDATACALLBACK RealData = null;            //视频回调函数
        public int[] m_nPlayHandle = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        /// <summary>
        /// IPCSDK_Login takes the eight characters starting at offset 3 of this value as the camera
        /// license bytes.
        /// </summary>
        public string DordaDorCameraCheckLicense = "LICENSE_KEY_PLACEHOLDER";
        /// <summary>
        /// Per-slot handles for the MG device, released by CameraDisarm. A value of -1 means there
        /// is nothing to release.
        /// </summary>
        public int[] nCamId = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        /// <summary>
        /// When true, preview failures are also shown through App.WarningTip besides being logged.
        /// </summary>
        public bool IsEquipmentAbnormalAlarm = false;//是否设备异常弹窗提醒


        // 数据改变事件
        public event EventHandler<MessageArgs> PlateNumberChanged;//车牌识别事件

        // 提供一个只读属性用于返回该单例类的一个实例
        public static CameraMonitor Instance
        {
            // Double-checked locking: the outer null test skips the lock once the instance exists,
            // and the inner test stops two threads that both saw null from creating two instances.
            get
            {
                // 避免不必要的锁定
                if (_camera == null)
                {
                    lock (_lock)
                    {
                        // 如果类的实例不存在则创建，否则直接返回
                        if (_camera == null)
                        {
                            _camera = new CameraMonitor();
                        }
                    }
                }

                return _camera;
            }
        }
        #endregion

        /// <summary>
        /// 初始化SDK
        /// </summary>
        public void Init()
        {
            // If the HKDevice SDK fails to initialize, Init returns here, leaving the alarm
            // callback unregistered and every SVT_STTC_ANPR delegate unset.
            m_bInitSDK = HKDevice.NET_DVR_Init();
            if (!m_bInitSDK)
            {
                return;
            }
            //设置SDK日志
            HKDevice.NET_DVR_SetLogToFile(3, "SdkLog/", true);
            //设置报警回调函数
            if (m_falarmData_V31 == null)
            {
                // Created only once, so later Init calls reuse and re-register the same delegate
                // object.
                m_falarmData_V31 = new HKDevice.MSGCallBack_V31(MsgCallback_V31);
            }
            // From here on, every HKDevice alarm message reaches MsgCallback_V31 and then
            // AlarmMessageHandle. The user pointer passed is zero.
            HKDevice.NET_DVR_SetDVRMessageCallBack_V31(m_falarmData_V31, IntPtr.Zero);

            // A failure during SVT_STTC_ANPR setup is logged and not rethrown. Init then returns
            // normally with only the delegates created before the failure.
            try
            {
                //初始化SDK使用的系统资源
                SVT_STTC_ANPR.SVT_STTC_ANPR_Init();
                onPlate = new SVT_STTC_ANPR.onPlateDelegate(SDK_OnPlate);
                onIOEvent = new SVT_STTC_ANPR.onIOEventByPassDelegate(SDK_OnIOEvent);
                onSerialPort_com1 = new SVT_STTC_ANPR.onSerialPortByPassDelegate(SDK_OnSerialPort);
                onSerialPort_com2 = new SVT_STTC_ANPR.onSerialPortRS232ByPassDelegate(SDK_OnSerialPortRS232);
                updatePlateInfo = new CameraMonitor.UpdatePlateInfoDelegate(ShowCount);
            }
            catch (Exception ex)
            {
                LogHelper.Error("初始化SDK使用的系统资源失败", ex);
            }
        }
        /// <summary>
        /// 摄像机触发拍摄 识别
        /// </summary>
        public void trigger(int index = 0)
        {
            //视频识别调用
            StringBuilder strValue = new StringBuilder(32);
            StringBuilder strDemo = new StringBuilder(64);
            UInt32 iPicLen = 0;
            byte[] pFileBuf = new byte[1048576];
            // Asks the SVT_STTC_ANPR camera in the given slot to trigger, with a 1048576-byte
            // picture buffer. The string outputs, picture bytes and iPicLen are not read
            // afterwards, so trigger gives nothing back to its caller. A zero pUid slot is passed
            // on unchecked.
            SVT_STTC_ANPR.SVT_SDK_IPC_VIoTrigger(pUid[index], strValue, strDemo, pFileBuf, (uint)pFileBuf.Length, ref iPicLen);
            strValue = null;
            strDemo = null;
            pFileBuf = null;
        }
        /// <summary>
        /// 存储抓拍图片,True车牌图,False特征图
        /// </summary>
        /// <param name="picData"></param>
        /// <param name="strIP"></param>
        /// <param name="strNumber"></param>
        /// <param name="bIsPlate"></param>
        public void StorePic(byte[] picData, string strIP, string strNumber, bool bIsPlate, uint nCapTime, float[] fResFuture, string strLogName)
        {
            DateTime dt;
            // A zero capture time means no camera time is available, so the local current time is
            // used. SDK_OnPlate passes 0 here by way of On_plate.
            if (nCapTime == 0)
            {
                dt = System.DateTime.Now;
            }
            else
            {
                //将秒转换成DateTime
                dt = System.DateTime.Parse("1970-01-01 08:00:00").AddSeconds(nCapTime);
            }
            // Data/PictureBatch is a relative path, so it resolves against the process's current
            // working directory.
            string strPath = @"Data/PictureBatch";

            //判断路径是否存在,不存在则创建
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            //获取文件名称
            string strFileName = string.Empty;
            // The suffix marks the picture kind: _P for the plate close-up (bIsPlate true) and _C
            // for the full picture. For example, number N123 gives N123_P.
            if (bIsPlate == true)
            {
                strFileName = strNumber + "_P";
            }
            else
            {
                strFileName = strNumber + "_C";
            }
            //获取完整路径
            string PathIndex = strPath + "/" + dt.ToString("yyyyMMddHHmmssfff") + "_" + strFileName;
            PathIndex += ".jpg";

            // Every existing file whose path contains the same number-and-suffix text is deleted
            // first, so the folder keeps only the newest picture of each kind per plate. This is a
            // substring match, so N123_P also matches a file for XN123_P.
            if (System.IO.Directory.Exists(@"Data/PictureBatch"))
            {
                //获取目录信息
                foreach (string vrFile in System.IO.Directory.GetFiles(@"Data/PictureBatch").Where(x => !string.IsNullOrEmpty(x)))
                {
                    if (vrFile.Contains(strFileName))
                    {
                        //存储新的数据将图片删除，因为已经保存到数据库了
                        System.IO.File.Delete(vrFile);
                    }
                }
            }

            //判断文件是否存在
            if (System.IO.File.Exists(PathIndex))
            {
                //获取文件的名称
                string pathIndexName = System.IO.Path.GetFileName(PathIndex);
                //根据最后一个下划线截取
                int iIndex = pathIndexName.LastIndexOf("_");
                //截取字符串
                pathIndexName = pathIndexName.Substring(0, iIndex);
                //重复则添加索引重新获取
                for (int i = 1; i <= 10; i++)
                {
                    PathIndex = strPath + "/" + pathIndexName + "_" + i.ToString() + ".jpg";
                    if (!File.Exists(PathIndex))
                    {
                        break;
                    }
                }
            }
            // Any error opening or writing the file is logged with its message and not rethrown.
            try
            {
                System.IO.FileStream fs = new FileStream(PathIndex, FileMode.Create, FileAccess.Write);
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(picData);
                bw.Close();
                fs.Close();
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("StorePic:" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// AR和SDK共用的
        /// </summary>
        public void On_plate(string bstrIP, string bstrNumber, string bstrColor, IntPtr vPicData, uint nPicLen,
		    IntPtr vCloseUpPicData, uint nCloseUpPicLen, short nSpeed, short nVehicleType, short nReserved1, short nReserved2,
		    float fPlateConfidence, uint nVehicleColor, uint nPlateType, uint nVehicleDir, uint nAlarmType,
		    uint nCapTime, int index, uint u32ResultHigh, uint u32ResultLow)
        {
            // With m_bExit set, the result is dropped before any picture is read or stored.
            if (m_bExit)
            {
                return;
            }
            // The native result pointer arrives split into two 32-bit halves and is rebuilt as
            // high << 32 plus low. For example, high 0x1 and low 0x20 give 0x100000020. In a
            // 32-bit process, a nonzero high half makes this IntPtr conversion throw an
            // OverflowException.
            IntPtr preSdkResult = (IntPtr)(((long)u32ResultHigh << 32) + u32ResultLow);
            if (preSdkResult != IntPtr.Zero)
            {
                //结果指针中包含vbr车身识别结果
                this.vdcInfo = (ICE_VDC_PICTRUE_INFO_S)Marshal.PtrToStructure(preSdkResult, typeof(ICE_VDC_PICTRUE_INFO_S));
                if (this.vdcInfo.pstVbrResult != IntPtr.Zero)
                {
                    this.vbrResult = (ICE_VBR_RESULT_S)Marshal.PtrToStructure(this.vdcInfo.pstVbrResult, typeof(ICE_VBR_RESULT_S));
                    if (this.vbrResult.szLogName.Length == 0)
                    {
                        this.vbrResult.szLogName = "未知";
                    }
                }
            }
            //读取抓拍图片
            if (nPicLen > 0)
            {
                IntPtr ptrBigPic = vPicData;
                Byte[] pBigPic = new Byte[nPicLen];
                Marshal.Copy(ptrBigPic, pBigPic, 0, pBigPic.Length);  //读取图片                      
                if (this.vdcInfo.pstVbrResult != IntPtr.Zero)
                {
                    //将图片存储在指定路径与IP有关系  针对图片是大图  1
                    StorePic(pBigPic, bstrIP, bstrNumber, false, nCapTime, this.vbrResult.fResFeature, this.vbrResult.szLogName); //识别成功才会存储
                }
                else
                {
                    //将图片存储在指定路径与IP有关系  针对图片是大图  1
                    StorePic(pBigPic, bstrIP, bstrNumber, false, nCapTime, null, string.Empty); //识别成功才会存储
                }
            }
            // The close-up is stored the same way but with bIsPlate true, passing the log name and
            // no feature array.
            if (nCloseUpPicLen > 0)
            {
                IntPtr ptrBigPic = vCloseUpPicData;
                Byte[] pBigPic = new Byte[nCloseUpPicLen];
                Marshal.Copy(ptrBigPic, pBigPic, 0, pBigPic.Length);  //读取图片   
                if (this.vdcInfo.pstVbrResult != IntPtr.Zero)
                {   
                    //存储小图支持绿通车等等通过LogName匹配合格的车辆才能过磅
                    StorePic(pBigPic, bstrIP, bstrNumber, true, nCapTime, null, this.vbrResult.szLogName);//识别成功才会存储                     
                }
                else
                {
                    //存储车牌小图
                    StorePic(pBigPic, bstrIP, bstrNumber, true, nCapTime, null, string.Empty); //识别成功才会存储
                }
            }
            //识别到车牌  更新界面
            if (PlateNumberChanged != null)
            {
                try
                {
                    PlateNumberChanged.Invoke(this, new MessageArgs(bstrNumber));
                }
                catch (Exception ex)
                {
                    LogHelper.Error("识别到车牌  更新界面出错", ex);
                }
            }
        }
        /// <summary>
        /// onPlate事件VSDK  输出信息
        /// </summary>
        /// <param name="pvParam"></param>
        public void SDK_OnPlate(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)]string pcIP, [In, MarshalAs(UnmanagedType.LPStr)] string pcNumber, [In, MarshalAs(UnmanagedType.LPStr)] string pcColor,
		             IntPtr pcPicData, uint u32PicLen, IntPtr pcCloseUpPicData, uint u32CloseUpPicLen, short nSpeed, short nVehicleType, short nReserved1, short nReserved2,
		             float fPlateConfidence, uint u32VehicleColor, uint u32PlateType, uint u32VehicleDir, uint u32AlarmType, uint u32SerialNum, uint uCapTime, uint u32ResultHigh, uint u32ResultLow)
        {
            //true 遍历 识别 则不显示 识别到车牌走进
            int LatitudeLogitude = (int)pvParam;
            // pvParam carries the slot index that IPCSDK_Login registered with this callback, so
            // it selects the matching bClose gate.
            if (m_bExit || bClose[LatitudeLogitude])
            {
                return;
            }
            // The camera's uCapTime is not forwarded; 0 is passed instead, so StorePic names the
            // files by the local clock.
            On_plate(pcIP, pcNumber, pcColor, pcPicData, u32PicLen, pcCloseUpPicData, u32CloseUpPicLen, nSpeed, nVehicleType, nReserved1, nReserved2,
                        fPlateConfidence, u32VehicleColor, u32PlateType, u32VehicleDir, u32AlarmType, 0, LatitudeLogitude, u32ResultHigh, u32ResultLow);
        }
        /// <summary>
        /// Target of the updatePlateInfo delegate created in Init. The body is empty, so invoking
        /// that delegate does nothing.
        /// </summary>
        public void ShowCount(string strIP, string strNum, string strColor,
            uint nVehicleColor, uint nAlarmType, short nVehiclType, uint nVehicleDir, uint nCapTime, int index, string strLogName, ICE_RECT_S stRect)
        {
        }
        /// <summary>
        /// 上传开关量
        /// </summary>
        /// <param name="pvParam"></param>
        public void SDK_OnIOEvent(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, uint u32EventType, uint u32IOData1, uint u32IOData2, uint u32IOData3, uint u32IOData4)
        {
            // Each IO value maps to true when it is zero and to false otherwise. For example, data
            // 0, 1, 0, 5 give true, false, true, false. Only the slot index is written to the log.
            bool[] ioResult = new bool[4];
            if (u32IOData1 == 0)
            {
                ioResult[0] = true;
            }
            else
            {
                ioResult[0] = false;
            }
            if (u32IOData2 == 0)
            {
                ioResult[1] = true;
            }
            else
            {
                ioResult[1] = false;
            }
            if (u32IOData3 == 0)
            {
                ioResult[2] = true;
            }
            else
            {
                ioResult[2] = false;
            }
            if (u32IOData4 == 0)
            {
                ioResult[3] = true;
            }
            else
            {
                ioResult[3] = false;
            }

            LogHelper.Trace("摄像机的序号" + ((int)pvParam).ToString());
        }
        /// <summary>
        /// sdk获取（平台主动加载）
        /// 获取地感
        /// </summary>
        /// <param name="pvParam"></param>
        public void SDK_OnSerialPort(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, IntPtr pcData, uint u32Len)
        {
            if (m_bExit)
            {
                return;
            }
            // The slot index from pvParam selects this camera's externalDevice entry after the
            // u32Len serial bytes are copied out of native memory.
            int LatitudeLogitude = (int)pvParam;
            //获取指针内的值
            IntPtr ptr = pcData;
            Byte[] pBigPic = new Byte[u32Len];
            Marshal.Copy(ptr, pBigPic, 0, pBigPic.Length);
            //接收到地感触发的时候
            string IP = externalDevice[LatitudeLogitude]["Eas_CameraIP"];
        }
        /// <summary>
        /// sdk获取（平台主动加载）
        /// 获取红绿灯信号
        /// </summary>
        /// <param name="pvParam"></param>
        public void SDK_OnSerialPortRS232(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, IntPtr pcData, uint u32Len)
        {
            if (m_bExit)
            {
                return;
            }
            // Same flow as SDK_OnSerialPort, but for the RS232 callback and the Light_CameraIP
            // key.
            int LatitudeLogitude = (int)pvParam;
            IntPtr ptr = pcData;
            Byte[] pBigPic = new Byte[u32Len];
            Marshal.Copy(ptr, pBigPic, 0, pBigPic.Length);
            string IP = externalDevice[LatitudeLogitude]["Light_CameraIP"];
        }
        /// <summary>
        /// 消息回调函数   V30
        /// </summary>
        /// <param name="lCommand"></param>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        public void MsgCallback(int lCommand, ref HKDevice.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Registered through CameraArming's login-with-alarm branch. Unlike MsgCallback_V31,
            // it returns nothing to the SDK.
            AlarmMessageHandle(lCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
        }
        /// <summary>
        /// 消息回调函数 V31
        /// </summary>
        /// <param name="lCommand"></param>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        /// <returns></returns>
        public bool MsgCallback_V31(int lCommand, ref HKDevice.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Reports true to the SDK after the message has been handled.
            AlarmMessageHandle(lCommand, ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
            return true;
        }
        /// <summary>
        /// 报警消息处理函数
        /// </summary>
        /// <param name="lCommand"></param>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        public void AlarmMessageHandle(int lCommand, ref HKDevice.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            // Routes by command code to one of three plate handlers and ignores any other code.
            // Each handler parses pAlarmInfo as a different structure, so a code must stay paired
            // with its matching handler.
            switch (lCommand)
            {
                case 10240:
                    ProcessCommAlarm_Plate(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                    break;
                case 12368:
                    ProcessCommAlarm_ITSPlate(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                    break;
                case 12387:
                    ProcessCommAlarm_ITSPlate_V50(ref pAlarmer, pAlarmInfo, dwBufLen, pUser);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 车牌信息推送 V40以下使用
        /// </summary>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        /// <returns></returns>
        private void ProcessCommAlarm_Plate(ref HKDevice.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            String strIP = System.Text.Encoding.Default.GetString(pAlarmer.sDeviceIP);
            strIP = strIP.TrimEnd('\0');
            HKDevice.NET_DVR_PLATE_RESULT struPlateResultInfo = (HKDevice.NET_DVR_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(HKDevice.NET_DVR_PLATE_RESULT));
            // The plate bytes are decoded as GB2312, trailing NULs are trimmed, and Substring(1)
            // drops the first character. An all-NUL plate leaves an empty string, on which
            // Substring(1) throws ArgumentOutOfRangeException.
            String str = Encoding.GetEncoding("GB2312").GetString(struPlateResultInfo.struPlateInfo.sLicense).TrimEnd('\0').Substring(1);  //车牌
            String strClolor = struPlateResultInfo.struPlateInfo.byColor.ToString();
            string strPath = @"Data/PictureBatch";
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            // The full picture is written only when byResultType is 1 and dwPicLen is nonzero.
            // Each file is named by the millisecond timestamp followed directly by the plate, with
            // no separator.
            if (struPlateResultInfo.byResultType == 1 && struPlateResultInfo.dwPicLen != 0)  //保存全景图片
            {
                string str_img = strPath + "/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + str + ".jpg";//全景
                FileStream fs = new FileStream(str_img, FileMode.Create);
                int iLen = (int)struPlateResultInfo.dwPicLen;
                byte[] by = new byte[iLen];
                Marshal.Copy(struPlateResultInfo.pBuffer1, by, 0, iLen);
                fs.Write(by, 0, iLen);
                fs.Close();
                // The path is handed to StaticClass.ImageToBase64 only after the stream is closed,
                // so all bytes are on disk before that call.
                StaticClass.ImageToBase64(str_img, true);
            }
            // The plate picture and the far-car picture use the same naming with no kind marker.
            // Pictures written in the same millisecond therefore share one path, and the later
            // FileMode.Create replaces the earlier file.
            if (struPlateResultInfo.dwPicPlateLen != 0) //保存车牌小图片
            {
                string str_iLandPlate = strPath + "/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + str + ".jpg";//车牌
                FileStream fs = new FileStream(str_iLandPlate, FileMode.Create);
                int iLen = (int)struPlateResultInfo.dwPicPlateLen;
                byte[] by = new byte[iLen];
                Marshal.Copy(struPlateResultInfo.pBuffer2, by, 0, iLen);
                fs.Write(by, 0, iLen);
                fs.Close();
                StaticClass.ImageToBase64(str_iLandPlate, true);
            }
            if (struPlateResultInfo.dwFarCarPicLen != 0)//保存车辆一寸照片
            {
                string str_iLandPlate = strPath + "/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + str + ".jpg";//车牌
                FileStream fs = new FileStream(str_iLandPlate, FileMode.Create);
                int iLen = (int)struPlateResultInfo.dwFarCarPicLen;
                byte[] by = new byte[iLen];
                Marshal.Copy(struPlateResultInfo.pBuffer5, by, 0, iLen);
                fs.Write(by, 0, iLen);
                fs.Close();

                StaticClass.ImageToBase64(str_iLandPlate, true);
            }
        }
        /// <summary>
        /// DS-TCG507-P相机 多车道使用
        /// </summary>
        /// <param name="pAlarmer"></param>
        /// <param name="pAlarmInfo"></param>
        /// <param name="dwBufLen"></param>
        /// <param name="pUser"></param>
        /// <returns></returns>
        private void ProcessCommAlarm_ITSPlate(ref HKDevice.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            HKDevice.NET_ITS_PLATE_RESULT struITSPlateResultInfo = (HKDevice.NET_ITS_PLATE_RESULT)Marshal.PtrToStructure(pAlarmInfo, typeof(HKDevice.NET_ITS_PLATE_RESULT));
            String stt = System.Text.Encoding.Default.GetString(pAlarmer.sDeviceIP);
            stt = stt.TrimEnd('\0');
            // The plate text is decoded as UTF-8 when EncodingUtils.IsUTF8Bytes accepts the bytes,
            // and as GB2312 otherwise. It is then trimmed and its first character dropped, as in
            // ProcessCommAlarm_Plate.
            String str = Encoding.GetEncoding(EncodingUtils.IsUTF8Bytes(struITSPlateResultInfo.struPlateInfo.sLicense) ? "UTF-8" : "GB2312").GetString(struITSPlateResultInfo.struPlateInfo.sLicense).TrimEnd('\0').Substring(1);  //车牌
            String strClolor = struITSPlateResultInfo.struPlateInfo.byColor.ToString();
            // The first custom-info byte is formatted by ByteToString.FormatBinary. When that
            // gives text, it is appended to the plate after an underscore and so becomes part of
            // every file name.
            string customInfo = ByteToString.FormatBinary(struITSPlateResultInfo.struVehicleInfo.byCustomInfo[0]);
            if (!string.IsNullOrEmpty(customInfo))
            {
                str = str + "_" + customInfo;
            }
            // Pictures are read from the first dwPicNum entries of struPicInfo, skipping entries
            // with zero length. Each file gets its 1-based position, e.g. the third picture ends
            // in _3.jpg.
            for (int ik = 0; ik < struITSPlateResultInfo.dwPicNum; ik++)
            {
                HKDevice.NET_ITS_PICTURE_INFO vPicInfo = struITSPlateResultInfo.struPicInfo[ik];
                if (vPicInfo.dwDataLen != 0)
                {
                    string strPath = @"Data/PictureBatch";
                    if (!System.IO.Directory.Exists(strPath))
                    {
                        System.IO.Directory.CreateDirectory(strPath);
                    }
                    string str_img = strPath + "/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + str + "_" + (ik + 1).ToString() + ".jpg";//全景
                    FileStream fs = new FileStream(str_img, FileMode.Create);
                    int iLen = (int)struITSPlateResultInfo.struPicInfo[ik].dwDataLen;
                    byte[] by = new byte[iLen];
                    Marshal.Copy(struITSPlateResultInfo.struPicInfo[ik].pBuffer, by, 0, iLen);
                    fs.Write(by, 0, iLen);
                    fs.Close();
                    StaticClass.ImageToBase64(str_img, true);
                }
            }
        }
        /// <summary>
        /// 车牌信息推送 V40及以上使用
        /// </summary>
        private void ProcessCommAlarm_ITSPlate_V50(ref HKDevice.NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser)
        {
            string str;
            uint dwSize = (uint)Marshal.SizeOf(typeof(HKDevice.NET_DVR_PLATE_RESULT_V50));
            HKDevice.NET_DVR_PLATE_RESULT_V50 struPlateResultInfoV50 = new HKDevice.NET_DVR_PLATE_RESULT_V50();
            struPlateResultInfoV50 = (HKDevice.NET_DVR_PLATE_RESULT_V50)Marshal.PtrToStructure(pAlarmInfo, typeof(HKDevice.NET_DVR_PLATE_RESULT_V50));
            // Unlike the other two handlers, this one decodes the device IP as UTF-8.
            String stt = System.Text.Encoding.UTF8.GetString(pAlarmer.sDeviceIP);
            stt = stt.TrimEnd('\0');
            String str1 = Encoding.GetEncoding("GB2312").GetString(struPlateResultInfoV50.struPlateInfo.sLicense).TrimEnd('\0').Substring(1);  //车牌
            String strClolor = struPlateResultInfoV50.struPlateInfo.byColor.ToString();
            string strPath = @"Data/PictureBatch";
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }
            // Every entry of the struPicInfo array is checked rather than a reported count, and
            // entries with at least one data byte are written.
            for (int ik = 0; ik < struPlateResultInfoV50.struPicInfo.Length; ik++)
            {
                //对应多路相机多张的情况
                HKDevice.NET_ITS_PICTURE_INFO vPicInfo = struPlateResultInfoV50.struPicInfo[ik];
                Int32 LenDataLen = (int)vPicInfo.dwDataLen; //DataLen
                if (LenDataLen >= 1)
                {
                    // byType 0 gives a _P name and any other type a _C name, followed by the
                    // 0-based entry index. For example, entry 2 of type 1 ends in _C2.jpg.
                    if (vPicInfo.byType == 0)
                    {
                        str = strPath + "/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + str1 + "_P" + ik.ToString();//车牌
                    }
                    else
                    {
                        str = strPath + "/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + str1 + "_C" + ik.ToString();//全景
                    }
                    str = str + ".jpg";
                    FileStream fs1 = new FileStream(str, FileMode.Create);
                    byte[] bySmall = new byte[LenDataLen];
                    Marshal.Copy(vPicInfo.pBuffer, bySmall, 0, LenDataLen);
                    fs1.Write(bySmall, 0, LenDataLen);
                    fs1.Close();
                    StaticClass.ImageToBase64(str, true);
                }
            }
            return;
        }
        /// <summary>
        /// 登陆摄像机
        /// </summary>
        /// <param name="m_lUserID"></param>
        /// <param name="pUid"></param>
        /// <param name="CameraModel"></param>
        /// <param name="m_lAlarmHandle"></param>
        /// <param name="lprHandle"></param>
        /// <param name="bClose"></param>
        /// <param name="nCamId"></param>
        public void CameraArming(ref int m_lUserID, ref int m_lAlarmHandle, ref IntPtr pUid, ref int lprHandle, ref bool bClose, ref int nCamId,
            NetPortEntity model, ref string RecognitionCameraIP, int index)
        {
            try
            {
                // A null or disabled port returns at once, as do an empty IP and a failed ping.
                // None of these cases change the ref handles.
                if (model == null || !model.Enble)
                {
                    return;
                }
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                if (model.IP.Length < 1)
                {
                    return;
                }
                //p.Send(routerIP)通讯状态，（现在不管推拉都通讯成功了所以不报错）
                try
                {
                    // If the ping throws, the error is recorded through SysErrorEntityManage and
                    // the log, and arming stops.
                    if (ping.Send(model.IP).Status != System.Net.NetworkInformation.IPStatus.Success)
                    {
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    Entity.SysErrorEntityManage.Instance().AddErrorLog(model.DeviceID, Entity.SysServerEnum.Exception, "摄像机登录  IPCSDK_Login");
                    LogHelper.Error("摄像机登录  推拉" + ex.ToString());
                    return;
                }
                //摄像机登录与视频预览
                switch (model.Model)
                {
                    case "海康大华兼容":
                        // login
                        {
                            string s_deviceIP = model.IP;
                            // short.Parse makes any port above 32767 throw an OverflowException,
                            // which the outer catch logs.
                            short n_devicePort = short.Parse(model.Port);
                            string str_username = model.UserName;
                            string str_password = model.UserPassWord;
                            HKDevice.NET_DVR_DEVICEINFO_V30 struDeviceInfoV30 = new HKDevice.NET_DVR_DEVICEINFO_V30();
                            //摄像机登录
                            m_lUserID = HKDevice.NET_DVR_Login_V30(s_deviceIP, n_devicePort, str_username, str_password, ref struDeviceInfoV30);
                            if (m_lUserID < 0)
                            {
                                iLastErr = HKDevice.NET_DVR_GetLastError();
                                strErr = RecognitionCameraIP + "登陆摄像机失败,错误ID:" + iLastErr.ToString(); //登录失败，输出错误号
                                LogHelper.Error(index.ToString() + " " + strErr);
                                return;
                            }
                            // RecognitionCameraIP changes only after a successful login, so a
                            // failed login leaves the caller's value as it was.
                            RecognitionCameraIP = s_deviceIP;//注册成功的摄像机IP
                            //启用布放
                            HKDevice.NET_DVR_SETUPALARM_PARAM struAlarmParam = new HKDevice.NET_DVR_SETUPALARM_PARAM();
                            struAlarmParam.dwSize = (uint)Marshal.SizeOf(struAlarmParam);
                            struAlarmParam.byLevel = 1; //0- 一级布防,1- 二级布防
                            struAlarmParam.byAlarmInfoType = 1;  //智能交通设备有效，新报警信息类型
                            struAlarmParam.byDeployType = 1; //0.实时布防 1.结果布防
                            //进行布防功能
                            m_lAlarmHandle = HKDevice.NET_DVR_SetupAlarmChan_V41(m_lUserID, ref struAlarmParam);
                            // If arming fails, the login stays open: m_lUserID keeps its handle
                            // while m_lAlarmHandle is negative. CameraDisarm logs out only when
                            // m_lAlarmHandle is nonnegative.
                            if (m_lAlarmHandle < 0)
                            {
                                iLastErr = HKDevice.NET_DVR_GetLastError();
                                strErr = model.IP + "布防失败,错误ID:" + iLastErr.ToString();//布防失败，输出错误号
                                LogHelper.Error(index.ToString() + " " + strErr);
                                return;
                            }
                        }
                        break;
                    case "卡口":
                        {
                            string s_deviceIP = model.IP;
                            ushort uwPort = ushort.Parse(model.Port);
                            //初始化回调
                            if (m_falarmData == null)
                            {
                                m_falarmData = new HKDevice.MSGCallBack(MsgCallback);
                            }
                            //用于注册相机使用
                            m_lUserID = HKDevice.NET_DVR_LoginWithAlarm(null, uwPort, m_falarmData, IntPtr.Zero);
                            if (m_lUserID < 0)
                            {
                                iLastErr = HKDevice.NET_DVR_GetLastError();
                                strErr = s_deviceIP + "注册& 布放失败,错误ID:" + iLastErr.ToString(); //登录失败，输出错误号
                                LogHelper.Error(index.ToString() + " " + strErr);
                                return;
                            }
                            RecognitionCameraIP = s_deviceIP;
                        }
                        break;
                    case "天眼查":   //按照IP进行登录，不是按照IP与端口去登录的             
                        {
                            RecognitionCameraIP = model.IP;
                            // This branch logs in by IP alone through IPCSDK_Login, which writes
                            // the handle into pUid and clears bClose on success.
                            IPCSDK_Login(out pUid, ref bClose, index, model.IP);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a port that fails to parse, is logged with its message
                // only. The ref values keep whatever was assigned before the exception.
                LogHelper.Error("摄像机登录 失败！" + ex.Message);
            }
        }
        /// <summary>
        /// 登录识别相机并设置回调
        /// </summary>
        /// <param name="pUid"></param>
        /// <param name="ip"></param> 
        private void IPCSDK_Login(out IntPtr pUid, ref bool bClose, int index, string ip)
        {
            pUid = IntPtr.Zero;
            IntPtr handle = IntPtr.Zero;
            //设置尝试等待时间 解决 有时摄像头连接成功，但是获取不到摄像头句柄问题
            int nCount = 0;
            // Loading is tried up to three times, with 100 ms between failures, so a camera that
            // never answers costs about 300 ms of sleep before the failure is logged.
            while (nCount < 3)
            {
                handle = SVT_STTC_ANPR.SVT_SDK_LoadByLogining(ip); //返回的句柄为空的话就是失败了一般为另外连接
                if (handle != IntPtr.Zero)
                {
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                    nCount++;
                    LogHelper.Trace(string.Format("摄像头{0},第{1}次登录失败", ip, nCount));
                }
            }
            //授权
            byte[] bytes = System.Text.Encoding.Default.GetBytes(DordaDorCameraCheckLicense.Substring(3, 8));
            SVT_STTC_ANPR.SVT_SDK_IPC_ConfigLicense(handle, bytes);
            if (handle == IntPtr.Zero)
            {
                LogHelper.Error(ip + "连接摄像机失败");
                return;
            }
            bool bAuthorised = false;
            //是否启动补录识别
            ANPRMacInfo anprMac = new ANPRMacInfo();
            SVT_STTC_ANPR.SVT_SDK_IPC_GetAcssToken(handle, ref anprMac);
            // Only an authorise state of 1 goes on to token authorisation. Any other state skips
            // straight to storing the handle.
            int AuthoriseState = anprMac.iAuthoriseState;
            if (AuthoriseState == 1)
            {
                string strMD5String = string.Empty;
                // With a valid current license, the token is the LicenseManage.MD5 result of its
                // device code. Otherwise a fixed literal is hashed instead and bAuthorised stays
                // false.
                if (LicenseAuthorizer.GetCurrent() != null && LicenseAuthorizer.GetCurrent().IsValid())
                {
                    strMD5String = LicenseManage.MD5(LicenseAuthorizer.GetCurrent().GetDeviceCode());
                    bAuthorised = true;
                }
                else
                {
                    strMD5String = LicenseManage.MD5("DEVICE_CODE_PLACEHOLDER");
                    bAuthorised = false;
                }
                // A return of 1 counts as success. Only then is the supplementary-recognition flag
                // set with argument 0, and that call's result is only logged.
                bool bSuccess = SVT_STTC_ANPR.SVT_SDK_IPC_AuthToken(handle, Encoding.ASCII.GetBytes(strMD5String), Encoding.ASCII.GetBytes(LicenseManage.KdInitPwd)) == 1;
                if (bSuccess)
                {
                    //设置补录识别标志
                    uint u32Value = SVT_STTC_ANPR.SVT_SDK_IPC_EnIPRecod(handle, 0, Encoding.ASCII.GetBytes(LicenseManage.KdInitPwd));
                    if (1 == u32Value)
                    {
                        LogHelper.Trace(string.Format("相机IP:" + ip + ",打开补录识别成功"));
                    }
                    else
                    {
                        LogHelper.Trace(string.Format("相机IP:" + ip + ",打开补录识别失败"));
                    }
                }
            }
            // The handle reaches the caller's pUid slot only after the license steps have run.
            pUid = handle;
            if (pUid.Equals(IntPtr.Zero))
            {
                LogHelper.Trace(string.Format(string.Format("相机IP:{0},handle:{1}设置补录识别标识值 ", ip, pUid) + bAuthorised.ToString()));
                return;
            }
            else
            {
                LogHelper.Trace(string.Format(string.Format("相机IP:{0},handle:{1}设置补录识别标识值", ip, pUid)));
            }
            // bClose is cleared before the callbacks are registered, so SDK_OnPlate accepts
            // results from the first moment they can arrive.
            bClose = false;
            //将要对车牌那个识别回调给我pUid,要回调到的函数指针,函数第一个参数数值
            SVT_STTC_ANPR.SVT_SDK_IPC_SetCallBack(pUid, this.onPlate, new IntPtr(index));
            //设置SDK识别回调接口(自动抓拍)
            SVT_STTC_ANPR.SVT_SDK_IPC_SetIOEventCallBack(pUid, this.onIOEvent, new IntPtr(index));
            //设置SDK串口回调接口(地感)
            SVT_STTC_ANPR.SVT_SDK_IPC_SetSerialPortCallBack(pUid, this.onSerialPort_com1, new IntPtr(index));
            //设置SDK串口回调接口(红绿灯)
            SVT_STTC_ANPR.SVT_SDK_IPC_SetSerialPortRS232CallBack(pUid, this.onSerialPort_com2, new IntPtr(index));
        }

        /// <summary>
        /// 开启视频
        /// </summary>
        /// <param name="PreviewID"></param>
        /// <param name="IP"></param>
        public void Preview(ref IntPtr PreviewID, string IP, IntPtr videoHwnd)
        {
            try
            {
                // Returns quietly when the IP is empty or the ping fails. A ping exception is
                // logged and, if IsEquipmentAbnormalAlarm is set, also shown as a warning.
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                if (IP.Length < 1)
                {
                    return;
                }
                //p.Send(routerIP)通讯状态，（现在不管推拉都通讯成功了所以不报错）
                try
                {
                    if (ping.Send(IP).Status != System.Net.NetworkInformation.IPStatus.Success)
                    {
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    LogHelper.Error("视频预览   推拉" + ex.ToString());
                    if (IsEquipmentAbnormalAlarm)
                    {
                        App.WarningTip("视频预览   推拉" + ex.Message);
                    }
                    return;
                }
                // The window handle is cast to int and then to uint for the SDK. In a 64-bit
                // process, a handle outside the int range makes that cast throw, and the outer
                // catch reports it.
                PreviewID = SVT_STTC_ANPR.SVT_SDK_IPC_OpenStreamByTransType(IP, 0X01, 0X01, (uint)(int)videoHwnd, null, new IntPtr(0));
            }
            catch (Exception ex)
            {
                LogHelper.Error(IP + "摄像机预览失败 " + ex.Message);
                if (IsEquipmentAbnormalAlarm)
                {
                    App.WarningTip(IP + "摄像机预览失败 " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Opens live video in videoHwnd through one of three SDK families, chosen by the model
        /// string. The login and stream handles are written back through UserID and PreviewID. Port
        /// is parsed as a short before the ping and outside any try, so a bad or too-large port
        /// throws to the caller.
        /// </summary>
        public void Preview(string model, ref int UserID, ref int PreviewID, string IP, string Port, string UserName, string PassWord, IntPtr videoHwnd)
        {
            string s_deviceIP = IP;
            short n_devicePort = short.Parse(Port);
            string str_username = UserName;
            string str_password = PassWord;
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            if (IP.Length < 1)
            {
                return;
            }
            //p.Send(routerIP)通讯状态，（现在不管推拉都通讯成功了所以不报错）
            try
            {
                if (ping.Send(IP).Status != System.Net.NetworkInformation.IPStatus.Success)
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("视频预览   推拉" + ex.ToString());
                if (IsEquipmentAbnormalAlarm)
                {
                    App.WarningTip("视频预览   推拉" + ex.Message);
                }
                return;
            }
            switch (model)
            {
                case "海康大华兼容":
                    // HKDevice branch: log in, then play the channel 1 main stream into the given
                    // window with the settings below. A failed login or play is logged, and the
                    // method returns with the negative handle already stored.
                    HKDevice.NET_DVR_DEVICEINFO_V30 struDeviceInfoV30 = new HKDevice.NET_DVR_DEVICEINFO_V30();
                    // login
                    UserID = HKDevice.NET_DVR_Login_V30(s_deviceIP, n_devicePort, str_username, str_password, ref struDeviceInfoV30);
                    if (UserID < 0)
                    {
                        iLastErr = HKDevice.NET_DVR_GetLastError();
                        string errorStr = "登陆摄像机失败,错误ID:" + iLastErr.ToString(); //登录失败，输出错误号
                        LogHelper.Error(IP + " " + errorStr);
                        return;
                    }
                    //真实预览
                    HKDevice.NET_DVR_PREVIEWINFO struPlayInfo = new HKDevice.NET_DVR_PREVIEWINFO();
                    struPlayInfo.hPlayWnd = videoHwnd;
                    struPlayInfo.lChannel = 1;
                    struPlayInfo.dwStreamType = 0;
                    struPlayInfo.dwLinkMode = 0;
                    struPlayInfo.bBlocked = true;
                    struPlayInfo.dwDisplayBufNum = 1;
                    struPlayInfo.byProtoType = 0;
                    struPlayInfo.byPreviewMode = 0;
                    PreviewID = HKDevice.NET_DVR_RealPlay_V40(UserID, ref struPlayInfo, null, default(IntPtr));
                    if (PreviewID < 0)
                    {
                        iLastErr = HKDevice.NET_DVR_GetLastError();
                        string str_Play = "预览失败,错误ID:" + iLastErr.ToString(); //预览失败，输出错误号
                        LogHelper.Error(IP + "预览失败！" + str_Play);
                        if (IsEquipmentAbnormalAlarm)
                        {
                            App.WarningTip(IP + "预览失败 " + str_Play);
                        }

                        return;
                    }
                    break;
                case "大华":
                    // NETClient branch: a UserID of zero counts as a failed login and returns
                    // without a message. A PreviewID of -1 only raises the optional warning.
                    UserID = NETClient.LoginByIP(IP, ushort.Parse(Port), UserName, PassWord);   //注册设备 //如果UserID有误则退出 
                    if (UserID == 0)
                    {
                        return;
                    }
                    PreviewID = NETClient.RealPlay(UserID, videoHwnd);
                    if (PreviewID == -1)
                    {
                        if (IsEquipmentAbnormalAlarm)
                        {
                            App.WarningTip("视频预览失败");
                        }
                    }
                    break;
                case "MG":
                    {
                        //第一步先登录
                        ushort wPort = ushort.Parse(Port);
                        UserID = MGDevice.AVIOCTRLDEFs_RemoteMsgLogin(IP);
                        if (UserID > -1)
                        {
                            LogHelper.Error("视频预览失败  登录失败");
                            if (IsEquipmentAbnormalAlarm)
                            {
                                App.WarningTip(IP + "登录失败");
                            }

                            return;//已经登录的情况下会返回一个唯一个编号值（demo代码在登录成功的情况下不会再重复登录）
                        }
                        //Login 第二步
                        if (MGDevice.AVIOCTRLDEFs_MsgLogin(UserID, wPort, 3) != 0)
                        {
                            MGDevice.AVIOCTRLDEFs_RemoteMsgLogout(UserID);
                            if (IsEquipmentAbnormalAlarm)
                            {
                                App.WarningTip(IP + "登录失败");
                            }

                            LogHelper.Error("视频预览失败  登录设备失败");
                            return;
                        }
                        // A failed OpenDevice counts as a failure only when a window handle was
                        // given. In that case both logins are undone, in the reverse of the order
                        // they were made.
                        if (MGDevice.AVIOCTRLDEFs_OpenDevice(UserID, 0, videoHwnd) != 0 && videoHwnd != IntPtr.Zero)//进行视频预览    后期磅秤可以不预览
                        {
                            MGDevice.AVIOCTRLDEFs_MsgLogout(UserID);
                            MGDevice.AVIOCTRLDEFs_RemoteMsgLogout(UserID);
                            LogHelper.Error("视频预览失败  预览失败");
                            if (IsEquipmentAbnormalAlarm)
                            {
                                App.WarningTip("预览失败");
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 布防注销
        /// </summary>
        /// <param name="m_lAlarmHandle"></param>
        /// <param name="m_lUserID"></param>
        /// <param name="pUid"></param>
        /// <param name="PlayHandle"></param>
        /// <param name="bClose"></param>
        public void CameraDisarm(ref int m_lAlarmHandle, ref int m_lUserID, ref IntPtr pUid, ref int PlayHandle, ref bool bClose, ref int nCamId)
        {
            // The alarm channel is closed first, and the arming login is logged out only if that
            // close succeeds. If the logout fails, the method returns at once, leaving the
            // SVT_STTC_ANPR, NETClient and MG handles below untouched.
            if (m_lAlarmHandle >= 0) //布防  海康
            {
                bool bRet = HKDevice.NET_DVR_CloseAlarmChan_V30(m_lAlarmHandle);
                if (bRet == false)
                {
                    iLastErr = HKDevice.NET_DVR_GetLastError();
                    strErr = "退出布防失败,错误ID:" + iLastErr.ToString();     //撤消布防失败，输出错误号
                    LogHelper.Error("海康摄像机注销布防失败！" + strErr);
                }
                else
                {
                    m_lAlarmHandle = -1;
                    //注销摄像机登录
                    bool bRet1 = HKDevice.NET_DVR_Logout(m_lUserID);
                    if (bRet1 == false)
                    {
                        iLastErr = HKDevice.NET_DVR_GetLastError();
                        strErr = "摄像机注销登录失败,错误ID:" + iLastErr.ToString();     //注销登录失败，输出错误号
                        LogHelper.Error("海康摄像机注销登录失败！" + strErr);
                        return;
                    }
                    else
                    {
                        m_lUserID = -1;
                    }
                }
            }
            if (pUid != IntPtr.Zero)   //摄像机注销
            {
                // bClose is set before unloading, so SDK_OnPlate drops any plates that arrive
                // while the handle is going away.
                bClose = true;
                SVT_STTC_ANPR.SVT_SDK_IPC_UnLoad(pUid);
                pUid = IntPtr.Zero;
            }
            //视频注销
            if (PlayHandle > 0)
            {
                //关闭视频句柄
                NETClient.CloseStream(PlayHandle, null, IntPtr.Zero, 0);
                //注销登录
                NETClient.LogOut(PlayHandle);
            }
            //摄像机注销
            if (nCamId != -1)
            {
                //资源释放
                MGDevice.AVIOCTRLDEFs_CloseDevice(nCamId);
                // After the MG device is closed, both of its logins are undone and the slot is
                // reset to -1, so a repeated CameraDisarm skips it.
                MGDevice.AVIOCTRLDEFs_MsgLogout(nCamId);
                MGDevice.AVIOCTRLDEFs_RemoteMsgLogout(nCamId);
                nCamId = -1;
            }
        }
        /// <summary>
        /// 相机定位视频captureimage
        /// </summary>
        public void Shoot(List<NetPortEntity> list, string sn, string code)
        {
            // Only enabled ports are used. Each one gets a snapshot at picture quality 2 and, when
            // IsRecord is set, a recording. A null or all-disabled list leaves CameraCount
            // unchanged.
            List<NetPortEntity> lstNetPortModel = list?.Where(w => w.Enble).ToList();
            if (lstNetPortModel?.Count > 0)
            {
                foreach (NetPortEntity item in lstNetPortModel)
                {
                    Shoot(item, sn, code, 2);
                    if (item.IsRecord)
                    {
                        Record(item, sn, code);
                    }
                }
                // CameraCount becomes the number of enabled ports, which limits how many slots
                // Stop walks through.
                CameraCount = lstNetPortModel.Count;
            }
        }
        public void Shoot(NetPortEntity model, string sn, string code,ushort PictureQuality) //保存图片增加相机的名称，防止2台相机同一个时间抓拍到2张车牌
        {
            try
            {
                // The slot index is the port number minus one; for example, 网口3 gives slot 2. An
                // index outside 0 to 15 throws, and the catch below logs it, so no picture is
                // taken.
                int index = (model.PortName.Replace("网口", string.Empty)).ToInt() - 1;
                m_bSnapshot[index] = true;
                // Pictures go into nested folders built from prefixes of sn. For example, sn
                // ABCDEFGHIJ gives ABCD/ABCDEF/ABCDEFGH/ABCDEFGHIJ/ under PicturePath. An sn
                // shorter than eight characters makes Substring throw, which the catch logs.
                string path = opt.PicturePath + sn.Substring(0, 4) + "/" + sn.Substring(0, 6) + "/" + sn.Substring(0, 8) + "/" + sn + @"/";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                #region 保存抓拍到的全景图
                //处理预设的图片的路径
                string filePath1 = opt.PicturePath + @"CarFace\" + ClientData.FaceFile + ".jpg";
                // If the preset face picture exists, it is copied once per record as
                // <sn>_<code>.panoscan, and an existing copy is kept.
                if (File.Exists(filePath1))
                {
                    string filePath2 = path + @sn + "_" + code + ".panoscan";
                    if (!File.Exists(filePath2))
                    {
                        File.Copy(filePath1, filePath2, true);
                    }
                }
                //获取每个相机中的序号拼接名称（用于区分最小范围可以随多少为多少）
                string fileName = path + @sn + "_" + code + @"_" + model.PortName + ".jpg";
                string RecognitionCameraIP1_1 = model.Model;//提取消息的天眼查或者海康
                switch (RecognitionCameraIP1_1)
                {
                    case "海康大华兼容":
                        {
                            LogHelper.Debug("海康大华兼容");
                            //拍照
                            if (m_CaptureID[index] < 0)        //是为了防止之前已经注册过了
                            {
                                //连接摄像机流程
                                HKDevice.NET_DVR_DEVICEINFO_V30 userInfo = new HKDevice.NET_DVR_DEVICEINFO_V30();
                                m_CaptureID[index] = HKDevice.NET_DVR_Login_V30(model.IP, short.Parse(model.Port), model.UserName, model.UserPassWord, ref userInfo);
                                if (m_CaptureID[index] < 0)
                                {
                                    iLastErr = HKDevice.NET_DVR_GetLastError();
                                    string str = "登陆摄像机失败,错误ID:" + iLastErr.ToString(); //登录失败，输出错误号
                                    LogHelper.Error(model.IP + " " + str);
                                    // A failed login clears m_bSnapshot and leaves the slot
                                    // negative, so the capture step below is skipped.
                                    m_bSnapshot[index] = false;
                                }
                            }
                            if (m_CaptureID[index] > -1) //打开摄像机
                            {
                                HKDevice.NET_DVR_JPEGPARA JpeGpara = new HKDevice.NET_DVR_JPEGPARA();//抓拍图片的质量和大小
                                JpeGpara.wPicQuality = PictureQuality;                       //图像质量 //抓拍质量
                                JpeGpara.wPicSize = 0xff;                     //抓拍图像尺寸 0xff - 原始图像大小，一般以此方式抓图。
                                // The HKDevice SDK writes the JPEG from channel 1 straight to
                                // fileName. A failure is only logged.
                                if (!HKDevice.NET_DVR_CaptureJPEGPicture(m_CaptureID[index], 1, ref JpeGpara, fileName))
                                {
                                    iLastErr = HKDevice.NET_DVR_GetLastError();
                                    string str = "抓拍失败,错误号:" + iLastErr.ToString();
                                    LogHelper.Error("第{0}路抓拍失败, {1}", index, str);
                                }
                            }
                            // The capture login is released after a snapshot unless a live view
                            // is using it, so the next Shoot or Record logs in again.
                            if (m_lRealHandle[index] < 0 && HKDevice.NET_DVR_Logout(m_CaptureID[index]))
                            {
                                m_CaptureID[index] = -1;
                            }
                        }
                        break;
                    case "天眼查":
                        {
                            LogHelper.Debug("天眼查");
                            // This branch needs a handle already loaded by IPCSDK_Login. With a
                            // zero slot, no picture is taken and nothing is logged.
                            if (pUid[index] != IntPtr.Zero) //拍照
                            {
                                uint iPicLen = 0;
                                //先确定图片的大小
                                byte[] pFileBuf = new byte[1048576];
                                uint iReVal = SVT_STTC_ANPR.SVT_SDK_IPC_Snap(pUid[index], pFileBuf, (uint)pFileBuf.Length, ref iPicLen);//抓拍
                                // Only a return of 1 with a nonzero length is accepted. The first
                                // iPicLen bytes of the 1 MiB buffer are then copied out and
                                // written to fileName.
                                if (iReVal == 1 && iPicLen > 0 && iPicLen > 0)
                                {
                                    byte[] bits = new byte[(int)iPicLen];
                                    Array.Copy(pFileBuf, 0, bits, 0, bits.Length);
                                    //将写入的图片写到对应的文件夹里面
                                    try
                                    {
                                        FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                                        BinaryWriter bw = new BinaryWriter(fs);
                                        bw.Write(bits);
                                        bw.Close();
                                        fs.Close();
                                    }
                                    catch (Exception ex)
                                    {
                                        LogHelper.Error("StorePic:", ex);
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // An unknown model only writes an info line, and no picture is saved.
                        LogHelper.Info("未指定摄像机类型，图片");
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Error("抓拍失败" + ex.Message);
            }
        }
        /// <summary>
        /// 相机定位视频capturepicture
        /// </summary>
        private void Record(NetPortEntity model, string sn, string code)
        {
            // A null or disabled port is skipped. Record has no try/catch, so a bad port name, a
            // short sn or a failed parse throws to the caller.
            if (model == null || !model.Enble)
            {
                return;
            }
            int index = (model.PortName.Replace("网口", string.Empty)).ToInt() - 1;
            // Video goes under VideoPath in the same sn-prefix folders as Shoot's pictures, named
            // <sn>_<code>_<PortName>.mp4.
            string path = opt.VideoPath + sn.Substring(0, 4) + "/" + sn.Substring(0, 6) + "/" + sn.Substring(0, 8) + "/" + sn + @"/";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            #region 视频信息录制
            string filename = path + @sn + "_" + code + @"_" + model.PortName + ".mp4";
            int iCaptureID = -1, iRealHandle = -1;//抓拍id，实时预览ID
            switch (model.Model)
            {
                case "海康大华兼容":
                    // The capture login shared with Shoot is reused when present. If a fresh login
                    // fails, Record ends with nothing started.
                    if (m_CaptureID[index] < 0)//之前没有登录过相机
                    {
                        HKDevice.NET_DVR_DEVICEINFO_V30 userInfo = new HKDevice.NET_DVR_DEVICEINFO_V30();
                        m_CaptureID[index] = HKDevice.NET_DVR_Login_V30(model.IP, short.Parse(model.Port), model.UserName, model.UserPassWord, ref userInfo);
                        if (m_CaptureID[index] < 0)
                        {
                            iLastErr = HKDevice.NET_DVR_GetLastError();
                            string str = "登陆摄像机失败,错误ID:" + iLastErr.ToString(); //登录失败，输出错误号
                            LogHelper.Error(model.IP + " " + str);
                            return;
                        }
                        iCaptureID = m_CaptureID[index];
                    }
                    // A live view with no window is opened only if the slot has none.
                    // NET_DVR_SaveRealData below records from that stream.
                    if (m_lRealHandle[index] < 0)
                    {
                        //启动实时预览
                        HKDevice.NET_DVR_PREVIEWINFO lpPreviewInfo = new HKDevice.NET_DVR_PREVIEWINFO();
                        lpPreviewInfo.lChannel = short.Parse("1");       //预览的设备通道
                        lpPreviewInfo.dwStreamType = 0;                // 0-主码流，1-子码流，2-码流3，3-码流4
                        lpPreviewInfo.dwLinkMode = 0;     //连接方式：0- TCP方式，1- UDP方式，2- 多播方式，3- RTP方式
                        lpPreviewInfo.bBlocked = true;
                        lpPreviewInfo.dwDisplayBufNum = 1; //播放libplay.dll显示缓冲区最大帧数          
                        lpPreviewInfo.byProtoType = 0;                               //应用层取流协议，0:私有协议，1:RTSP协议
                        lpPreviewInfo.byPreviewMode = 0;                      //预览模式，0-正常预览，1-延迟预览
                        // RealData is created once and kept in a field.
                        if (RealData == null)
                        {
                            RealData = new HKDevice.REALDATACALLBACK(RealDataCallBack);//预览实时流回调函数
                        }
                        m_lRealHandle[index] = HKDevice.NET_DVR_RealPlay_V40(m_CaptureID[index], ref lpPreviewInfo, null, IntPtr.Zero);
                        //启动预览
                        if (m_lRealHandle[index] < 0)
                        {
                            iLastErr = HKDevice.NET_DVR_GetLastError();
                            string str = "预览失败,错误ID:" + iLastErr; //预览失败，输出错误号
                            LogHelper.Error(index.ToString() + " " + str);
                            return;
                        }
                        iRealHandle = m_lRealHandle[index];
                    }
                    // Saving starts only when the slot is not already recording, so repeated
                    // Record calls during one recording do not restart the file. m_bRecord is set
                    // only after NET_DVR_SaveRealData succeeds.
                    if (!m_bRecord[index])
                    {
                        //强制I帧（没用）
                        short _I_tx = short.Parse("1");
                        HKDevice.NET_DVR_MakeKeyFrame(m_CaptureID[index], _I_tx);
                        if (!HKDevice.NET_DVR_SaveRealData(m_lRealHandle[index], filename)) //开始录像存储数据到文件
                        {
                            iLastErr = HKDevice.NET_DVR_GetLastError();
                            string str = "NET_DVR_SaveRealData_V30失败,错误码为：" + iLastErr;
                            LogHelper.Error(index.ToString() + " " + str);
                            return;
                        }
                        LogHelper.Trace(index.ToString() + "照相机开始录制视频");
                        m_bRecord[index] = true;
                    }
                    break;
                default:
                    break;
            }
            #endregion
        }
        /// <summary>
        /// Readies a recording camera (Home starts this on a thread of its own for each enabled
        /// 摄像头N port): logs in to it at ip:port and starts its live view in slot N-1, as Record does,
        /// so that Record and Stop find the slot ready.
        /// </summary>
        public void RecordThread(string ip, string port, string userName, string password)
        {
            // The port row is looked up by exact IP and port. A missing row, or a port name
            // without 摄像头, ends the method.
            var model = NetPortBLL.Instance.Select.Where(c => c.IP == ip && c.Port == port).ToOne();
            if (model == null || !model.PortName.Contains("摄像头"))
            {
                return;
            }
            // For example, 摄像头3 gives slot 2. A slot outside the 16-entry arrays ends the method.
            int index = model.PortName.Replace("摄像头", string.Empty).ToInt() - 1;
            if (index < 0 || index >= m_CaptureID.Length)
            {
                return;
            }
            lock (_lock)
            {
                // CameraCount only grows here, to the highest prepared slot plus one, so Stop
                // walks every slot readied this way. The lock keeps concurrent calls from losing
                // each other's increase.
                CameraCount = Math.Max(CameraCount, index + 1);
            }
            // The login and the live view are each skipped when the slot already has a handle, so
            // a call after Shoot or Record reuses those handles.
            if (m_CaptureID[index] < 0)
            {
                HKDevice.NET_DVR_DEVICEINFO_V30 userInfo = new HKDevice.NET_DVR_DEVICEINFO_V30();
                m_CaptureID[index] = HKDevice.NET_DVR_Login_V30(ip, short.Parse(port), userName, password, ref userInfo);
                if (m_CaptureID[index] < 0)
                {
                    iLastErr = HKDevice.NET_DVR_GetLastError();
                    LogHelper.Error(ip + " 登陆摄像机失败,错误ID:" + iLastErr.ToString());
                    return;
                }
            }
            if (m_lRealHandle[index] < 0)
            {
                HKDevice.NET_DVR_PREVIEWINFO lpPreviewInfo = new HKDevice.NET_DVR_PREVIEWINFO();
                lpPreviewInfo.lChannel = 1;
                lpPreviewInfo.dwStreamType = 0;
                lpPreviewInfo.dwLinkMode = 0;
                lpPreviewInfo.bBlocked = true;
                lpPreviewInfo.dwDisplayBufNum = 1;
                m_lRealHandle[index] = HKDevice.NET_DVR_RealPlay_V40(m_CaptureID[index], ref lpPreviewInfo, null, IntPtr.Zero);
                // A failed live view is logged and the slot stays negative, so Record will try to
                // open it again.
                if (m_lRealHandle[index] < 0)
                {
                    iLastErr = HKDevice.NET_DVR_GetLastError();
                    LogHelper.Error(index.ToString() + " 预览失败,错误ID:" + iLastErr);
                }
            }
        }

        /// <summary>
        /// Each call adds one tick to every recording slot below CameraCount. Once a slot's tick
        /// count exceeds its limit, Stop stops saving, closes the live view and logs the slot out.
        /// </summary>
        public void Stop()
        {
            if (CameraCount > 0)
            {
                for (int i = 0; i < CameraCount; i++)
                {
                    if (m_bRecord[i])
                    {
                        m_RecordTimes[i]++;//记录保存视频时间，防止过早停止保存
                    }
                    int mMinMaxtimes;
                    // The limit is m_RecordTimes_Min when m_StopRecord is set, and
                    // m_RecordTimes_Max otherwise. For example, with a maximum of 10, the 11th
                    // call after recording began is the first where 11 > 10, and the slot is shut
                    // down.
                    if (m_StopRecord[i])//语音通知摄像机
                    {
                        mMinMaxtimes = m_RecordTimes_Min[i];
                    }
                    else//正常称重，预设通知
                    {
                        mMinMaxtimes = m_RecordTimes_Max[i];
                    }
                    // The test is strictly greater, so a slot whose counter is still 0 is left
                    // alone when its limit is 0 or more.
                    if (m_RecordTimes[i] > mMinMaxtimes)//摄像机视频预设延迟关闭视频
                    {
                        if (m_bRecord[i])
                        {
                            // m_bRecord is cleared only when stopping succeeds, so a failed stop
                            // is tried again on the next call.
                            if (HKDevice.NET_DVR_StopSaveRealData(m_lRealHandle[i]))
                            {
                                m_bRecord[i] = false;
                                LogHelper.Trace(i.ToString() + "照相机录制视频已结束");
                            }
                        }
                        if (m_lRealHandle[i] > -1)
                        {
                            if (HKDevice.NET_DVR_StopRealPlay(m_lRealHandle[i]))
                            {
                                m_lRealHandle[i] = -1;
                            }
                        }
                        if (m_CaptureID[i] > -1)
                        {
                            // The tick counter and m_StopRecord are reset only after a successful
                            // logout. If logout fails, they keep their values, and the next call
                            // runs the shutdown steps again.
                            if (HKDevice.NET_DVR_Logout(m_CaptureID[i]))
                            {
                                m_CaptureID[i] = -1;
                                m_RecordTimes[i] = 0;
                                m_StopRecord[i] = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each buffer is written to Download\REALDATACALLBACK.ps with FileMode.Create, so the file
        /// holds only the most recent buffer. If the Download folder does not exist, FileStream
        /// throws inside this callback.
        /// </summary>
        public void RealDataCallBack(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr pUser)
        {
            if (dwBufSize > 0)
            {
                byte[] sData = new byte[dwBufSize];
                Marshal.Copy(pBuffer, sData, 0, (int)dwBufSize);
                string filename = @"Download\REALDATACALLBACK.ps";
                FileStream fs = new FileStream(filename, System.IO.FileMode.Create);
                int iLen = (int)dwBufSize;
                fs.Write(sData, 0, iLen);
                fs.Close();
            }
        }

        /// <summary>
        /// The signature matches ShowCount, which Init binds to updatePlateInfo.
        /// </summary>
        public delegate void UpdatePlateInfoDelegate(string strIP, string strNum, string strColor, uint nVehicleColor, uint nAlarmType, short nVehiclType, uint nVehicleDir, uint nCapTime, int index, string strLogName, ICE_RECT_S stRect);
    }
}
