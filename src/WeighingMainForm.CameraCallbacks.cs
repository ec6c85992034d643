/*
 * This code turns callbacks from the lane hardware into per-lane state on the main form. The
 * hardware includes a barrier/IO controller, two plate-recognition SDKs, a capture SDK and a
 * structured result feed. Controller frames are validated by length, start/end bytes and CRC16,
 * then decoded into input, status and mode state. The form's boolean flags are then sent back as
 * two-byte commands, either through the camera's transparent serial port or to CardPort. Plate
 * results are saved as images and routed to one of four lane contexts by camera user id or channel
 * handle. Result messages are parsed into a CarWeightInfo that SendCarRecord applies to the lane
 * session and, above the weight threshold, to the LED control.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DeviceKit.Device;
using NLog;
using Weighing;
using Weighing.BLL.Process;
using Weighing.Comm;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Logs the frame, applies its decoded state, then sends one command per raised flag. If the
    /// frame fails the shape check, nothing past the log line runs and no command is sent.
    /// </summary>
    private void SendOutputFrame(int CommPort, byte[] Comm, string _CommunicateType)
    {
        byte[] frame;
        Queue<byte[]> queue;
        int sendCount;
        // BitConverter.ToString gives "02-41-..." and the dash replacement turns it into "02 41
        // ...". The timestamp is joined directly in front of the hex text with no separator.
        string hexText = BitConverter.ToString(Comm).Replace('-', ' ');
        string data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + hexText;
        SendToCommPort(CommPortDeviceID.JComSign, data);
        // The queue never holds more than one frame, because only the single frame passed in is
        // enqueued.
        queue = new Queue<byte[]>();
        // An accepted frame is exactly 10 bytes. Byte 0 is 2 and byte 9 is 3, bytes 1 to 6 are
        // three pairs of ASCII hex digits, and bytes 7 and 8 hold the CRC low and high bytes.
        if (Comm.Length == 10 && Comm[0] == 2 && Comm[Comm.Length - 1] == 3)
        {
            queue.Enqueue(Comm.ToArray());
        }
        else
        {
            return;
        }

        IOmodule.IOmodule iOmodule = new IOmodule.IOmodule();
        while (queue.Count > 0)
        {
            frame = queue.Dequeue();
            // The CRC covers only bytes 1 to 6. If it does not match, the state is left untouched,
            // but the flag commands below are still sent.
            uint crc = iOmodule.Crc16Bit(frame.Skip(1).Take(6).ToArray());
            byte crcLow = Convert.ToByte(crc & 0xFFu);
            byte crcHigh = Convert.ToByte((crc & 0xFF00u) >> 8);
            if (crcLow == frame[7] && crcHigh == frame[8])
            {
                // Each two-byte pair is read as text and parsed as base 16; for example, the
                // characters '1' and 'F' give "1F", which is 31. A non-hex character makes
                // Convert.ToInt16 throw, and nothing in this method catches it.
                ApplyInputState(Convert.ToInt16(Encoding.Default.GetString(frame.Skip(1).Take(2).ToArray()), 16));
                ApplyStatusState(Convert.ToInt16(Encoding.Default.GetString(frame.Skip(3).Take(2).ToArray()), 16));
                ApplyModeState(Convert.ToInt16(Encoding.Default.GetString(frame.Skip(5).Take(2).ToArray()), 16));
            }
        }

        // Each command is two bytes: a group byte (1 or 2) and a single bit. The bits are 1, 2, 4,
        // 8 in group 1 and 16, 32, 64, 128 in group 2, the same bit positions PollRelayStatus
        // packs into its second status byte. Within each if/else-if pair at most one command goes
        // out per call.
        if (IsDebug)
        {
            sendCount = 0;
            // The debug command is repeated three times with a 100 ms pause, which blocks the
            // calling thread for about 300 ms.
            while (sendCount < 3)
            {
                // Only the exact string "232" selects the RS232 transfer call; any other value
                // uses the other call. A CommPort outside the range of deviceHandles throws.
                if (_CommunicateType == "232")
                {
                    ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[CommPort], new byte[2]
                    {
                        1,
                        1
                    }, 2u);
                }
                else
                {
                    ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[CommPort], new byte[2]
                    {
                        1,
                        1
                    }, 2u);
                }

                LogHelper.Trace("发送原地待命指令");
                sendCount++;
                Thread.Sleep(100);
            }
        }
        else if (IsManualMode)
        {
            if (_CommunicateType == "232")
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[CommPort], new byte[2]
                {
                    1,
                    2
                }, 2u);
            }
            else
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[CommPort], new byte[2]
                {
                    1,
                    2
                }, 2u);
            }

            LogHelper.Trace("发送开闸指令");
        }

        // This group is checked independently of the debug/manual group above, so one call can
        // send commands from both.
        if (IsAutoWeigh)
        {
            // Like the debug command, the auto-weigh command is sent three times, 100 ms apart,
            // while the locked command below is sent only once.
            sendCount = 0;
            while (sendCount < 3)
            {
                if (_CommunicateType == "232")
                {
                    ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[CommPort], new byte[2]
                    {
                        1,
                        4
                    }, 2u);
                }
                else
                {
                    ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[CommPort], new byte[2]
                    {
                        1,
                        4
                    }, 2u);
                }

                LogHelper.Trace("发送可以通行指令");
                sendCount++;
                Thread.Sleep(100);
            }
        }
        else if (IsLocked)
        {
            if (_CommunicateType == "232")
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[CommPort], new byte[2]
                {
                    1,
                    8
                }, 2u);
            }
            else
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[CommPort], new byte[2]
                {
                    1,
                    8
                }, 2u);
            }

            LogHelper.Trace("发送禁止通行指令");
        }

        // The printing and alarm commands are mutually exclusive here; printing wins when both
        // flags are set.
        if (IsPrinting)
        {
            if (_CommunicateType == "232")
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[CommPort], new byte[2]
                {
                    2,
                    16
                }, 2u);
            }
            else
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[CommPort], new byte[2]
                {
                    2,
                    16
                }, 2u);
            }

            LogHelper.Trace("地磅小于阈值,表明已经没有车了,发送关闸指令");
        }
        else if (IsAlarm)
        {
            if (_CommunicateType == "232")
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[CommPort], new byte[2]
                {
                    2,
                    32
                }, 2u);
            }
            else
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[CommPort], new byte[2]
                {
                    2,
                    32
                }, 2u);
            }

            LogHelper.Trace("地磅大于阈值,表明已经有车了,发送取消关闸指令");
        }

        // The return after this command means the underload command is not sent when IsOverload is
        // also set.
        if (IsOverload)
        {
            if (_CommunicateType == "232")
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[CommPort], new byte[2]
                {
                    2,
                    64
                }, 2u);
            }
            else
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[CommPort], new byte[2]
                {
                    2,
                    64
                }, 2u);
            }

            LogHelper.Trace("发送自动抓拍指令");
            return;
        }

        if (IsUnderload)
        {
            if (_CommunicateType == "232")
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[CommPort], new byte[2]
                {
                    2,
                    128
                }, 2u);
            }
            else
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[CommPort], new byte[2]
                {
                    2,
                    128
                }, 2u);
            }

            LogHelper.Trace("发送手动抓拍指令");
        }
    }

    /// <summary>
    /// Uses the same frame check and state decoding as SendOutputFrame. It then reports the form's
    /// state as two bytes on CardPort instead of sending per-flag commands.
    /// </summary>
    private void PollRelayStatus(byte[] Comm)
    {
        byte[] frame;
        byte[] statusBytes;
        Queue<byte[]> queue;

        queue = new Queue<byte[]>();
        if (Comm.Length == 10 && Comm[0] == 2 && Comm[Comm.Length - 1] == 3)
        {
            queue.Enqueue(Comm.ToArray());
        }
        else
        {
            return;
        }

        IOmodule.IOmodule iOmodule = new IOmodule.IOmodule();
        while (queue.Count > 0)
        {
            frame = queue.Dequeue();
            uint crc = iOmodule.Crc16Bit(frame.Skip(1).Take(6).ToArray());
            byte crcLow = Convert.ToByte(crc & 0xFFu);
            byte crcHigh = Convert.ToByte((crc & 0xFF00u) >> 8);
            if (crcLow == frame[7] && crcHigh == frame[8])
            {
                ApplyInputState(Convert.ToInt16(Encoding.Default.GetString(frame.Skip(1).Take(2).ToArray()), 16));
                ApplyStatusState(Convert.ToInt16(Encoding.Default.GetString(frame.Skip(3).Take(2).ToArray()), 16));
                ApplyModeState(Convert.ToInt16(Encoding.Default.GetString(frame.Skip(5).Take(2).ToArray()), 16));
            }
        }

        // The first byte encodes ActiveCarSlot: slots 0 to 2 give 2, slot 3 gives 1 and slot 4
        // gives 3. Any other value, including a negative "no slot" value, gives 0.
        statusBytes = new byte[2];
        switch (ActiveCarSlot)
        {
            case 0:
            case 1:
            case 2:
                statusBytes[0] = 2;
                break;
            case 3:
                statusBytes[0] = 1;
                break;
            case 4:
                statusBytes[0] = 3;
                break;
            default:
                statusBytes[0] = 0;
                break;
        }

        // The second byte packs every flag as its own bit, so several can be set at once. For
        // example, IsDebug, IsAutoWeigh and IsAlarm give 0x01 | 0x04 | 0x20 = 0x25.
        statusBytes[1] = 0;
        if (IsDebug)
        {
            statusBytes[1] = (byte)(statusBytes[1] | 1u);
        }

        if (IsManualMode)
        {
            statusBytes[1] = (byte)(statusBytes[1] | 2u);
        }

        if (IsAutoWeigh)
        {
            statusBytes[1] = (byte)(statusBytes[1] | 4u);
        }

        if (IsLocked)
        {
            statusBytes[1] = (byte)(statusBytes[1] | 8u);
        }

        if (IsPrinting)
        {
            statusBytes[1] = (byte)(statusBytes[1] | 0x10u);
        }

        if (IsAlarm)
        {
            statusBytes[1] = (byte)(statusBytes[1] | 0x20u);
        }

        if (IsOverload)
        {
            statusBytes[1] = (byte)(statusBytes[1] | 0x40u);
        }

        if (IsUnderload)
        {
            statusBytes[1] = (byte)(statusBytes[1] | 0x80u);
        }

        // The status block is written three times, 100 ms apart, and only while CardPort is open;
        // if the port is closed nothing is sent and no error is raised.
        if (CardPort.IsOpen)
        {
            for (int i = 0; i < 3; i++)
            {
                CardPort.Write(statusBytes, 0, statusBytes.Length);
                Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// Logs the frame in the same timestamp-plus-hex format as SendOutputFrame. Unlike that method,
    /// it applies no length or CRC check before handing the frame on.
    /// </summary>
    private void LogAndSendFrame(int CommPort, byte[] Comm, string _CommunicateType)
    {
        string hexText = BitConverter.ToString(Comm);
        string data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + hexText.Replace('-', ' ');
        SendToCommPort(CommPortDeviceID.JComSign, data);
        HandleRecvFrame(Comm);
    }

    private void HandleRecvFrame(byte[] Comm)
    {
        // The receive time is stamped before the length check, so even frames too short to process
        // count as recent traffic.
        LastReceiveTime = DateTime.Now;
        LogManager.GetLogger("ControlLane").Trace("收到道闸控制器:" + BitConverter.ToString(Comm).Replace("-", ""));
        // Frames shorter than 15 bytes are only logged. Longer ones feed the red/green reader at
        // offset 8 and the IO handler, which updates StatusFlags and InputStates.
        if (Comm.Length >= 15)
        {
            RedGreenControl.CheckAndReadData(Comm, 8);
            IoSignalHandler.HandleFrame(Comm, StatusFlags, InputStates);
            // If the bridge-one reading does not parse, result stays 0. That value passes the "at
            // or below Lessthan1" test whenever the threshold is zero or positive.
            float.TryParse(weighbridgeOne.InstrumentSignal[0], out var result);
            // Byte 3 must equal 84, no car slot may be active, and bridge one must read at or
            // below its low threshold. Bytes 4 and 5 can only raise IsAlarm and IsUnderload here;
            // nothing in this method clears them.
            if (Comm[3] == 84 && ActiveCarSlot < 0 && result <= weighParams.Lessthan1)
            {
                if (Comm[4] == 1)
                {
                    IsAlarm = true;
                }

                if (Comm[5] == 1)
                {
                    IsUnderload = true;
                }
            }
        }
    }

    /// <summary>
    /// Realtime results are ignored, so only final recognition results are saved and routed. The
    /// method returns 0 whatever happens.
    /// </summary>
    private int OnPlateResult(int handle, IntPtr userId, IntPtr pResult, uint uNumPlates, Weighing.VzClientSDK.VZ_LPRC_RESULT_TYPE type, IntPtr pImgFull, IntPtr pImgPlateClip)
    {
        if (type != Weighing.VzClientSDK.VZ_LPRC_RESULT_TYPE.VZ_LPRC_RESULT_REALTIME)
        {
            Weighing.VzClientSDK.TH_PlateResult tH_PlateResult = (Weighing.VzClientSDK.TH_PlateResult)Marshal.PtrToStructure(pResult, typeof(Weighing.VzClientSDK.TH_PlateResult));
            // The license buffer is fixed-size and padded with NUL characters, so the text is cut
            // at the first NUL. After one cut no NUL is left, so the loop body runs at most once.
            string plate = new string(tH_PlateResult.license);
            while (plate.IndexOf('\0') > -1)
            {
                plate = plate.Substring(0, plate.IndexOf('\0'));
            }

            // The file index is 1 for user id 0 and 2 for any other id, including ids 2 to 7 that
            // belong to other lanes.
            int fileIndex = 1;
            if (userId != new IntPtr(0))
            {
                fileIndex = 2;
            }

            // An empty or blank plate is replaced by DefaultPlate before it is used in the file
            // name and in the plate match.
            if (string.IsNullOrWhiteSpace(plate))
            {
                plate = DefaultPlate;
            }

            string fullPath = FileNaming.BuildRecordPath(CaptureKind.Plate, fileIndex, ShotKind.Panoramic, EntryDirection.Unknown, plate, false);
            // The full image is saved as JPEG at quality 100, and a return of 0 counts as success.
            // The outcome is only logged and does not stop routing.
            if (Weighing.VzClientSDK.VzLPRClient_ImageSaveToJpeg(pImgFull, fullPath, 100) == 0)
            {
                LogHelper.Trace(fullPath + "已保存！");
            }
            else
            {
                LogHelper.Trace(fullPath + "保存失败！");
            }

            bool matched = PlateUtils.IsPlateMatch(plate, sysOptions.AreaCode, sysOptions.FilterCarNumber ? string.Empty : "^(?!.*[IO]).*$");
            // IsCaptured stays true while the plate is dispatched to its lane and is cleared after
            // all four lane checks.
            IsCaptured = true;
            if (!matched)
            {
                plate = "无车牌";
            }

            // User ids pair up by lane: 0/1 map to lane one's A/B camera, 2/3 to lane two, 4/5 to
            // lane three and 6/7 to lane four. Any other id saves the image but reaches no lane.
            if (userId == new IntPtr(0) || userId == new IntPtr(1))
            {
                string cameraIp;
                if (userId == new IntPtr(0))
                {
                    cameraIp = Lane1CameraIpA;
                }
                else
                {
                    cameraIp = Lane1CameraIpB;
                }

                // The plate is either a match or "无车牌" at this point, so every recognised result
                // reaches its lane.
                if (matched || plate == "无车牌")
                {
                    LogHelper.Trace("通道一" + cameraIp + "传入车牌信息:" + plate);
                    // The plate colour is passed as the numeric code's text. The three size values
                    // are zero and both trailing strings are empty for this SDK.
                    SendToLaneAsync(1, CarContextOne, plate, cameraIp, tH_PlateResult.color.ToString(), 0u, 0u, 0u, string.Empty, string.Empty);
                }
            }

            if (userId == new IntPtr(2) || userId == new IntPtr(3))
            {
                string cameraIp;
                if (userId == new IntPtr(2))
                {
                    cameraIp = Lane2CameraIpA;
                }
                else
                {
                    cameraIp = Lane2CameraIpB;
                }

                if (matched || plate == "无车牌")
                {
                    LogHelper.Trace("通道二" + cameraIp + "传入车牌信息:" + plate);
                    SendToLaneAsync(1, CarContextTwo, plate, cameraIp, tH_PlateResult.color.ToString(), 0u, 0u, 0u, string.Empty, string.Empty);
                }
            }

            if (userId == new IntPtr(4) || userId == new IntPtr(5))
            {
                string cameraIp;
                if (userId == new IntPtr(4))
                {
                    cameraIp = Lane3CameraIpA;
                }
                else
                {
                    cameraIp = Lane3CameraIpB;
                }

                if (matched || plate == "无车牌")
                {
                    LogHelper.Trace("通道三" + cameraIp + "传入车牌信息:" + plate);
                    SendToLaneAsync(1, CarContextThree, plate, cameraIp, tH_PlateResult.color.ToString(), 0u, 0u, 0u, string.Empty, string.Empty);
                }
            }

            if (userId == new IntPtr(6) || userId == new IntPtr(7))
            {
                string cameraIp;
                if (userId == new IntPtr(6))
                {
                    cameraIp = Lane4CameraIpA;
                }
                else
                {
                    cameraIp = Lane4CameraIpB;
                }

                if (matched || plate == "无车牌")
                {
                    LogHelper.Trace("通道四" + cameraIp + "传入车牌信息:" + plate);
                    SendToLaneAsync(1, CarContextFour, plate, cameraIp, tH_PlateResult.color.ToString(), 0u, 0u, 0u, string.Empty, string.Empty);
                }
            }

            IsCaptured = false;
        }

        return 0;
    }

    private void DispatchLaneSignal(int handle, int input, int state, IntPtr userData)
    {
        // A state of 0 is treated as the signal being active, so value is true only when state is
        // 0.
        bool value = state == 0;
        Logger logger = LogManager.GetLogger(StringResources.GetString(1031709869));
        logger.Trace(StringResources.GetString(1031760927) + userData.ToInt32().ToString());
        // User data 0 to 7 selects a channel's settings. Channels pair up on shared collections:
        // 0/1 use InputStates and StatusFlags, 2/3 use Lane2Signals, 4/5 use AlarmStates and 6/7
        // use DoorStates. Any other value is ignored.
        switch (userData.ToInt32())
        {
            case 0:
                SetLaneSignal(ref InputStates, ref StatusFlags, ChannelSettings[0], input, value);
                break;
            case 1:
                SetLaneSignal(ref InputStates, ref StatusFlags, ChannelSettings[1], input, value);
                break;
            case 2:
                SetLaneSignal(ref Lane2Signals, ref BridgeTwoPermissions, ChannelSettings[2], input, value);
                break;
            case 3:
                SetLaneSignal(ref Lane2Signals, ref BridgeTwoPermissions, ChannelSettings[3], input, value);
                break;
            case 4:
                SetLaneSignal(ref AlarmStates, ref BridgeThreePermissions, ChannelSettings[4], input, value);
                break;
            case 5:
                SetLaneSignal(ref AlarmStates, ref BridgeThreePermissions, ChannelSettings[5], input, value);
                break;
            case 6:
                SetLaneSignal(ref DoorStates, ref BridgeFourPermissions, ChannelSettings[6], input, value);
                break;
            case 7:
                SetLaneSignal(ref DoorStates, ref BridgeFourPermissions, ChannelSettings[7], input, value);
                break;
        }
    }

    public void SetLaneSignal(ref ObservableCollection<bool> signals, ref Dictionary<string, bool> states, Dictionary<string, string> settings, int input, bool value)
    {
        string mode;
        // Only inputs 0 and 1 are mapped, each through its own settings key. A missing key throws
        // KeyNotFoundException, and any other input number returns without a change.
        if (input == 0)
        {
            mode = settings[StringResources.GetString(1031760896)];
        }
        else if (input == 1)
        {
            mode = settings[StringResources.GetString(1031760808)];
        }
        else
        {
            return;
        }

        string deviceId;
        bool deviceValue = value;
        // The mode chooses what the signal drives. The first two modes write the value straight to
        // a state key and to signals[0] or signals[1]. The next two only choose a device id. The
        // last two write the inverted value.
        if (mode == StringResources.GetString(1031761146))
        {
            states[StringResources.GetString(1031780696)] = value;
            signals[0] = value;
            deviceId = StringResources.GetString(1031670981);
        }
        else if (mode == StringResources.GetString(1031761133))
        {
            states[StringResources.GetString(1031797865)] = value;
            signals[1] = value;
            deviceId = StringResources.GetString(1031670951);
        }
        else if (mode == StringResources.GetString(1031761116))
        {
            deviceId = StringResources.GetString(1031670964);
        }
        else if (mode == StringResources.GetString(1031761103))
        {
            deviceId = StringResources.GetString(1031670934);
        }
        else if (mode == StringResources.GetString(1031670649))
        {
            // For the inverted modes, value false means the signal is on: signals[6] or [7]
            // becomes true and a second state key is latched to true. Nothing here ever resets
            // that second key.
            states[StringResources.GetString(1031780817)] = !value;
            signals[6] = !value;
            if (!value)
            {
                states[StringResources.GetString(1031780801)] = true;
            }

            deviceId = StringResources.GetString(1031670649);
            // The device gets the same inverted value that was stored, so the axle channel sees
            // true when the raw state was non-zero.
            deviceValue = !value;
        }
        else if (mode == StringResources.GetString(1031670632))
        {
            states[StringResources.GetString(1031780639)] = !value;
            signals[7] = !value;
            if (!value)
            {
                states[StringResources.GetString(1031780776)] = true;
            }

            deviceId = StringResources.GetString(1031670632);
            deviceValue = !value;
        }
        else
        {
            return;
        }

        // Both axle channels are checked separately, so if they share a device id both are
        // switched. An unrecognised mode has already returned before this point.
        if (LeftAxleChannel.deviceId == deviceId)
        {
            LeftAxleChannel.SetWeighing(deviceValue);
        }

        if (RightAxleChannel.deviceId == deviceId)
        {
            RightAxleChannel.SetWeighing(deviceValue);
        }
    }

    /// <summary>
    /// Handles plate results from the other recognition SDK. Only records with a violate code of 0
    /// are processed; any exception is logged and 0 is still returned.
    /// </summary>
    private int OnPlateRecognized(int handle, uint imageType, ref Weighing.VehicleDev.T_ImageUserInfo2 userInfo, ref Weighing.VehicleDev.T_PicInfo picInfo)
    {
        try
        {
            if (userInfo.ucViolateCode == 0)
            {
                // The raw result bytes are decoded with the system default code page, and every
                // occurrence of one resource string is removed from the text.
                string plate = Encoding.Default.GetString(userInfo.szLprResult).Replace(StringResources.GetString(1031732370), string.Empty);
                string color = string.Empty;
                // Colour codes 0, 1, 2, 3, 5 and 6 each map to their own name. Code 4 and any
                // unknown code fall to the default name.
                switch (userInfo.ucPlateColor)
                {
                    case 0:
                        color = StringResources.GetString(1031747763);
                        break;
                    case 1:
                        color = StringResources.GetString(1031747754);
                        break;
                    case 2:
                        color = StringResources.GetString(1031747749);
                        break;
                    case 3:
                        color = StringResources.GetString(1031747740);
                        break;
                    case 5:
                        color = StringResources.GetString(1031760139);
                        break;
                    case 6:
                        color = StringResources.GetString(1031760130);
                        break;
                    default:
                        color = StringResources.GetString(1031760383);
                        break;
                }

                // Lane is the 1-based position of the handle in GlobalChannelIds (1 to 8) and is
                // used only in the saved file names. A handle that matches no entry keeps 1.
                int lane = 1;
                bool matched = PlateUtils.IsPlateMatch(plate, sysOptions.AreaCode, sysOptions.FilterCarNumber ? string.Empty : "^(?!.*[IO]).*$");
                // Slots 0 and 1 feed lane context one, using camera A for slot 0 and camera B for
                // slot 1. Later pairs feed contexts two to four in the same way, with the context
                // number passed first.
                if (GlobalChannelIds[0] == handle || GlobalChannelIds[1] == handle)
                {
                    lane = GlobalChannelIds[0] == handle ? 1 : 2;
                    if (matched || plate == "无车牌")
                    {
                        SendToLaneAsync(1, CarContextOne, plate, GlobalChannelIds[0] == handle ? Lane1CameraIpA : Lane1CameraIpB, color, 0u, 0u, 0u, string.Empty, string.Empty);
                    }
                }

                if (GlobalChannelIds[2] == handle || GlobalChannelIds[3] == handle)
                {
                    lane = GlobalChannelIds[2] == handle ? 3 : 4;
                    if (matched || plate == "无车牌")
                    {
                        SendToLaneAsync(2, CarContextTwo, plate, GlobalChannelIds[2] == handle ? Lane2CameraIpA : Lane2CameraIpB, color, 0u, 0u, 0u, string.Empty, string.Empty);
                    }
                }

                if (GlobalChannelIds[4] == handle || GlobalChannelIds[5] == handle)
                {
                    lane = GlobalChannelIds[4] == handle ? 5 : 6;
                    if (matched || plate == "无车牌")
                    {
                        SendToLaneAsync(3, CarContextThree, plate, GlobalChannelIds[4] == handle ? Lane3CameraIpA : Lane3CameraIpB, color, 0u, 0u, 0u, string.Empty, string.Empty);
                    }
                }

                if (GlobalChannelIds[6] == handle || GlobalChannelIds[7] == handle)
                {
                    lane = GlobalChannelIds[6] == handle ? 7 : 8;
                    if (matched || plate == "无车牌")
                    {
                        SendToLaneAsync(4, CarContextFour, plate, GlobalChannelIds[6] == handle ? Lane4CameraIpA : Lane4CameraIpB, color, 0u, 0u, 0u, string.Empty, string.Empty);
                    }
                }

                // Each picture is copied out of the SDK's unmanaged buffer using the length it
                // reports. FileMode.Create overwrites any file at that path, and the saved path is
                // then handed to ImageToBase64.
                if (picInfo.ptPanoramaPicBuff != IntPtr.Zero && picInfo.uiPanoramaPicLen != 0)
                {
                    string panoramaPath = FileNaming.BuildRecordPath(CaptureKind.Plate, lane, ShotKind.Panoramic, EntryDirection.Unknown, plate, false);
                    byte[] panorama = new byte[picInfo.uiPanoramaPicLen];
                    Marshal.Copy(picInfo.ptPanoramaPicBuff, panorama, 0, (int)picInfo.uiPanoramaPicLen);
                    FileStream panoramaStream = new FileStream(panoramaPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    panoramaStream.Write(panorama, 0, (int)picInfo.uiPanoramaPicLen);
                    panoramaStream.Close();
                    panoramaStream.Dispose();
                    StaticClass.ImageToBase64(panoramaPath, true);
                }

                // The close-up is handled like the panorama but with the CloseUp shot kind. If one
                // buffer is missing or empty, only the other picture is saved.
                if (picInfo.ptVehiclePicBuff != IntPtr.Zero && picInfo.uiVehiclePicLen != 0)
                {
                    string closeUpPath = FileNaming.BuildRecordPath(CaptureKind.Plate, lane, ShotKind.CloseUp, EntryDirection.Unknown, plate, false);
                    byte[] closeUp = new byte[picInfo.uiVehiclePicLen];
                    Marshal.Copy(picInfo.ptVehiclePicBuff, closeUp, 0, (int)picInfo.uiVehiclePicLen);
                    FileStream closeUpStream = new FileStream(closeUpPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    closeUpStream.Write(closeUp, 0, (int)picInfo.uiVehiclePicLen);
                    closeUpStream.Close();
                    closeUpStream.Dispose();
                    StaticClass.ImageToBase64(closeUpPath, true);
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.GetString(1031760362) + ex.Message);
        }

        return 0;
    }

    private int LogStatusByte(int handle, byte status, IntPtr userId, IntPtr pInfo)
    {
        string.Format("连接状态 = {0} \r\n", status);
        return 0;
    }

    /// <summary>
    /// The capture handle is looked up in CameraIds. If it is not found, index 0 is used, so the
    /// image is filed as camera 1 and camera 0's busy flag is cleared.
    /// </summary>
    private int SaveFaceImages(int iCltHandle, ref Weighing.QYFaceSDK.T_ImageUserInfo pUserInfo, ref Weighing.QYFaceSDK.T_PicInfo pPicInfo, IntPtr lpUser)
    {
        int cameraIndex = 0;
        int[] clientHandles = CameraIds;
        for (int i = 0; i < clientHandles.Length; i++)
        {
            if (clientHandles[i] == iCltHandle)
            {
                cameraIndex = i;
                break;
            }
        }

        try
        {
            // Only the panorama picture is saved here, always under DefaultPlate as the plate
            // text.
            if (pPicInfo.ptPanoramaPicBuff != IntPtr.Zero && pPicInfo.uiPanoramaPicLen != 0)
            {
                byte[] panorama = new byte[pPicInfo.uiPanoramaPicLen];
                Marshal.Copy(pPicInfo.ptPanoramaPicBuff, panorama, 0, (int)pPicInfo.uiPanoramaPicLen);
                var panoramaPath = FileNaming.BuildRecordPath(CaptureKind.Capture, cameraIndex + 1, ShotKind.Panoramic, EntryDirection.Unknown, DefaultPlate, false);
                FileStream fileStream2 = new FileStream(panoramaPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                fileStream2.Write(panorama, 0, (int)pPicInfo.uiPanoramaPicLen);
                fileStream2.Close();
                fileStream2.Dispose();
                StaticClass.ImageToBase64(panoramaPath, true);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("自动抓拍保存图片出错:" + ex);
        }
        finally
        {
            // The busy flag is cleared in finally, so the camera is released for the next capture
            // even when saving throws.
            CaptureBusy[cameraIndex] = false;
        }

        return 0;
    }

    private void SaveStreamData(IntPtr iChannelNum, IntPtr pFrameData, uint uiDataSize, uint frameType, uint subtype, IntPtr lpUser)
    {
        // Only frames of type 10 go on to be copied; every other frame type returns at once.
        if (frameType != 10)
        {
            return;
        }

        byte[] source = new byte[uiDataSize];
        Marshal.Copy(pFrameData, source, 0, (int)uiDataSize);
        MemoryStream memoryStream = new MemoryStream(source);
        try
        {
        }
        finally
        {
            memoryStream.Dispose();
        }
    }

    private void ProcessResultMessage(WeighRecord message)
    {
        // Null messages and messages whose Device2 value is 0 are ignored.
        if (message == null)
        {
            return;
        }

        Logger logger = LogManager.GetLogger("interface");
        if ((uint)message.Device2() != 0)
        {
            string plate = message.Code2();
            string cameraIp = message.Unit2();
            string plateColor = message.Name2();
            uint carWidth = 0u;
            // Plates reported as "Unrecognition" are logged and dropped before any parsing or lane
            // update.
            if (plate == "Unrecognition")
            {
                logger.Trace("车牌隐藏不上传");
                return;
            }

            // The barcode text holds one "key:value" pair per line, split at the first colon, so a
            // value may itself contain colons. Lines without a colon are skipped. A repeated key
            // makes Dictionary.Add throw, and this method does not catch that.
            string[] barcodeLines = message.Barcode2().Split('\n');
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            for (int i = 0; i <= barcodeLines.Length - 1; i++)
            {
                string line = barcodeLines[i];
                int colonIndex = line.IndexOf(":");
                if (colonIndex != -1)
                {
                    string key = line.Substring(0, colonIndex);
                    string value = line.Substring(colonIndex + 1, line.Length - colonIndex - 1);
                    dictionary.Add(key, value);
                }
            }

            // Length and width are stored in hundredths: "actual_length:12.5" gives 1250. A
            // missing or unparsable value gives 0.
            uint carLength = 0u;
            if (dictionary.ContainsKey("actual_length"))
            {
                float.TryParse(dictionary["actual_length"], out var result);
                carLength = (uint)(result * 100f);
            }

            string carModel = string.Empty;
            if (dictionary.ContainsKey("specific_model_no"))
            {
                carModel = dictionary["specific_model_no"];
            }

            // The parsed actual_width ends up in CarHeight, while CarWidth is always 0.
            uint actualWidth = 0u;
            if (dictionary.ContainsKey("actual_width"))
            {
                float.TryParse(dictionary["actual_width"], out var result2);
                actualWidth = (uint)(result2 * 100f);
            }

            int plateCount = 0;
            if (dictionary.ContainsKey("plate_count"))
            {
                int.TryParse(dictionary["plate_count"], out plateCount);
            }

            // The highest axle weight is also multiplied by 100: "3.2" gives 320 before it is
            // passed to SetWeight.
            decimal highestAxleWeight = default;
            if (dictionary.ContainsKey("highest_aix_weight"))
            {
                decimal.TryParse(dictionary["highest_aix_weight"], out var result4);
                highestAxleWeight = result4 * 100m;
            }

            logger.Trace(string.Format("本车辆过车数据为--车牌号:{0},车长:{1},车高:{2},超限状态:{3},车辆类型:{4},Ip:{5}", plate, carLength.ToString(), actualWidth.ToString(), plateCount.ToString(), carModel, cameraIp));
            string pattern = "^[京津沪渝冀豫云辽黑湘皖鲁新苏浙赣鄂桂甘晋蒙陕吉闽贵粤青藏川宁琼使领][A-Z][A-HJ-NP-Za-z0-9]{5}[A-HJ-NP-Za-z0-9挂学警港澳]$";
            // Each lane applies a plate only when it comes from that lane's camera IP.
            if ((Lane1CameraIpA == cameraIp || Lane1CameraIpB == cameraIp) && Regex.IsMatch(plate, pattern))
            {
                // Lane one requires both its camera IP and a pattern match before any record is
                // built.
                CarWeightInfo vehicleInformation = new CarWeightInfo
                {
                    CarNumber = plate,
                    Ip = cameraIp,
                    PlateColor = plateColor,
                    CarLength = carLength,
                    CarWidth = carWidth,
                    CarHeight = actualWidth,
                    CarModel = carModel
                };
                vehicleInformation.SetWeight(highestAxleWeight);
                CarWeightInfo model = vehicleInformation;
                SendCarRecord(1, ref CarContextOne, model);
                // Only lane one stores the robot car info and updates the weight record. That
                // update happens only when CarContextOne already holds a plate number, which is
                // used as the lookup key.
                new WeighingDataService().SaveRobotCarInfo(model, sysOptions.LaneNum);
                if (CarContextOne != null && !string.IsNullOrEmpty(CarContextOne.GetPlateNumber()))
                {
                    new WeighingDataService().UpdateWeightRecordByKey(CarContextOne.GetPlateNumber(), plate, carModel);
                }
            }

            if (Lane2CameraIpA == cameraIp || Lane2CameraIpB == cameraIp)
            {
                // Lanes two to four also check for "Unrecognition" here, but such plates have
                // already returned earlier, so in practice only pattern matches reach this point.
                if (Regex.IsMatch(plate, pattern) || plate == "Unrecognition")
                {
                    CarWeightInfo vehicleInformation2 = new CarWeightInfo
                    {
                        CarNumber = plate,
                        Ip = cameraIp,
                        PlateColor = plateColor,
                        CarLength = carLength,
                        CarWidth = carWidth,
                        CarHeight = actualWidth,
                        CarModel = carModel
                    };
                    vehicleInformation2.SetWeight(highestAxleWeight);
                    CarWeightInfo model2 = vehicleInformation2;
                    SendCarRecord(2, ref CarContextTwo, model2);
                    // The weight record is looked up by the plate already held in the lane's
                    // session and updated with the recognised plate and model.
                    new WeighingDataService().UpdateWeightRecordByKey(CarContextTwo.GetPlateNumber(), plate, carModel);
                }
            }

            if (Lane3CameraIpA == cameraIp || Lane3CameraIpB == cameraIp)
            {
                if (Regex.IsMatch(plate, pattern) || plate == "Unrecognition")
                {
                    CarWeightInfo vehicleInformation3 = new CarWeightInfo
                    {
                        CarNumber = plate,
                        Ip = cameraIp,
                        PlateColor = plateColor,
                        CarLength = carLength,
                        CarWidth = carWidth,
                        CarHeight = actualWidth,
                        CarModel = carModel
                    };
                    vehicleInformation3.SetWeight(highestAxleWeight);
                    CarWeightInfo model3 = vehicleInformation3;
                    SendCarRecord(3, ref CarContextThree, model3);
                    new WeighingDataService().UpdateWeightRecordByKey(CarContextThree.GetPlateNumber(), plate, carModel);
                }
            }

            if (Lane4CameraIpA == cameraIp || Lane4CameraIpB == cameraIp)
            {
                if (Regex.IsMatch(plate, pattern) || plate == "Unrecognition")
                {
                    CarWeightInfo vehicleInformation4 = new CarWeightInfo
                    {
                        CarNumber = plate,
                        Ip = cameraIp,
                        PlateColor = plateColor,
                        CarLength = carLength,
                        CarWidth = carWidth,
                        CarHeight = actualWidth,
                        CarModel = carModel
                    };
                    vehicleInformation4.SetWeight(highestAxleWeight);
                    CarWeightInfo model4 = vehicleInformation4;
                    SendCarRecord(4, ref CarContextFour, model4);
                    new WeighingDataService().UpdateWeightRecordByKey(CarContextFour.GetPlateNumber(), plate, carModel);
                }
            }
        }
    }

    /// <summary>
    /// lane 2 to 4 picks that lane's weighbridge and its Morethan threshold. Any other value uses
    /// lane one.
    /// </summary>
    private void SendCarRecord(int lane, ref WeighingSession flight, CarWeightInfo model)
    {
        // Reads the chosen bridge's first instrument signal as the current weight; a value that
        // does not parse counts as 0.
        LogManager.GetLogger("interface").Trace("设置道闸数据,车牌=" + model.CarNumber);
        float threshold = 0f;
        Weighbridge.Weighbridge weighbridge;
        switch (lane)
        {
            case 2:
                weighbridge = weighbridgeTwo;
                threshold = weighParams.Morethan2;
                break;
            case 3:
                weighbridge = weighbridgeThree;
                threshold = weighParams.Morethan3;
                break;
            case 4:
                weighbridge = weighbridgeFour;
                threshold = weighParams.Morethan4;
                break;
            default:
                weighbridge = weighbridgeOne;
                threshold = weighParams.Morethan1;
                break;
        }

        float.TryParse(weighbridge.InstrumentSignal[0], out var result);
        // m and model refer to the same object, so setting CarModelId also changes the caller's
        // CarWeightInfo.
        CarWeightInfo m = model;
        string modelname = new WeighingDataService().FindPresetValueByKey(model.CarModel);
        // CarModelId is replaced only when a preset matches CarModel; otherwise it keeps whatever
        // value it already had.
        if (!string.IsNullOrEmpty(modelname))
        {
            m.CarModelId = modelname;
        }

        // The session receives the car info whatever the weight. Only the LED update below depends
        // on the threshold.
        flight.ApplyCarInfo(m);
        // The LED shows CarModel, not the preset value, and only when the weight is at or above
        // the threshold and contentPanel2 directly contains a control named "LEDControl". For
        // example, with a threshold of 500, a reading of "620" updates the LED and "abc" does not.
        if (result >= threshold && contentPanel2.Controls.Find("LEDControl", false).Length != 0)
        {
            SetControlProperty(contentPanel2.Controls.Find("LEDControl", false)[0], "LedDisplay", model.CarModel);
        }
    }
}
