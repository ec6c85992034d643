/*
 * Declares the managed bindings to a native SDK: static extern entry points bound by P/Invoke to
 * QFaceNetSDK.dll, plus the enums and sequential structs whose memory layout that DLL reads and
 * writes. A caller's call goes straight into native code. The class has no fields, so it keeps no
 * state of its own between calls. Data crosses the boundary as ANSI strings, as structs passed by
 * ref for both input and output, as raw IntPtr buffers, and as delegates from Weighing.QYFaceSDK
 * that native code calls back. Field order, field sizes and SizeConst values fix the binary
 * layout, so editing any of them changes what native code sees.
 */
using static Weighing.QYFaceSDK;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Weighing.Component
{
    // API functions
    public class QYFaceSDK32
    {
        /// <summary>
        /// Every entry point names the same relative DLL path. The runtime loads the library on the
        /// first call to any of them, so a file that cannot be found shows up as
        /// DllNotFoundException at that call, not at startup. A DLL built for the other process
        /// bitness raises BadImageFormatException. The delegate passed here is turned into a native
        /// function pointer, and the garbage collector does not see that native copy. The caller
        /// must therefore hold a reference to the delegate for as long as native code may invoke
        /// it. The same holds for every callback registration below.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FindDeviceEx(FQfnFindDeviceCallback fCb, IntPtr obj);
        /// <summary>
        /// The three strings are marshalled as null-terminated text in the system ANSI code page.
        /// Characters that code page cannot represent may not survive the conversion, so plain
        /// ASCII values are the ones that pass unchanged.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ModifyDeviceIpByMac(string strMac, string strIp, string strMaskAddress);
        /// <summary>
        /// Takes no arguments and returns the native int unchanged. None of these wrappers check
        /// return codes or throw on failure, so each caller has to inspect the result itself.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_Init();

        /// <summary>
        /// Returns void, so this call gives the caller no status to check.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void Qfn_UNinit();

        /// <summary>
        /// Takes the device address as ANSI text and returns an int. The other device calls take an
        /// int tHandle as their first argument. Init, UNinit, FindDeviceEx, ModifyDeviceIpByMac,
        /// AddCamera, GetSdkVersion, RegImageRecv and SetSynTimePeriod are the only entry points
        /// here without one.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_AddCamera(string ptIp);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DelCamera(int tHandle);

        /// <summary>
        /// usPort and usTimeout are ushort, so each must fit 0 to 65535. Check a larger int before
        /// casting it, because an unchecked cast wraps silently: 70000 becomes 4464.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ConnCamera(int tHandle, ushort usPort, ushort usTimeout);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DisConnCamera(int tHandle);

        /// <summary>
        /// hWnd is passed as a raw pointer-sized value. Nothing in this declaration ties it to the
        /// lifetime of any managed object.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StartVideo(int tHandle, int niStreamType, IntPtr hWnd);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StopVideo(int tHandle);

        /// <summary>
        /// The file path goes out as ANSI text, like every string parameter in these declarations.
        /// A path containing characters outside the system code page may reach native code altered.
        /// nSectionTime is a plain int passed by value.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StartRecord(int tHandle, string strFile, int nSectionTime);


        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StopRecord(int tHandle);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SaveJpgFile(int tHandle, string strJpgFile);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SaveBmpFile(int tHandle, string strBmpFile);

        /// <summary>
        /// For a StringBuilder argument, the marshaller hands native code a buffer sized from the
        /// builder's capacity and copies the text back after the call. Create the builder with
        /// enough capacity before calling. ptLen is passed by ref, so native code can overwrite the
        /// caller's variable, and its value after the call may differ from the value passed in.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_GetSdkVersion([MarshalAs(UnmanagedType.LPStr)] System.Text.StringBuilder szVersion, ref int ptLen);

        /// <summary>
        /// Passing a struct by ref makes the marshaller copy it into native memory before the call
        /// and back into the caller's variable afterwards, so fields written by native code become
        /// visible. Because a ref argument can never be null, the caller always has to supply an
        /// initialised value. T_FrameInfo and the other T_ types not declared in this class come
        /// from Weighing.QYFaceSDK.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ImageSnap(int tHandle, ref T_FrameInfo ptImageSnap);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_GateSetup(int tHandle, ref T_ControlGate ptControlGate);

        /// <summary>
        /// Registers a callback with only the delegate, with no handle or user-data pointer, unlike
        /// RegImageRecvEx below.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegImageRecv(FGetImageCB fCb);
        /// <summary>
        /// obj reaches native code as an opaque pointer. To get a managed object back inside the
        /// callback, allocate a GCHandle, pass GCHandle.ToIntPtr here and recover the object with
        /// GCHandle.FromIntPtr. Free the handle only once native code can no longer call back.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegImageRecvEx(int tHandle, FGetImageCBEx fCb, IntPtr obj);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SaveImageToJpeg(int tHandle, string ucPathNmme);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegReportMessEx(int tHandle, FGetReportCBEx fCb, IntPtr obj);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SetSynTimePeriod(ushort usSecTime);

        /// <summary>
        /// No CharSet is given, which for DllImport still means ANSI, so pRS485Data goes out as a
        /// null-terminated byte string. The length travels separately as a ushort, so it cannot
        /// express more than 65535.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_TransRS485DataEx(int tHandle, byte ucRs485Id, string pRS485Data, ushort usDatalen);

        /// <summary>
        /// Marshals the string the same way as the call above, but the length is a uint, so the
        /// 65535 limit there does not apply.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_TransRS485HexDataEx(int tHandle, byte ucRs485Id, string pRS485Data, uint iDatalen);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ReadRS485Data(int tHandle, ref T_RS485Data ptRS485Data);

        /// <summary>
        /// pucValue is passed by ref: the caller supplies its own byte variable, and native code
        /// can overwrite it with the result. ucIndex is passed by value as a single byte.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ReadGPIOState(int tHandle, byte ucIndex, ref byte pucValue);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_WriteGPIOState(int tHandle, byte ucIndex, byte ucValue);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SetControlCallBackEx(int tHandle, QFN_CONTROLCALLBACKEx fCb, IntPtr obj);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryIOState(int tHandle, ref T_QueryIOState ptQueryIOState);

        //告诉设备连接后做状态上报处理
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceRegSnapOpt(int tHandle, ref T_FaceRegSnapOpt ptFaceRegSnapOpt);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RebootCamera(int tHandle);

        /// <summary>
        /// Setup calls and their Query counterparts, such as this pair, take the same struct type
        /// by ref. A value filled in by the query can therefore be edited and passed straight to
        /// the setter.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_TimeSetup(int tHandle, ref T_DCTimeSetup ptTimeSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryTimeSetup(int tHandle, ref T_DCTimeSetup ptTimeSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SntpSetup(int tHandle, ref T_SNTPSetup ptSntpSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QuerySntpSetup(int tHandle, ref T_SNTPSetup ptSntpSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_NETSetup(int tHandle, ref T_NetSetup ptNetSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryNETSetup(int tHandle, ref T_NetSetup ptNetSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryMACSetup(int tHandle, ref T_MACSetup ptMACSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DevInfoSetup(int tHandle, ref T_DevSetup ptDevSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryDevSetup(int tHandle, ref T_DevSetup ptDevSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RS485Setup(int tHandle, ref T_RS485Setup ptRS485Setup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryRS485Setup(int tHandle, ref T_RS485Setup ptRS485Setup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FileUpdate(int tHandle, ref T_UpdateSetup ptUpdateSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegFileUpdateProgress(int tHandle, QFN_FileSendProgress fCb, IntPtr obj);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SetupRestore(int tHandle);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RebootTimeSetup(int tHandle, ref T_TimeReboot ptTimeReboot);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryRebootTimeSetup(int tHandle, ref T_TimeReboot ptTimeReboot);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QuerySysVersion(int tHandle, ref T_QueVersionRsp ptT_QueVersionRsp);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_AlgSetupRestore(int tHandle);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryFuntionListRsp(int tHandle, ref T_FuntionListRsp ptFuntionListRsp);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryLightColorMode( int tHandle,ref T_LightColorMode ptLightColorMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_LightColorMode(int tHandle, ref T_LightColorMode ptLightColorMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_WriteWeiGenData(int tHandle, ref T_WeiGenData ptWeiGenData);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ReadWeiGenData(int tHandle, ref T_WeiGenData ptWeiGenData);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ParkLedLightSetup(int tHandle, ref T_ParkLedLightSetup ptParkLedLightSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryParkLedLightSetup(int tHandle, ref T_ParkLedLightSetup ptParkLedLightSetup);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SetCloudParam(int tHandle, ref T_CloudParam ptCloudParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryCloudParam(int tHandle, ref T_CloudParam ptCloudParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryUiLayout(int tHandle, ref T_UiLayout ptUiLayout);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_UiLayout(int tHandle, ref T_UiLayout ptUiLayout);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryVoiceTips(int tHandle, ref T_VoiceTips ptVoiceTips);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_VoiceTips(int tHandle, ref T_VoiceTips ptVoiceTips);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_IOPutOutMode(int tHandle, ref T_IOPutOutMode ptIOPutOutMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryIOPutOutMode(int tHandle, ref T_IOPutOutMode ptIOPutOutMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_StrangerParam(int tHandle, ref T_StrangerParam ptStrangerParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryStrangerParam(int tHandle, ref T_StrangerParam ptStrangerParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DisplayMode(int tHandle, ref T_DisplayMode ptDisplayMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryDisplayMode(int tHandle, ref T_DisplayMode ptDisplayMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_SerialOutMode(int tHandle, ref T_SerialOutMode ptSerialOutMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QuerySerialOutMode(int tHandle, ref T_SerialOutMode ptSerialOutMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_VerifyParam(int tHandle, ref T_VerifyParam ptVerifyParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryVerifyParam(int tHandle, ref T_VerifyParam ptVerifyParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_WeiGenParam(int tHandle, ref T_WeiGenParam ptWeiGenParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryWeiGenParam(int tHandle, ref T_WeiGenParam ptWeiGenParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_OpenDoorMode(int tHandle, ref T_OpenDoorMode ptOpenDoorMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryOpenDoorMode(int tHandle, ref T_OpenDoorMode ptOpenDoorMode);

        /// <summary>
        /// niFaceNum is passed by value, while the face data is a ref to a single struct. The
        /// marshaller copies exactly one T_FaceBinInfo value, not an array, whatever niFaceNum
        /// holds. The ByPath and Update variants below follow the same pattern with their own
        /// struct types.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonCreate(int tHandle, ref T_PersonInfo ptPersonInfo, int niFaceNum, ref T_FaceBinInfo ptFaceBinInfo);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonCreateByPath(int tHandle, ref T_PersonInfo ptPersonInfo, int niFaceNum, ref T_FacePathInfo ptFaceBinInfo);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonUpdate(int tHandle, ref T_PersonInfo ptPersonInfo, int niFaceNum, ref T_FaceBinInfo ptFaceBinInfo);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonUpdateByPath(int tHandle, ref T_PersonInfo ptPersonInfo, int niFaceNum, ref T_FacePathInfo ptFaceBinInfo);

        /// <summary>
        /// Takes two structs by ref: the delete request, and a separate response struct that native
        /// code can write into. Both must be initialised values, since neither can be null.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_PersonDelete(int tHandle, ref T_PersonDelete ptDeleteInfo, ref T_PersonDeleteRsp ptDeleteRsp);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryPersonNum(int tHandle, ref T_PersonTotal ptPersonTotal);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryPerson(int tHandle, ref T_PersonQuery ptPersonQuery);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryPersonCallBack(int tHandle, QFN_QUERYPERSONCALLBACK fCb, IntPtr pUserData);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceRegByBin(int tHandle, ref T_FaceRegBinInfo ptFaceRegByBin);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceRegByPath(int tHandle, ref T_FaceRegPathInfo ptFaceRegByPath);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryFaceInfo(int tHandle, string ptPersonId, ref T_FaceRegBinInfo ptFaceRegBinInfo);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_DeleteFaceInfo(int tHandle, string ptPersonId, string ptFaceId);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceUpdateByBin(int tHandle, ref T_FaceRegBinInfo ptFaceRegByBin);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceUpdateByPath(int tHandle, ref T_FaceRegPathInfo ptFaceRegByBin);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_FaceRecordQuery(int tHandle, ref T_RecordQuery ptRecordQuery);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryRecordCallBack(int tHandle, QFN_QUERYRECORDCALLBACK fCb, IntPtr pUserData);

        /// <summary>
        /// uiTime goes out by value. ptDeleteNum is a ref to the caller's own uint, so after the
        /// call returns, the caller reads whatever native code stored there.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RecordDelete(int tHandle, uint uiTime, ref uint ptDeleteNum);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_OnlineOpenDoorMode(int tHandle, ref T_OnlineOpenDoorMode ptOnlineOpenDoorMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryOnlineOpenDoorMode(int tHandle, ref T_OnlineOpenDoorMode ptOnlineOpenDoorMode);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_IOInputFun(int tHandle, ref T_IOInputFun ptIOInputFun);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryIOInputFun(int tHandle, ref T_IOInputFun ptIOInputFun);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_IOInputParam(int tHandle, ref T_IOInputParam ptIOInputParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_QueryIOInputParam(int tHandle, ref T_IOInputParam ptIOInputParam);

        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegOffLineClient(int tHandle, ref T_RegState ptRegState);

        /// <summary>
        /// The image-type argument is declared uint, so an enum value has to be cast explicitly
        /// before it is passed.
        /// </summary>
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_RegImageRecvNew(int tHandle, FGetImageNewCb fCb, uint ucImageType, IntPtr pUserData);
        [DllImport("..\\..\\QYSDK\\win32\\QFaceNetSDK.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Qfn_ImportUiPng(int tHandle, string szUiPngFile);
        /// <summary>
        /// No values are written out, so the members number 0 to 8 in declaration order and
        /// FUNTION_LIST_MAX comes out as 9, the count of entries before it. Inserting or reordering
        /// a member shifts every later number, which changes what native code receives.
        /// </summary>
        public enum E_FuntionList
        {
            FUNTION_RS485,
            FUNTION_IO_OUT,
            FUNTION_WG_IN,
            FUNTION_OPEN_MOD,
            FUNTION_LEDCTRL_MOD,
            FUNTION_COLOR_CAM,
            FUNTION_IR_CAM,
            FUNTION_VERIFY_DISTANCE,
            FUNTION_USB_READ_DEV,
            FUNTION_LIST_MAX
        }
        /// <summary>
        /// Values 1, 2 and 4 each occupy a separate bit. E_IMGD_NO is 0, the value with none of
        /// those bits set.
        /// </summary>
        public enum E_ImageDataList
        {
            E_IMGD_NO = 0,
            E_IMGD_LRP = 1,
            E_IMGD_REG = 2,
            E_IMGD_CARD = 4,
            E_IMGD_MAX = 5
        }
        /// <summary>
        /// No StructLayout attribute is given, but C# structs default to sequential layout.
        /// unEable, the 3-byte ucReserved and uiParam therefore take 1 + 3 + 4 = 8 bytes with no
        /// padding, and uiParam starts at offset 4.
        /// </summary>
        public struct T_FuntionDes
        {
            public byte unEable;
            /// <summary>
            /// A ByValArray field is laid out inline as exactly SizeConst elements. Allocate each
            /// such array with that length before the struct is passed to native code; the same
            /// rule holds for every ByValArray field in this file.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ucReserved;  //保留字段
            public uint uiParam;
        }
        public enum E_LIGHT_COLOR_STATE
        {
            LED_STATE_SINGLE_GREEN,
            LED_STATE_SINGLE_RED,
            LED_STATE_ALL_OFF,
            LED_STATE_COMMIX
        }

        /// <summary>
        /// The day values are single bits in one byte, so a set of days is the OR of its members.
        /// Monday and Friday together give 0x80 | 0x08 = 0x88, and a day is included when value
        /// &amp; day is non-zero.
        /// </summary>
        public enum E_PassWeek
        {
            /// <summary>
            /// Equals the OR of the seven day bits from 0x80 down to 0x02, which is 0xFE. Bit 0x01
            /// belongs to no day.
            /// </summary>
            PERSON_PASSWEEK_ALLPASS = 0xFE,		//通行日
            PERSON_PASSWEEK_MONDAY = 0x80,		//周一
            PERSON_PASSWEEK_TUESDAY = 0x40,		//周二
            PERSON_PASSWEEK_WEDNESDAY = 0x20,		//周三
            PERSON_PASSWEEK_THURSDAY = 0x10,		//周四
            PERSON_PASSWEEK_FRIDAY = 0x08,		//周五
            PERSON_PASSWEEK_SATURDAY = 0x04,		//周六
            PERSON_PASSWEEK_SUNDAY = 0x02,		//周日
        }
        //类型定义
        public enum E_SnapType
        {
            /// <summary>
            /// Members number 0 to 3 and SNAP_MODE_MAX is 4. The structs below carry this value in
            /// a byte, so cast it with (E_SnapType) and compare it with SNAP_MODE_MAX to catch
            /// values outside the list.
            /// </summary>
            SNAP_MODE_LPR,		//车牌抓拍
            SNAP_MODE_MANUAL,		//遥控触发抓拍
            SNAP_MODE_FACE_AUTO_REG,	//自拍登记人脸抓拍
            SNAP_MODE_FACE_MANUAL_REG,	//遥控手动登记人脸抓拍
            SNAP_MODE_MAX
        }

        //验证结果
        public enum E_UserVerifyType
        {
            /// <summary>
            /// Members number 0 to 5 and VERIFY_TYPE_MAX is 6. T_ImageUserInfo.ucVerifyType holds
            /// this value as a byte, so cast it and range-check it before switching on it.
            /// </summary>
            VERIFY_TYPE_FACE,			//人脸成功
            VERIFY_TYPE_CARD,			//卡登录成功
            VERIFY_TYPE_CARD_FACE,			//卡登录失败后人脸成功
            VERIFY_TYPE_IDCARD,			//身份证登录成功
            VERIFY_TYPE_IDCARD_FACE,		//身份证登录失败后人脸成功
            VERIFY_IDCARD_FACE_LIST,		//身份证登录人脸白名单
            VERIFY_TYPE_MAX
        };
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PassPeriod
        {
            /// <summary>
            /// Five single-byte fields with no padding make a 5-byte struct. Nothing here checks
            /// that the hour and minute bytes form a valid time of day or that the start comes
            /// before the end.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucEnable; //通行时间段使能 0-禁用 1-启用
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucStarttimeHour; //通行时间-小时
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucStarttimeMinute;//通行时间-分钟
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucEndtimeHour; //通行时间-小时
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucEndtimeMinute;//通行时间-分钟
        }

        //<注意:不能修改结构体的定义,否则结构体传入出现异常问题>
        //抓拍信息结构体
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_ImageDataInfo
        {
            /// <summary>
            /// The layout is sequential with the default packing, so the marshaller aligns each
            /// field to its own size. The worked offsets at uiImgLen below follow from that rule.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U2)]
            public ushort usWidth; //图像宽度
            [MarshalAsAttribute(UnmanagedType.U2)]
            public ushort usHeight; //图像高度
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] usFaceBox;  //人脸识别区域
            /// <summary>
            /// Text fields are fixed byte arrays, not strings, so the caller has to decode them.
            /// Trim at the first zero byte if one is present, then decode; the encoding is not
            /// declared here.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] acPersonId;	//人员id 自动抓拍无人员ID 时为空
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acName; //人员姓名 自动抓拍无人员姓名 时为空
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szIdCardNum; //登录用户名
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] szIDNum;			//实际用户名字[当登录类型为人脸时为人员姓名]
            /// <summary>
            /// The stated format is 19 characters, so the 20-byte array holds it with one byte to
            /// spare.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acSnapTime; //快照抓拍时间格式(YYYY-MM-DD/HH:MM:SS)
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucPersonType; //人员类型 0 - 访客 1 - 人员
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucScore; //抓拍匹配分值
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucResult; //抓拍匹配结果
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucSnapType; //抓拍类型 E_SnapType
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucPassTimeValid;			//通行时间段是否有效。0-未设置，1-已设置
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucDirection;				//1 进 2出
            /// <summary>
            /// The fields before this one end at offset 130: 4 bytes of width and height, 8 of
            /// usFaceBox, 36 + 20 + 16 + 20 + 20 of text, then six single bytes. The marshaller
            /// inserts 2 padding bytes so this int starts at 132. It is declared int but marshalled
            /// as U4, so a value above int.MaxValue would read as negative.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U4)]
            public int uiImgLen;   //图像数据长度
            /// <summary>
            /// Only the pointer value is marshalled, not the bytes it points to. Copy uiImgLen
            /// bytes from it with Marshal.Copy before keeping the data. This struct never frees
            /// that memory and holds no ownership of it.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptImageBuff; //图像数据

            /// <summary>
            /// This length and pointer pair is read the same way as uiImgLen and ptImageBuff. With
            /// a zero length there is nothing to copy.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U4)]
            public int uiRegImgLen;   //登记图像数据长度
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptRegImageBuff; //登记图像数据
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucCertificatesType;	//证件类型 0	身份证 1	港澳通行证 2	台通通行证
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucRecordType;		//记录类型 0	正常记录 2	强制开门记录
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] acReserved1;
            /// <summary>
            /// The three card structs are embedded inline, not by pointer, so each one adds its
            /// full marshalled size here. Their own arrays must be allocated before this struct
            /// goes to native code. T_IDCardInfo contains an 8-byte long, so it is aligned to 8
            /// bytes here, and the padding before it depends on pointer size.
            /// </summary>
            public T_IDCardInfo tIDCardInfo;		//身份证信息
            public T_HKANDMACardInfo tHKANDMACardInfo;	//港澳通行证
            public T_PRCardInfo tPRCardInfo;		//台通通行证
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bodyTemperature;//体温温度
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucFirstPush;//首次推送标志 0非首次 1首次推送
            /// <summary>
            /// Its 503 bytes count toward the marshalled size like any other field, so it must hold
            /// exactly 503 elements when the struct is passed in.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 503)]
            public byte[] acReserved2; //保留
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_ImageUserInfo
        {
            /// <summary>
            /// The first five fields match T_ImageDataInfo. From the sixth field on, the two
            /// structs differ, so neither can be read through the other's layout.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U2)]
            public ushort usWidth; //图像宽度
            [MarshalAsAttribute(UnmanagedType.U2)]
            public ushort usHeight; //图像高度
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] usFaceBox;  //人脸识别区域
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] acPersonId;	//人员id
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acName; //人员姓名
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] acSnapTime; //快照抓拍时间格式(YYYY-MM-DD/HH:MM:SS)
            /// <summary>
            /// acSnapTime ends at offset 86, so the marshaller inserts 2 padding bytes and this
            /// field starts at 88. The eight single-byte fields that follow fill offsets 92 to 99
            /// exactly. With no pointer fields, the struct is 356 bytes in both 32- and 64-bit
            /// processes.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U4)]
            public int uiUserId; //用户ID
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucSnapType; //抓拍类型 E_SnapType 0-自动抓拍 1-遥控抓拍

            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucPersonType; //人员类型 0 - 访客 1 - 人员
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucScore; //抓拍匹配分值
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucResult; //抓拍匹配结果
            /// <summary>
            /// Cast to E_UserVerifyType and check against VERIFY_TYPE_MAX before relying on the
            /// value.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucVerifyType; //验证类型 E_UserVerifyType
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucDirection;				//1 进 2出

            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucPassTimeValid;			//通行时间段是否有效。0-未设置，1-已设置
            [MarshalAsAttribute(UnmanagedType.U1)]
            public byte ucReserved;

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] FaceId;// 人脸ID
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szIdCardNum; //登录用户名
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szUserCode; //用户编号
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] szIDNum;			//实际用户名字[当登录类型为人脸时为人员姓名]
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 172)]
            public byte[] acReserved; //保留
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_IDCardInfo
        {
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acName; //姓名
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 11)]
            public byte[] acNation;//名族
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] szGender;			//性别
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] acBirthDay;			//出生日期 yyyy-mm-dd
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 22)]
            public byte[] acUsefulLife;			//有效日期 yyyy-mm-dd-yyyy-mm-dd
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 46)]
            public byte[] acIssuingOrgan;			//发证机关
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] szIDNum;			//证件编号
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 106)]
            public byte[] szAddress;			//地址
            /// <summary>
            /// The text arrays before this field total 20 + 11 + 4 + 12 + 22 + 46 + 20 + 106 = 241
            /// bytes. Aligning this long to 8 adds 7 padding bytes, so it starts at 248. The long
            /// also gives the whole struct 8-byte alignment wherever it is embedded.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.I8)]
            public long ulCreateTime;			//解码码时间
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] ucDeviceKey;			//加密秘钥，读卡器唯一标识
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] ucId;				//由文件标识+姓名+性别+名族+出生+地址+证件号码 组合成
            [MarshalAsAttribute(UnmanagedType.U4)]
            public int uiImgLen;   //图像数据长度
            /// <summary>
            /// uiImgLen ends at 356, so this pointer starts at 356 in a 32-bit process and at 360
            /// in a 64-bit one. Every later offset therefore depends on process bitness. The bytes
            /// it points to are read as described for T_ImageDataInfo.ptImageBuff.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptImageBuff; //图像数据
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 66)]
            public byte[] acReserved;			//预留
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_HKANDMACardInfo
        {
            /// <summary>
            /// The arrays before uiImgLen total 301 bytes. That int is aligned to 304, so the
            /// pointer starts at 308 in a 32-bit process and at 312 in a 64-bit one.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 30)]
            public byte[] szName; //姓名
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] szGender;			//性别
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] szReserved1;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szBirthday;			//出生日期 yyyymmdd
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 106)]
            public byte[] szAddress;			//地址
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] szID;			//证件编号
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szMaker;			//签发机关
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szStartDate;			//有效起始日期
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szEndDate;			//有效截止日期
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szPassNumber;			//通行证号码
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] szLssueTimes;			//签发次数
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] szReserved2;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] szCardType;			//预留
            [MarshalAsAttribute(UnmanagedType.U4)]
            public int uiImgLen;   //图像数据长度
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptImageBuff; //图像数据
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 58)]
            public byte[] szReserved3;			//预留
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PRCardInfo
        {
            /// <summary>
            /// The arrays before uiImgLen total 268 bytes, already a multiple of 4 and 8. The int
            /// therefore needs no padding, and the pointer starts at 272 in both 32- and 64-bit
            /// processes.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 120)]
            public byte[] szEnglishName; //英文名
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] szGender;       //性别
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szIDNumber;     //证件编号
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] szAreaCode;     //地区代码
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] szChineseName;  //中文名
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szStartDate;    //有效起始日期
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szEndDate;      //有效截止日期
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] szBirthday;     //出生日期
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] szVersionNumber; //版本号码
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] szOfficeNumber;  //主管部门代码
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] szCardType;      //卡类型
            [MarshalAsAttribute(UnmanagedType.U4)]
            public int uiImgLen;    //图像数据长度
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptImageBuff;  //图像数据
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 59)]
            public byte[] acReserved;      //预留
        }
        //<注意:不能修改结构体的定义,否则结构体传入出现异常问题>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PersonRecordNode
        {
            /// <summary>
            /// tPersonInfo is embedded inline, so this node's size includes the full marshalled
            /// size of T_PersonInfo. If ptFaceBinInfo addresses a table of uiFaceNum entries, as
            /// its comment says, entry i lies at ptFaceBinInfo + i times the marshalled size of the
            /// entry struct. When uiFaceNum is 0, there is nothing to read.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiRecordNo;
            public T_PersonInfo tPersonInfo;
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiFaceNum; //人脸数量
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptFaceBinInfo; //人脸信息：索引 T_FaceInfo
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] acReserved;  //预留
        }
        /// <summary>
        /// To read the nodes, use Marshal.PtrToStructure at ptPersonRecordTab + i *
        /// Marshal.SizeOf(typeof(T_PersonRecordNode)) for i from 0 to uiPersonNum - 1. With 3
        /// nodes, the offsets are 0, s and 2s. That size includes padding and pointer fields, so it
        /// differs between 32- and 64-bit processes and must not be hard-coded.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PersonQueryRsp
        {
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiRecordTotal; //总记录数
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiPageIndex; //索引
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiPageSize; //每页总记录数
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiPersonNum; //查询到的记录
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptPersonRecordTab; //人员信息：查询数据位置索引 [T_PersonRecordNode]
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] acReserved;  //预留
        }
        /// <summary>
        /// uiRecordNo, the 36- and 20-byte text arrays, and six uints place ptImageBuff at 84 in a
        /// 32-bit process and at 88 in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_RecRecordNode
        {
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiRecordNo;				//记录编号，只用于接口号 QFACE_REQ_RSP_RECORD_QUERY
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] acPersonId;				//人员ID
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] acName;				//人员姓名
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiPersonType;				//人员类型 0-访客   1-人员
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiSnapTime;				//抓拍时间 格式(T)
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiScore;					//匹配分值
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiResult;				//匹配结果
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiVerifyType;				//验证类型
            /// <summary>
            /// The lengths here are uint, while T_ImageDataInfo uses int. Marshal.Copy takes an int
            /// count, so cast the length and handle any value above int.MaxValue before copying.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiImageLen;				//图像数据长度
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptImageBuff;			//图像数据

            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiRegImgLen;   //登记图像数据长度
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptRegImgBuff; //登记图像数据
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiPassTimeValid;			//通行时间段是否有效。0-未设置，1-已设置
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bodyTemperature;//体温温度
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 248)]
            public byte[] acReserved;				//预留项目
        };

        /// <summary>
        /// Uses the same paging fields as T_PersonQueryRsp, with 48 reserved bytes instead of 64.
        /// The nodes are read in the same way: ptRecRecordTab + i *
        /// Marshal.SizeOf(typeof(T_RecRecordNode)) for i below uiRecRecordNum.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_RecordQueryRsp
        {
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiRecordTotal; //总记录数
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiPageIndex; //索引
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiPageSize; //每页总记录数
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiRecRecordNum; //查询到的记录
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptRecRecordTab; //人员信息：查询数据位置索引 ptRecRecordTab
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 48)]
            public byte[] acReserved;  //预留
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct T_PicInfo
        {
            /// <summary>
            /// Both lengths come before both pointers, so each pointer pairs with the length of the
            /// same name, not with the field next to it. The two uints fill 8 bytes, so neither
            /// pointer needs padding on a 64-bit process.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiPanoramaPicLen; //全景图数据长度
            [MarshalAsAttribute(UnmanagedType.U4)]
            public uint uiFacePicLen; //人脸图像数据长度

            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptPanoramaPicBuff; //全景图数据
            [MarshalAsAttribute(UnmanagedType.SysInt)]
            public IntPtr ptFacePicBuff; //人脸图像数据
        }

        /// <summary>
        /// Values 1 to 16 are separate bits, so conditions combine with OR: ID | TIME gives 9.
        /// </summary>
        public enum E_RecordQueryCond
        {
            RECORD_Q_COND_UNKNOW = 0, //未知
            RECORD_Q_COND_ID = 1,
            RECORD_Q_COND_NAME = 2,
            RECORD_Q_COND_IC = 4,
            RECORD_Q_COND_TIME = 8,//存在数据：acStartDateTime acEndDate
            RECORD_Q_COND_SCORE = 16,
            RECORD_Q_COND_MAX = 17 //最大查询条件
        }

        /// <summary>
        /// These are also separate bits and combine with OR. ID | EET gives 9, and NAME | IC gives
        /// 6.
        /// </summary>
        public enum E_PersonQueryCond
        {
            PERSON_Q_COND_UNKNOW = 0, //未知
            PERSON_Q_COND_ID = 1, //存在数据：acPersonId
            PERSON_Q_COND_NAME = 2, //存在数据：acName
            PERSON_Q_COND_IC = 4,  //存在数据：acIC
            PERSON_Q_COND_EET = 8, //存在数据：acStartDateTime acEndDate
            PERSON_Q_COND_EST = 16, //存在数据：acStartDateTime acEndDate
            PERSON_Q_COND_MAX = 17 //最大查询条件
        }

    }
}
