/*
 * Declares P/Invoke entry points into the native CmCapture library for a camera device: library
 * setup and teardown, opening and closing a device by index, attaching a preview window, and
 * capturing or saving images. Each method passes its arguments straight to the native export and
 * returns the raw result, so callers must interpret the return codes and pointers themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Weighing.Comm.GPYSDK
{
    public static class GpySDK
    {
        
        /// <summary>
        /// Cdecl has to match how the native exports were built, because a mismatched convention
        /// leaves the stack unbalanced after each call.
        /// </summary>
        [DllImport(@"..\..\GPYSDK\CmCapture.dll", EntryPoint = "camInitCameraLib", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camInitCameraLib();

        [DllImport(@"..\..\GPYSDK\CmCapture.dll",EntryPoint = "camOpenDev", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camOpenDev(Int32 devIndex,Int32 subType, Int32 width, Int32 height);
        
        [DllImport(@"..\..\GPYSDK\CmCapture.dll", EntryPoint = "camSetPreviewWindow", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr camSetPreviewWindow(Int32 devIndex, IntPtr hwnd);
        
        /// <summary>
        /// With CharSet.Ansi the StringBuilder is passed as a writable ANSI buffer, so its capacity
        /// limits any text the native side writes back.
        /// </summary>
        [DllImport(@"..\..\GPYSDK\CmCapture.dll", CharSet = CharSet.Ansi, EntryPoint = "camCaptureImageFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camCaptureImageFile(Int32 Index,StringBuilder path);
        
        [DllImport(@"..\..\GPYSDK\CmCapture.dll", EntryPoint = "camSaveImage", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr camSaveImage(IntPtr src,IntPtr width,IntPtr height,IntPtr bpp,IntPtr filePath);
        
        [DllImport(@"..\..\GPYSDK\CmCapture.dll",EntryPoint= "camUnInitCameraLib", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr camUnInitCameraLib();
        
        /// <summary>
        /// Closes the camera device at the given device index.
        /// </summary>
        [DllImport(@"..\..\GPYSDK\CmCapture.dll",EntryPoint= "camCloseDev", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camCloseDev(Int32 devIndex);
    }
}
