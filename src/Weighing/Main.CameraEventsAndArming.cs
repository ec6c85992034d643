/*
 * Camera SDK callbacks plus arming and disarming of recognition cameras for four lanes.
 * CameraArming logs in to or opens each configured camera. For ipcsdk cameras it registers
 * SDK_OnIOEvent, SDK_OnSerialPort and SDK_OnSerialPortRS232 with the slot index as the user
 * parameter, and each callback reads that index back from pvParam to pick the lane's state. IO
 * events write ground-coil and grating levels into the shared PlcSignal collections and
 * ProcessStatus dictionaries, and SDK_OnSerialPort reads those coil flags to decide whether a
 * checksummed frame is kept in Axletemp. The RS232 callback parses PLC status frames into PLC_X,
 * PLC_Y and PLC_M and answers with a gate byte, and CameraDisarm releases the handles.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using NLog;
using System.Linq;

namespace Weighing
{
    public partial class Main : Form
    {
        //地感信号、光栅信号 
        public void SDK_OnIOEvent(System.IntPtr pvParam,
            [MarshalAs(UnmanagedType.LPStr), In] string pcIP, //相机IP
            uint u32EventType, //EventType,IO事件类型
            uint u32IOData1, //IO数据1，Port为1：地感0，Port为2：地感1
            uint u32IOData2, //IO数据2，Port为1：光栅0，Port为2：光栅1
            uint u32IOData3, //IO数据3，Port为1：预留0，Port为2：预留1（报警IO)
            uint u32IOData4  //IO数据4，Port为1：预留0，Port为2：预留1）
            )
        {
            // pvParam carries the value given at registration. The SDK_CALLBACK_E case selects the
            // lane's PlcSignal/ProcessStatus pair and whether the event belongs to side A (true)
            // or side B (false). Values outside the eight cases are ignored.
            int index = (int)pvParam;
            switch (index)
            {
                case (int)SDK_CALLBACK_E.CAMERA_IOEVENT_1_A:
                    Camera_IOEvent(ref PlcSignal1, ref ProcessStatus1, true, u32IOData1, u32IOData2, u32IOData3, u32IOData4);
                    break;
                case (int)SDK_CALLBACK_E.CAMERA_IOEVENT_1_B:
                    Camera_IOEvent(ref PlcSignal1, ref ProcessStatus1, false, u32IOData1, u32IOData2, u32IOData3, u32IOData4);
                    break;
                case (int)SDK_CALLBACK_E.CAMERA_IOEVENT_2_A:
                    Camera_IOEvent(ref PlcSignal2, ref ProcessStatus2, true, u32IOData1, u32IOData2, u32IOData3, u32IOData4);
                    break;
                case (int)SDK_CALLBACK_E.CAMERA_IOEVENT_2_B:
                    Camera_IOEvent(ref PlcSignal2, ref ProcessStatus2, false, u32IOData1, u32IOData2, u32IOData3, u32IOData4);
                    break;
                case (int)SDK_CALLBACK_E.CAMERA_IOEVENT_3_A:
                    Camera_IOEvent(ref PlcSignal3, ref ProcessStatus3, true, u32IOData1, u32IOData2, u32IOData3, u32IOData4);
                    break;
                case (int)SDK_CALLBACK_E.CAMERA_IOEVENT_3_B:
                    Camera_IOEvent(ref PlcSignal3, ref ProcessStatus3, false, u32IOData1, u32IOData2, u32IOData3, u32IOData4);
                    break;
                case (int)SDK_CALLBACK_E.CAMERA_IOEVENT_4_A:
                    Camera_IOEvent(ref PlcSignal4, ref ProcessStatus4, true, u32IOData1, u32IOData2, u32IOData3, u32IOData4);
                    break;
                case (int)SDK_CALLBACK_E.CAMERA_IOEVENT_4_B:
                    Camera_IOEvent(ref PlcSignal4, ref ProcessStatus4, false, u32IOData1, u32IOData2, u32IOData3, u32IOData4);
                    break;
            }
        }

        /// <summary>
        /// Maps one camera's raw IO levels into lane state. Side A writes GroundCoil_1/Grating_1
        /// and PlcSignal slots 0 and 6, and side B writes GroundCoil_2/Grating_2 and slots 1 and 7.
        /// Only elements are assigned, so the caller's shared instances change. PlcSignal needs at
        /// least 8 elements, and the Dictionary indexer adds any missing key.
        /// </summary>
        public void Camera_IOEvent(ref ObservableCollection<bool> PlcSignal, ref Dictionary<string, bool> ProcessStatus, bool DirectionSign, uint u32IOData1, uint u32IOData2, uint u32IOData3, uint u32IOData4)
        {
            if (DirectionSign)
            {
                // On side A the coil counts as occupied when IOData1 is 0, whereas side B below
                // uses 1. For example, IOData1 = 0 here sets GroundCoil_1 and PlcSignal[0] true.
                if (u32IOData1 == 0)
                {
                    ProcessStatus["GroundCoil_1"] = true;
                    PlcSignal[0] = true;
                }
                else
                {
                    ProcessStatus["GroundCoil_1"] = false;
                    PlcSignal[0] = false;
                }
                if (u32IOData2 == 1)
                {
                    ProcessStatus["Grating_1"] = true;
                    // GratingTriggered_1 is only set here and never cleared by this method, so it
                    // keeps recording that the grating fired after Grating_1 drops back to false.
                    ProcessStatus["GratingTriggered_1"] = true;
                    PlcSignal[6] = true;
                }
                else
                {
                    ProcessStatus["Grating_1"] = false;
                    PlcSignal[6] = false;
                }
            }
            else
            {
                // Side B treats IOData1 == 1 as coil occupied.
                if (u32IOData1 == 1)
                {
                    ProcessStatus["GroundCoil_2"] = true;
                    PlcSignal[1] = true;
                }
                else
                {
                    ProcessStatus["GroundCoil_2"] = false;
                    PlcSignal[1] = false;
                }
                if (u32IOData2 == 1)
                {
                    ProcessStatus["Grating_2"] = true;
                    // Latched like GratingTriggered_1, so the else branch leaves it true.
                    ProcessStatus["GratingTriggered_2"] = true;
                    PlcSignal[7] = true;
                }
                else
                {
                    ProcessStatus["Grating_2"] = false;
                    PlcSignal[7] = false;
                }
            }
        }


        /// <summary>
        /// Receives serial bytes from a camera and verifies an XOR checksum. When the slot's
        /// ground-coil flag is on, it stores the frame in Axletemp and echoes it as spaced hex to
        /// the CommPort window's sixth display.
        /// </summary>
        public void SDK_OnSerialPort(System.IntPtr pvParam,
            [MarshalAs(UnmanagedType.LPStr), In] string pcIP, //相机IP
            System.IntPtr pcData,
            System.UInt32 u32Len)
        {
            // Once m_bExit is set, the callback returns before touching native memory.
            if (m_bExit)
            {
                return;
            }
            int index = (int)pvParam;
            // 读取车轴降数
            IntPtr tempPtr = pcData;
            // Marshal.Copy copies u32Len bytes out of the native buffer into a managed array
            // before any parsing.
            byte[] by = new byte[u32Len];  //内存数据
            Marshal.Copy(tempPtr, by, 0, by.Length);


            // The checksum is the XOR of every byte except the last, which holds the expected
            // value. For example, 01 02 03 00 gives 01^02^03 = 00, which equals the final 00, so
            // the frame passes.
            byte xorResult = by[0];      // 异或结果初始化为第一个字节  
            for (int i = 1; i < by.Length - 1; i++)
            {
                xorResult ^= by[i];      // 累积异或运算  
            }
            bool PlcSignal = false;
            // The slot index selects a coil flag: even slots read element 0 of their lane's
            // PlcSignal and odd slots read element 1, so slots 0 to 7 cover lanes 1 to 4, sides A
            // and B. An unknown index leaves the flag false and the frame is dropped.
            switch (index)
            {
                case 0:
                    PlcSignal = PlcSignal1[0];
                    break;
                case 1:
                    PlcSignal = PlcSignal1[1];
                    break;
                case 2:
                    PlcSignal = PlcSignal2[0];
                    break;
                case 3:
                    PlcSignal = PlcSignal2[1];
                    break;
                case 4:
                    PlcSignal = PlcSignal3[0];
                    break;
                case 5:
                    PlcSignal = PlcSignal3[1];
                    break;
                case 6:
                    PlcSignal = PlcSignal4[0];
                    break;
                case 7:
                    PlcSignal = PlcSignal4[1];
                    break;
                default:
                    break;
            }
            // The & operator evaluates both operands. A frame is kept only when the checksum
            // matches and the coil flag is set, so data received while no vehicle is on the coil
            // is discarded without display.
            if (xorResult == by[by.Length - 1] & PlcSignal)
            {
                string strTemp = BitConverter.ToString(by);

                // The whole frame, checksum byte included, is appended to Axletemp.
                Axletemp.Add(by);

                string str = DateTime.Now.ToString("HH:mm:ss 收：") + strTemp.Replace("-", " ");
                // Any exception from the display update is caught and ignored so it cannot abort
                // the callback.
                try
                {
                    // The window is found by its Name among open forms; with no CommPort window
                    // open, nothing is shown. InvokeRequired decides whether each update is
                    // marshalled to the control's thread.
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "CommPort")
                        {
                            CommPort cp = (CommPort)frm;
                            // Once the box holds more than 1000 characters it is cleared before
                            // appending, which keeps its text bounded.
                            if (cp.Txt_display6.Text.Length > 1000)
                            {
                                if (cp.Txt_display6.InvokeRequired)
                                {
                                    Action<string> actionDelegate = (x) => { cp.Txt_display6.Text = x; };
                                    cp.Txt_display6.Invoke(actionDelegate, "");
                                }
                                else
                                {
                                    cp.Txt_display6.Text = "";
                                }
                            }
                            if (cp.Txt_display6.InvokeRequired)
                            {
                                Action<string> actionDelegate = (x) => { cp.Txt_display6.AppendText(x); };
                                cp.Txt_display6.Invoke(actionDelegate, (str + "\r\n"));
                            }
                            else
                            {
                                cp.Txt_display6.AppendText(str + "\r\n");
                            }
                        }

                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles the RS232 line on every call. It echoes the received chunk to the fifth display,
        /// extracts PLC status frames and sends one byte back through the RS232 port of pUid[0].
        /// </summary>
        public void SDK_OnSerialPortRS232(
            System.IntPtr pvParam,
            [MarshalAs(UnmanagedType.LPStr), In] string pcIP, //相机IP
            System.IntPtr pcData,
            System.UInt32 u32Len)
        {
            if (m_bExit)
            {
                return;
            }
            int index = (int)pvParam;
            // 读取车轴降数
            IntPtr tempPtr = pcData;
            byte[] by = new byte[u32Len];  //内存数据
            Marshal.Copy(tempPtr, by, 0, by.Length);
            string strTemp = BitConverter.ToString(by);
            string str = DateTime.Now.ToString("HH:mm:ss 收：") + strTemp.Replace("-", " ");
            try
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.Name == "CommPort")
                    {
                        CommPort cp = (CommPort)frm;
                        // Uses the same 1000-character clearing rule as the sixth display.
                        if (cp.Txt_display5.Text.Length > 1000)
                        {
                            if (cp.Txt_display5.InvokeRequired)
                            {
                                Action<string> actionDelegate = (x) => { cp.Txt_display5.Text = x; };
                                cp.Txt_display5.Invoke(actionDelegate, "");
                            }
                            else
                            {
                                cp.Txt_display5.Text = "";
                            }
                        }
                        if (cp.Txt_display5.InvokeRequired)
                        {
                            Action<string> actionDelegate = (x) => { cp.Txt_display5.AppendText(x); };
                            cp.Txt_display5.Invoke(actionDelegate, (str + "\r\n"));
                        }
                        else
                        {
                            cp.Txt_display5.AppendText(str + "\r\n");
                        }
                    }

                }
            }
            catch
            {
            }


            // 存储分割后的帧
            Queue<byte[]> frames = new Queue<byte[]>();
            // 临时存储当前帧的字节
            List<byte> currentFrame = new List<byte>();

            // 遍历接收到的数据每个字节
            foreach (byte datum in by)
            {
                // 0x02 (STX) starts a fresh frame and discards any partial bytes, and 0x03 (ETX)
                // closes it. Only 10-byte frames (STX, 8 bytes, ETX) are kept. Bytes seen before
                // any STX accumulate and are dropped at the next STX or ETX. currentFrame is local
                // to the call, so a frame split across two callbacks is not joined.
                if (datum == 0x02) // 开始
                {
                    currentFrame.Clear(); // 开始新帧
                    currentFrame.Add(datum);
                }
                else if (datum == 0x03) // 结束
                {
                    currentFrame.Add(datum);
                    // 确保帧长度正确且以STX开始、ETX结束
                    if (currentFrame.Count == 10 && currentFrame[0] == 0x02 && currentFrame[9] == 0x03)
                    {
                        frames.Enqueue(currentFrame.ToArray()); // 添加当前帧到队列
                    }
                    // The buffer is cleared after every ETX, whether the frame was accepted or
                    // not.
                    currentFrame.Clear(); // 清空当前帧
                }
                else
                {
                    // 其他字节添加到当前帧
                    currentFrame.Add(datum);
                }
            }

            IOmodule.IOmodule iOmodule = new IOmodule.IOmodule();
            // 输出通信帧数据
            while (frames.Count > 0)
            {
                byte[] frame = frames.Dequeue();
                // Crc16Bit runs over the six payload bytes 1 to 6. The result's low byte must
                // equal frame[7] and its high byte must equal frame[8].
                UInt32 resetCrowValue = iOmodule.Crc16Bit(frame.Skip(1).Take(6).ToArray());
                // For example, a CRC of 0x1A2B gives a low byte of 0x2B and a high byte of 0x1A.
                byte resetLowByte = Convert.ToByte(resetCrowValue & 0xFF);
                byte resetHighByte = Convert.ToByte((resetCrowValue & 0xFF00) >> 8);
                if (resetLowByte == frame[7] && resetHighByte == frame[8])
                {

                    // Payload bytes are ASCII hex digit pairs, decoded with the default encoding
                    // and parsed in base 16: bytes 1-2 give PLC_X, 3-4 give PLC_Y and 5-6 give
                    // PLC_M. For example, '0' '3' becomes "03" = 3 and 'F' 'F' becomes 255. When
                    // one call holds several valid frames, the last one wins.
                    PLC_X = Convert.ToInt16(Encoding.Default.GetString(frame.Skip(1).Take(2).ToArray()), 16);

                    PLC_Y = Convert.ToInt16(Encoding.Default.GetString(frame.Skip(3).Take(2).ToArray()), 16);
                    PLC_M = Convert.ToInt16(Encoding.Default.GetString(frame.Skip(5).Take(2).ToArray()), 16);
                }
            }

            // ExitGate1 works as a one-shot request: when it is set, byte 0x01 is sent and the
            // flag is cleared; otherwise a single zero byte is sent. Either way the target is
            // pUid[0], regardless of which slot raised this callback.
            if (ExitGate1)
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(pUid[0], new byte[] { 0x01 }, 1);
                Logger log = LogManager.GetLogger("Trace_Nlog");
                log.Trace("软件发送B方向道闸开启指令");

                ExitGate1 = false;
            }
            else
            {
                //复位
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(pUid[0], new byte[1], 1);
            }
        }

        //相机撤布防
        public void CameraArming(ref int m_lUserID, ref int m_lAlarmHandle, ref IntPtr pUid, ref bool bClose, DataRow[] dataRow, ref string RecognitionCameraIP, int index)
        {
            // Arms one recognition camera and reads only dataRow[0]. It returns without action for
            // an empty array or when Enble is false. Its outputs are login and alarm handles for
            // CHCNetSDK cameras, pUid and bClose for ipcsdk cameras, and RecognitionCameraIP,
            // which the plate handlers compare against incoming IPs.
            string CameraIP;
            short CameraPort;
            string User_Name;
            string User_PassWord;
            CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo;
            if (dataRow.Length < 1)
            {
                return;
            }
            if (!Convert.ToBoolean(dataRow[0]["Enble"]))
            {
                return;
            }
           
            // Model is matched as a string, and any other value arms nothing.
            switch (dataRow[0]["Model"])
            {
                //车号识别摄像头布防
                case "海康威视":
                    // The SDK is initialised by CHCNetSDK's static constructor; its plate alarms reach
                    // MsgCallback_V31 once it is registered, which is done with the first Hikvision camera.
                    if (msgCallback_V31 == null)
                    {
                        msgCallback_V31 = new CHCNetSDK.MSGCallBack_V31(MsgCallback_V31);
                        CHCNetSDK.NET_DVR_SetDVRMessageCallBack_V31(msgCallback_V31, IntPtr.Zero);
                    }
                    CameraIP = dataRow[0]["IP"].ToString();
                    CameraPort = short.Parse(dataRow[0]["Port"].ToString());
                    User_Name = dataRow[0]["UserName"].ToString();
                    User_PassWord = dataRow[0]["UserPassWord"].ToString();
                    DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                    // A negative user ID means login failed. The error is logged and shown, and
                    // the method returns with the handle still negative.
                    m_lUserID = CHCNetSDK.NET_DVR_Login_V30(CameraIP, CameraPort, User_Name, User_PassWord, ref DeviceInfo);
                    if (m_lUserID < 0)
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        strErr = CameraIP + " NET_DVR_Login_V30 failed, error code= " + iLastErr;
                        Logger log = LogManager.GetLogger("Error_Nlog");
                        log.Error(index + "号车号识别摄像头登录失败，错误代码：" + strErr);
                        MessageBox.Show(index + "号车号识别摄像头登录失败，错误代码：" + strErr);
                        return;
                    }

                    // RecognitionCameraIP is stored before the alarm channel is set up, so it
                    // stays set even if that step fails.
                    RecognitionCameraIP = CameraIP;
                    CHCNetSDK.NET_DVR_SETUPALARM_PARAM struAlarmParam = new CHCNetSDK.NET_DVR_SETUPALARM_PARAM();
                    struAlarmParam.dwSize = (uint)Marshal.SizeOf(struAlarmParam);
                    struAlarmParam.byLevel = 1;
                    struAlarmParam.byAlarmInfoType = 1;
                    struAlarmParam.byFaceAlarmDetection = 1;
                    // On success, m_lAlarmHandle holds the channel that CameraDisarm later closes,
                    // and alarms arrive through the V31 message callback registered above.
                    m_lAlarmHandle = CHCNetSDK.NET_DVR_SetupAlarmChan_V41(m_lUserID, ref struAlarmParam);
                    if (m_lAlarmHandle < 0)
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        strErr = dataRow[0]["IP"].ToString() + " 布防失败，错误号：" + iLastErr;
                        Logger log = LogManager.GetLogger("Error_Nlog");
                        log.Error(index + "号车号识别摄像头布防，错误代码：" + strErr);
                        MessageBox.Show(index + "号车号识别摄像头布防，错误代码：" + strErr);
                        return;
                    }
                    break;
                case "华夏智信":
                    // A zero handle means the device could not be opened.
                    pUid = ipcsdk.ICE_IPCSDK_OpenDevice(dataRow[0]["IP"].ToString());
                    if (pUid == IntPtr.Zero)
                    {
                        Logger log = LogManager.GetLogger("Error_Nlog");
                        log.Error(index + "号华夏智信车号摄像头布防失败");
                        MessageBox.Show(dataRow[0]["IP"].ToString() + " 相机连接失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    RecognitionCameraIP = dataRow[0]["IP"].ToString();
                    // index is passed as the user parameter to each registration, so the callbacks
                    // recover the slot from pvParam.
                    ipcsdk.ICE_IPCSDK_SetPlateCallback(pUid, onPlate, new IntPtr(index));
                    // Setting bClose to false lets SDK_OnPlate accept results for this slot.
                    bClose = false;
                    // The delegates are held in fields so the GC does not collect them while
                    // native code still calls them. Each arm reuses the delegate already held, so
                    // every registered delegate stays referenced.
                    onIOEvent = onIOEvent ?? new ipcsdk.ICE_IPCSDK_OnIOEvent(SDK_OnIOEvent);
                    ipcsdk.ICE_IPCSDK_SetIOEventCallBack(pUid, onIOEvent, new IntPtr(index));
                    onSerialPort_com1 = onSerialPort_com1 ?? new ipcsdk.ICE_IPCSDK_OnSerialPort(SDK_OnSerialPort);
                    ipcsdk.ICE_IPCSDK_SetSerialPortCallBack(pUid, onSerialPort_com1, new IntPtr(index));
                    onSerialPort_com2 = onSerialPort_com2 ?? new ipcsdk.ICE_IPCSDK_OnSerialPort_RS232(SDK_OnSerialPortRS232);
                    ipcsdk.ICE_IPCSDK_SetSerialPortCallBack_RS232(pUid, onSerialPort_com2, new IntPtr(index));
                    break;
            }
            return;
        }

        //指定窗口预览
        public void Preview(ref int UserID, ref int PreviewID, string IP, string Port, string UserName, string PassWord, System.IntPtr videoHwnd)
        {
            // Logs in and starts live view rendered into videoHwnd. No data callback is passed, so
            // frames go only to the window. Port must parse as a short, otherwise short.Parse
            // throws. On failure, the negative UserID or PreviewID is left for the caller.
            string CameraIP = IP;
            short CameraPort = short.Parse(Port);
            string User_Name = UserName;
            string User_PassWord = PassWord;
            CHCNetSDK.NET_DVR_DEVICEINFO_V30 DeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
            UserID = CHCNetSDK.NET_DVR_Login_V30(CameraIP, CameraPort, User_Name, User_PassWord, ref DeviceInfo);
            if (UserID < 0)
            {
                iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                string pErrorMsg = "NET_DVR_Login_V30 failed, error code= " + iLastErr;
                Logger log = LogManager.GetLogger("Error_Nlog");
                log.Error(IP + "摄像头登录失败，错误代码：" + pErrorMsg);
                MessageBox.Show(IP + "摄像头登录失败，错误代码：" + pErrorMsg);
                return;
            }

            CHCNetSDK.NET_DVR_PREVIEWINFO struPlayInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO
            {
                hPlayWnd = videoHwnd,  //窗口为空时SDK不解码           
                lChannel = 1,       // 第几通道开始预览
                dwStreamType = 0,     //0-主码流，1-子码流，2-码流3，3-虚拟码流4，4-4,5-5，6-6，7-7，8-8，9-9，10-10
                dwLinkMode = 0,        // 0-TCP，1-UDP 多播 2-TCP 方式，3-UDP方式，4-多播方式，5-RTP方式，6-RTP/RTSP，7-RSTP/HTTP方式,128为UDP传输方式，0x82为TCP传输方式
                bBlocked = true,        //阻塞取流
                dwDisplayBufNum = 1,      //显示缓冲区个数
                byProtoType = 0,
                byPreviewMode = 0
            };//0-套接字流，1-虚拟流取流协议
            PreviewID = CHCNetSDK.NET_DVR_RealPlay_V40(UserID, ref struPlayInfo, null, new IntPtr());
            if (PreviewID < 0)
            {
                iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                string pErrorMsg = "NET_DVR_RealPlay_V40 failed, error code= " + iLastErr;
                Logger log = LogManager.GetLogger("Error_Nlog");
                log.Error(IP + "摄像头预览失败，错误代码：" + pErrorMsg);
                MessageBox.Show(IP + "摄像头预览失败，错误代码：" + pErrorMsg);
                return;
            }
            return;
        }

        //华夏智信车号识别摄像头预览
        public void Preview(ref System.IntPtr PreviewID, string IP, System.IntPtr videoHwnd)
        {

            // Opens an ipcsdk preview drawing into videoHwnd. A zero PreviewID means failure and
            // is left for the caller to see.
            PreviewID = ipcsdk.ICE_IPCSDK_OpenPreview(IP, 1, 1, (uint)videoHwnd, null, new IntPtr(0));
            if (PreviewID == IntPtr.Zero)
            {
                MessageBox.Show("相机1连接失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void CameraDisarm(ref int m_lAlarmHandle, ref int m_lUserID, ref IntPtr pUid, ref bool bClose)
        {
            // The alarm channel is closed first, and only after that succeeds is the user logged
            // out. Each handle is reset to -1, so a repeat call skips that step. If closing fails,
            // the login is kept.
            if (m_lAlarmHandle >= 0)
            {
                if (!CHCNetSDK.NET_DVR_CloseAlarmChan_V30(m_lAlarmHandle))
                {
                    iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    strErr = "撤防失败，错误号：" + iLastErr;
                    Logger log = LogManager.GetLogger("Error_Nlog");
                    log.Error("摄像头撤防失败，错误代码：" + strErr);
                    MessageBox.Show("摄像头撤防失败，错误代码：" + strErr);
                }
                else
                {
                    m_lAlarmHandle = -1;
                    //注销登录 
                    if (!CHCNetSDK.NET_DVR_Logout(m_lUserID))
                    {
                        iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                        strErr = "NET_DVR_Logout failed, error code= " + iLastErr;
                        Logger log = LogManager.GetLogger("Error_Nlog");
                        log.Error("摄像头注销登录失败，错误代码：" + strErr);
                        MessageBox.Show("摄像头注销登录失败，错误代码：" + strErr);
                        // Returning here also skips the ipcsdk close below.
                        return;
                    }
                    m_lUserID = -1;
                }
            }
            if (pUid != IntPtr.Zero)
            {
                // bClose is raised before the device closes so SDK_OnPlate ignores late results
                // for this slot. pUid is then zeroed, so a second call does nothing.
                bClose = true;
                ipcsdk.ICE_IPCSDK_Close(pUid);
                pUid = IntPtr.Zero;
            }
        }
    }
}
