using System;
using System.Runtime.InteropServices;

namespace Weighing.Utilities
{
    /// <summary>
    /// P/Invoke declarations of the YangBang (仰邦) Y-series network LED SDK, declared from the
    /// call sites in YBLED: build a playlist of programs with text or dynamic regions, then send
    /// it to the board. Calls returning int give 0 on success. The DLL is Windows-only.
    /// </summary>
    public static class LedYNetSdk
    {
        private const string Dll = "LedYNetSdk.dll";

        [DllImport(Dll)] public static extern int init_sdk();
        [DllImport(Dll)] public static extern IntPtr create_playlist(int width, int height, int type);
        [DllImport(Dll)] public static extern int delete_playlist(IntPtr playlist);
        [DllImport(Dll)] public static extern IntPtr create_program(string bgColor, string borderColor);
        [DllImport(Dll)] public static extern int add_program_in_playlist(IntPtr playlist, IntPtr program, int playMode, int playTime,
            string startDate, string endDate, string startTime, string endTime, int weekDays);
        [DllImport(Dll)] public static extern IntPtr create_text();
        [DllImport(Dll)] public static extern int delete_text(IntPtr text);
        [DllImport(Dll)] public static extern int add_text_unit_text(IntPtr text, int effect, int speed, string fontName, int fontSize,
            string fontColor, string alignH, string alignV, string bgColor, string content);
        [DllImport(Dll)] public static extern int add_text(IntPtr program, IntPtr text, int x, int y, int width, int height,
            int alpha, int unitCount, int layer);
        [DllImport(Dll)] public static extern IntPtr create_dynamic();
        [DllImport(Dll)] public static extern int delete_dynamic(IntPtr dynamic);
        [DllImport(Dll)] public static extern int add_dynamic_unit(IntPtr dynamic, int unitType, int effect, int speed, int dynamicSpeed,
            string contentBase64, int bgColorMode, string bgColor, int fontSize, string fontName, string fontColor, string fontColor2,
            string alignH, string alignV, int volume, int reserve1, int reserve2, string reserve3, string reserve4, int reserve5);
        [DllImport(Dll)] public static extern int add_dynamic(IntPtr program, IntPtr dynamic, int dynamicId, int x, int y, int width, int height,
            string reserve1, int reserve2, string reserve3, int alpha);
        [DllImport(Dll)] public static extern int send_program(byte[] ip, ushort port, string user, string password, string workPath,
            IntPtr playlist, int mode, ref long progress1, ref long progress2, IntPtr callback, byte[] reply, int reserve1, int reserve2);
        [DllImport(Dll)] public static extern int update_dynamic_small(byte[] ip, ushort port, string user, string password, IntPtr playlist,
            string reserve, int mode, int immediate);
    }

    /// <summary>Text for a non-zero LedYNetSdk return code.</summary>
    public static class Errer
    {
        public static string GetError(int err)
        {
            return "LED发送失败，错误代码：" + err;
        }
    }
}
