/*
 * Wraps a network camera SDK reached through Weighing.NETClient, covering login, live preview,
 * snapshots and logout behind the ICamera, INetPort and IDevice contracts. Connect stores the
 * login handle in m_LoginID, and every later SDK call passes it. Capture, CaptureToFile, Preview
 * and StopPreview grab a frame by opening a short preview on a hidden control. RemoteSnap asks the
 * device to push an image and then polls DicSnap, which the static SnapRevCallBack fills from SDK
 * threads. DicSnap and the callbacks are static, so all instances share them, keyed by login
 * handle.
 */
using ALVIMEX.Device;
using System;
using System.Collections.Concurrent;

namespace ALVIMEX.Devices
{
    public abstract class DahuaCamera : ICamera, INetPort, IDevice
    {
        /// <summary>
        /// Registers the reconnect and snapshot callbacks again on each instantiation, after the
        /// static constructor has already done so once.
        /// </summary>
        public DahuaCamera()
        {
            m_DisConnectCallBack = DisConnectCallBack;
            m_ReConnectCallBack = ReConnectCallBack;
            _SnapRevCallBack = SnapRevCallBack;
            Weighing.NETClient.SetAutoReconnect(m_ReConnectCallBack, IntPtr.Zero);
            Weighing.NETClient.SetSnapRevCallBack(_SnapRevCallBack, IntPtr.Zero);//大华实测暂未有效果
        }
        /// <summary>
        /// Zero means not logged in; Connect and Disconnect use this as the login state.
        /// </summary>
        protected IntPtr m_LoginID = IntPtr.Zero;
        /// <summary>
        /// Filled by the SDK during login; before that it holds default values.
        /// </summary>
        protected Weighing.NET_DEVICEINFO_Ex m_DeviceInfo;
        protected long m_ID = 1;
        protected IntPtr m_EventID = IntPtr.Zero;
        /// <summary>
        /// Holds the latest pushed image per login handle, shared by every instance; a null value
        /// means a snapshot is pending.
        /// </summary>
        protected static readonly ConcurrentDictionary<IntPtr, byte[]> DicSnap = new ConcurrentDictionary<IntPtr, byte[]>();

        static DahuaCamera()
        {
            m_DisConnectCallBack = DisConnectCallBack;
            m_ReConnectCallBack = ReConnectCallBack;
            _SnapRevCallBack = SnapRevCallBack;
            Weighing.NETClient.SetAutoReconnect(m_ReConnectCallBack, IntPtr.Zero);
            Weighing.NETClient.SetSnapRevCallBack(_SnapRevCallBack, IntPtr.Zero);//大华实测暂未有效果
        }
        /// <summary>
        /// Static fields keep these delegates reachable for as long as native code may call them,
        /// so the garbage collector cannot reclaim them.
        /// </summary>
        private static Weighing.fDisConnectCallBack m_DisConnectCallBack;//设备断线回调函数
        private static Weighing.fHaveReConnectCallBack m_ReConnectCallBack;//网络连接恢复回调
        private static Weighing.fSnapRevCallBack _SnapRevCallBack;//订阅巡检事件后的上传事件

