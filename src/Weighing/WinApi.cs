/*
 * Declares user32 and kernel32 imports with their message and locale constants, and two helpers
 * built on them. DragWindow lets a window be moved by dragging any point: it releases the mouse
 * capture and then asks the window to start a system move as if its caption were dragged.
 * SetLocalInfo rewrites the current user's date and time formats and then broadcasts a
 * setting-change message so running windows pick up the new formats. The remaining imports are
 * exposed for callers elsewhere.
 */
using System;
using System.Runtime.InteropServices;


namespace Weighing
{
    public static class WinAPI
    {
        #region 加载动态连接库
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// The A entry point takes ANSI strings, which matches DllImport's default ANSI marshalling
        /// of the string parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "SetLocaleInfoA")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);
        [DllImport("user32.dll", EntryPoint = "MessageBoxTimeoutA")]
        public static extern int MessageBoxTimeoutA(IntPtr hWnd, string msg, string Caption, int type, int DWORD, int time);
        [DllImport("user32.dll", EntryPoint = "SendMessageTimeout")]
        public static extern long SendMessageTimeout(int hWnd, int Msg, int wParam, int lParam, int fuFlags, int uTimeout, ref int lpdwResult);
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessage(int hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", SetLastError = true)]
        public extern static IntPtr FindWindow(string lpClassName, string lpWindowName);
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        public const int SC_CLOSE = 0xF060;
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_MAXIMIZE = 0xF030;
        #endregion
        #region 拖动窗口，调用windowAPI
        public static void DragWindow(IntPtr hwnd)
        {
            // The control under the mouse holds the capture during a press; releasing it first
            // lets the system's move loop receive the mouse input.
            ReleaseCapture();
            // SC_MOVE + HTCAPTION is 0xF010 + 0x0002 = 0xF012, which makes the window move as
            // though its title bar were being dragged.
            SendMessage(hwnd, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        #region 设置系统日期格式为yyyy-MM-dd
        public const int LOCALE_USER_DEFAULT = 0x0400;
        public const int LOCALE_SYSTEM_DEFAULT = 0x0800;
        public const int LOCALE_SSHORTDATE = 0x001F;  //区域设置-短日期格式
        public const int LOCALE_SLONGDATE = 0x0020;   //区域设置-长日期格式
        public const int LOCALE_STIMEFORMAT = 0x1003; //区域设置-时间格式
        public const int LOCALE_STIME = 0x0000001E;   //区域设置-时间分隔符
        public const int LOCALE_SSHORTTIME = 0x00000079;//区域设置-短时间格式
        public const int HWND_BROADCAST = 0xffff;     //通过消息广播系统和系统发生关系的所有顶层窗口。但消息不发送到子窗口.
        public const int WM_SETTINGCHANGE = 0x001A;   //更改系统设置
        public const int SMTO_ABORTIFHUNG = 0x0002;   //出于指定进程正常处理消息，消息发送方法的行为才会明显受影响。如果指定进程挂起或者没有正常处理消息，那么发送方法直接就超时
        public static void SetLocalInfo()
        {
            int i = 0;
            // LOCALE_USER_DEFAULT changes the current user's settings; the long date is also set
            // to yyyy-MM-dd so both date formats match.
            SetLocaleInfo(LOCALE_USER_DEFAULT, LOCALE_SSHORTDATE, "yyyy-MM-dd");
            SetLocaleInfo(LOCALE_USER_DEFAULT, LOCALE_SLONGDATE, "yyyy-MM-dd");
            SetLocaleInfo(LOCALE_USER_DEFAULT, LOCALE_STIME, ":");
            SetLocaleInfo(LOCALE_USER_DEFAULT, LOCALE_SSHORTTIME, "HH:mm");
            SetLocaleInfo(LOCALE_USER_DEFAULT, LOCALE_STIMEFORMAT, "HH:mm:ss");
            // WM_SETTINGCHANGE goes to all top-level windows; with SMTO_ABORTIFHUNG and a 10 ms
            // timeout a hung window cannot block this call, and the result written to i is not
            // used.
            SendMessageTimeout(HWND_BROADCAST, WM_SETTINGCHANGE, 0, 0, SMTO_ABORTIFHUNG, 10, ref i);
        }

        #endregion
    }
}
