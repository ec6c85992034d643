using System;
using System.Runtime.InteropServices;

namespace Weighing
{
    /// <summary>
    /// The same LED card SDK (lv_led.dll, LV_* calls) as LedDll, in the build that hands out the
    /// program as a pointer-sized handle; ALVIMEX.Devices.LSLED uses it. The structures and
    /// LS_GetError come from LedDll. The DLL is Windows-only.
    /// </summary>
    public class LSLEDSDK : LedDll
    {
        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern new IntPtr LV_CreateProgram(int LedWidth, int LedHeight, int ColorType);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_AddProgram(IntPtr hProgram, int ProgramNo, int ProgramTime, int LoopCount);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_AddImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, ref AREARECT pAreaRect, int nLayout);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_AddMultiLineTextToImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, int AddType, string AddStr,
            ref FONTPROP pFontProp, ref PLAYPROP pPlayProp, int nAlignment, int IsVCenter);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_AddFileToImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, string FilePath, ref PLAYPROP pPlayProp);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern int LV_Send(ref COMMUNICATIONINFO pCommunicationInfo, IntPtr hProgram);

        [DllImport("lv_led.dll", CharSet = CharSet.Unicode)]
        public static extern void LV_DeleteProgram(IntPtr hProgram);
    }
}
