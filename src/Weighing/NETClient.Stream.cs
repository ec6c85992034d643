using System;

namespace Weighing
{
    /// <summary>
    /// The int-handle calls of the older Dahua wrapper that CameraMonitor's 大华 branch uses, on top of
    /// the IntPtr calls in NETClient.cs. A failed login gives 0, a failed preview -1.
    /// </summary>
    public static partial class NETClient
    {
        public static int LoginByIP(string ip, ushort port, string userName, string password)
        {
            NET_DEVICEINFO_Ex deviceInfo = new NET_DEVICEINFO_Ex();
            return (int)LoginWithHighLevelSecurity(ip, port, userName, password, EM_LOGIN_SPAC_CAP_TYPE.TCP, IntPtr.Zero, ref deviceInfo);
        }

        /// <summary>Live view of channel 0 in hWnd.</summary>
        public static int RealPlay(int loginID, IntPtr hWnd)
        {
            IntPtr handle = RealPlay(new IntPtr(loginID), 0, hWnd);
            return handle == IntPtr.Zero ? -1 : (int)handle;
        }

        /// <summary>Stops the live view (the callback, user and reserved arguments are not used by this SDK).</summary>
        public static bool CloseStream(int playHandle, Delegate callback, IntPtr user, int reserved)
        {
            return StopRealPlay(new IntPtr(playHandle));
        }

        public static bool LogOut(int loginID)
        {
            return Logout(new IntPtr(loginID));
        }
    }
}
