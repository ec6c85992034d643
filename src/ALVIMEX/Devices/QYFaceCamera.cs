/*
 * Drives a face-recognition camera through the Qfn_ functions of QYFaceSDK and turns its pictures
 * into managed byte arrays. Connect registers the camera, sets its clock and hooks callbacks.
 * Capture triggers a snapshot and waits for ManualCaptureCallBack to fill a shared field.
 * Recognized faces reach FaceReceived either through an SDK callback in 32-bit processes or
 * through a shared static QYFaceServer in 64-bit ones. Open or Connect must run before Capture,
 * while Preview connects on its own. Alongside the camera sit the event payload, a result type
 * carrying a message, and byte helpers for ints, shorts and array chunking.
 */
using ALVIMEX.Devices.Camera;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Net;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using static Weighing.QYFaceSDK;

namespace ALVIMEX.Devices
{
    // 芊熠人脸识别相机
    public class QYFaceCamera:IFaceCamera
    {
        public int Port { get; set; } = 33000;
        /// <summary>
        /// -1 means no camera handle; Connect sets it from Qfn_AddCamera and resets it to -1 when
        /// connecting or registering fails.
        /// </summary>
        public int CameraId { get; private set; } = -1;

        /// <summary>
        /// Connect uses this to choose how live faces arrive: the network server on 64-bit, the
        /// native callback on 32-bit.
        /// </summary>
        private static readonly bool IsX64;
        /// <summary>
        /// The two delegates are held in fields so they stay reachable while native code keeps
        /// pointers to them; a delegate reclaimed by the garbage collector would leave the SDK
        /// calling into freed code.
        /// </summary>
        private readonly FGetImageCBEx CbManualGetImage;
        private readonly FGetImageNewCb CbNewFaceImage;
        /// <summary>
        /// Written by ManualCaptureCallBack and polled by Capture.
        /// </summary>
        private byte[] _manualCapture;
        /// <summary>
        /// One server serves the whole process and is shared by every instance, so each camera
        /// filters the server's messages by IP.
        /// </summary>
        private static readonly QYFaceServer Server;
        /// <summary>
        /// Runs once per process before the first instance is created, so Qfn_Init is reached a
        /// single time however many cameras exist.
        /// </summary>
        static QYFaceCamera()
        {
            IsX64 = Environment.Is64BitProcess;
            Server = new QYFaceServer();
            Qfn_Init();  // 只能在初始化时调用一次
        }

