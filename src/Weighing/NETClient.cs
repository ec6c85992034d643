using System;
using System.Runtime.InteropServices;

namespace Weighing
{
    /// <summary>
    /// Managed face of the Dahua network SDK (dhnetsdk.dll, CLIENT_* calls) with the members its
    /// callers use (DahuaCamera, the Dahua branches of the weighing forms). Handles are IntPtr;
    /// IntPtr.Zero means failure, and GetLastError describes it. The SDK is initialised on first
    /// use. The DLL is Windows-only.
    /// </summary>
    public static partial class NETClient
    {
        private const string Dll = "dhnetsdk.dll";

        static NETClient()
        {
            try
            {
                if (!CLIENT_Init(null, IntPtr.Zero))
                    LogHelper.Trace("Dahua NetSDK 初始化失败");
            }
            catch (Exception ex)
            {
                LogHelper.Trace("Dahua NetSDK 初始化失败" + ex.Message);
            }
        }

        public static IntPtr LoginWithHighLevelSecurity(string pchDVRIP, ushort wDVRPort, string pchUserName, string pchPassword,
            EM_LOGIN_SPAC_CAP_TYPE emSpecCap, IntPtr pCapParam, ref NET_DEVICEINFO_Ex deviceInfo)
        {
            NET_IN_LOGIN_WITH_HIGHLEVEL_SECURITY inParam = new NET_IN_LOGIN_WITH_HIGHLEVEL_SECURITY
            {
                dwSize = (uint)Marshal.SizeOf(typeof(NET_IN_LOGIN_WITH_HIGHLEVEL_SECURITY)),
                szIP = pchDVRIP,
                nPort = wDVRPort,
                szUserName = pchUserName,
                szPassword = pchPassword,
                emSpecCap = emSpecCap,
                pCapParam = pCapParam,
            };
            NET_OUT_LOGIN_WITH_HIGHLEVEL_SECURITY outParam = new NET_OUT_LOGIN_WITH_HIGHLEVEL_SECURITY
            {
                dwSize = (uint)Marshal.SizeOf(typeof(NET_OUT_LOGIN_WITH_HIGHLEVEL_SECURITY)),
            };
            IntPtr loginID = CLIENT_LoginWithHighLevelSecurity(ref inParam, ref outParam);
            deviceInfo = outParam.stuDeviceInfo;
            return loginID;
        }

        public static bool Logout(IntPtr lLoginID)
        {
            return CLIENT_Logout(lLoginID);
        }

        /// <summary>Text of the last SDK error of this thread.</summary>
        public static string GetLastError()
        {
            return "大华SDK错误，错误代码：0x" + (CLIENT_GetLastError() & 0x7fffffff).ToString("X");
        }

        public static IntPtr RealPlay(IntPtr lLoginID, int nChannelID, IntPtr hWnd, EM_RealPlayType rType = EM_RealPlayType.Realplay)
        {
            return CLIENT_RealPlayEx(lLoginID, nChannelID, hWnd, rType);
        }

        public static bool StopRealPlay(IntPtr lRealHandle)
        {
            return CLIENT_StopRealPlayEx(lRealHandle);
        }

        public static bool SaveRealData(IntPtr lRealHandle, string pchFileName)
        {
            return CLIENT_SaveRealData(lRealHandle, pchFileName);
        }

        public static bool StopSaveRealData(IntPtr lRealHandle)
        {
            return CLIENT_StopSaveRealData(lRealHandle);
        }

        /// <summary>Saves the current frame of a live view to a picture file.</summary>
        public static bool CapturePicture(IntPtr hPlayHandle, string pchPicFileName, EM_NET_CAPTURE_FORMATS eFormat)
        {
            return CLIENT_CapturePictureEx(hPlayHandle, pchPicFileName, eFormat);
        }

        public static void SetAutoReconnect(fHaveReConnectCallBack cbAutoConnect, IntPtr dwUser)
        {
            CLIENT_SetAutoReconnect(cbAutoConnect, dwUser);
        }

        /// <summary>Registers the receiver of pictures taken with SnapPictureEx.</summary>
        public static void SetSnapRevCallBack(fSnapRevCallBack OnSnapRevMessage, IntPtr dwUser)
        {
            CLIENT_SetSnapRevCallBack(OnSnapRevMessage, dwUser);
        }

        public static bool SnapPictureEx(IntPtr lLoginID, NET_SNAP_PARAMS par, IntPtr reserved)
        {
            return CLIENT_SnapPictureEx(lLoginID, ref par, reserved);
        }

        public static bool SnapPictureToFile(IntPtr lLoginID, ref NET_IN_SNAP_PIC_TO_FILE_PARAM pInParam, ref NET_OUT_SNAP_PIC_TO_FILE_PARAM pOutParam, int nWaitTime)
        {
            return CLIENT_SnapPictureToFile(lLoginID, ref pInParam, ref pOutParam, nWaitTime);
        }

