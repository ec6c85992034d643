/*
 * Runs one pass of a repeating control tick for up to four weighbridges. Each call samples bridge
 * one's weight into a rolling queue and builds IO-module frames into PendingCoilCommands. It sends
 * at most one frame per transport: the card serial port, a camera serial pass-through, or
 * IoHelper, with LastReceiveTime used as a shared throttle. It then polls the serial ports,
 * classifies each bridge's reading and counts toward stable and idle flags. ChannelIndex counts
 * calls: every 10th, 100th and 300th call runs slower jobs (PLC reconnect, camera teardown,
 * weighing cycles, uploads), and the count resets after 36000. RefreshAnalysis feeds one bridge's
 * tracker, and GetCarNumber reads a session's plate.
 */
using NLog;
using Weighing;
using Weighing.BLL.Process;
using Weighing.Entity;
using Weighing.PLC;
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceKit.Device;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    private void RunCycle()
    {
        // ChannelIndex is the tick counter behind every modulo check below; it is incremented
        // first, so after the reset at the end of the method the next call sees 1.
        ChannelIndex++;
        Logger logger = LogManager.GetLogger("ScheduleJob");
        // Drops the oldest sample before adding a new one, so WeightQueue never grows past 1000
        // entries.
        if (WeightQueue.Count >= 1000)
        {
            WeightQueue.Dequeue();
        }
        float actualWeight;
        // ActualWeight goes through its string form; a value that does not parse as a float is
        // skipped rather than queued as zero.
        if (float.TryParse(weighbridgeOne.ActualWeight.ToString(), out actualWeight))
        {
            WeightQueue.Enqueue(actualWeight);
        }

        string transKey = StringResources.Get(1031675274);
        string rs232Key = StringResources.Get(1031674990);
        string relayMode = StringResources.Get(1031760799);

        // True when either of the two serial-mode settings of either camera equals the relay mode,
        // meaning coil frames can go out through a camera instead of the card port.
        bool RelaysThroughCamera()
        {
            return ChannelSettings[0][transKey] == relayMode || ChannelSettings[0][rs232Key] == relayMode
                || ChannelSettings[1][transKey] == relayMode || ChannelSettings[1][rs232Key] == relayMode;
        }

        // The first match wins, in this order: camera 0 transparent, camera 0 RS232, camera 1
        // transparent, camera 1 RS232. Each call sends the frame once at most, and nothing is sent
        // when no setting equals mode.
        void TransmitThroughCamera(byte[] bytes, string mode)
        {
            if (ChannelSettings[0][transKey] == mode)
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[0], bytes, (uint)bytes.Length);
            }
            else if (ChannelSettings[0][rs232Key] == mode)
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[0], bytes, (uint)bytes.Length);
            }
            else if (ChannelSettings[1][transKey] == mode)
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[1], bytes, (uint)bytes.Length);
            }
            else if (ChannelSettings[1][rs232Key] == mode)
            {
                ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[1], bytes, (uint)bytes.Length);
            }
        }

        // Builds a log line from a timestamp followed by the frame in hex with spaces, e.g. bytes
        // 0x01,0x0F give "01 0F".
        string DescribeFrame(byte[] bytes)
        {
            return DateTime.Now.ToString(StringResources.Get(1031574828)) + BitConverter.ToString(bytes).Replace('-', ' ');
        }

        // New output frames are built only when the queue is empty, a coil transport is active
        // (IoHelper running, MaxRetries of 4, or a camera relay), and more than 500 ms have passed
        // since LastReceiveTime. This stops frames from piling up faster than they are sent.
        if (PendingCoilCommands.Count == 0
            && (IoHelper.IsRunning || MaxRetries == 4 || RelaysThroughCamera())
            && LastReceiveTime.AddMilliseconds(500) < DateTime.Now)
        {
            // Printing and alarm drive output Y[0], and overload and underload drive Y[1].
            // Printing wins over alarm and overload wins over underload. When any of them is set,
            // the changed Y outputs are written; otherwise the inputs are polled instead.
            bool writeOutputs = false;
            if (IsPrinting)
            {
                writeOutputs = true;
                GlobalVars.Current.IOControlSignal_Y[0] = true;
                LogHelper.Trace(StringResources.Get(1031575192));
            }
            else if (IsAlarm)
            {
                writeOutputs = true;
                GlobalVars.Current.IOControlSignal_Y[0] = false;
                LogHelper.Trace(StringResources.Get(1031575175));
            }
            if (IsOverload)
            {
                writeOutputs = true;
                GlobalVars.Current.IOControlSignal_Y[1] = true;
                LogHelper.Trace(StringResources.Get(1031574882));
            }
            else if (IsUnderload)
            {
                writeOutputs = true;
                GlobalVars.Current.IOControlSignal_Y[1] = false;
                LogHelper.Trace(StringResources.Get(1031574849));
            }
            if (writeOutputs)
            {
                PendingCoilCommands.Enqueue(RedGreenControl.SendData15(87, GlobalVars.Current.IOControlSignal_Y));
            }
            else
            {
                // With no output change, an X read is queued, and a Y frame is also queued only
                // while no car occupies bridge one (ActiveCarSlot below 0).
                PendingCoilCommands.Enqueue(RedGreenControl.SendData15(82, GlobalVars.Current.IOControlSignal_X));
                if (ActiveCarSlot < 0)
                {
                    PendingCoilCommands.Enqueue(RedGreenControl.SendData15(83, GlobalVars.Current.IOControlSignal_Y));
                }
            }
        }

        // With MaxRetries at 0 and nothing pending, one coil-read frame is queued per gate. Gate
        // ids of 256 or more are skipped, so fewer than four frames may be queued.
        if (PendingCoilCommands.Count == 0 && MaxRetries == 0)
        {
            IOmodule.IOmodule ioModule = new IOmodule.IOmodule();
            string coilArea = StringResources.Get(1031675245);
            for (int gate = 0; gate < 4; gate++)
            {
                // Convert.ToInt32 throws if a GateIds entry is not numeric, and nothing in this
                // method catches it.
                int gateId = Convert.ToInt32(GateIds[gate]);
                if (gateId < 256)
                {
                    PendingCoilCommands.Enqueue(ioModule.ReadCoil(gateId, 1024, 16, coilArea));
                }
            }
        }

        // The card serial port is used whenever it is open. With MaxRetries at 4 it sends one
        // logged frame per 300 ms and restamps LastReceiveTime. Any other MaxRetries value
        // dequeues and writes one frame on every call, with no throttle or log.
        if (PendingCoilCommands.Count > 0 && CardPort != null && CardPort.IsOpen)
        {
            if (MaxRetries == 4 && LastReceiveTime.AddMilliseconds(300) < DateTime.Now)
            {
                LastReceiveTime = DateTime.Now;
                byte[] frame = PendingCoilCommands.Dequeue();
                SendToCommPort(CommPortDeviceID.IOModule, DescribeFrame(frame));
                CardPort.Write(frame, 0, frame.Length);
            }
            else if (MaxRetries != 4)
            {
                byte[] frame = PendingCoilCommands.Dequeue();
                CardPort.Write(frame, 0, frame.Length);
            }
        }

        // Fallback for when the card port is missing or closed: one frame per 300 ms goes through
        // the camera whose serial setting equals the relay mode. A null entry is dequeued and
        // dropped.
        if ((CardPort == null || !CardPort.IsOpen) && PendingCoilCommands.Count > 0
            && RelaysThroughCamera() && LastReceiveTime.AddMilliseconds(300) < DateTime.Now)
        {
            LastReceiveTime = DateTime.Now;
            byte[] frame = PendingCoilCommands.Dequeue();
            if (frame != null)
            {
                SendToCommPort(CommPortDeviceID.IOModule, DescribeFrame(frame));
                TransmitThroughCamera(frame, relayMode);
                // Frames whose fourth byte is 87 get an extra trace line; the length check keeps
                // the index in range for short frames.
                if (frame.Length > 3 && frame[3] == 87)
                {
                    LogHelper.Trace(StringResources.Get(1031574795) + BitConverter.ToString(frame).Replace('-', ' '));
                }
            }
        }

        // The IoHelper path is checked independently of the two branches above. It only sends when
        // LastReceiveTime is over 300 ms old, so a branch that just restamped it holds this one
        // off until a later call.
        if (PendingCoilCommands.Count > 0 && IoHelper.IsRunning && IoHelper.Enabled
            && LastReceiveTime.AddMilliseconds(300) < DateTime.Now)
        {
            LastReceiveTime = DateTime.Now;
            byte[] frame = PendingCoilCommands.Dequeue();
            if (frame != null)
            {
                MainForm2.AppendLogToOpenForm(1, DescribeFrame(frame));
                IoHelper.SendData(frame);
            }
        }

        // Every 600 ms the four serial ports get their periodic command, all in the same call.
        if (lastPlateTime.AddMilliseconds(600) < DateTime.Now)
        {
            lastPlateTime = DateTime.Now;
            SendSerialCommand(Port1);
            SendSerialCommand(Port2);
            SendSerialCommand(BarcodePort);
            SendSerialCommand(FourthSerialPort);
        }

        // When the current card number equals one resource value and the last card number equals
        // another, a fixed 8-byte frame is sent through whichever camera serial setting equals the
        // matching mode.
        if (CurrentCardNo == StringResources.Get(1031575016))
        {
            byte[] readCommand = { 1, 4, 0, 0, 0, 2, 113, 203 };
            string cardNo = LastCardNo;
            if (cardNo != StringResources.Get(1031706071) && cardNo == StringResources.Get(1031705974))
            {
                TransmitThroughCamera(readCommand, StringResources.Get(1031785266));
            }
        }

        string dataMode = StringResources.Get(1031755885);
        string occupiedKey = StringResources.Get(1031756209);
        // Unless bridge one's data mode (sp1_DataParam[4]) equals the resource data mode, its
        // occupied flag is true while either axle channel holds chunks. In that mode the weight is
        // instead summed from ChannelIndexes and written as a 9-field instrument signal.
        if (weighParams.sp1_DataParam == null || weighParams.sp1_DataParam[4] != dataMode)
        {
            StatusFlags[occupiedKey] = LeftAxleChannel.currentState.ChunkCount > 0u || RightAxleChannel.currentState.ChunkCount > 0u;
        }
        else
        {
            double total = 0d;
            for (int i = 0; i < ChannelIndexes.Count; i++)
            {
                total += ChannelIndexes[i];
            }
            // When the unit matches the resource unit the sum is divided by 1000, e.g. entries
            // 1200 and 800 total 2000, which is written as 2.
            if (weighParams.WeightUnit1.ToLower() == StringResources.Get(1031704896))
            {
                total /= 1000d;
            }
            string signalOn = StringResources.Get(1031705532);
            weighbridgeOne.InstrumentSignal = new string[]
            {
                total.ToString(), weighParams.WeightUnit1, weighParams.Message1, signalOn,
                weighParams.StableSignal1 ? signalOn : StringResources.Get(1031705540),
                string.Empty, string.Empty, string.Empty, string.Empty
            };
        }
        // Bridges two to four take their occupied flag from the count of their own frame stack.
        // This only happens outside the resource data mode; there is no summing branch for them
        // here.
        if (weighParams.sp2_DataParam == null || weighParams.sp2_DataParam[4] != dataMode)
        {
            BridgeTwoPermissions[occupiedKey] = UndoFrameStack.Count > 0;
        }
        if (weighParams.sp3_DataParam == null || weighParams.sp3_DataParam[4] != dataMode)
        {
            BridgeThreePermissions[occupiedKey] = RedoFrameStack.Count > 0;
        }
        if (weighParams.sp4_DataParam == null || weighParams.sp4_DataParam[4] != dataMode)
        {
            BridgeFourPermissions[occupiedKey] = BackupFrameStack.Count > 0;
        }

        string stableKey = StringResources.Get(1031574916);
        string faultSignal = StringResources.Get(1031574633);
        string offlineText = StringResources.Get(1031574962);

        if (weighbridgeOne != null)
        {
            // When IsOnline is set, it is cleared, Port1 is closed and swapped for a new
            // SerialPort wired to OnSerialDataReceived, and ClosePort runs on a background thread.
            if (IsOnline)
            {
                IsOnline = false;
                if (Port1.IsOpen)
                {
                    Port1.Close();
                }
                Port1 = new SerialPort();
                Port1.DataReceived += OnSerialDataReceived;
                new Thread(ClosePort) { IsBackground = true }.Start();
            }
            SerialDeviceInfo serialDevice = weighParams.SerialDeviceInfoList.FirstOrDefault(DelegateCache.Instance.IsPrimarySerialDevice);
            // The primary serial device is reopened only when Port1 is closed, a matching enabled
            // device is configured, and 5 s have passed since lastAlarmTime2. The timestamp is set
            // before Close and Open, so a failed reopen is not retried for another 5 s.
            if (Port1 != null && !Port1.IsOpen && serialDevice != null && serialDevice.IsEnable && lastAlarmTime2.AddSeconds(5) < DateTime.Now)
            {
                try
                {
                    lastAlarmTime2 = DateTime.Now;
                    string message = StringResources.Get(1031575007);
                    logger.Trace(message);
                    if (sysOptions.IsEquipmentAbnormalAlarm)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, message);
                    }
                    Port1.Close();
                    Port1.Open();
                }
                catch (Exception ex)
                {
                    // On failure, bridge one is published offline under the id in
                    // sp1_DataParam[8], but only when that parameter array exists.
                    if (weighParams.sp1_DataParam != null)
                    {
                        DeviceStatusReporter.GetInstance().PublishDeviceStatus(weighParams.sp1_DataParam[8], DeviceStatusEnum.Offline, offlineText);
                    }
                    LogHelper.Error(StringResources.Get(1031574951), ex);
                }
            }
            // Index 0 of the instrument signal is read through ActualWeight. A non-numeric value
            // such as the fault text reads as 0.
            weighParams.DataAnalysisParameter1 = ClassifyWeightSeries(ref weighParams.ContinuousValue1, weighbridgeOne.ActualWeight, weighParams.Morethan1, weighParams.Lessthan1, weighParams.Oscillation1);
            // The first element of the classification result is stored as bridge one's state for
            // GetDataAnalysisResult to read back.
            SetState1((int)weighParams.DataAnalysisParameter1[0]);
            int analysis = GetDataAnalysisResult();
            // States 3, 4 and 0 count toward stability; any other state resets the counter and
            // clears the stable flags at once. With StableTime 2, AxleWeights[0] climbs to 20 over
            // 20 qualifying calls, and the 21st sets the stable flags.
            if (analysis == 3 || analysis == 4 || analysis == 0)
            {
                if (AxleWeights[0] < sysOptions.StableTime * 10)
                {
                    AxleWeights[0]++;
                }
                else
                {
                    StatusFlags[stableKey] = true;
                    weighParams.StableSignal1 = true;
                }
            }
            else
            {
                AxleWeights[0] = 0;
                StatusFlags[stableKey] = false;
                weighParams.StableSignal1 = false;
            }
            // State 3, with no car on bridge one and IsCompleted set, counts up to 200 calls
            // before AxleFlags[0] is raised. Any other condition resets the count, but this method
            // never clears the flag.
            if (GetDataAnalysisResult() == 3 && ActiveCarSlot == -1 && IsCompleted)
            {
                if (AxleCounts[0] < 200)
                {
                    AxleCounts[0]++;
                }
                else
                {
                    AxleFlags[0] = true;
                }
            }
            else
            {
                AxleCounts[0] = 0;
            }
        }

        if (weighbridgeTwo != null)
        {
            // A fault reading on bridge 2 reopens Port2, at most once every 5 s.
            if (weighbridgeTwo.InstrumentSignal[0] == faultSignal && lastPrintTime.AddSeconds(5) < DateTime.Now)
            {
                try
                {
                    // lastPrintTime serves as bridge two's 5-second reopen throttle and is stamped
                    // before the port is touched.
                    lastPrintTime = DateTime.Now;
                    string message = StringResources.Get(1031574627);
                    logger.Trace(message);
                    if (sysOptions.IsEquipmentAbnormalAlarm)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, message);
                    }
                    Port2.Close();
                    Port2.Open();
                }
                catch (Exception ex)
                {
                    if (weighParams.sp2_DataParam != null)
                    {
                        DeviceStatusReporter.GetInstance().PublishDeviceStatus(weighParams.sp2_DataParam[8], DeviceStatusEnum.Offline, offlineText);
                    }
                    LogManager.GetLogger(StringResources.Get(1031709473)).Error(StringResources.Get(1031574598) + ex.Message);
                }
            }
            // Bridge two follows the same classify, count-to-stable and count-to-200 sequence as
            // bridge one, using index 1 of AxleWeights, AxleCounts and AxleFlags and its own
            // permissions dictionary.
            weighParams.DataAnalysisParameter2 = ClassifyWeightSeries(ref weighParams.ContinuousValue2, weighbridgeTwo.ActualWeight, weighParams.Morethan2, weighParams.Lessthan2, weighParams.Oscillation2);
            SetState2((int)weighParams.DataAnalysisParameter2[0]);
            // Stability for bridge 2 is judged from GetState1, which returns the state SetState2
            // has just stored.
            int analysis = GetState1();
            if (analysis == 3 || analysis == 4 || analysis == 0)
            {
                if (AxleWeights[1] < sysOptions.StableTime * 10)
                {
                    AxleWeights[1]++;
                }
                else
                {
                    BridgeTwoPermissions[stableKey] = true;
                    weighParams.StableSignal2 = true;
                }
            }
            else
            {
                AxleWeights[1] = 0;
                BridgeTwoPermissions[stableKey] = false;
                weighParams.StableSignal2 = false;
            }
            if (GetState1() == 3 && ActiveChannel == -1 && IsCompleted)
            {
                if (AxleCounts[1] < 200)
                {
                    AxleCounts[1]++;
                }
                else
                {
                    AxleFlags[1] = true;
                }
            }
            else
            {
                AxleCounts[1] = 0;
            }
        }

        if (weighbridgeThree != null)
        {
            // A fault reading on bridge three reopens BarcodePort, at most once every 5 s per
            // lastRelayTime.
            if (weighbridgeThree.InstrumentSignal[0] == faultSignal && lastRelayTime.AddSeconds(5) < DateTime.Now)
            {
                try
                {
                    lastRelayTime = DateTime.Now;
                    string message = StringResources.Get(1031574561);
                    logger.Trace(message);
                    if (sysOptions.IsEquipmentAbnormalAlarm)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, message);
                    }
                    BarcodePort.Close();
                    BarcodePort.Open();
                }
                catch (Exception ex)
                {
                    if (weighParams.sp3_DataParam != null)
                    {
                        DeviceStatusReporter.GetInstance().PublishDeviceStatus(weighParams.sp3_DataParam[8], DeviceStatusEnum.Offline, offlineText);
                    }
                    LogManager.GetLogger(StringResources.Get(1031709473)).Error(StringResources.Get(1031574598) + ex.Message);
                }
            }
            weighParams.DataAnalysisParameter3 = ClassifyWeightSeries(ref weighParams.ContinuousValue3, weighbridgeThree.ActualWeight, weighParams.Morethan3, weighParams.Lessthan3, weighParams.Oscillation3);
            SetState3((int)weighParams.DataAnalysisParameter3[0]);
            // The state is read through GetState2 after SetState3, the same one-off pairing as
            // bridge two's SetState2 and GetState1.
            int analysis = GetState2();
            if (analysis == 3 || analysis == 4 || analysis == 0)
            {
                if (AxleWeights[2] < sysOptions.StableTime * 10)
                {
                    AxleWeights[2]++;
                }
                else
                {
                    BridgeThreePermissions[stableKey] = true;
                    weighParams.StableSignal3 = true;
                }
            }
            else
            {
                AxleWeights[2] = 0;
                BridgeThreePermissions[stableKey] = false;
                weighParams.StableSignal3 = false;
            }
            if (GetState2() == 3 && ActiveSlot == -1 && IsCompleted)
            {
                if (AxleCounts[2] < 200)
                {
                    AxleCounts[2]++;
                }
                else
                {
                    AxleFlags[2] = true;
                }
            }
            else
            {
                AxleCounts[2] = 0;
            }
        }

        if (weighbridgeFour != null)
        {
            // A fault reading on bridge four reopens FourthSerialPort, at most once every 5 s per
            // lastBarrierTime.
            if (weighbridgeFour.InstrumentSignal[0] == faultSignal && lastBarrierTime.AddSeconds(5) < DateTime.Now)
            {
                try
                {
                    lastBarrierTime = DateTime.Now;
                    string message = StringResources.Get(1031574532);
                    logger.Trace(message);
                    if (sysOptions.IsEquipmentAbnormalAlarm)
                    {
                        downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, message);
                    }
                    FourthSerialPort.Close();
                    FourthSerialPort.Open();
                }
                catch (Exception ex)
                {
                    if (weighParams.sp4_DataParam != null)
                    {
                        DeviceStatusReporter.GetInstance().PublishDeviceStatus(weighParams.sp4_DataParam[8], DeviceStatusEnum.Offline, offlineText);
                    }
                    LogManager.GetLogger(StringResources.Get(1031709473)).Error(StringResources.Get(1031574598) + ex.Message);
                }
            }
            weighParams.DataAnalysisParameter4 = ClassifyWeightSeries(ref weighParams.ContinuousValue4, weighbridgeFour.ActualWeight, weighParams.Morethan4, weighParams.Lessthan4, weighParams.Oscillation4);
            SetState4((int)weighParams.DataAnalysisParameter4[0]);
            // The state is read through GetState3 after SetState4; the counts use index 3 and
            // BridgeFourPermissions.
            int analysis = GetState3();
            if (analysis == 3 || analysis == 4 || analysis == 0)
            {
                if (AxleWeights[3] < sysOptions.StableTime * 10)
                {
                    AxleWeights[3]++;
                }
                else
                {
                    BridgeFourPermissions[stableKey] = true;
                    weighParams.StableSignal4 = true;
                }
            }
            else
            {
                AxleWeights[3] = 0;
                BridgeFourPermissions[stableKey] = false;
                weighParams.StableSignal4 = false;
            }
            if (GetState3() == 3 && ActiveRelay == -1 && IsCompleted)
            {
                if (AxleCounts[3] < 200)
                {
                    AxleCounts[3]++;
                }
                else
                {
                    AxleFlags[3] = true;
                }
            }
            else
            {
                AxleCounts[3] = 0;
            }
        }

        // Everything in this block runs on every tenth call only, so counts kept inside it, such
        // as channelCounts and StableCount, advance ten times slower than ChannelIndex.
        if (ChannelIndex % 10 == 0)
        {
            string timeFormat = StringResources.Get(1031574724);
            // After more than 3 s with no data while isKeyOnline is set, the PLC client is
            // disconnected so the next check below reconnects it.
            if (isKeyOnline && (DateTime.Now - lastDataTime).TotalSeconds > 3d && PlcClient != null)
            {
                LogHelper.Track(StringResources.Get(1031574747) + DateTime.Now.ToString(timeFormat) + StringResources.Get(1031728674) + lastDataTime.ToString(timeFormat));
                PlcClient.Disconnect();
            }
            if (PlcClient != null && !PlcClient.IsConnected)
            {
                try
                {
                    lock (lockObject)
                    {
                        // The 3-second test is repeated under the lock, and lastDataTime is
                        // stamped before connecting. Concurrent or back-to-back attempts are
                        // therefore spaced at least 3 s apart, even when ConnectToServer throws.
                        if ((DateTime.Now - lastDataTime).TotalSeconds > 3d)
                        {
                            lastDataTime = DateTime.Now;
                            PlcClient.ConnectToServer();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(StringResources.Get(1031574690) + ex);
                }
            }

            CameraController.GetInstance().ReleaseIdleSessions();
            // Per camera channel, the count advances only while recording is enabled, against a
            // limit taken from SecondChannelValues when a capture was requested and from
            // FirstChannelValues otherwise. Channels still within the limit are skipped; e.g. with
            // a limit of 30, teardown starts on the pass where the count reaches 31.
            for (int channel = 0; channel < channelEnabled.Length; channel++)
            {
                if (channelEnabled[channel])
                {
                    channelCounts[channel]++;
                }
                int limit = captureRequested[channel] ? SecondChannelValues[channel] : FirstChannelValues[channel];
                if (channelCounts[channel] <= limit)
                {
                    continue;
                }
                // The recording flag is cleared and the click handler notified only when stopping
                // the save succeeds; a failed stop leaves the channel marked as recording.
                if (channelEnabled[channel] && CHCNetSDK.NET_DVR_StopSaveRealData(channelOrders[channel]))
                {
                    channelEnabled[channel] = false;
                    logger.Trace(channel + StringResources.Get(1031574667));
                    clickHandler?.Invoke(this, new DataEventArgs(StringResources.Get(1031712622), channelStates[channel]));
                }
                int previewIndex = -1;
                CameraPreviewForm preview = FormHelper.FindOpenedForm<CameraPreviewForm>();
                if (preview != null)
                {
                    previewIndex = Array.IndexOf(preview.previewHandles, channelOrders[channel]);
                }
                // When the preview form does not show this play handle, play is stopped and the
                // session logged out, and each handle is reset only if its SDK call succeeds. When
                // the preview does show it, the handles are forgotten here without stopping
                // playback.
                if (previewIndex < 0)
                {
                    if (channelOrders[channel] > -1 && CHCNetSDK.NET_DVR_StopRealPlay(channelOrders[channel]))
                    {
                        channelOrders[channel] = -1;
                    }
                    if (channelStates[channel] > -1 && CHCNetSDK.NET_DVR_Logout(channelStates[channel]))
                    {
                        channelStates[channel] = -1;
                        channelCounts[channel] = 0;
                        captureRequested[channel] = false;
                    }
                }
                else
                {
                    channelOrders[channel] = -1;
                    channelStates[channel] = -1;
                    channelCounts[channel] = 0;
                    captureRequested[channel] = false;
                }
                // The same stop-save, stop-play and logout sequence then runs for the second
                // camera SDK's handles. It zeroes each handle only on success, and clears the
                // count and capture request after logout.
                if (channelEnabled[channel] && NETClient.StopSaveRealData(playHandles[channel]))
                {
                    channelEnabled[channel] = false;
                    logger.Trace(channel + StringResources.Get(1031574667));
                }
                if (playHandles[channel] != IntPtr.Zero && NETClient.StopRealPlay(playHandles[channel]))
                {
                    playHandles[channel] = IntPtr.Zero;
                }
                if (netClientHandles[channel] != IntPtr.Zero && NETClient.Logout(netClientHandles[channel]))
                {
                    netClientHandles[channel] = IntPtr.Zero;
                    channelCounts[channel] = 0;
                    captureRequested[channel] = false;
                }
            }

            string ipKeyA = StringResources.Get(1031760896);
            string ipKeyB = StringResources.Get(1031760808);

            void ReadCameraInputs(int index)
            {
                // A camera is skipped when both of its address settings are empty, its handle is
                // zero, or its status is not 1.
                if (string.IsNullOrEmpty(ChannelSettings[index][ipKeyA]) && string.IsNullOrEmpty(ChannelSettings[index][ipKeyB]))
                {
                    return;
                }
                if (deviceHandles[index] == IntPtr.Zero || ipcsdk.ICE_IPCSDK_GetStatus(deviceHandles[index]) != 1u)
                {
                    return;
                }
                // An input reads true when the camera reports state 0 for it. Inputs 2 and 3 are
                // never read and stay false, and an input whose query does not return 1 also stays
                // false.
                uint state = 0u;
                uint reserved1 = 0u;
                uint reserved2 = 0u;
                bool[] inputs = new bool[4];
                if (ipcsdk.ICE_IPCSDK_GetIOState(deviceHandles[index], 0u, ref state, ref reserved1, ref reserved2) == 1u)
                {
                    inputs[0] = state == 0u;
                }
                if (ipcsdk.ICE_IPCSDK_GetIOState(deviceHandles[index], 1u, ref state, ref reserved1, ref reserved2) == 1u)
                {
                    inputs[1] = state == 0u;
                }
                ApplyInputStates(ref InputStates, ref StatusFlags, ChannelSettings[index], inputs);
            }

            try
            {
                ReadCameraInputs(0);
                ReadCameraInputs(1);
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringResources.Get(1031574384) + ex.Message);
            }

            // From a worker thread the label is refreshed through UpdateTitleLabel on the UI
            // thread; on the UI thread its text is built directly from the translated title and
            // the current time.
            if (titleLabel2.InvokeRequired)
            {
                titleLabel2.Invoke(new Action(UpdateTitleLabel));
            }
            else
            {
                titleLabel2.Text = MultiLanguage.Translate(StringResources.Get(1031745282), string.Empty) + StringResources.Get(1031745523) + DateTime.Now.ToString(StringResources.Get(1031703269));
            }

            // Once the dirty flag is set and ResetAfterTimes seconds have passed since
            // lastCardTime, the form is cleared once and the flag is dropped.
            if (isLayoutDirty && lastCardTime.AddSeconds(sysOptions.ResetAfterTimes) < DateTime.Now)
            {
                isLayoutDirty = false;
                logger.Trace(StringResources.Get(1031574367) + sysOptions.ResetAfterTimes + StringResources.Get(1031574330));
                OnClearClick(null, null);
            }

            if (weighbridgeOne != null)
            {
                // Each bridge's PlcSignal array is filled from its own input list before its
                // weighing cycle runs. The copy goes by the list's count, so PlcSignal must be at
                // least that long.
                for (int i = 0; i < InputStates.Count; i++)
                {
                    weighbridgeOne.PlcSignal[i] = InputStates[i];
                }
                // Each HandleWeighingCycle call gets the bridge number, its gate id and that
                // bridge's own counters, packet lists, frame stack, active-slot field,
                // permissions, texts and camera addresses, passed by ref where the cycle updates
                // them.
                HandleWeighingCycle(1, GateIds[0], ref RecordCount, CarContextOne, ref ErrorPackets, ref LinePackets, ref FrameStack, ref ActiveCarSlot, StatusFlags, weighbridgeOne.WeighbridgeInformation[2], OutgoingText, IncomingText, ref ChannelOneTags, ref AlarmTexts, ref weighParams.Message1, Lane1CameraIpA, Lane1CameraIpB);
            }
            if (weighbridgeTwo != null)
            {
                for (int i = 0; i < Lane2Signals.Count; i++)
                {
                    weighbridgeTwo.PlcSignal[i] = Lane2Signals[i];
                }
                HandleWeighingCycle(2, GateIds[1], ref PageNumber, CarContextTwo, ref AckPackets, ref TicketPackets, ref UndoFrameStack, ref ActiveChannel, BridgeTwoPermissions, weighbridgeTwo.WeighbridgeInformation[2], ErrorText, SecondaryDriver, ref ChannelTwoTags, ref WarningTexts, ref weighParams.Message2, Lane2CameraIpA, Lane2CameraIpB);
            }
            if (weighbridgeThree != null)
            {
                for (int i = 0; i < AlarmStates.Count; i++)
                {
                    weighbridgeThree.PlcSignal[i] = AlarmStates[i];
                }
                HandleWeighingCycle(3, GateIds[2], ref PageSize, CarContextThree, ref CommandPackets, ref ReportPackets, ref RedoFrameStack, ref ActiveSlot, BridgeThreePermissions, weighbridgeThree.WeighbridgeInformation[2], ConfigText, DataText, ref CargoNames, ref NoticeTexts, ref weighParams.Message3, Lane3CameraIpA, Lane3CameraIpB);
            }
            if (weighbridgeFour != null)
            {
                for (int i = 0; i < DoorStates.Count; i++)
                {
                    weighbridgeFour.PlcSignal[i] = DoorStates[i];
                }
                HandleWeighingCycle(4, GateIds[3], ref TotalPages, CarContextFour, ref CommandPackets, ref PrintPackets, ref BackupFrameStack, ref ActiveRelay, BridgeFourPermissions, weighbridgeFour.WeighbridgeInformation[2], PayloadText, ChecksumText, ref ChannelFourTags, ref ErrorTexts, ref weighParams.Message4, Lane4CameraIpA, Lane4CameraIpB);
            }

            bool confirmPending;
            // A property that does not parse as a boolean leaves confirmPending false.
            bool.TryParse(GetControlProperty(ConfirmButton, StringResources.Get(1031705560)), out confirmPending);
            // StableCount counts idle ticks: all four bridges empty and no confirmation pending.
            // Any activity resets it, and it wraps to 0 after 36000.
            if (ActiveCarSlot == -1 && ActiveChannel == -1 && ActiveSlot == -1 && ActiveRelay == -1 && !confirmPending)
            {
                StableCount++;
                if (StableCount > 36000)
                {
                    StableCount = 0;
                }
                // Expired files are deleted every 60th idle tick after the first 60, e.g. at 120
                // and 180 but not at 60. This is skipped while any camera channel is recording.
                if (StableCount > 60 && StableCount % 60 == 0)
                {
                    try
                    {
                        string folder = StringResources.Get(1031572585);
                        if (Directory.Exists(folder) && !channelEnabled.Any(enabled => enabled))
                        {
                            foreach (string file in FileHelper.GetFiles(folder, StringResources.Get(1031703982), SearchOption.TopDirectoryOnly).Where(DelegateCache.Instance.IsExpiredFile))
                            {
                                File.Delete(file);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(StringResources.Get(1031574319) + ex.Message);
                    }
                }
            }
            else
            {
                StableCount = 0;
            }
        }

        // Upload flags are reset again once every DordadorReUploadTime minutes.
        if (EndTime < DateTime.Now)
        {
            ResetUploadFlags();
            // The next reset is scheduled from the current time, so a missed tick shifts the
            // schedule rather than catching up.
            EndTime = DateTime.Now.AddMinutes(sysOptions.DordadorReUploadTime);
        }

        // Every 300 calls, each background upload job starts on its own thread unless its
        // in-progress flag shows it is already running; the second and third also need their
        // option enabled.
        if (ChannelIndex % 300 == 0)
        {
            if (!weighParams.ReUploading)
            {
                new Thread(StartBackgroundJob) { IsBackground = true }.Start();
            }
            if (!weighParams.DordadorReUploading && sysOptions.DordadorReUpload)
            {
                new Thread(StopBackgroundJob) { IsBackground = true }.Start();
            }
            if (!weighParams.ZhReUploading && sysOptions.ZhuhaiUpLoadData)
            {
                new Thread(ReloadSettings) { IsBackground = true }.Start();
            }
        }

        // Every 100 calls, platform re-upload starts on a background thread when the platform list
        // contains the resource value, uploads are enabled and no re-upload is in progress.
        if (sysOptions.CzUploadPlatform.Contains(StringResources.Get(1031747700)) && ChannelIndex % 100 == 0 && !weighParams.ReUploading && sysOptions.IsUpLoadData)
        {
            new Thread(DelegateCache.Instance.ReUploadPlatformData) { IsBackground = true }.Start();
        }

        // After 36000 calls, free space is checked against 1024 MB, and then ChannelIndex goes
        // back to 0. The reset happens even when a check throws, because the catch only logs.
        if (ChannelIndex > 36000)
        {
            try
            {
                long minimumFreeMb = 1024L;
                string pictureRoot = Path.GetPathRoot(sysOptions.PicturePath);
                string videoRoot = Path.GetPathRoot(sysOptions.VideoPath);
                // When pictures and video share a drive root, one check covers both. Otherwise all
                // four configured paths (pictures, video and the EF pair) are checked, each
                // logging its own message.
                if (pictureRoot == videoRoot)
                {
                    if (GetDriveFreeSpaceMb(Path.GetPathRoot(sysOptions.PicturePath)) < minimumFreeMb)
                    {
                        logger.Trace(StringResources.Get(1031574290));
                    }
                }
                else
                {
                    if (GetDriveFreeSpaceMb(Path.GetPathRoot(sysOptions.PicturePath)) < minimumFreeMb)
                    {
                        logger.Trace(StringResources.Get(1031574499));
                    }
                    if (GetDriveFreeSpaceMb(Path.GetPathRoot(sysOptions.VideoPath)) < minimumFreeMb)
                    {
                        logger.Trace(StringResources.Get(1031574458));
                    }
                    if (GetDriveFreeSpaceMb(Path.GetPathRoot(sysOptions.EFPicturePath)) < minimumFreeMb)
                    {
                        logger.Trace(StringResources.Get(1031574499));
                    }
                    if (GetDriveFreeSpaceMb(Path.GetPathRoot(sysOptions.EFVideoPath)) < minimumFreeMb)
                    {
                        logger.Trace(StringResources.Get(1031574458));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringResources.Get(1031574421) + ex);
            }
            ChannelIndex = 0;
        }

        if (sysOptions.AutoRoot)
        {
            DateTime now = DateTime.Now;
            // With AutoRoot on, lastResetTime2 is moved to now at most once per second; it is not
            // used elsewhere in this method.
            if (now.AddSeconds(-1d) > lastResetTime2)
            {
                lastResetTime2 = now;
            }
        }
    }

    [Aop]
    private void RefreshAnalysis(int Scale)
    {
        try
        {
            LogManager.GetLogger("ScheduleJob");
            float item;
            float flt;
            Weighbridge.Weighbridge weighbridge;
            ActivityTracker filterdata;
            switch (Scale)
            {
                case 2:
                    item = weighParams.Morethan2;
                    flt = weighParams.Oscillation2;
                    weighbridge = weighbridgeTwo;
                    filterdata = axleTracker;
                    break;
                case 3:
                    item = weighParams.Morethan3;
                    flt = weighParams.Oscillation3;
                    weighbridge = weighbridgeThree;
                    filterdata = weightTracker;
                    break;
                case 4:
                    item = weighParams.Morethan4;
                    flt = weighParams.Oscillation4;
                    weighbridge = weighbridgeFour;
                    filterdata = cardTracker;
                    break;
                default:
                    item = weighParams.Morethan1;
                    flt = weighParams.Oscillation1;
                    weighbridge = weighbridgeOne;
                    filterdata = plateTracker;
                    break;
            }
            if (filterdata == null)
            {
                filterdata = new ActivityTracker();
            }
            filterdata.ProcessReading(weighbridge, item, flt);
            if (filterdata.GetACount() < 12)
            {
                return;
            }
            filterdata.fclearzeroindex(filterdata.GetSum());
            if (filterdata.GetACount_() <= item)
            {
                filterdata.fclearzeroindex(filterdata.GetSum_());
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("\u8bb0\u5f55\u65e5\u5fd7\u5931\u8d25\uff1a" + ex.Message);
        }
    }

    /// <summary>
    /// Returns an empty string when the session or its GetMene result is null, otherwise that
    /// result's CarNumber. GetMene is called a second time for the read, so it must return the same
    /// object both times.
    /// </summary>
    private string GetCarNumber(WeighingSession order)
    {
        string text = string.Empty;
        if (order == null || order.GetMene() == null)
        {
            text = string.Empty;
        }
        else
        {
            text = order.GetMene().CarNumber;
        }
        return text;
    }
}