        public QYFaceCamera()
        {
            CbNewFaceImage = new FGetImageNewCb(NewFaceCallBack);
            CbManualGetImage = new FGetImageCBEx(ManualCaptureCallBack);
            Qfn_SetSynTimePeriod(60);
        }
        #region 接口
        public string DeviceID { get; set; }
        public string DeviceName { get; set; }
        public string IP { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public Encoding Encoding { get; set; }
        public bool Open()
        {
            return Connect();
        }

        public byte[] Capture()
        {
            try
            {
                // Cleared first so the loop below waits for a new picture rather than returning
                // the previous one.
                _manualCapture = null;
                T_FrameInfo snapInfo = new T_FrameInfo();
                int ret = Qfn_ImageSnap(CameraId, ref snapInfo);
                if (ret != 0)
                {
                    LogHelper.Error("手动抓拍失败");
                    return null;
                }
                // Waits at most about 500 ms, as five 100 ms sleeps, for the callback; if nothing
                // arrives, null is returned.
                for (int i = 0; (_manualCapture == null || _manualCapture.Length < 1) && i < 5; i++)
                {
                    Thread.Sleep(100);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return _manualCapture;
        }

        public BoolResult Preview(IntPtr hWnd, bool isSubStream = false)
        {
            // Starts as a failure, so a zero window handle falls through and returns this default.
            BoolResult result = new BoolResult("预览失败", false);
            try
            {
                if (hWnd != IntPtr.Zero)
                {
                    if(CameraId==-1|| CameraId == -1) Connect();
                    if (CameraId == -1)
                    {
                        result.Message = "预览失败,未连接相机";
                        return result;
                    }
                    // 0 selects the main stream and 1 the sub stream.
                    var streamType = isSubStream ? 1 : 0;
                    int ret = Qfn_StartVideo(CameraId,streamType, hWnd);
                    result.Success = ret==0;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                LogHelper.Error("芊熠人脸识别预览异常:" + ex.Message);
            }

            return result;
        }

        public bool Connect()
        {
            try
            {
                // Qfn_AddCamera runs only when no handle is held, so repeated calls reuse the same
                // id.
                if (CameraId < 0 && !string.IsNullOrWhiteSpace(IP)) CameraId = Qfn_AddCamera(IP);
                if (CameraId < 0)
                {
                    LogHelper.Error("连接芊熠人脸识别失败");
                    return false;
                }
                // When the connection is refused, the handle is removed and reset so the next call
                // adds the camera again.
                int ret = Qfn_ConnCamera(CameraId, (ushort)Port, 10);
                if (ret != 0)
                {
                    Qfn_DelCamera(CameraId);
                    CameraId = -1;
                    LogHelper.Error("连接芊熠人脸识别失败");
                    return false;
                }
                SetTime(DateTime.Now);
                // Registers ManualCaptureCallBack, which Capture depends on to receive its
                // snapshot.
                var result = Qfn_RegImageRecvEx(CameraId, CbManualGetImage, IntPtr.Zero);
                if (result != 0)
                {
                    LogHelper.Error("注册芊熠人脸识别事件失败");
                    Qfn_DisConnCamera(CameraId);
                    Qfn_DelCamera(CameraId);
                    CameraId = -1;
                }
                if (IsX64)
                {
                    // 实时抓拍
                    SetCloudIPAddress();
                    // The shared server is started only once; removing the handler before adding
                    // it keeps a single handler per instance even when Connect is called
                    // repeatedly.
                    if (!Server.IsActive) Server.Start();
                    Server.NewFaceMessage -= QYServer_NewFaceMessage;
                    Server.NewFaceMessage += QYServer_NewFaceMessage;
                }
                else
                {
                    // 实时抓拍
                    var test = Marshal.GetFunctionPointerForDelegate(CbNewFaceImage);
                    // On the 32-bit path the SDK calls NewFaceCallBack directly with each
                    // recognized face.
                    result = Qfn_RegImageRecvNew(CameraId, CbNewFaceImage, 1, IntPtr.Zero);
                    if (result != 0)
                    {
                        LogHelper.Error("注册获取上报的图片实时识别结果和离线记录续传失败");
                    }
                    Console.WriteLine($"CbNewFaceImage {test}");
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("连接芊熠人脸识别出错:"+e.Message);
            }
            // Success is judged only by holding a handle, so a failed time sync or cloud setup
            // still returns true.
            return CameraId >= 0;
        }

        public void Close()
        {
            // 不关闭,用一个连接,多个获取方法
        }

        public bool SetTime(DateTime time)
        {
            bool result = false;
            try
            {
                // Each DateTime part is narrowed, the year to ushort and the rest to byte, and
                // every value fits its range.
                T_DCTimeSetup timeInfo = new T_DCTimeSetup();
                timeInfo.usYear = (ushort)time.Year;
                timeInfo.ucMonth = (byte)time.Month;
                timeInfo.ucDay = (byte)time.Day;
                timeInfo.ucHour = (byte)time.Hour;
                timeInfo.ucMinute = (byte)time.Minute;
                timeInfo.ucSecond = (byte)time.Second;
                var ret = (E_ReturnCode)Qfn_TimeSetup(CameraId, ref timeInfo);
                result = ret == E_ReturnCode.DC_NO_ERROR;
                if (!result)
                {
                    LogHelper.Error($"同步人脸相机时间失败 {ret}");
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("同步人脸相机时间异常,"+e.Message);
            }
            return result;
        }

        public string GetLocalIP()
        {
            string localIp=null;
            var localIps = Dns.GetHostAddresses(Dns.GetHostName()).Where(x=>x.AddressFamily== AddressFamily.InterNetwork).Select(x=>x.ToString());
            IPAddress.TryParse(IP, out IPAddress cameraIp);
            var parts = cameraIp.ToString().Split('.');
            var subnet = parts[0] + "." + parts[1] + "." + parts[2] + ".";
            localIp = localIps.FirstOrDefault(x => x.StartsWith(subnet));
            return localIp;
        }

        public bool SetCloudIPAddress()
        {
            bool result = false;
            try
            {
                var cloudIp = GetLocalIP();
                if (!string.IsNullOrWhiteSpace(cloudIp))
                {
                    // The dotted address is copied into the zeroed 64-byte cloudaddr and the
                    // remaining bytes stay zero; an IPv4 string is at most 15 characters.
                    var cloudIpBytes = Encoding.ASCII.GetBytes(cloudIp);
                    // Enables the camera's cloud setting with this host's address; the other
                    // numeric fields are fixed values passed as they stand.
                    T_CloudParam param = new T_CloudParam
                    {
                        ucEnable = 1,
                        hb_interval = 15,
                        ucPlatePush = 1,
                        ucSyncTime = 1,
                        cloudport = 5005,
                        cloudaddr = new byte[64],
                        usWebPort = 4007,
                        uaReserved2 = new byte[126]
                    };
                    Array.Copy(cloudIpBytes, param.cloudaddr, cloudIpBytes.Length);
                    var ret = Qfn_SetCloudParam(CameraId, ref param);
                    result = ret == 0;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return result;
        }
        #endregion
        #region 服务器事件
        private void QYServer_NewFaceMessage(object sender, FaceEventArgs e)
        {
            try
            {
                // Messages whose snap time differs from now by 180 s or more in either direction
                // are dropped: a face snapped 200 s ago is logged as stale, and one snapped 60 s
                // ago is raised.
                int intervalSecond = 180; //秒 
                // The server is shared, so only messages from this camera's IP pass.
                if (e.IP == this.IP)
                {
                    if (Math.Abs((DateTime.Now - e.SnapTime).TotalSeconds) < intervalSecond)
                    {
                        FaceReceived?.Invoke(this, e);
                    }
                    else
                    {
                        LogHelper.Error($"{DateTime.Now} 人脸抓拍时间{e.SnapTime},超过{intervalSecond}s,判定为过期数据");
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.Error("处理人脸消息异常," + exception.Message);
            }
        }
        #endregion
        #region 抓拍回调
        private int NewFaceCallBack(int tHandle, ref T_ImageDataInfo tImageDataInfo, IntPtr pUser)   // 上报人脸抓拍(实时)
        // tHandle 相机ID
        // tImageDataInfo 人脸信息,数据由SDK分配内存,需要值拷贝出来
        // pUser 上层绑定的数据

        {
            try
            {
                // Null or empty buffers are ignored, and the callback still returns 0.
                if (tImageDataInfo.ptImageBuff != IntPtr.Zero && tImageDataInfo.uiImgLen > 0)
                {
                    byte[] buff = new byte[tImageDataInfo.uiImgLen];
                    Marshal.Copy(tImageDataInfo.ptImageBuff, buff, 0, tImageDataInfo.uiImgLen);
                    // Only PersonId, PersonName and Image are set here, so IP and SnapTime keep
                    // their defaults on this 32-bit path.
                    FaceReceived?.Invoke(this, new FaceEventArgs
                    {
                        PersonId = Encoding.Default.GetString(tImageDataInfo.acPersonId)?.Trim('\0'),
                        PersonName = Encoding.Default.GetString(tImageDataInfo.acName)?.Trim('\0'),
                        Image = buff,
                    });
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("芊熠人脸识别抓拍回调处理异常:" + e.Message);
            }
            return 0;
        }

        private int ManualCaptureCallBack(int tHandle, ref T_ImageUserInfo tImageInfo, ref T_PicInfo tPicInfo, IntPtr obj) // 人工抓拍(实时)
        {
            int result = 0;
            try
            {
                // Only the panorama picture is kept; the copy replaces the field in one
                // assignment, so Capture sees either null or a complete array.
                if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen > 0)
                {
                    byte[] buff = new byte[tPicInfo.uiPanoramaPicLen];
                    Marshal.Copy(tPicInfo.ptPanoramaPicBuff, buff, 0, (int)tPicInfo.uiPanoramaPicLen);
                    _manualCapture = buff;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("芊熠人脸识别抓拍回调处理异常:" + e.Message);
            }
            return result;
        }
        #endregion

        #region 相机事件
        /// <summary>
        /// Raised from the server handler or from NewFaceCallBack, depending on process bitness.
        /// </summary>
        public event EventHandler<FaceEventArgs> FaceReceived;
        #endregion
    }

 

    /// <summary>
    /// Payload for FaceReceived; which fields are filled depends on the path that raised it.
    /// </summary>
    public class FaceEventArgs : EventArgs
    {
        public string IP { get; set; }

        public string PersonId { get; set; }
        public string FaceId { get; set; }
        public string PersonName { get; set; }
        public byte[] Image { get; set; }
        public DateTime SnapTime { get; set; }
    }

    [Obfuscation(ApplyToMembers = true,Exclude = true)]
    public class BoolResult
    {
        public string Message { get; set; } = string.Empty;
        /// <summary>
        /// The constructor overwrites the initializers, so new BoolResult() has an empty message
        /// and Success set to false.
        /// </summary>
        public BoolResult(string msg = "", bool result = false)
        {
            Success = result;
            Message = msg;
        }
        public bool Success { get; set; } = false;
        public object Data { get; set; }
    }
    
    internal static class BaseTypeExt
    {
        /// <summary>
        /// BitConverter yields host byte order, and the bytes are reversed only when the requested
        /// order differs. For example, 1 with isLittleEndian false gives 00 00 00 01 on a
        /// little-endian host.
        /// </summary>
        public static byte[] ToBytes(this int num, bool isLittleEndian = true)
        {
            byte[] bytes = BitConverter.GetBytes(num);
            if (BitConverter.IsLittleEndian != isLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }
        /// <summary>
        /// Works the same as the int overload but yields two bytes.
        /// </summary>
        public static byte[] ToBytes(this short num, bool isLittleEndian = true)
        {
            byte[] bytes = BitConverter.GetBytes(num);
            if (BitConverter.IsLittleEndian != isLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        /// <summary>
        /// Splits the array into chunkSize pieces with a shorter last piece, so 10 items split by 4
        /// give 4, 4 and 2. Input no longer than chunkSize, or null, comes back as a single element
        /// holding the array itself, not a copy.
        /// </summary>
        internal static System.Collections.Generic.List<T[]> Chunk<T>(this T[] data, int chunkSize)
        {
            var result = new System.Collections.Generic.List<T[]>();
            try
            {
                if (data != null && data.Length > chunkSize)
                {
                    // Integer division rounds down, so one more chunk is added when a remainder
                    // exists.
                    var chunkCount = data.Length / chunkSize;
                    var result1 = data.Length % chunkSize == 0;
                    if (!result1) chunkCount++;
                    for (var i = 0; i < chunkCount; i++)
                    {
                        var copyCount = chunkSize;
                        if (!result1 && i == chunkCount - 1)
                        {
                            copyCount = data.Length % chunkSize;
                        }
                        var arr = new T[copyCount];
                        var index = i * chunkSize;
                        Array.Copy(data, index, arr, 0, arr.Length);
                        result.Add(arr);
                    }
                }
                else
                {
                    result.Add(data);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return result;
        }
    }
}
