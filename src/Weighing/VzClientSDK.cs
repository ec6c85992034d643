using System;
using System.Runtime.InteropServices;

namespace Weighing
{
    /// <summary>
    /// P/Invoke declarations of the Vz (臻识) plate camera SDK (VzLPRSDK.dll), declared from their
    /// call sites. Handles are ints; 0 from VzLPRClient_Open means failure, and the other calls
    /// return 0 on success. The DLL is Windows-only.
    /// </summary>
    public class VzClientSDK
    {
        public enum VZ_LPRC_RESULT_TYPE
        {
            VZ_LPRC_RESULT_REALTIME,
            VZ_LPRC_RESULT_STABLE,
            VZ_LPRC_RESULT_FORCE_TRIGGER,
            VZ_LPRC_RESULT_IO_TRIGGER,
            VZ_LPRC_RESULT_VLOOP_TRIGGER,
            VZ_LPRC_RESULT_MULTI_TRIGGER,
            VZ_LPRC_RESULT_TYPE_NUM
        }

        /// <summary>
        /// Start of the native plate result (read with Marshal.PtrToStructure); license holds the
        /// plate text and color the plate colour text, NUL-padded.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TH_PlateResult
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] license;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] color;
        }

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int VZLPRC_PLATE_INFO_CALLBACK(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates,
            VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void VZLPRC_GPIO_RECV_CALLBACK(int handle, int nGPIOId, int nVal, IntPtr pUserData);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_Open(string pStrIP, ushort wPort, string pStrUserName, string pStrPassword);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_Close(int handle);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_SetPlateInfoCallBack(int handle, VZLPRC_PLATE_INFO_CALLBACK func, IntPtr pUserData, int bEnableImage);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_SetGPIORecvCallBack(int handle, VZLPRC_GPIO_RECV_CALLBACK func, IntPtr pUserData);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_StartRealPlay(int handle, IntPtr hWnd);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_StopRealPlay(int hRealHandle);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_SetIOOutputAuto(int handle, int uChnId, int nDuration);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_GetSnapShootToJpeg2(int handle, string pFullPathName, int nQuality);

        [DllImport("VzLPRSDK.dll")]
        public static extern int VzLPRClient_ImageSaveToJpeg(IntPtr pImgInfo, string pFullPathName, int nQuality);
    }
}
