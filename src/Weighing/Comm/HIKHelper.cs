/*
 * Wraps CHCNetSDK calls for a camera device and formats licence plate text. The plate helpers
 * decode raw plate bytes, look up province names in Config\Province.ini through a process-wide
 * cache, and merge plate and province through a format template. Login returns the user ID that
 * every device call takes, and the other methods treat a negative ID as not logged in.
 * CaptureToFileByPreview and RecordVideo open and close their own Preview stream. SetOSD and
 * CaptureToFile work directly on the login.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace Weighing.Comm
{
    /// <summary>
    /// The only shared state is the province cache, which persists across all callers for the life
    /// of the process.
    /// </summary>
    public static class HIKHelper
    {
        #region  变量声明
        /// <summary>
        /// 省份名称缓存
        /// </summary>
        private static readonly Dictionary<string, string> provinceCollection = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region 车牌代码相关 
        /// <summary>
        /// 根据车牌省代码获取省名称
        /// </summary>
        /// <param name="areaCode">区分代号</param>
        /// <param name="provinceId">省代码</param>
        /// <returns>省递名称</returns>
        public static string GetProvinceName(string areaCode, string provinceId)
        {
            // Cached by area code and province id together.
            string cacheKey = $"{areaCode}\n{provinceId}";
            // On a miss, the ini file is read for this pair and whatever Read returns is stored.
            // Each pair therefore hits the file once, and later edits to the file are not picked
            // up.
            if (!provinceCollection.TryGetValue(cacheKey, out string name))
            {
                var ini = new IniFile(@"Config\Province.ini") { Encoding = Encoding.UTF8 };
                name = ini.Read(areaCode, provinceId, string.Empty);
                provinceCollection[cacheKey] = name;
            }
            // A null cached value is returned as an empty string.
            return name ?? string.Empty;
        }

        public static string DecodePlate(byte[] buffer, string encodingName, string areaCode)
        {
            string plate = string.Empty;
            if (buffer != null && buffer.Length > 0)
            {
                // GetEncodingByName is called with its fallback on, so an unknown encoding name
                // decodes with Encoding.Default rather than failing. TrimEnd strips the zero
                // padding of a fixed-size buffer.
                plate = EncodingHelper.GetEncodingByName(encodingName)
                    .GetString(buffer)
                    .TrimEnd('\0');
                // For area code "10200" the first character is dropped, so "X123" becomes "123"; a
                // one-character plate is kept as is.
                if (areaCode == "10200" && plate.Length > 1)
                {
                    plate = plate.Substring(1);
                }
            }
            return plate;
        }

        public static string AddProvinceToPlate(string plate, string province, string format)
        {
            // The format is lower-cased so its tokens match in any case; any literal text in it is
            // lower-cased as well.
            format = format?.ToLower() ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(plate) && !string.IsNullOrWhiteSpace(province) && format.Contains("number") && format.Contains("province"))
            {
                // "number" is replaced before "province". For example, plate "A12345", province
                // "P" and format "Province-Number" give "province-A12345" and then "P-A12345". A
                // blank input or a missing token returns the plate unchanged.
                plate = format.Replace("number", plate).Replace("province", province);
            }
            return plate;
        }
        #endregion

        #region OSD相关
        public static bool SetOSD(string[] osdLines, int userID)
        {
            bool returnResult = false;
            try
            {
                // A null array fails at once without any SDK call.
                if (osdLines == null)
                {
                    return false;
                }
                else if (osdLines.Length > 4)
                {
                    // Only arrays longer than four lines are trimmed, stripped of blank lines and
                    // cut to four. Shorter arrays pass through untouched; a null element in them
                    // makes GetBytes throw, which the catch logs before returning false.
                    osdLines = osdLines.Select(m => m?.Trim() ?? string.Empty).Where(m => !string.IsNullOrWhiteSpace(m)).Take(4).ToArray();
                }
                //最多四行
                if (osdLines.Length < 1)
                {
                    LogHelper.Error($"[{DateTime.Now}]OSD 显示信息不能为NULL或空！");
                }
                else
                {
                    LogHelper.Error($"[{DateTime.Now}]OSD 显示信息为：{string.Join(",", osdLines)}");
                }

                CHCNetSDK.NET_DVR_SHOWSTRING_V30 NET_DVR_SHOWSTRING_30 = new CHCNetSDK.NET_DVR_SHOWSTRING_V30();
                NET_DVR_SHOWSTRING_30.dwSize = (uint)Marshal.SizeOf(typeof(CHCNetSDK.NET_DVR_SHOWSTRING_V30));
                NET_DVR_SHOWSTRING_30.struStringInfo = new CHCNetSDK.NET_DVR_SHOWSTRINGINFO[CHCNetSDK.MAX_STRINGNUM_V30];
                byte[] strword;
                // Slots up to osdLines.Length are filled; the remaining slots up to
                // MAX_STRINGNUM_V30 are marked hidden with zero size.
                for (int i = 0; i < CHCNetSDK.MAX_STRINGNUM_V30; i++)
                {
                    if (i < osdLines.Length)//最多四行
                    {
                        strword = Encoding.Default.GetBytes(osdLines[i]);
                        // Each line is cut to 44 bytes in Encoding.Default and the text is
                        // re-decoded from those bytes, so sString matches wStringSize.
                        if (strword.Length > 44)
                        {
                            strword = strword.Take(44).ToArray();
                            osdLines[i] = Encoding.Default.GetString(strword);
                        }

                        NET_DVR_SHOWSTRING_30.struStringInfo[i].wShowString = 1;
                        NET_DVR_SHOWSTRING_30.struStringInfo[i].sString = osdLines[i];
                        NET_DVR_SHOWSTRING_30.struStringInfo[i].wStringSize = (ushort)strword.Length;
                        NET_DVR_SHOWSTRING_30.struStringInfo[i].wShowStringTopLeftX = 1;
                        // Lines are stacked 50 units apart starting at 7, giving 7, 57, 107 and
                        // 157 for four lines.
                        NET_DVR_SHOWSTRING_30.struStringInfo[i].wShowStringTopLeftY = (ushort)(i * 50 + 7);  //字符叠加纵坐标,范围 0 - 576
                    }
                    else
                    {
                        NET_DVR_SHOWSTRING_30.struStringInfo[i].wShowString = 0;
                        NET_DVR_SHOWSTRING_30.struStringInfo[i].wStringSize = 0;
                    }
                }
                // The struct is copied into unmanaged memory because NET_DVR_SetDVRConfig takes a
                // pointer and a byte size; the block is freed after the call.
                IntPtr ptrShowStrWord = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CHCNetSDK.NET_DVR_SHOWSTRING_V30)));
                uint m_iShowStrWordSize = (uint)Marshal.SizeOf(typeof(CHCNetSDK.NET_DVR_SHOWSTRING_V30));
                Marshal.StructureToPtr(NET_DVR_SHOWSTRING_30, ptrShowStrWord, false);
                //设置OSD
                returnResult = CHCNetSDK.NET_DVR_SetDVRConfig(userID, CHCNetSDK.NET_DVR_SET_SHOWSTRING_V30, 1, ptrShowStrWord, m_iShowStrWordSize);
                // The setting targets channel 1. A false result is logged with the SDK's last
                // error code.
                if (!returnResult)
                { 
                    LogHelper.Error("屏显信息出错！错误代码：" + CHCNetSDK.NET_DVR_GetLastError().ToString());
                }
                Marshal.FreeHGlobal(ptrShowStrWord);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            return returnResult;
        }
        #endregion

        #region 取得最后错误
        /// <summary>
        /// 最后的错误代码
        /// </summary>
        public static uint LastError
        {
            get
            {
                // Read from the SDK on each access, so the value reflects whatever the SDK last
                // recorded.
                return CHCNetSDK.NET_DVR_GetLastError();
            }
        }
        #endregion

        #region 登录
        /// <summary>
        /// 登录设备
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static int Login(string ip, int port, string user, string pwd)
        {
            #region 登录
            //设置登录参数
            CHCNetSDK.NET_DVR_USER_LOGIN_INFO pLoginInfo = new CHCNetSDK.NET_DVR_USER_LOGIN_INFO();
            //登录设备  IP
            byte[] sDVRIP = System.Text.Encoding.Default.GetBytes(ip);
            // Each string is encoded with Encoding.Default into a zero-filled buffer of the SDK's
            // fixed length. Array.CopyTo throws if the encoded text is longer than that buffer.
            pLoginInfo.sDeviceAddress = new byte[CHCNetSDK.NET_DVR_DEV_ADDRESS_MAX_LEN];
            sDVRIP.CopyTo(pLoginInfo.sDeviceAddress, 0);
            //登录设备  账号
            byte[] sDVRUserName = System.Text.Encoding.Default.GetBytes(user);
            pLoginInfo.sUserName = new byte[CHCNetSDK.NET_DVR_LOGIN_USERNAME_MAX_LEN];
            sDVRUserName.CopyTo(pLoginInfo.sUserName, 0);
            //登录设备 密码
            byte[] sDVRPassword = System.Text.Encoding.Default.GetBytes(pwd);
            pLoginInfo.sPassword = new byte[CHCNetSDK.NET_DVR_LOGIN_PASSWD_MAX_LEN];
            sDVRPassword.CopyTo(pLoginInfo.sPassword, 0);
            //登录设备 端口
            pLoginInfo.wPort = (ushort)port;
            //是否异步登录：0- 否，1- 是 
            pLoginInfo.bUseAsynLogin = false;
            // The device details filled in by the login are not used afterwards. The returned user
            // ID is what every other method takes.
            CHCNetSDK.NET_DVR_DEVICEINFO_V40 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V40();
            //登录
            return CHCNetSDK.NET_DVR_Login_V40(ref pLoginInfo, ref DeviceInfo);
            #endregion
        }
        #endregion
        #region 预览
        /// <summary>
        /// 预览信息
        /// </summary>
        /// <param name="userId">登录唯一标识</param>
        /// <param name="hWnd">预览用的句柄</param>
        /// <param name="isSubStream">是否子流</param>
        /// <returns>预览标识</returns>
        public static int Preview(int userId, IntPtr hWnd, bool isSubStream = true)
        {
            #region 预览
            // A negative ID returns -1 without calling the SDK.
            if (userId < 0)
            {
                LogHelper.Error($"预览时设备还未登录！");
                return -1;
            }
            uint stream = isSubStream ? 1u : 0u;
            CHCNetSDK.NET_DVR_PREVIEWINFO logParam = new CHCNetSDK.NET_DVR_PREVIEWINFO();
            //预览窗口
            logParam.hPlayWnd = hWnd;
            // Always channel 1 over TCP. The stream type follows isSubStream: 1 for the sub stream
            // (the default), 0 for the main stream.
            logParam.lChannel = 1;
            //码流类型：0-主码流，1-子码流，2-码流3，3-码流4，以此类推
            logParam.dwStreamType = stream;
            //连接方式：0- TCP方式，1- UDP方式，2- 多播方式，3- RTP方式，4-RTP/RTSP，5-RTP/HTTP
            logParam.dwLinkMode = 0;
            //是否阻塞取流，0：不阻塞取流，1：阻塞取流,如果阻塞SDK内部connect失败将会有5s的超时才能够返回,不适合于轮询取流操作
            logParam.bBlocked = true;
            logParam.dwDisplayBufNum = 1;
            //协议类型，0-TCP，1-UDP
            logParam.byProtoType = 0;
            //预览模式，0-正常预览，1-延迟预览
            logParam.byPreviewMode = 0;
            //预览
            int preId = CHCNetSDK.NET_DVR_RealPlay_V40(userId, ref logParam, null, IntPtr.Zero);
            // A negative handle is logged with the SDK error and still returned, so the caller
            // must check it.
            if (preId < 0)
            {
                uint errorcode = LastError;
                LogHelper.Error(string.Format("预览时出错,错误代码：{0}", errorcode));
            }
            return preId;
            #endregion
        }

        #endregion

        /// <summary>
        /// 截图并保存到文件
        /// </summary>
        /// <param name="userId">登录标识</param>
        /// <param name="file">全路径</param>
        /// <returns></returns>
        public static bool CaptureToFile(int userId, string file)
        {
            bool result = false;
            try
            {
                // Without a valid login the method returns false without touching the SDK;
                // exceptions are logged and also yield false.
                if (userId > -1)
                {
                    CHCNetSDK.NET_DVR_JPEGPARA jpegpara = new CHCNetSDK.NET_DVR_JPEGPARA
                    {
                        wPicQuality = 2,
                        wPicSize = 0xff,
                    };
                    // Captures a JPEG from channel 1 straight to the given path; the quality and
                    // size codes are passed through unchanged.
                    result = CHCNetSDK.NET_DVR_CaptureJPEGPicture(userId, 1, ref jpegpara, file);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("图像抓拍出错：" + ex.Message);
            }
            return result;
        }
        
        /// <summary>
        /// 通过预览截图并保存到文件
        /// </summary>
        /// <param name="userId">登录标识</param>
        /// <param name="file">全路径</param>
        /// <returns></returns>
        public static bool CaptureToFileByPreview(int userId, string file)
        {
            bool result = false;
            if (userId > -1 && !string.IsNullOrWhiteSpace(file))
            {
                try
                {
                    // A PictureBox that is never displayed supplies the window handle for a
                    // main-stream preview. It is disposed only after the stream has been stopped.
                    using (PictureBox box = new PictureBox())
                    {
                        //预览
                        int preId = Preview(userId, box.Handle, false);
                        if (preId > -1)
                        {
                            //设置为内存缓冲模式才能实现快速图片抓取
                            CHCNetSDK.NET_DVR_SetCapturePictureMode(1);
                            result = CHCNetSDK.NET_DVR_CapturePicture(preId, file);
                            if (!result)
                            {
                                LogHelper.Error($"截取视频时出错{HIKHelper.LastError}");
                            }
                            // Waits up to 50 × 100 ms, about 5 seconds, for the file to appear
                            // before stopping the preview. The return value is the capture call's
                            // result, whether or not the file appeared.
                            for (int i = 0; !File.Exists(file) && i < 50; i++)
                            {
                                Thread.Sleep(100);
                            } 
                            CHCNetSDK.NET_DVR_StopRealPlay(preId);
                        }
                        else
                        {
                            LogHelper.Error($"预览时出错{HIKHelper.LastError}");
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("视频抓拍出错：" + ex.Message);
                }
            }
            else
            {
                // A negative ID or a blank path is only traced and yields false.
                LogHelper.Trace($"获取视频连接时参数错误：{userId},{file}");
            }
            return result;
        }

        #region 视频录像操作
        /// <summary>
        /// 录像
        /// </summary> 
        /// <param name="userId">摄录标识</param>
        /// <param name="path">保存路径</param>
        /// <param name="duration">过车时长</param>
        /// <param name="args">取消参数</param>
        public static void RecordVideo(int userId, string path, int duration, CancelEventArgs args)
        {
            try
            {
                // Blocks the calling thread for roughly duration seconds; a negative ID returns at
                // once after logging.
                if (userId < 0)
                {
                    LogHelper.Error("未登录！录像失败！");
                    return;
                }
                //预览取流，必须预览才能保存录像
                //取码流
                int lPreviewHandle = Preview(userId, IntPtr.Zero);
                // Saving needs an open preview stream, which here runs on the sub stream with no
                // display window.
                if (lPreviewHandle >= 0)
                {
                    // The path is made absolute and its folder created before the SDK starts
                    // writing to it.
                    path = Path.GetFullPath(path);
                    FileHelper.CreateDirectory(Path.GetDirectoryName(path));
                    //这里获取的是视频+音频
                    //获取的是视频流   必须为PS格式，包括了伪 TS 和 伪 RTP
                    bool tempResult = CHCNetSDK.NET_DVR_SaveRealData_V30(lPreviewHandle, 2u, path);
                    double currSeconds;
                    var start = DateTime.Now;
                    if (tempResult)
                    {
                        //倒计时录像
                        currSeconds = 0;
                        // Elapsed wall time is checked every 100 ms, so a duration of 10 gives
                        // about 100 iterations. A duration of 0 or less stops at once, and a null
                        // args can never cancel.
                        while (currSeconds < duration && args?.Cancel != true)
                        {
                            Thread.Sleep(100);
                            currSeconds = (DateTime.Now - start).TotalSeconds;
                        }
                        //记得一定要关掉录像啊，一会执行是否完成录像格式转换的时候要用到这个文件的，如果文件被占用会执行失败

                        //关闭录像
                        CHCNetSDK.NET_DVR_StopSaveRealData(lPreviewHandle);

                        // A non-empty file is handed to FFMPEGHelper for H.264 transcoding; an
                        // empty one is deleted.
                        if (FileHelper.FileLen(path) > 0)
                        {
                            FFMPEGHelper.TransCodeToH264(path);
                        }
                        else
                        {
                            FileHelper.DeleteFile(path);
                        }
                    }
                    else
                    {
                        // A failure to start saving is logged, and the preview is still stopped
                        // below.
                        LogHelper.Error($"开启录制出现异常:{HIKHelper.LastError}");
                    }
                    //关闭预览 释放资源 会自动关闭正在录制的视频
                    CHCNetSDK.NET_DVR_StopRealPlay(lPreviewHandle);

                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("录像出现异常：" + ex.Message);
            }
        }
        #endregion
    }
}
