// Stand-in for SVT_STTC_ANPR, the plate-recognition camera SDK's wrapper (native ipcsdk, served by no
// registry): only the calls and callback types that src/Weighing/CameraMonitor.cs uses.
// No camera answers here: a login gives no handle, the other calls do nothing and report failure.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Weighing
{
    /// <summary>The access token state that the SDK reports for a camera (iAuthoriseState 1: a token is asked for).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ANPRMacInfo
    {
        public int iAuthoriseState;
    }

    public static class SVT_STTC_ANPR
    {
        public delegate void onPlateDelegate(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, [In, MarshalAs(UnmanagedType.LPStr)] string pcNumber, [In, MarshalAs(UnmanagedType.LPStr)] string pcColor,
            IntPtr pcPicData, uint u32PicLen, IntPtr pcCloseUpPicData, uint u32CloseUpPicLen, short nSpeed, short nVehicleType, short nReserved1, short nReserved2,
            float fPlateConfidence, uint u32VehicleColor, uint u32PlateType, uint u32VehicleDir, uint u32AlarmType, uint u32SerialNum, uint uCapTime, uint u32ResultHigh, uint u32ResultLow);

        public delegate void onIOEventByPassDelegate(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, uint u32EventType, uint u32IOData1, uint u32IOData2, uint u32IOData3, uint u32IOData4);

        public delegate void onSerialPortByPassDelegate(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, IntPtr pcData, uint u32Len);

        public delegate void onSerialPortRS232ByPassDelegate(IntPtr pvParam, [In, MarshalAs(UnmanagedType.LPStr)] string pcIP, IntPtr pcData, uint u32Len);

        public static void SVT_STTC_ANPR_Init() { }

        public static IntPtr SVT_SDK_LoadByLogining(string ip) => IntPtr.Zero;

        public static void SVT_SDK_IPC_UnLoad(IntPtr pUid) { }

        public static void SVT_SDK_IPC_ConfigLicense(IntPtr pUid, byte[] license) { }

        public static void SVT_SDK_IPC_GetAcssToken(IntPtr pUid, ref ANPRMacInfo info) { }

        public static int SVT_SDK_IPC_AuthToken(IntPtr pUid, byte[] token, byte[] password) => 0;

        public static uint SVT_SDK_IPC_EnIPRecod(IntPtr pUid, uint value, byte[] password) => 0;

        public static uint SVT_SDK_IPC_VIoTrigger(IntPtr pUid, StringBuilder strNumber, StringBuilder strColor, byte[] pPicData, uint u32PicSize, ref uint u32PicLen) => 0;

        public static uint SVT_SDK_IPC_Snap(IntPtr pUid, byte[] pPicData, uint u32PicSize, ref uint u32PicLen) => 0;

        public static void SVT_SDK_IPC_SetCallBack(IntPtr pUid, onPlateDelegate onPlate, IntPtr pvParam) { }

        public static void SVT_SDK_IPC_SetIOEventCallBack(IntPtr pUid, onIOEventByPassDelegate onIOEvent, IntPtr pvParam) { }

        public static void SVT_SDK_IPC_SetSerialPortCallBack(IntPtr pUid, onSerialPortByPassDelegate onSerialPort, IntPtr pvParam) { }

        public static void SVT_SDK_IPC_SetSerialPortRS232CallBack(IntPtr pUid, onSerialPortRS232ByPassDelegate onSerialPort, IntPtr pvParam) { }

        public static IntPtr SVT_SDK_IPC_OpenStreamByTransType(string ip, uint u32StreamType, uint u32TransType, uint hWnd, Delegate onFrame, IntPtr pvParam) => IntPtr.Zero;
    }
}
