/*
 * Drives up to 16 network cameras through per-slot arrays. The slot index is the camera number in
 * PortName minus one, so "Camera3" uses slot 2 of every array. CaptureAllPorts walks a port list
 * and, for each entry, can take a JPEG snapshot and then starts an HK preview that records to an
 * AVI file. Both paths share the slot's login id in UserIds. A snapshot logs in on demand and logs
 * out again unless PreviewHandles shows a live preview. ReleaseIdleSessions counts calls while a
 * slot records and tears it down once it passes IdleLimits; ReleaseUnlockedSessions tears down
 * every unlocked slot at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using static Weighing.CHCNetSDK;

public sealed class CameraController
{
    #region 声明变量
    /// <summary>
    /// Per-slot handles for Tprd cameras; CapturePicture skips the Tprd capture while a slot's
    /// entry is IntPtr.Zero.
    /// </summary>
    public readonly IntPtr[] IpcHandles =
        {
               IntPtr.Zero, IntPtr.Zero,IntPtr.Zero,IntPtr.Zero,
               IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,IntPtr.Zero,
               IntPtr.Zero,IntPtr.Zero,IntPtr.Zero,IntPtr.Zero,
               IntPtr.Zero,IntPtr.Zero,IntPtr.Zero,IntPtr.Zero,
               };//可以增加16个摄像头，按配的，可以自定义修改

    /// <summary>
    /// Number of slots the two release methods scan, starting at slot 0; it must not exceed 16, the
    /// length of the slot arrays.
    /// </summary>
    public int ChannelCount;//摄像头数量
    public bool IsActive;
    /// <summary>
    /// SDK error code from the latest failed HK call on any slot; each failure overwrites it.
    /// </summary>
    public uint LastErrorCode;
    public string SavePath = string.Empty;
    public int[] StreamIds =
         {
              -1, -1, -1, -1,
             -1,-1,-1,-1,
             -1,-1,-1,-1,
             -1,-1,-1,-1,
             };//可以增加16个摄像头，按配的

    /// <summary>
    /// HK login id per slot, where -1 means no session. A negative value makes CapturePicture and
    /// StartPreview log in, and the release methods set it back to -1.
    /// </summary>
    public int[] UserIds =
       {
            -1, -1, -1, -1,
           -1,-1,-1,-1,
           -1,-1,-1,-1,
           -1,-1,-1,-1,
        };//可以增加16个摄像头，按配的

    public int[] ReservedIds =
       {
            -1, -1, -1, -1,
           -1,-1,-1,-1,
           -1,-1,-1,-1,
           -1,-1,-1,-1,
        };//可以增加16个摄像头，按配的

    /// <summary>
    /// True once NET_DVR_SaveRealData has succeeded for the slot. StartPreview does not restart
    /// recording while it is set, and the release methods stop the recording and clear it.
    /// </summary>
    public bool[] IsSaving = new bool[16];
    /// <summary>
    /// Set at the start of CapturePicture and cleared at the end of the HK and Tprd branches.
    /// </summary>
    public bool[] IsCapturing = new bool[16];
    /// <summary>
    /// 实时视频状态
    /// </summary>
    public bool[] IsLocked = new bool[16];
    /// <summary>
    /// 实时视频倒计时
    /// </summary>
    public int[] IdleCounters = new int[16];
    /// <summary>
    /// 实时视频计数器
    /// </summary>
    public int[] Timeouts = new int[16];
    /// <summary>
    /// 实时视频预览时间
    /// </summary>
    public int[] IdleLimits = new int[16];

    /// <summary>
    /// 海康 NVR  dllHk.NET_DVR_PREVIEWINFO 实时预览返回值
    /// </summary>
    public int[] PreviewHandles = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };

    public MSGCallBack_V31 MessageCallbackV31;
    public MSGCallBack MessageCallback;
    /// <summary>
    /// Built once, by the first HK preview that has to open a new handle.
    /// </summary>
    private REALDATACALLBACK realDataCallback;

    /// <summary>
    /// 保存视频关键帧
    /// </summary>
    public int[] SessionIds = new int[32];
    #endregion



    #region 单例模式
    private static CameraController instance = null;

    /*
     * C#中的lock(exp)是为了防止在多线程环境下对同一资源的操作而出现一些难以预料的问题的
     * 的( B 不能为空) lock 语句括号内的表达式，该语句可以理解为是获得了某个对象的互斥锁
     * 保证了在语句执行过程中，被锁定对象的访问不会被外部修改
     */
    private static readonly object syncRoot = new object();

    /*
     * 在使用多线程时，要特别留意单例模式，需要注意以下3点：
     * 1) 在单例类中，使用一个公开的静态方法，用于创建一个新的实例
     * 2) 创建的实例或者需要再次访问的数据存储在一个私有静态变量中，使用 静态属性 使其能被访问到
     * 3) 使用lock确保在创建实例的过事中，不会创建出两个实例
     */
    public static CameraController GetInstance()
    {
        if (instance == null)
        {
            lock (syncRoot)
            {
                // The outer check skips the lock once the instance exists. This inner check, made
                // under the lock, stops two threads that both saw null from each creating an
                // instance.
                if (instance == null)
                {
                    instance = new CameraController();
                }
            }
        }
        return instance;
    }


    #endregion
    #region Snapshot/快照
    /// <summary>
    /// When flag is true, each entry gets a quality-2 snapshot before its preview starts. The
    /// snapshot logs out when no preview holds the slot, and StartPreview then logs in again.
    /// CapturePicture catches its own exceptions, but an exception from StartPreview, such as one
    /// from a bad PortName, ends the loop for the remaining entries.
    /// </summary>
    public void CaptureAllPorts(List<NetPortEntity> model, string sOrderNo, bool flag)
    {


        foreach (NetPortEntity item in model)
        {
            if (flag)
            {
                CapturePicture(item, sOrderNo, 2);
            }
            StartPreview(item, sOrderNo);
        }
    }

    /// <summary>
    /// 按摄像头配置抓拍一张图片，n 为照片质量
    /// </summary>
    public void CapturePicture(NetPortEntity model, string f, ushort n)
    {

        #region 加标记清除报错
        try
        {
            // Slot index from the camera name: "Camera5" gives 5 - 1 = 4. A number outside 1..16
            // throws on the array access and ends in the catch at the bottom of the method.
            int a = model.PortName.Replace(@"Camera", string.Empty).ToInt32() - 1;
            IsCapturing[a] = true;
            string b;
            string c = StaticClass.AppPath + @"JPG\";
            if (!Directory.Exists(c))
            {
                Directory.CreateDirectory(c);
            }
            // Example: f "A001" and port "Camera2" give AppPath + JPG\A001_Camera2_Snapshot1.jpg,
            // so a repeat capture for the same order and port names the same file.
            b = c + f + "_" + model.PortName + "_Snapshot1" + ".jpg";
            //JPg文件路径

            switch (model.Model)//摄像头参数配置

            {
                #region 海康威视
                case "HK"://海康威视

                    LogHelper.Debug("HK");


                    //显示成功还是失败
                    string g;
                    string h;
                    // Logs in only when the slot has no session. A failed login leaves UserIds
                    // negative, so the capture block below is skipped.
                    if (UserIds[a] < 0)
                    {


                        NET_DVR_DEVICEINFO_V30 devInfo = new NET_DVR_DEVICEINFO_V30();
                        UserIds[a] = NET_DVR_Login_V30(model.IP, short.Parse(model.Port), model.UserName, model.UserPassWord, ref devInfo);
                        if (UserIds[a] < 0)
                        {
                            LastErrorCode = NET_DVR_GetLastError();
                            g = "NET_DVR_Login_V30登录失败，错误代码=" + LastErrorCode;
                            LogHelper.Error(model.IP + " " + g);
                            IsCapturing[a] = false;
                        }

                    }

                    //共4个参数：“发起过抓拍的用户对象”， 
                    //“通道”，
                    //“设置JPEG图像参数”（主要是图片质量和图片尺寸），
                    //“图片存储路径”
                    if (UserIds[a] > -1)
                    {
                        NET_DVR_JPEGPARA lpJpegPara = new NET_DVR_JPEGPARA();
                        lpJpegPara.wPicQuality = n;//C#占2个字节
                        lpJpegPara.wPicSize = 0XFF;//图片尺寸

                        // Captures from device channel 1 straight into file b, with the quality n
                        // given by the caller.
                        if (!NET_DVR_CaptureJPEGPicture(UserIds[a], 1, ref lpJpegPara, b))
                        {
                            LastErrorCode = NET_DVR_GetLastError();
                            h = "抓图失败返回错误代码：" + LastErrorCode;
                            LogHelper.Error("海康抓拍错误：通道{0}抓图={1}", a, h);
                        }
                        //抓拍成功时，将照片文件转换成base64字符串的形式
                        else
                        {
                            StaticClass.ImageToBase64(b, false);
                        }
                    }


                    // The session is logged out after a snapshot unless a preview is using it, so
                    // the next capture or preview logs in again.
                    if (PreviewHandles[a] < 0 && NET_DVR_Logout(UserIds[a]))
                    {
                        UserIds[a] = -1;
                    }

                    IsCapturing[a] = false;
                    break;
                #endregion
                #region 天地伟业
                case "Tprd"://天地伟业

                    LogHelper.Debug("Tprd");
                    // Only a slot with a non-zero IpcHandles entry is captured; otherwise the
                    // branch only clears IsCapturing.
                    if (IpcHandles[a] != IntPtr.Zero)
                    {
                        uint piLen = 0;
                        // The image goes into a fixed 1 MiB buffer. piLen reports how many bytes
                        // were filled, and only that prefix is copied out and saved.
                        byte[] zBuf = new byte[1048576];
                        uint flag = ipcsdk.ICE_IPCSDK_Capture(IpcHandles[a], zBuf, 1048576, ref piLen);

                        // The SDK call returns 1 on success; a success with zero length writes no
                        // file.
                        if (flag == 1)
                        {
                            if (piLen > 0)
                            {
                                byte[] vBuf = new byte[piLen];
                                Array.Copy(zBuf, 0, vBuf, 0, vBuf.Length);
                                try
                                {
                                    // Creates or replaces the file at path b. If writing throws,
                                    // the error is logged here and does not reach the outer catch.
                                    FileStream fs = new FileStream(b, FileMode.Create, FileAccess.Write);
                                    BinaryWriter w = new BinaryWriter(fs);
                                    w.Write(vBuf);
                                    w.Close();
                                    fs.Close();
                                    StaticClass.ImageToBase64(b, false);
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.Error("创建图像文件失败!", ex);
                                    //图象文件抓取不成功
                                }
                            }
                        }
                    }


                    IsCapturing[a] = false;
                    break;
                #endregion
                default:
                    LogHelper.Info("没有配置摄像头参数");
                    break;

            }
        }
        #endregion
        #region 处理异常
        catch (Exception ex)
        {
            // Any exception in the body is logged and not rethrown, including one from an
            // out-of-range slot or an unparsable Port, so CaptureAllPorts goes on to StartPreview.
            LogHelper.Error("摄像头抓拍异常", ex);
        }
        #endregion
    }
    #endregion

    #region Preview/实时预览


    /// <summary>
    /// Starts an HK preview and recording for one port, reusing the slot's login and preview handle
    /// when they already exist; other models do nothing. This method has no catch, so a bad
    /// PortName or a non-numeric Port throws to the caller.
    /// </summary>
    private void StartPreview(NetPortEntity model, string f)
    {
        #region 
        //摄像头默认禁用

        if (model == null || !model.Enble)
        {
            return;
        }

        int a = model.PortName.Replace(@"Camera", string.Empty).ToInt32() - 1;
        string b = StaticClass.AppPath + @"AVI\";
        if (!Directory.Exists(b))
        {
            Directory.CreateDirectory(b);
        }
        //关键帧保存路径
        string c = b + f + "_" + model.PortName + "_VDO1" + ".avi";

        // d and e stay -1 when login or preview already existed; the key-frame and save calls
        // below use the live ids from the slot arrays.
        int d = -1;
        int e = -1;
        switch (model.Model)//摄像头类型
        {
            case "HK":
                string str;

                // Same on-demand login as CapturePicture. A failure returns before any preview is
                // opened.
                if (UserIds[a] < 0)
                {

                    NET_DVR_DEVICEINFO_V30 devInfo = new NET_DVR_DEVICEINFO_V30();
                    UserIds[a] = NET_DVR_Login_V30(model.IP, short.Parse(model.Port), model.UserName, model.UserPassWord, ref devInfo);
                    if (UserIds[a] < 0)
                    {
                        LastErrorCode = NET_DVR_GetLastError();
                        str = "NET_DVR_Login_V30登录失败，错误代码=" + LastErrorCode;
                        LogHelper.Error(model.IP + " " + str);
                        return;
                    }
                    d = UserIds[a];

                }

                #region 启动视频预览帧数据回调   并安装回调方法
                // Opens a preview only when the slot has none. A live handle from an earlier call
                // is reused, and the IsSaving check below decides whether recording must start.
                if (PreviewHandles[a] < 0)
                {

                    NET_DVR_PREVIEWINFO lpPreviewInfo = new NET_DVR_PREVIEWINFO();//利用SDK接口预览，需要创建对象
                    lpPreviewInfo.lChannel = short.Parse("1");
                    lpPreviewInfo.dwStreamType = uint.Parse("0");// 码流类型：0-主码流，1-子码流，2-码流3，3-码流4，以此类推
                    lpPreviewInfo.dwLinkMode = 0;// 连接方式：0- TCP方式，1- UDP方式，2- 多播方式，3- RTP方式，4-RTP/RTSP，5-RSTP/HTTP 

                    lpPreviewInfo.bBlocked = true;//0- 非阻塞取流，1- 阻塞取流
                    lpPreviewInfo.dwDisplayBufNum = 1;
                    lpPreviewInfo.byProtoType = 0;
                    lpPreviewInfo.byPreviewMode = 0;

                    if (realDataCallback == null)
                    {
                        realDataCallback = new REALDATACALLBACK(SaveStreamData);//预览实时流回调函数
                    }

                    //调用SDK方法预览
                    PreviewHandles[a] = NET_DVR_RealPlay_V40(UserIds[a], ref lpPreviewInfo, null, IntPtr.Zero);
                    // A failed start leaves the handle negative and returns before recording,
                    // while the login stays in UserIds for the next attempt.
                    if (PreviewHandles[a] < 0)
                    {
                        LastErrorCode = NET_DVR_GetLastError();
                        str = "NET_DVR_RealPlay_V40失败，错误号：" + LastErrorCode;
                        LogHelper.Error(a.ToString() + " " + str);
                        return;
                    }
                    e = PreviewHandles[a];
                }

                #endregion
                //录像

                #region NET_DVR_MakeKeyFrame 方法 是用来保存关键帧，我们设定为保存最新的两帧关键帧
                if (IsSaving[a] == false)//是否已开始保存
                {
                    //主要是在保存视频之前要产生一帧数据。
                    //这是SDK要求的。



                    short param1 = short.Parse("1");//参数1表示保存视频文件的视频通道
                    NET_DVR_MakeKeyFrame(UserIds[a], param1);

                    //监控图象保存

                    if (!NET_DVR_SaveRealData(PreviewHandles[a], c))
                    {
                        // On failure IsSaving stays false, so the next StartPreview for this slot
                        // tries the key frame and save again.
                        LastErrorCode = NET_DVR_GetLastError();
                        str = "NET_DVR_SaveRealData失败，错误号：" + LastErrorCode;
                        LogHelper.Error(a.ToString() + " " + str);
                        return;
                    }



                    LogHelper.Trace(a + " SDK_HK_SaveRealData");
                    // From here ReleaseIdleSessions counts this slot's calls toward IdleLimits.
                    IsSaving[a] = true;
                }
                #endregion
                break;
        }
        #endregion
    }


    #region 预览实时流回调函数
    /// <summary>
    /// 将实时流数据写入文件
    /// </summary>
    public void SaveStreamData(int a, uint b, IntPtr c, uint d, IntPtr e)
    {
        #region 保存关键帧
        // Copies d bytes from native buffer c and writes them to CCSS.264 in the AVI2 folder under
        // AppPath. FileMode.Create replaces the file on each call, so it holds only the latest
        // block. Zero length writes nothing, and parameters a, b and e are not read.
        if (d > 0)
        {
            byte[] gf = new byte[d];
            Marshal.Copy(c, gf, 0, (int)d);

            FileStream fs = new FileStream(StaticClass.AppPath + @"AVI2\\" + "CCSS.264", FileMode.Create);
            int vi = (int)d;
            fs.Write(gf, 0, vi);
            fs.Close();
        }
        #endregion
    }
    #endregion

    #region //关闭摄像头视频流
    /// <summary>
    /// Meant to be called repeatedly. Each call adds one to the counter of every recording slot,
    /// and an unlocked slot whose counter exceeds its IdleLimits entry is stopped, its preview
    /// closed and its login ended. Example: with IdleLimits 3, counters 1, 2 and 3 keep the slot,
    /// and the fourth call tears it down.
    /// </summary>
    public void ReleaseIdleSessions()
    {
        //关闭摄像头视频流
        if (ChannelCount > 0)
        {
            for (int a = 0; a < ChannelCount; a++)
            {
                bool b = IsLocked[a];//视频流显示超时的关闭时间
                int c = IdleLimits[a];
                if (IsSaving[a])
                    IdleCounters[a]++;
                // A locked slot is never torn down here, even after its counter passes the limit;
                // the counter keeps growing while it records.
                if (IdleCounters[a] > c && b == false)
                {
                    if (IsSaving[a])
                    {
                        NET_DVR_StopSaveRealData(PreviewHandles[a]);
                        IsSaving[a] = false;
                        LogHelper.Trace(a + " NET_DVR_StopSaveRealData");
                    }

                    NET_DVR_StopRealPlay(PreviewHandles[a]);
                    if (PreviewHandles[a] > -1)
                    {
                        PreviewHandles[a] = -1;
                    }


                    // The counter is reset only when the slot still had a login id. A slot whose
                    // UserIds is already -1 keeps its counter, so it passes the limit check again
                    // on the next call.
                    NET_DVR_Logout(UserIds[a]);
                    if (UserIds[a] > -1)
                    {
                        UserIds[a] = -1;
                        IdleCounters[a] = 0;
                        IsLocked[a] = false;
                    }
                }
            }
        }
    }
    #endregion

    #region 停止HIK视流
    /// <summary>
    /// Tears down every unlocked slot in 0..ChannelCount-1 at once without looking at idle
    /// counters: it stops recording, closes the preview and logs out. Locked slots keep their
    /// sessions.
    /// </summary>
    public void ReleaseUnlockedSessions()
    {
        //关闭摄像头视频流
        if (ChannelCount > 0)
        {
            for (int a = 0; a < ChannelCount; a++)
            {
                bool b = IsLocked[a];//视频流显示超时的关闭时间 超时已经在其他地方关闭了为布尔

                if (!b)
                {
                    if (IsSaving[a])
                    {
                        NET_DVR_StopSaveRealData(PreviewHandles[a]);
                        IsSaving[a] = false;
                        LogHelper.Trace(a + " NET_DVR_StopSaveRealData");
                    }

                    NET_DVR_StopRealPlay(PreviewHandles[a]);
                    if (PreviewHandles[a] > -1)
                    {
                        PreviewHandles[a] = -1;
                    }


                    NET_DVR_Logout(UserIds[a]);
                    if (UserIds[a] > -1)
                    {
                        UserIds[a] = -1;
                        IdleCounters[a] = 0;
                        IsLocked[a] = false;

                    }
                }
            }
        }
    }
    #endregion
    #endregion
}