        public string DeviceID { get; set; }
        public string DeviceName { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public System.Text.Encoding Encoding { get; set; }

        /// <summary>
        /// Read from the login-time device info, so it is 0 until Connect succeeds.
        /// </summary>
        private int ChannelCount => m_DeviceInfo.nChanNum;


        public bool IsSinglePreview
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        /// <returns></returns>
        public bool Open()
        {
            return Connect();
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Close()
        {
            Disconnect();
        }

        /// <summary>
        /// 登录摄像头
        /// </summary>
        public virtual bool Connect()
        {
            var result = new BoolResult("", false);
            try
            {
                // When a handle already exists, nothing is attempted and the method returns false,
                // because result.Success stays false.
                if (IntPtr.Zero == m_LoginID)
                {
                    // The cast truncates ports above 65535 without any error.
                    ushort port = (ushort)this.Port;
                    m_DeviceInfo = new Weighing.NET_DEVICEINFO_Ex();
                    // 登陆设备

                    m_LoginID = Weighing.NETClient.LoginWithHighLevelSecurity(IP, port, UserName, Password, Weighing.EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref m_DeviceInfo);
                    if (m_LoginID == IntPtr.Zero) // 登陆设备错误
                    {
                        result.Message = Weighing.NETClient.GetLastError();
                    }
                    else // 登陆设备成功
                    {
                        result.Success = true;
                        result.Message = "登录成功";
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result.Success;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        /// <returns></returns>
        public BoolResult Disconnect()
        {
            BoolResult result = new BoolResult("", false);
            try
            {
                // On failure the method returns early and leaves m_LoginID set, so a later Connect
                // will not try to log in again.
                if (Weighing.NETClient.Logout(m_LoginID))
                {
                    result.Success = true;
                    //断网不处理，登录重置变量
                }
                else
                {
                    result.Message = Weighing.NETClient.GetLastError();
                    return result;
                }

                m_LoginID = IntPtr.Zero;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="hWnd">预览窗口句柄</param>
        /// <param name="isSubStream">是否预览辅码流,辅码流用于手机网络，主码流用于视频存储</param>
        /// <returns>预览句柄</returns>
        public BoolResult Preview(IntPtr hWnd, bool isSubStream = true)
        {
            var result = new BoolResult("", false);
            try
            {
                // Always opens channel 0; isSubStream does not affect the call.
                IntPtr ptr = Weighing.NETClient.RealPlay(m_LoginID, 0, hWnd);
                if (IntPtr.Zero == ptr)
                {
                    result.Message = Weighing.NETClient.GetLastError();
                }
                else
                {
                    result.Success = true;
                    // The SDK play handle is boxed here; StopPreview and CaptureToFile cast it
                    // back to IntPtr.
                    result.Data = ptr;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 抓拍
        /// </summary>
        /// <returns>抓拍到的图片数据</returns>
        public byte[] Capture()
        {
            byte[] data = null;
            // The GUID name keeps concurrent captures from colliding on a relative path in the
            // working directory.
            string fileName = $"{Guid.NewGuid():N}.jpg";//先抓拍到本地文件
            try
            {
                if (this.CaptureToFile(fileName))
                {
                    data = System.IO.File.ReadAllBytes(fileName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Capture " + ex.Message);
            }
            finally
            {
                // The temporary file is removed whether or not capture or reading succeeded, and
                // delete errors are swallowed; callers get null on any failure.
                try
                {
                    if (System.IO.File.Exists(fileName))
                    {
                        System.IO.File.Delete(fileName);
                    }
                }
                catch { }
            }

            return data;
        }

        /// <summary>
        /// 抓拍图片保存到文件
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>是否成功</returns>
        public bool CaptureToFile(string path)
        {
            bool rt = false;
            try
            {
                // The PictureBox only supplies a window handle for RealPlay to render into. It is
                // disposed when the block ends, after the preview has been stopped.
                using (System.Windows.Forms.PictureBox ptr = new System.Windows.Forms.PictureBox()) //创建控件
                {
                    var r = Preview(ptr.Handle);
                    if (r.Success)
                    {
                        rt = Weighing.NETClient.CapturePicture((IntPtr)r.Data, path, Weighing.EM_NET_CAPTURE_FORMATS.JPG); //保存图片
                        if (!rt)
                        {
                            string msg = Weighing.NETClient.GetLastError();
                            LogHelper.Error("抓拍到文件失败 " + msg);
                        }
                        // Stops the preview whether or not the picture was saved, so no play
                        // session is leaked.
                        StopPreview(r.Data);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("CaptureToFile " + ex.Message);
            }
            return rt;
        }

        /// <summary>
        /// 停止预览
        /// </summary>
        /// <returns></returns>
        public BoolResult StopPreview(object previewHandle)
        {
            var result = new BoolResult("", false);

            try
            {
                // A null handle counts as success because there is nothing to stop.
                if (previewHandle != null && !Weighing.NETClient.StopRealPlay((IntPtr)previewHandle))
                {
                    result.Message = Weighing.NETClient.GetLastError();
                    return result;
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 设备断线回调
        /// </summary>
        /// <param name="lLoginID"></param>
        /// <param name="pchDVRIP"></param>
        /// <param name="nDVRPort"></param>
        /// <param name="dwUser"></param>
        private static void DisConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, Int32 nDVRPort, IntPtr dwUser)
        {
            // Reads the device IP as an ANSI C string from native memory.
            string resourceIpAddr = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pchDVRIP);
            LogHelper.Trace("大华相机" + resourceIpAddr + "连接已断开");

        }
        /// <summary>
        /// 断网重连回调
        /// </summary>
        private static void ReConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, Int32 nDVRPort, IntPtr dwUser)
        {
            string resourceIpAddr = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pchDVRIP);
            System.Console.WriteLine(resourceIpAddr);
        }

        /// <summary>
        /// 订阅巡检事件后的上传事件
        /// </summary>
        private static void SnapRevCallBack(IntPtr lLoginID, IntPtr pBuf, uint RevLen, uint EncodeType, uint CmdSerial, IntPtr dwUser)
        {
            try
            {
                // Only buffers with this encode type are stored; others are ignored.
                if (EncodeType == 10)
                {
                    // The data is copied into managed memory because pBuf is only valid during the
                    // callback.
                    byte[] bufferTemp = new byte[RevLen];
                    //接受到的图片信息存储到bufTemp里面
                    System.Runtime.InteropServices.Marshal.Copy(pBuf, bufferTemp, 0, (int)RevLen);
                    //回调一次保存最近一次
                    DicSnap[lLoginID] = bufferTemp;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("SnapRevCallBack " + ex.Message);
            }
        }
        /// <summary>
        /// 大华巡检模式抓拍
        /// </summary>
        /// <returns></returns>
        public byte[] RemoteSnap()
        {
            byte[] rt = null;
            try
            {
                //抓拍前设置对应loginId的字lid为null
                DicSnap[this.m_LoginID] = null;
                // Requests channel 0 with single-shot settings; the numeric quality and size
                // values are passed to the SDK unchanged.
                Weighing.NET_SNAP_PARAMS netSnapParam = new Weighing.NET_SNAP_PARAMS();
                netSnapParam.Channel = 0;
                netSnapParam.Quality = 6;
                netSnapParam.ImageSize = 2;
                netSnapParam.mode = 0;
                netSnapParam.InterSnap = 0;
                // 远程抓拍             
                if (Weighing.NETClient.SnapPictureEx(m_LoginID, netSnapParam, IntPtr.Zero))
                {
                    // The wait is capped at 3000 ms. For example, if the callback stores the image
                    // at 250 ms, the checks at roughly 100 and 200 ms see null and the one at 300
                    // ms returns it.
                    var endTime = DateTime.Now.AddMilliseconds(3000);
                    DicSnap.TryGetValue(m_LoginID, out rt);
                    while ((rt == null || rt.Length < 1) && DateTime.Now < endTime)
                    {
                        System.Threading.Thread.Sleep(100);
                        DicSnap.TryGetValue(m_LoginID, out rt);
                    }
                    // A final read after the loop; on timeout this still yields null.
                    DicSnap.TryGetValue(m_LoginID, out rt);
                }
                else
                {
                    LogHelper.Error(Weighing.NETClient.GetLastError());
                }
            }
            catch (Exception ex)
            {
                // The log prefix says CaptureToFile even though the failure happened in
                // RemoteSnap.
                LogHelper.Error("CaptureToFile " + ex.Message);
            }
            return rt;
        }

    }
}
