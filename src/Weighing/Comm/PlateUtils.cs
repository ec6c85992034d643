/*
 * Validates licence plate strings with a regular expression and triggers captures on
 * plate-recognition cameras through ipcsdk. PlateCarNumber gets a preview handle for each camera
 * address from OpenPreview, caches it in _dicHWND keyed by that address, and reuses it on later
 * calls. An exception during a trigger drops the cached handle, so the next call opens the preview
 * again.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Weighing.Comm
{
    public class PlateUtils
    {
        public PlateUtils()
        { }

        static private Dictionary<string, IntPtr> _dicHWND = new Dictionary<string, IntPtr> { };
        static private ipcsdk.ICE_IPCSDK_OnPlate CarnNumberCallback;


        /// <summary>
        /// Returns false for an empty plate. The pattern runs only when areaCode equals the exact
        /// province string literal; with any other areaCode every non-empty plate is accepted, null
        /// included, while a null plate with the matching areaCode throws in IsMatch.
        /// </summary>
        public static bool IsPlateMatch(string plate, string areaCode, String FilterChars)
        {
            bool IsPlate = false;

            if (plate != "")
            {
                if (areaCode == "京津冀鄂鲁苏浙晋吉黑台")
                {
                    String ExpressStr = "^[京津冀鄂鲁苏浙晋吉黑台";
                    // FilterChars goes into the first character class, which widens the set of
                    // allowed first characters. The pattern wants seven characters: that first
                    // one, a capital letter other than I, O or U, four letters or digits, then a
                    // letter, a digit or one of the listed suffix characters. For example, 京A12345
                    // matches.
                    ExpressStr = ExpressStr + FilterChars + "]{1}";
                    ExpressStr = ExpressStr + @"[ABCDEFGHJKLMNPQRSTVWXYZ]{1}[A-Za-z0-9]{4}[A-Za-z0-9险试学挂警备领使领港澳]{1}$";

                    if (Regex.IsMatch(plate, ExpressStr))
                    {
                        IsPlate = true;
                    }
                }
                else
                {
                    IsPlate = true;
                }
            }
            return IsPlate;
        }

        /// <summary>
        /// 车牌抓拍
        /// </summary>
        public static void PlateCarNumber(string ip)
        {
            // Only addresses containing rtsp are handled; anything else returns without contacting
            // a camera.
            if (string.IsNullOrEmpty(ip) || !ip.Contains("rtsp"))
            {
                return;
            }
            IntPtr HWND = IntPtr.Zero;
            if (_dicHWND.ContainsKey(ip))
            {
                HWND = _dicHWND[ip];
            }
            else
            {
                HWND = OpenPreview(ip);
                // A zero handle is not cached, so the next call with the same address tries to
                // open the preview again.
                if (HWND != IntPtr.Zero)
                {
                    _dicHWND[ip] = HWND;
                }
                else
                {
                    return;
                }
            }

            #region get image
            if (HWND != IntPtr.Zero)
            {
                try
                {
                    var logger = LogManager.GetLogger("PlateCarNumber");
                    logger.Trace("trigger image...");
                    StringBuilder sGUID = new StringBuilder(32);
                    StringBuilder sPlate = new StringBuilder(64);

                    int len = 1024 * 1024;
                    byte[] LocalImage = new byte[len];
                    UInt32 real_len = 0;

                    // Asks the camera for a capture with up to 1 MiB of image space; neither ret
                    // nor the filled buffers are passed back to the caller.
                    int ret = ipcsdk.ICE_IPCSDK_Trigger(HWND, sGUID, sPlate, LocalImage, (uint)len, ref real_len);
                    sGUID = null;
                    sPlate = null;
                    LocalImage = null;
                    //这里会有一个ret的返回值：成功：IPCSDK_Success，失败：两种情况，//一种是网络通讯不好造成的：IPCSDK_TimeOut，//一种是相机处理：IPCSDK_Failed	
                }
                catch (Exception ex)
                {
                    LogHelper.Error("获取车牌发生异常", ex);
                    // Removing the cached handle makes the next call reopen the preview.
                    if (_dicHWND.ContainsKey(ip))
                    {
                        _dicHWND.Remove(ip);
                    }
                }

            }
            #endregion
        }

        static private IntPtr OpenPreview(string ip)
        {
            #region 打开实时图像显示通道，这里的初始化在设置好IP地址后才能使用
            IntPtr Handle = IntPtr.Zero;
            IntPtr param = IntPtr.Zero;
            // Opens the preview with a zero window handle, the static CarnNumberCallback and a
            // zero user parameter; a zero result is logged and returned as failure.
            IntPtr hWndLocalPreview = ipcsdk.ICE_IPCSDK_OpenPreview(ip, 1, 1, (uint)(int)Handle, CarnNumberCallback, param);
            if (hWndLocalPreview == IntPtr.Zero)
            {
                NLog.LogManager.GetLogger("OpenPreview").Error("open preview error: " + ip + ",HWND :");
                return IntPtr.Zero;
            }
            #endregion

            return hWndLocalPreview;
        }

    }
}
