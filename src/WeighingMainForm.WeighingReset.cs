/*
 * Resets the form's per-vehicle weighing state and supports the steps around that reset. It builds
 * row filters from a one-row column-settings table, runs rate-limited infrared and external-save
 * checks, sets up sockets for the weight and PLC links, and loads a stored record into the
 * display. LoadColumnSettings stores the table in RecordTable, which BuildColumnFilter then reads,
 * so it has to run first. ResetWeighingState clears hardware channels, session car info and flags,
 * and resets the caller's own counters through ref parameters. CheckInfraredAlarm and
 * HandleExternalSave share lastAlarmTime, so a message from one can hold back the other inside its
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NLog;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// Loads the settings table, registers its column names in columnFlags, and grows up to five
    /// filter strings from markers found in the table's first row.
    /// </summary>
    public void LoadColumnSettings(string settingId, Dictionary<string, bool> columnFlags, ref string[] filters)
    {
        string sql = "select * from *** where ***=" + settingId;
        DataTable dataTable = SystemSettingsBLL.Instance.GetDataTable(sql, new object[0]);
        // With no rows it only logs, so RecordTable, columnFlags and every filter keep their
        // previous values.
        if (dataTable.Rows.Count < 1)
        {
            LogHelper.Error("Read failed: " + sql);
        }
        else
        {
            this.RecordTable = dataTable;
            // Row 0 serves as the settings row. Each column's cell there is searched for five
            // markers, and each marker found extends filters slots 0 to 4. The filters array must
            // therefore hold at least five strings, and a slot that is used must not be null,
            // because BuildColumnFilter calls IndexOf on it.
            for (int i = 0; i < this.RecordTable.Columns.Count; i++)
            {
                // Columns missing from columnFlags are added as false, and flags already present
                // keep their values.
                if (!columnFlags.ContainsKey(this.RecordTable.Columns[i].ColumnName))
                {
                    columnFlags.Add(this.RecordTable.Columns[i].ColumnName, false);
                }
                // IndexOf is a plain substring search, so a cell holding ITEM12 also counts as
                // ITEM1 here. The tag handed on is the three characters starting where the marker
                // was found.
                int tagIndex = this.RecordTable.Rows[0][i].ToString().IndexOf("ITEM1");
                if (tagIndex > -1)
                {
                    string tag = this.RecordTable.Rows[0][i].ToString().Substring(tagIndex, 3);
                    filters[0] = this.BuildColumnFilter(tag, ref filters[0]);
                }
                tagIndex = this.RecordTable.Rows[0][i].ToString().IndexOf("ITEM2");
                if (tagIndex > -1)
                {
                    string tag = this.RecordTable.Rows[0][i].ToString().Substring(tagIndex, 3);
                    filters[1] = this.BuildColumnFilter(tag, ref filters[1]);
                }
                tagIndex = this.RecordTable.Rows[0][i].ToString().IndexOf("ITEM3");
                if (tagIndex > -1)
                {
                    string tag = this.RecordTable.Rows[0][i].ToString().Substring(tagIndex, 3);
                    filters[2] = this.BuildColumnFilter(tag, ref filters[2]);
                }
                tagIndex = this.RecordTable.Rows[0][i].ToString().IndexOf("ITEM4");
                if (tagIndex > -1)
                {
                    string tag = this.RecordTable.Rows[0][i].ToString().Substring(tagIndex, 3);
                    filters[3] = this.BuildColumnFilter(tag, ref filters[3]);
                }
                tagIndex = this.RecordTable.Rows[0][i].ToString().IndexOf("ITEM5");
                if (tagIndex > -1)
                {
                    string tag = this.RecordTable.Rows[0][i].ToString().Substring(tagIndex, 3);
                    filters[4] = this.BuildColumnFilter(tag, ref filters[4]);
                }
            }
        }
    }

    /// <summary>
    /// Collects the names of columns whose row-0 cell contains tag and appends them to filter as an
    /// OR chain of name='1' tests. It starts with WHERE when filter is empty and joins with AND
    /// otherwise. For example, an empty filter with tagged columns A and B gives WHERE A='1' OR
    /// B='1'. Starting from WHERE C='1', the same columns give WHERE C='1' AND A='1' OR B='1'.
    /// </summary>
    public string BuildColumnFilter(string tag, ref string filter)
    {
        List<string> columnNames = new List<string>();
        for (int i = 0; i < this.RecordTable.Columns.Count; i++)
        {
            if (this.RecordTable.Rows[0][i].ToString().IndexOf(tag) > -1)
            {
                // The scan stops at the first tagged column whose name already appears anywhere in
                // filter and keeps only the names gathered before it. If the first tagged column
                // is already present, nothing is appended, so a repeated call does not add the
                // same group again.
                if (filter.IndexOf(this.RecordTable.Columns[i].ColumnName) > -1)
                {
                    break;
                }
                columnNames.Add(this.RecordTable.Columns[i].ColumnName);
            }
        }
        if (columnNames.Count > 0)
        {
            if (filter == string.Empty)
            {
                filter = "WHERE ";
            }
            else
            {
                filter += " AND ";
            }
            for (int j = 0; j < columnNames.Count; j++)
            {
                if (j == 0)
                {
                    filter += columnNames[j];
                }
                else
                {
                    filter = filter + "='1' OR " + columnNames[j];
                }
            }
            filter += "='1'";
        }
        if (filter.Contains("AND WHERE"))
        {
            filter = filter.Replace("AND WHERE", "WHERE");
        }
        // The result is both written through ref and returned, and LoadColumnSettings assigns it
        // back to the same slot.
        return filter;
    }

    /// <summary>
    /// Resets everything in a fixed order: the scale channels, the session's car info and the
    /// caller's counters first, then output commands chosen by MaxRetries, LED status over the
    /// serial port, the flags and per-bridge messages, and last the peripheral resets.
    /// </summary>
    public void ResetWeighingState(int slaveId, WeighingSession session, ref Queue<string[]> inQueue, ref Queue<string[]> outQueue, ref Stack<List<byte[]>> frameStack, ref int stepIndex, ref int cursor, Dictionary<string, bool> flags)
    {
        this.ResetCustomizer();
        // The plate address is read now because the session's car info is set to null further
        // down, and PlateCarNumber needs the address at the end.
        string ipAddressNoPort = string.Empty;
        if (session != null && session.GetCarInfo() != null)
        {
            ipAddressNoPort = session.GetCarInfo().Ip;
        }
        Logger logger = LogManager.GetLogger("ExitProcessQuery");
        logger.Trace("Start");
        // DefaultPlate becomes the current local time, formatted with year, month and day markers.
        this.DefaultPlate = DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");
        this.lastResetTime = DateTime.MinValue;
        if (this.RawFrames != null && this.RawFrames.Count > 0)
        {
            this.RawFrames.Clear();
        }
        // Discards the top entry, then trims the stack to a single entry if more than one remains.
        // For example, four entries become three after the pop and then one, which is the entry
        // that was second from the top. Two entries become one, and one becomes zero.
        if (frameStack.Count > 0)
        {
            frameStack.Pop();
            if (frameStack.Count > 1)
            {
                Stack<List<byte[]>> stack = new Stack<List<byte[]>>();
                stack.Push(frameStack.Pop());
                frameStack.Clear();
                frameStack.Push(stack.Pop());
            }
        }
        logger.Trace("ExitProcessQuery-->检查重量是否归零");
        // Bridge 1, or a left channel of parser type, zeroes the right channel when either of its
        // states still holds chunks and then syncs the left channel. Bridge 2 does the mirror
        // image. Any other activeBridge value with a non-parser left channel touches neither
        // channel.
        if (this.activeBridge == 1 || this.LeftAxleChannel is ScaleProtocolParser)
        {
            if (this.RightAxleChannel.targetState.ChunkCount > 0U || this.RightAxleChannel.currentState.ChunkCount > 0U)
            {
                logger.Trace("ExitProcessQuery-->地磅对象1重量归零_Weighbridge1.ZeroNoCommit1--data1:" + this.RightAxleChannel.targetState.ChunkCount.ToString() + "--data2:" + this.RightAxleChannel.currentState.ChunkCount.ToString());
                this.RightAxleChannel.ResetStates();
            }
            this.LeftAxleChannel.SyncPendingState();
        }
        else
        {
            if (this.activeBridge == 2)
            {
                if (this.LeftAxleChannel.targetState.ChunkCount > 0U || this.LeftAxleChannel.currentState.ChunkCount > 0U)
                {
                    logger.Trace("ExitProcessQuery-->地磅对象1重量归零_Weighbridge1.ZeroNoCommit1--data1:" + this.LeftAxleChannel.targetState.ChunkCount.ToString() + "--data2:" + this.LeftAxleChannel.currentState.ChunkCount.ToString());
                    this.LeftAxleChannel.ResetStates();
                }
                this.RightAxleChannel.SyncPendingState();
            }
        }
        this.ChannelIndexes.Clear();
        this.ChannelValues.Clear();
        this.ChannelCodes.Clear();
        this.ItemFactors.Clear();
        this.weighParams.sendResult = true;
        this.weighParams.SingleSensorWeight = new float[4];
        logger.Trace("ExitProcessQuery-->开始更新Parameter参数");
        if (session != null)
        {
            // The car number is handed back to the session before the car info is cleared, but
            // only when GetIsSaved() is false. Otherwise it is lost with the car info.
            if (!session.GetIsSaved() && session.GetCarInfo() != null)
            {
                session.SetSavedCarNumber(session.GetCarInfo().CarNumber);
            }
            session.SetCarInfo(null);
        }
        // The caller's cursor and step counter are written through ref, so the caller sees -1 and
        // 0 after return.
        cursor = -1;
        stepIndex = 0;
        logger.Trace("ExitProcessQuery-->开始生成数据包");
        // MaxRetries chooses the output reset. A value of 0 queues one coil write. A value of 1
        // sends flag updates and sets the alarm flags. Values 2 and 3 set the mode flags, but only
        // when CloseGateWhenResetting is on, plus the alarm flags. A value of 4 sets only the
        // alarm flags, and any other value does nothing here.
        switch (this.MaxRetries)
        {
            case 0:
            {
                IOmodule.IOmodule ioModule = new IOmodule.IOmodule();
                // The command is only added to PendingCoilCommands and is not sent from this
                // method.
                this.PendingCoilCommands.Enqueue(ioModule.WriteMultipleCoils(slaveId, 1281, 8, 0, "0X0F"));
                break;
            }
            case 1:
            {
                if (this.sysOptions.CloseGateWhenResetting)
                {
                    this.ApplyFlagsAsync(flags, "ITeM8", "0X0F");
                    this.ApplyFlagsAsync(flags, "ITEM16", "0X0F");
                }
                // ChannelOneTags needs at least five entries. The ITEM14 and ITEM9 updates go out
                // only when slot 4 contains those markers.
                string channelTags = this.ChannelOneTags[4];
                if (channelTags.IndexOf("ITEM14") > -1)
                {
                    this.ApplyFlagsAsync(flags, "ITEM14", "0X05");
                }
                if (channelTags.IndexOf("ITEM9") > -1)
                {
                    this.ApplyFlagsAsync(flags, "ITEM9", "0X05");
                }
                this.ApplyFlagsAsync(flags, "ITEM4", "0X01");
                this.ApplyFlagsAsync(flags, "ITEM6", "0X03");
                this.IsAlarm = true;
                this.IsUnderload = true;
                break;
            }
            case 2:
            case 3:
            {
                if (this.sysOptions.CloseGateWhenResetting)
                {
                    this.IsManualMode = true;
                    this.IsLocked = true;
                }
                this.IsAlarm = true;
                this.IsUnderload = true;
                break;
            }
            case 4:
                this.IsAlarm = true;
                this.IsUnderload = true;
                break;
        }
        object obj = this.syncLock;
        lock (obj)
        {
            this.isBusy2 = true;
        }
        // LED status is written only when the serial port is open. Otherwise, an equipment alarm
        // is uploaded, but only if both alarm options are enabled.
        if (this.EighthSerialPort.IsOpen)
        {
            logger.Trace("ExitProcessQuery-->准备数据准备发送_ComPort.IsOpen");
            this.IsAxleFault = false;
            this.IsAxleReady = false;
            // Each LED device gets a status frame built for its model, with both axle flags
            // already cleared. Models other than the three listed receive nothing.
            foreach (Device_LedEntity device_LedEntity in this.ledDevices)
            {
                string f_Model = device_LedEntity.F_Model;
                if (f_Model == "LED6050")
                {
                    byte[] u = LedDll.UpdateIOStatus(this.IsAxleReady, this.IsAxleFault);
                    this.EighthSerialPort.Write(u, 0, u.Length);
                }
                else
                {
                    if (f_Model == "LED6060")
                    {
                        byte[] i = LedDll.SSUpdateIOStatus(this.IsAxleReady, this.IsAxleFault);
                        this.EighthSerialPort.Write(i, 0, i.Length);
                    }
                    else
                    {
                        if (f_Model == "LED60120")
                        {
                            byte[] i = LedDll.XKUpdateIOStatus(this.IsAxleReady, this.IsAxleFault);
                            this.EighthSerialPort.Write(i, 0, i.Length);
                        }
                    }
                }
            }
        }
        else
        {
            if (this.sysOptions.IsEquipmentAbnormalAlarm && this.sysOptions.WeiXinMessage)
            {
                this.downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, "串口通信异常");
            }
        }
        logger.Trace("ExitProcessQuery-->memSetParameter");
        this.ClearAutoClearCombos();
        this.isQuantityEditable = false;
        this.isAlarmRaised = false;
        // The loop runs over a copy of the keys so that the dictionary is not changed while its
        // own key collection is being enumerated. After it, every flag is false.
        foreach (string key in new List<string>(flags.Keys))
        {
            flags[key] = false;
        }
        // Each bridge block runs when the session is that bridge's car context or when
        // Weighbridge_Clicked names that bridge. A null session can still match through
        // Weighbridge_Clicked, and two blocks can run when the session and the clicked number
        // point at different bridges. A matching bridge gets the translated message, its
        // instrument signal entries and cleared stable values, and its AxleFlags slot is set to
        // false.
        if ((session != null && session.Equals(this.CarContextOne)) || this.weighParams.Weighbridge_Clicked == 1)
        {
            logger.Trace("ExitProcessQuery-->A_1.Equals(EntryCarInfo)设置Parameter1.Message1");
            this.weighParams.Message1 = MultiLanguage.Translate("MSG1032", string.Empty);
            this.weighbridgeOne.InstrumentSignal[0] = "0X02";
            this.weighbridgeOne.InstrumentSignal[2] = this.weighParams.Message1;
            this.weighParams.StableValue1.Clear();
            this.AxleFlags[0] = false;
        }
        if ((session != null && session.Equals(this.CarContextTwo)) || this.weighParams.Weighbridge_Clicked == 2)
        {
            logger.Trace("ExitProcessQuery-->A_1.Equals(EntryCarInfo2)设置Parameter1.Message2");
            this.weighParams.Message2 = MultiLanguage.Translate("MSG1032", string.Empty);
            this.weighbridgeTwo.InstrumentSignal[0] = "0X02";
            this.weighbridgeTwo.InstrumentSignal[2] = this.weighParams.Message2;
            this.weighParams.StableValue2.Clear();
            this.AxleFlags[1] = false;
        }
        if ((session != null && session.Equals(this.CarContextThree)) || this.weighParams.Weighbridge_Clicked == 3)
        {
            logger.Trace("ExitProcessQuery-->A_1.Equals(EntryCarInfo3)设置Parameter1.Message3");
            this.weighParams.Message3 = MultiLanguage.Translate("MSG1032", string.Empty);
            this.weighbridgeThree.InstrumentSignal[0] = "0X02";
            this.weighbridgeThree.InstrumentSignal[2] = this.weighParams.Message3;
            this.weighParams.StableValue3.Clear();
            this.AxleFlags[2] = false;
        }
        if ((session != null && session.Equals(this.CarContextFour)) || this.weighParams.Weighbridge_Clicked == 4)
        {
            logger.Trace("ExitProcessQuery-->A_1.Equals(EntryCarInfo4)设置Parameter1.Message4");
            this.weighParams.Message4 = MultiLanguage.Translate("MSG1032", string.Empty);
            this.weighbridgeFour.InstrumentSignal[0] = "0X02";
            this.weighbridgeFour.InstrumentSignal[2] = this.weighParams.Message4;
            this.weighParams.StableValue4.Clear();
            this.AxleFlags[3] = false;
        }
        this.hasPendingSave = false;
        this.isHoldingWeight = false;
        this.autoPrint = false;
        this.isCalibrating = false;
        this.GateLocked = true;
        this.SetControlProperty(this.leftActionButton, "TextVisible", "False");
        this.SetControlProperty(this.ConfirmButton, "TextVisible", "False");
        // This uses the address captured at the start, because the session no longer has car info
        // at this point.
        if (this.sysOptions.IsReSetPlate && !string.IsNullOrEmpty(ipAddressNoPort))
        {
            PlateUtils.PlateCarNumber(ipAddressNoPort);
        }
        WeighingBuffer.GetInstance().ClearSamples();
        bool paymentEnabled = this.sysOptions.PaymentEnabled;
        // The payment process is reset only when payment is enabled. The goods selector, message
        // queue and current plate are always cleared.
        if (paymentEnabled)
        {
            this.paymentProcess.Reset();
        }
        this.goodsSelector.Reset(false);
        this.messageQueue.Clear();
        this.currentPlateNumber = string.Empty;
        logger.Trace("ExitProcessQuery-->Reset_SystemSign方法调用Finish");
    }

    /// <summary>
    /// Returns true only when the bridge signal check passes, an enabled infrared input (index 6 or
    /// 7) is active, lane is 1 and no auto-confirm is pending. Any other outcome returns false.
    /// </summary>
    public bool CheckInfraredAlarm(Weighbridge.Weighbridge bridge, ref SyncStatus status, int lane, string ledKey)
    {
        bool signalReady = WeighbridgeSignalGate.CheckWeighbridgeSignal(ref status, bridge, 300);
        if (signalReady)
        {
            if ((bridge.DeviceConfiguration[6] && bridge.PlcSignal[6]) || (bridge.DeviceConfiguration[7] && bridge.PlcSignal[7]))
            {
                if (!this.isAutoConfirmPending && lane == 1)
                {
                    DateTime now = DateTime.Now;
                    // The voice alarm is rate-limited to once per five seconds. For example, an
                    // alarm at t=0 with another call at t=3 skips the announcement, while a call
                    // at t=6 announces again.
                    if (now.AddSeconds(-5.0) > this.lastAlarmTime)
                    {
                        if (this.sysOptions.IRAlarmVoice)
                        {
                            string alarmMessage = MultiLanguage.Translate("MSG1134", "MSG1129");
                            this.messageQueue.Enqueue(this.FillTemplate(alarmMessage));
                            this.LedSpeak(alarmMessage);
                            this.LedDisplay(ledKey, alarmMessage, string.Empty, string.Empty);
                        }
                        // The timestamp is updated even when the voice option is off, so the
                        // five-second window still applies.
                        this.lastAlarmTime = now;
                    }
                    LogHelper.Trace(string.Concat(new string[]
                    {
                        "外设压过IO开关: Input7=",
                        bridge.PlcSignal[6].ToString(),
                        ",Input8=",
                        bridge.PlcSignal[7].ToString()
                    }));
                    return true;
                }
            }
            // This is also reached when an input is active but lane is not 1 or auto-confirm is
            // pending, because those cases fall out of the inner if.
            LogHelper.Trace("IsEnableExternalSignalCheck()配置不匹配");
        }
        return false;
    }

    /// <summary>
    /// Decides whether an external signal may save the current weighing, but only when the card
    /// mode radio is checked and IsSaveByExternalSignal is on. Otherwise it returns false and
    /// leaves isFirstSave true.
    /// </summary>
    public bool HandleExternalSave(out bool isFirstSave)
    {
        bool result = false;
        isFirstSave = true;
        bool @checked = this.cardRadio.Checked;
        if (@checked)
        {
            if (this.sysOptions.IsSaveByExternalSignal)
            {
                LogHelper.Trace("进入到外设保存流程 ");
                string saveMessage = string.Empty;
                // Outcomes by case: not yet weighed with no first-save signal gives false; not yet
                // weighed with the first-save signal gives true with isFirstSave true. Already
                // weighed without the second-save signal gives false; already weighed with it
                // gives true with isFirstSave false.
                if (this.weighParams.IsFirstWeight && !this.weighParams.SaveFirstButtonSignal)
                {
                    saveMessage = "未计重不允许保存";
                    result = false;
                }
                else
                {
                    if (this.weighParams.IsFirstWeight && this.weighParams.SaveFirstButtonSignal)
                    {
                        saveMessage = "未计重允许保存";
                        result = true;
                        isFirstSave = true;
                    }
                    else
                    {
                        if (this.weighParams.IsFirstWeight && this.weighParams.SaveSecondButtonSignal)
                        {
                            saveMessage = "未计重允许毛计重";
                            result = false;
                        }
                        else
                        {
                            if (!this.weighParams.IsFirstWeight && !this.weighParams.SaveSecondButtonSignal)
                            {
                                saveMessage = "已计重禁止计重";
                                result = false;
                            }
                            else
                            {
                                if (!this.weighParams.IsFirstWeight && this.weighParams.SaveSecondButtonSignal)
                                {
                                    saveMessage = "已计重允许保存";
                                    result = true;
                                    isFirstSave = false;
                                }
                            }
                        }
                    }
                }
                // Only the message is throttled, to once per ten seconds through the lastAlarmTime
                // field shared with CheckInfraredAlarm. The result is returned on every call.
                DateTime now = DateTime.Now;
                if (now.AddSeconds(-10.0) > this.lastAlarmTime)
                {
                    this.messageQueue.Enqueue(this.FillTemplate(saveMessage));
                    this.lastAlarmTime = now;
                    LogHelper.Trace(saveMessage);
                    this.ShowMsg(saveMessage);
                }
            }
        }
        return result;
    }

    private void OnSocketDataReceived(object sender, AsyncSocketEventArgs e)
    {
        // Data from ControllerServer is tagged as meter 1, and data from any other server, such as
        // DisplayServer, as meter 2.
        int meterAddr = (sender as AsyncSocketTCPServer).Equals(this.ControllerServer) ? 1 : 2;
        this.ProcessReceivedData(e._state.RecvDataBuffer, e.Recv, meterAddr);
    }

    /// <summary>
    /// Only the first row is used, and an empty array does nothing. The weight server type
    /// configures DeviceSocket or ControllerServer, and any other type configures PlcSocket or
    /// DisplayServer. In both cases the existing socket is closed first.
    /// </summary>
    public void ApplySocketConfig(DataRow[] rows)
    {
        if (rows.Length >= 1)
        {
            // bool.Parse throws a FormatException unless the text is True or False (in any letter
            // case), and that exception is not caught here.
            if (bool.Parse(rows[0]["ISENABLE"].ToString()))
            {
                if (rows[0]["SERVERTYPE"].ToString() == "TCP--WeightServer")
                {
                    if (this.DeviceSocket != null)
                    {
                        this.DeviceSocket.Close();
                    }
                    string protocol = rows[0]["PROTOCOL"].ToString();
                    // PROTOCOL TCP_SERVER makes this side connect outward as a client socket.
                    // TCP_CLIENT makes it listen through an AsyncSocketTCPServer. Any other value
                    // returns after the old socket has already been closed.
                    if (!(protocol == "TCP_SERVER"))
                    {
                        if (!(protocol == "TCP_CLIENT"))
                        {
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            this.DeviceSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                            EndPoint endPoint = new IPEndPoint(IPAddress.Parse(rows[0]["IPADRESSS"].ToString()), Convert.ToInt32(rows[0]["PORT"]));
                            this.DeviceSocket.ReceiveTimeout = 5000;
                            this.DeviceSocket.Connect(endPoint);
                            return;
                        }
                        catch
                        {
                            return;
                        }
                        finally
                        {
                            // The finally block starts the ResetCounterA thread whether Connect
                            // succeeds or throws, and the connect error itself is swallowed.
                            Thread thread = new Thread(new ThreadStart(this.ResetCounterA));
                            thread.Start();
                        }
                    }
                    try
                    {
                        // Address or port parsing errors and server start failures are swallowed,
                        // which leaves ControllerServer unset or not started.
                        IPEndPoint iPEndPoint = new IPEndPoint(IPAddress.Parse(rows[0]["IPADRESSS"].ToString()), Convert.ToInt32(rows[0]["PORT"]));
                        this.ControllerServer = new AsyncSocketTCPServer(iPEndPoint);
                        this.ControllerServer.DataReceived += this.OnSocketDataReceived;
                        this.ControllerServer.Start(2);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (this.PlcSocket != null)
                    {
                        this.PlcSocket.Close();
                    }
                    string protocol = rows[0]["PROTOCOL"].ToString();
                    if (!(protocol == "TCP_SERVER"))
                    {
                        if (!(protocol == "TCP_CLIENT"))
                        {
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            // A client socket is created only when the ping succeeds. An
                            // unreachable host returns without a socket, yet the finally block
                            // still starts ResetCounterB.
                            if (LicenseManage.IsPing(rows[0]["IPADRESSS"].ToString()))
                            {
                                this.PlcSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                EndPoint endPoint = new IPEndPoint(IPAddress.Parse(rows[0]["IPADRESSS"].ToString()), Convert.ToInt32(rows[0]["PORT"]));
                                this.PlcSocket.ReceiveTimeout = 5000;
                                this.PlcSocket.Connect(endPoint);
                            }
                            return;
                        }
                        catch
                        {
                            return;
                        }
                        finally
                        {
                            Thread thread2 = new Thread(new ThreadStart(this.ResetCounterB));
                            thread2.Start();
                        }
                    }
                    try
                    {
                        IPEndPoint iPEndPoint2 = new IPEndPoint(IPAddress.Parse(rows[0]["IPADRESSS"].ToString()), Convert.ToInt32(rows[0]["PORT"]));
                        this.DisplayServer = new AsyncSocketTCPServer(iPEndPoint2);
                        this.DisplayServer.DataReceived += this.OnSocketDataReceived;
                        this.DisplayServer.Start(2);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// Looks up a stored record by the number in query and, when a record is found, shows its car
    /// number and requests the gate to open. It returns true whenever the record exists, even if
    /// the display control is missing.
    /// </summary>
    private bool LoadWeighingRecord(string query)
    {
        // The number is whatever remains after the prefix is removed. The prefix ends in a
        // full-width colon, so a plain colon is not stripped.
        string vehicleNumber = query.Replace("WeightInfoDisplayUserControlQuery：", string.Empty);
        weight_informationEntity byNo = weight_informationBLL.Instance.GetModelByNo(vehicleNumber);
        bool recordFound = byNo != null;
        bool result;
        if (recordFound)
        {
            string fieldName = "CarNumber";
            string carNumber = byNo.car_number;
            // A fresh CarInfo, marked with the query source as its Ip, is created only when no
            // slot is active or the first context has no car info. Otherwise, the existing car
            // info is overwritten in place.
            if (this.ActiveCarSlot <= 0 || this.CarContextOne.GetCarInfo() == null)
            {
                this.CarContextOne.SetCarInfo(new CarInfo());
                this.CarContextOne.GetCarInfo().Ip = "WeightInfoDisplayUserControlQuery";
            }
            if (this.contentPanel2.Controls.Find("WeightInfoDisplayUserControl" + fieldName, false).Length > 0)
            {
                // The car number is written to the session only when it is non-empty, but the
                // control text is set to it even when it is empty, and the gate request still
                // follows.
                if (fieldName == "CarNumber" && !string.IsNullOrEmpty(carNumber))
                {
                    this.CarContextOne.GetCarInfo().CarNumber = carNumber;
                }
                this.SetControlProperty(this.contentPanel2.Controls.Find("WeightInfoDisplayUserControl" + fieldName, false)[0], "Text", carNumber);
                this.RequestGateOpen();
            }
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
}
