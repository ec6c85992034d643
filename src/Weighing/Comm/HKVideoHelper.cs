/*
 * Wraps the camera network SDK for a login, record-file pack interval setting, recorded-file
 * search and file download by name. Login returns a user id; FindVideoFileList uses it to list
 * file names on one channel within a time range, and GetVideoFileByName downloads one of those
 * names to a local path. LogOut releases the id afterwards. The class holds no fields and all its
 * methods are static. Failures are logged with the SDK's last error code and returned as -1, an
 * empty list or false, rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Weighing.Comm
{
    /// <summary>
    /// Every member is static and there is no instance state, so creating an instance gives access
    /// to nothing extra.
    /// </summary>
    public class HKVideoHelper
    {
        /// <summary>
        /// 设置文件拆分时长
        /// </summary>
        /// <param name="lUserId"></param>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static bool SetVideoPacketMinutes(int lUserId, uint minutes)
        {
            try
            { 
                // Only the package interval is set; every other field of the structure keeps its
                // zero default.
                CHCNetSDK.NET_DVR_RECORD_PACK config = new CHCNetSDK.NET_DVR_RECORD_PACK();

                // The value is passed to the device unchanged, with no range check, so 0 is sent
                // as is.
                config.dwPackageInterval = minutes;

                // The marshalled size is used both for the allocation and as the length passed to
                // the SDK, so the two always agree.
                var dwSize = Marshal.SizeOf(config);
                // Freed by nothing in this method; each call leaves the allocation behind.
                var pCameraDataPtr = Marshal.AllocHGlobal(dwSize);
                // The last argument is false because the freshly allocated block holds no earlier
                // structure that would need releasing.
                Marshal.StructureToPtr(config, pCameraDataPtr, false);
                // Channel -1 is passed for this setting.
                var result = CHCNetSDK.NET_DVR_SetDVRConfig(lUserId, CHCNetSDK.NET_DVR_SET_RECORD_PACK, -1, pCameraDataPtr, (uint)dwSize);
                if (!result)
                {
                    uint errcode = CHCNetSDK.NET_DVR_GetLastError();
                    LogHelper.Trace("文件大小设置失败! 错误号:" + errcode.ToString());
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Error("文件大小设置出现异常:" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 登录海康摄像头
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="account"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static int Login(string ip, int port, string account, string pwd)
        {
            int userId = -1;
            try
            {
                //设备信息结构体
                CHCNetSDK.NET_DVR_DEVICEINFO_V30 deviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();

                // Returns a negative id on failure; an exception also leaves -1.
                userId = CHCNetSDK.NET_DVR_Login_V30(ip, port, account, pwd, ref deviceInfo);

                if (userId < 0)
                {
                    // The error code is read straight after the failed call, before any other SDK
                    // call can replace it.
                    uint iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    LogHelper.Trace("摄像头[" + ip + "]登录失败! 错误号:[" + iLastErr.ToString() + "]");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("登录出现异常:" + ex.ToString());
            }
            return userId;
        }

        /// <summary>
        /// 查询视频文件信息 查询本地视频文件
        /// </summary>
        /// <param name="loginUserId"> Login()返回的注册ID</param>
        /// <param name="cameraChannel">通道号</param>
        /// <param name="beginTime">查询起始时间</param>
        /// <param name="endTime">查询结束时间</param>
        /// <returns></returns>
        public static List<String> FindVideoFileList(int loginUserId, int cameraChannel, DateTime beginTime, DateTime endTime)
        {
            // The list is created before the try block, so callers never get null: failures give
            // an empty list, and an exception part way through keeps the names already found.
            List<String> ret = new List<string>();
            try
            {
                CHCNetSDK.NET_DVR_FILECOND_V40 pFindInfo = new CHCNetSDK.NET_DVR_FILECOND_V40();
                pFindInfo.lChannel = cameraChannel;
                // 0xff widens the search to all file types and to both locked and unlocked files.
                pFindInfo.dwFileType = 0xff;//全部录像文件  
                pFindInfo.dwIsLocked = 0xff;//已锁定和未锁定文件都搜索
                // Times are copied field by field down to whole seconds, so milliseconds are
                // dropped; for example, 10:00:00.900 searches from 10:00:00.
                pFindInfo.struStartTime.dwYear = (uint)beginTime.Year;
                pFindInfo.struStartTime.dwMonth = (uint)beginTime.Month;
                pFindInfo.struStartTime.dwDay = (uint)beginTime.Day;
                pFindInfo.struStartTime.dwHour = (uint)beginTime.Hour;
                pFindInfo.struStartTime.dwMinute = (uint)beginTime.Minute;
                pFindInfo.struStartTime.dwSecond = (uint)beginTime.Second;
                pFindInfo.struStopTime.dwYear = (uint)endTime.Year;
                pFindInfo.struStopTime.dwMonth = (uint)endTime.Month;
                pFindInfo.struStopTime.dwDay = (uint)endTime.Day;
                pFindInfo.struStopTime.dwHour = (uint)endTime.Hour;
                pFindInfo.struStopTime.dwMinute = (uint)endTime.Minute;
                pFindInfo.struStopTime.dwSecond = (uint)endTime.Second;
                //开始查找视频文件
                int pCurrentFileHandle = CHCNetSDK.NET_DVR_FindFile_V40(loginUserId, ref pFindInfo);
                if (pCurrentFileHandle < 0)
                {
                    uint iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    LogHelper.Trace("开始查找视频文件出错! 错误号:[" + iLastErr.ToString() + "]");
                    return ret;
                }
                else
                {
                    // One result structure is reused for every call; each success adds its file
                    // name to the list before the next call overwrites the structure.
                    CHCNetSDK.NET_DVR_FINDDATA_V30 pFindData = new CHCNetSDK.NET_DVR_FINDDATA_V30();
                    int result;
                    // Spins with no delay while the SDK reports it is still searching; any other
                    // status ends the loop. The find handle is closed after the loop.
                    while (true)
                    {
                        result = CHCNetSDK.NET_DVR_FindNextFile_V30(pCurrentFileHandle, ref pFindData);
                        if (result == CHCNetSDK.NET_DVR_FILE_SUCCESS)
                        {
                            //找到一个文件
                            ret.Add(pFindData.sFileName);
                            continue;
                        }
                        if (result == CHCNetSDK.NET_DVR_ISFINDING)
                        {
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                    CHCNetSDK.NET_DVR_FindClose_V30(pCurrentFileHandle);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询视频文件信息出现异常:" + ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 根据文件名下载文件到本地 
        /// </summary>
        /// <param name="loginUserId">注册匹配号</param>
        /// <param name="fileName">FindVideoFileList() 查询到的文件路径 假路径</param>
        /// <param name="saveFilePath">保存到的本地文件路径 包含文件名 x0222-20161029170036-67017-Front-UU6431.mp4</param>
        /// <returns></returns>
        public static bool GetVideoFileByName(int loginUserId, string fileName, string saveFilePath)
        {
            try
            {
                // The value returned here is a download handle, not the login id; playback
                // control, progress polling and StopDownLoadVideoFile all take this handle.
                int getVideoFileRetId = CHCNetSDK.NET_DVR_GetFileByName(loginUserId, fileName, saveFilePath);
                if (getVideoFileRetId < 0)
                {
                    uint iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    LogHelper.Trace("根据文件名查找视频文件出错! 错误号:[" + iLastErr.ToString() + "]");
                    return false;
                }
                // These locals are captured by the polling task, so the value read after Wait is
                // the last position the task stored.
                int getVideoFileRetState = 0;
                int getVideoFilePos = 0;
                var getFileBackValue = 0U;
                // Download does not progress until playback control starts it.
                bool tempResult = CHCNetSDK.NET_DVR_PlayBackControl_V40(getVideoFileRetId, CHCNetSDK.NET_DVR_PLAYSTART, IntPtr.Zero, 0, IntPtr.Zero, ref getFileBackValue);
                if (!tempResult)
                {
                    uint iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    LogHelper.Trace("NET_DVR_PlayBackControl_V40 调用出错，错误号：" + iLastErr.ToString());
                    HKVideoHelper.StopDownLoadVideoFile(getVideoFileRetId);
                    return false;
                }
                // The poll runs on a pool thread while Wait blocks the caller, so the method only
                // returns once polling has finished.
                Task.Factory.StartNew(() =>
                {
                    // Polls every 500 ms. Positions 0 to 99 are progress; anything outside that
                    // range ends the loop. Wait blocks the caller until then.
                    while (getVideoFileRetState < 100 && getVideoFileRetState >= 0)
                    {
                        System.Threading.Thread.Sleep(500);
                        getVideoFilePos = CHCNetSDK.NET_DVR_GetDownloadPos(getVideoFileRetId);
                        getVideoFileRetState = getVideoFilePos;
                    }
                }).Wait();

                // Negative positions mean failure. Exactly 100 is done. 200 is reported as an
                // interrupted download.
                if (getVideoFileRetState < 100)
                {
                    LogHelper.Trace("网络不好或者文件名不存在,导致下载失败FileName=" + fileName);
                    HKVideoHelper.StopDownLoadVideoFile(getVideoFileRetId);
                    return false;
                }

                // The download handle is also stopped on success, so the SDK releases it.
                if (getVideoFileRetState == 100)
                {
                    HKVideoHelper.StopDownLoadVideoFile(getVideoFileRetId);
                    return true;
                }
                // 200 can only be reached here because values above 100 end the poll loop, and 100
                // is already handled above.
                if (getVideoFileRetState == 200)
                {
                    LogHelper.Trace("按文件名下载视频失败：人为中断或者其他异常导致下载失败");
                    HKVideoHelper.StopDownLoadVideoFile(getVideoFileRetId);
                    return false;
                }
                // Any other value above 100 is treated as success without stopping the download.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("根据文件名下载文件到本地出现异常:" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 注销用户
        /// </summary>
        public static void LogOut(int lUserId)
        {
            try
            {
                // The SDK's return value is ignored; only an exception is logged.
                CHCNetSDK.NET_DVR_Logout(lUserId);
            }
            catch (Exception ex)
            {
                LogHelper.Error("注销用户出现异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// 停止下载文件
        /// </summary>
        /// <param name="lUserId"></param>
        private static void StopDownLoadVideoFile(int lUserId)
        {
            try
            {
                // In every call shown, the argument is the download handle from
                // NET_DVR_GetFileByName, even though the parameter is named lUserId.
                if (!CHCNetSDK.NET_DVR_StopGetFile(lUserId))
                {
                    uint iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    // A failed stop is only traced; callers return their own result whatever
                    // happens here.
                    LogHelper.Trace("停止用文件名下载摄像头录像出错! 错误号:" + iLastErr.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("停止下载文件出现异常:" + ex.ToString());
            }
        }
    }
}