        [DllImport(Dll)] private static extern bool CLIENT_Init(fDisConnectCallBack cbDisConnect, IntPtr dwUser);
        [DllImport(Dll)] private static extern uint CLIENT_GetLastError();
        [DllImport(Dll)] private static extern IntPtr CLIENT_LoginWithHighLevelSecurity(ref NET_IN_LOGIN_WITH_HIGHLEVEL_SECURITY pstInParam, ref NET_OUT_LOGIN_WITH_HIGHLEVEL_SECURITY pstOutParam);
        [DllImport(Dll)] private static extern bool CLIENT_Logout(IntPtr lLoginID);
        [DllImport(Dll)] private static extern IntPtr CLIENT_RealPlayEx(IntPtr lLoginID, int nChannelID, IntPtr hWnd, EM_RealPlayType rType);
        [DllImport(Dll)] private static extern bool CLIENT_StopRealPlayEx(IntPtr lRealHandle);
        [DllImport(Dll)] private static extern bool CLIENT_SaveRealData(IntPtr lRealHandle, string pchFileName);
        [DllImport(Dll)] private static extern bool CLIENT_StopSaveRealData(IntPtr lRealHandle);
        [DllImport(Dll)] private static extern bool CLIENT_CapturePictureEx(IntPtr hPlayHandle, string pchPicFileName, EM_NET_CAPTURE_FORMATS eFormat);
        [DllImport(Dll)] private static extern void CLIENT_SetAutoReconnect(fHaveReConnectCallBack cbAutoConnect, IntPtr dwUser);
        [DllImport(Dll)] private static extern void CLIENT_SetSnapRevCallBack(fSnapRevCallBack OnSnapRevMessage, IntPtr dwUser);
        [DllImport(Dll)] private static extern bool CLIENT_SnapPictureEx(IntPtr lLoginID, ref NET_SNAP_PARAMS par, IntPtr reserved);
        [DllImport(Dll)] private static extern bool CLIENT_SnapPictureToFile(IntPtr lLoginID, ref NET_IN_SNAP_PIC_TO_FILE_PARAM pInParam, ref NET_OUT_SNAP_PIC_TO_FILE_PARAM pOutParam, int nWaitTime);
    }

    /// <summary>Login mode (TCP is the normal one).</summary>
    public enum EM_LOGIN_SPAC_CAP_TYPE
    {
        TCP = 0,
        ANY = 1,
        SERVER_CONN = 2,
        MULTICAST = 3,
        UDP = 4,
    }

    public enum EM_RealPlayType
    {
        Realplay = 0,
    }

    public enum EM_NET_CAPTURE_FORMATS
    {
        BMP = 0,
        JPG = 1,
    }

    /// <summary>Device description filled in at login.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DEVICEINFO_Ex
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
        public string sSerialNumber;
        public int nAlarmInPortNum;
        public int nAlarmOutPortNum;
        public int nDiskNum;
        public int nDVRType;
        public int nChanNum;
        public byte byLimitLoginTime;
        public byte byLeftLogTimes;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] bReserved;
        public int nLockLeftTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] Reserved;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_IN_LOGIN_WITH_HIGHLEVEL_SECURITY
    {
        public uint dwSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szIP;
        public int nPort;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szUserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szPassword;
        public EM_LOGIN_SPAC_CAP_TYPE emSpecCap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] byReserved;
        public IntPtr pCapParam;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_OUT_LOGIN_WITH_HIGHLEVEL_SECURITY
    {
        public uint dwSize;
        public NET_DEVICEINFO_Ex stuDeviceInfo;
        public int nError;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 132)]
        public byte[] byReserved;
    }

    /// <summary>Snapshot request: channel, quality 1-6, image size, mode 0 = once.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_SNAP_PARAMS
    {
        public uint Channel;
        public uint Quality;
        public uint ImageSize;
        public uint mode;
        public uint InterSnap;
        public uint CmdSerial;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] Reserved;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_IN_SNAP_PIC_TO_FILE_PARAM
    {
        public uint dwSize;
        public NET_SNAP_PARAMS stuParam;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szFilePath;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_OUT_SNAP_PIC_TO_FILE_PARAM
    {
        public uint dwSize;
        public IntPtr szPicBuf;
        public uint dwPicBufLen;
        public uint dwPicBufRetLen;
    }

    // Types that appear only in declarations of this SDK (Weighing.cs, NetSDKCallbacks.cs,
    // EncodeInputCaps.cs, EncodeOutputCaps.cs); no caller reads or writes their fields.
    [StructLayout(LayoutKind.Sequential)] public struct NET_FIREWARNING_INFO { }
    [StructLayout(LayoutKind.Sequential)] public struct NET_RECORDFILE_INFO { }
    [StructLayout(LayoutKind.Sequential)] public struct NET_IN_ENCODE_CFG_CAPS { }
    [StructLayout(LayoutKind.Sequential)] public struct NET_OUT_ENCODE_CFG_CAPS { }
    public enum NET_EM_CITIZEN_PICTURE_COMPARE_TYPE { }
    public enum EM_REALPLAY_DISCONNECT_EVENT_TYPE { }
}
