using System;
using System.Runtime.InteropServices;

namespace Weighing
{
    /// <summary>
    /// LED control-card SDK (ListenVision lv_led.dll): build a program with areas, send it to the
    /// card, free it. Declared from the call sites (Program.LedDisplay, LEDsetting). The DLL is
    /// Windows-only. A program handle comes back as int; the functions taking it accept long, which
    /// some callers hold it in.
    /// </summary>
    public partial class LedDll
    {
        /// <summary>Connection to the card: SendType 0 = TCP to IpStr, LedNumber = card number.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct COMMUNICATIONINFO
        {
            public int LEDType;
            public int SendType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string IpStr;
            public int Commport;
            public int Baud;
            public int LedNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string OutputDir;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct AREARECT
        {
            public int left;
            public int top;
            public int width;
            public int height;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FONTPROP
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string FontName;
            public int FontSize;
            public int FontColor;
            public int FontBold;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PLAYPROP
        {
            public int InStyle;
            public int DelayTime;
            public int Speed;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DIGITALCLOCKAREAINFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string ShowStr;
            public FONTPROP ShowStrFont;
            public int TimeLagType;
            public int HourNum;
            public int MiniteNum;
            public int DateFormat;
            public int DateColor;
            public int WeekFormat;
            public int WeekColor;
            public int TimeFormat;
            public int TimeColor;
            public int IsShowYear;
            public int IsShowWeek;
            public int IsShowMonth;
            public int IsShowDay;
            public int IsShowHour;
            public int IsShowMinute;
            public int IsShowSecond;
            public int IsMutleLineShow;
        }

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_CreateProgram(int LedWidth, int LedHeight, int ColorType);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_AddProgram(long hProgram, int ProgramNo, int ProgramTime, int LoopCount);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_AddImageTextArea(long hProgram, int ProgramNo, int AreaNo, ref AREARECT pAreaRect, int nLayout);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_AddMultiLineTextToImageTextArea(long hProgram, int ProgramNo, int AreaNo, int AddType, string AddStr,
            ref FONTPROP pFontProp, ref PLAYPROP pPlayProp, int nAlignment, int IsVCenter);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_AddDigitalClockArea(long hProgram, int ProgramNo, int AreaNo, ref AREARECT pAreaRect, ref DIGITALCLOCKAREAINFO pDigitalClockAreaInfo);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_Send(ref COMMUNICATIONINFO pCommunicationInfo, long hProgram);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern void LV_DeleteProgram(long hProgram);

        /// <summary>Text for an LV_* return code that is not 0 (success).</summary>
        public static string LS_GetError(int nErrCode)
        {
            return "LED控制卡返回错误，错误代码：" + nErrCode;
        }
    }
}
