using System;
using System.Runtime.InteropServices;

namespace ArcSoft.Pro
{
    /// <summary>
    /// A native pixel buffer with its size, pixel format and row stride (bytes per line), as
    /// CommonUtil.TransImageDataStructByImageInfo reads it. It never allocates or frees imgData.
    /// </summary>
    public class ImageInfo
    {
        public IntPtr imgData { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int format { get; set; }
        public int widthStep { get; set; }
    }

    /// <summary>
    /// Image description passed to the engine's *Ex calls: up to four planes with their pitches.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ASF_ImageData
    {
        public uint u32PixelArrayFormat;
        public int i32Width;
        public int i32Height;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.SysUInt)]
        public IntPtr[] ppu8Plane;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.I4)]
        public int[] pi32Pitch;
    }
}
