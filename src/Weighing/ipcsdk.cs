using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Weighing
{
    /// <summary>
    /// P/Invoke declarations of the ICE plate-recognition camera SDK (ice_ipcsdk.dll, 华夏智信),
    /// declared from their call sites. Functions returning uint report 1 on success. The DLL is
    /// Windows-only.
    /// </summary>
    public class ipcsdk
    {
        /// <summary>Plate result callback; pvParam is the value given when it was registered.</summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ICE_IPCSDK_OnPlate(IntPtr pvParam,
            [MarshalAs(UnmanagedType.LPStr), In] string pcIP,
            [MarshalAs(UnmanagedType.LPStr), In] string pcNumber,
            [MarshalAs(UnmanagedType.LPStr), In] string pcColor,
            IntPtr pcPicData, uint u32PicLen,
            IntPtr pcCloseUpPicData, uint u32CloseUpPicLen,
            short nSpeed, short nVehicleType, short nReserved1, short nReserved2,
            float fPlateConfidence, uint u32VehicleColor, uint u32PlateType, uint u32VehicleDir, uint u32AlarmType,
            uint u32SerialNum, uint uCapTime, uint u32ResultHigh, uint u32ResultLow);

        /// <summary>IO event callback (loop and grating inputs).</summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ICE_IPCSDK_OnIOEvent(IntPtr pvParam,
            [MarshalAs(UnmanagedType.LPStr), In] string pcIP,
            uint u32EventType, uint u32IOData1, uint u32IOData2, uint u32IOData3, uint u32IOData4);

        /// <summary>Data received on the camera's RS485 port.</summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ICE_IPCSDK_OnSerialPort(IntPtr pvParam,
            [MarshalAs(UnmanagedType.LPStr), In] string pcIP, IntPtr pcData, uint u32Len);

        /// <summary>Data received on the camera's RS232 port.</summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void ICE_IPCSDK_OnSerialPort_RS232(IntPtr pvParam,
            [MarshalAs(UnmanagedType.LPStr), In] string pcIP, IntPtr pcData, uint u32Len);

        [DllImport("ice_ipcsdk.dll")]
        public static extern IntPtr ICE_IPCSDK_OpenPreview([MarshalAs(UnmanagedType.LPStr)] string pcIP, byte u8OverTCP, byte u8MainStream,
            uint hWnd, ICE_IPCSDK_OnPlate pfOnPlate, IntPtr pvPlateParam);

        [DllImport("ice_ipcsdk.dll")]
        public static extern IntPtr ICE_IPCSDK_OpenDevice([MarshalAs(UnmanagedType.LPStr)] string pcIP);

        [DllImport("ice_ipcsdk.dll")]
        public static extern void ICE_IPCSDK_Close(IntPtr hSDK);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_GetStatus(IntPtr hSDK);

        [DllImport("ice_ipcsdk.dll")]
        public static extern int ICE_IPCSDK_Trigger(IntPtr hSDK, StringBuilder pcNumber, StringBuilder pcColor,
            byte[] pcPicData, uint u32PicSize, ref uint pu32PicLen);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_Capture(IntPtr hSDK, byte[] pcPicData, uint u32PicSize, ref uint pu32PicLen);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_ControlAlarmOut(IntPtr hSDK, uint u32Index);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_GetIOState(IntPtr hSDK, uint u32Index, ref uint pu32IOState, ref uint pu32Reserve1, ref uint pu32Reserve2);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_TransSerialPort(IntPtr hSDK, byte[] pcData, uint u32Len);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_TransSerialPort_RS232(IntPtr hSDK, byte[] pcData, uint u32Len);

        [DllImport("ice_ipcsdk.dll")]
        public static extern void ICE_IPCSDK_SetPlateCallback(IntPtr hSDK, ICE_IPCSDK_OnPlate pfOnPlate, IntPtr pvParam);

        [DllImport("ice_ipcsdk.dll")]
        public static extern void ICE_IPCSDK_SetIOEventCallBack(IntPtr hSDK, ICE_IPCSDK_OnIOEvent pfOnIOEvent, IntPtr pvParam);

        [DllImport("ice_ipcsdk.dll")]
        public static extern void ICE_IPCSDK_SetSerialPortCallBack(IntPtr hSDK, ICE_IPCSDK_OnSerialPort pfOnSerialPort, IntPtr pvParam);

        [DllImport("ice_ipcsdk.dll")]
        public static extern void ICE_IPCSDK_SetSerialPortCallBack_RS232(IntPtr hSDK, ICE_IPCSDK_OnSerialPort_RS232 pfOnSerialPort, IntPtr pvParam);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_GetCameraInfo(IntPtr hSDK, ref ICE_CameraInfo pstCameraInfo);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_CheckLicense(IntPtr hSDK, byte[] pcLicense);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_SetLicense(IntPtr hSDK, byte[] pcKey, byte[] pcLicense);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_ModifyEncPwd(IntPtr hSDK, byte[] pcOldPwd, byte[] pcNewPwd);

        [DllImport("ice_ipcsdk.dll")]
        public static extern uint ICE_IPCSDK_EnableEnc(IntPtr hSDK, uint u32Enable, byte[] pcPwd);
    }

    /// <summary>
    /// Camera information filled by ipcsdk.ICE_IPCSDK_GetCameraInfo. Callers read only szIsEnc
    /// (1 when the camera's stream is encrypted).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ICE_CameraInfo
    {
        public int szIsEnc;
    }
}
