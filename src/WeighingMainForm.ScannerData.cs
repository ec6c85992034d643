/*
 * Turns raw bytes from a scanner or weighing socket into text and acts on it. The text can be a
 * JSON QR payment request that prints a payment receipt, a stored weighing record, an 18-character
 * pay code, an S-prefixed QR code, or a JSON vehicle plan that fills the weighing form after
 * station-specific checks. ReceiveFromSocket loops on a socket, feeds each read into
 * ProcessReceivedData and rebuilds the connection from stored port settings when the peer closes.
 * The speech helpers share PendingPackets: LedSpeak queues one voice frame per LED device, and
 * SendLedVoiceFrames later takes one frame and sends it through camera serial channels and the
 * PLC. The template helpers replace control-named tokens with current form values before messages
 * are spoken or queued.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    ///  串口数据处理委托
    /// </summary>
    /// <param name="recBuff"></param>
    /// <param name="recLength">接收的字节长度</param>
    private void ProcessReceivedData(byte[] recBuff, int recLength, int MeterAddr)
    {
        // The permission set follows the weighbridge the user clicked; any value other than 2, 3
        // or 4 keeps StatusFlags.
        Dictionary<string, bool> MultipliDictionary = StatusFlags;
        switch (weighParams.Weighbridge_Clicked)
        {
            case 1:
                MultipliDictionary = StatusFlags;
                break;
            case 2:
                MultipliDictionary = BridgeTwoPermissions;
                break;
            case 3:
                MultipliDictionary = BridgeThreePermissions;
                break;
            case 4:
                MultipliDictionary = BridgeFourPermissions;
                break;
        }
        // Only the first recLength bytes are used, since the buffer can be larger than the read.
        // For example, bytes 0x41 0x42 with recLength 2 become "41 42" before StaticClass.UnHex
        // turns them back into text.
        string txt = BitConverter.ToString(recBuff.Take(recLength).ToArray()).Replace('-', ' ');

        LogHelper.Trace("原始数据:" + txt);
        var data = StaticClass.UnHex(txt, StringResources.gwx(1031793228));

        // Echoes the decoded text to the device settings form for this meter address, before any
        // handler can return early.
        DeviceSettingsForm.LogToOpenForm(MeterAddr, data);

        LogHelper.Trace("串口转为字符串:" + data);
        // Sets a resource-named flag in the chosen permission set on every received payload,
        // whether or not a handler below accepts it.
        MultipliDictionary[StringResources.gwx(1031738498)] = true;

        // Only data that opens a JSON object is tried as a QR payment, since TryHandleQrPayment
        // parses it as JSON.
        if (data.Trim().StartsWith("{"))
        {
            // If the JSON is a recognised weighing-record QR code, the receipt is printed and
            // nothing else runs. Invalid JSON makes JObject.Parse throw, and ProcessReceivedData
            // does not catch it.
            if (TryHandleQrPayment(data))
            {
                return;
            }
        }

        // A payload that LoadWeighingRecord accepts ends the processing here.
        if (LoadWeighingRecord(data))
        {
            return;
        }

        // The checks below index into data and use CarContextOne, so an empty payload or missing
        // car context stops here.
        if (string.IsNullOrEmpty(data) || CarContextOne == null)
        {
            return;
        }

        if (sysOptions.PaymentEnabled)
        {
            // data is known to be non-empty here. Carriage returns are stripped and the first
            // '|'-separated field is taken. For example, an 18-character code followed by "|x"
            // yields that 18-character code.
            string[] fields = data?.Replace("\r", "").Split('|');
            // A pay code is only accepted while no payment is in progress.
            if (fields.Length != 0 && fields[0].Length == 18 && paymentProcess.PaymentStatus == PaymentStatusEnum.Closed)
            {
                paymentProcess.ReceivePayCode(fields[0]);
                if (paymentProcess.PaymentStatus == PaymentStatusEnum.Paying)
                {
                    // ReceivePayCode may move the status to Paying; only then is the held
                    // PayingWeight charged.
                    ProcessWeightPayment(paymentProcess.PayingWeight, true);
                }
            }
        }
        LogHelper.Trace($"串口转化完成为:{LicenseManage.Encode(data)}");
        //处理二维码数据
        if (data.Substring(0, 1) == "S" && data.Length == 18)
        {
            // The QR text is copied into the car number box and into the current car data when
            // those exist. The JSON step below still runs.
            if (contentPanel2.Controls.Find("txt_CarNumber", false).Length > 0)
            {
                SetControlProperty(contentPanel2.Controls.Find("txt_CarNumber", false)[0], "Text", data);
            }

            if (CarContextOne.GetData() != null)
            {
                CarContextOne.GetData().QRcode = data;
            }
        }

        LogHelper.Debug("处理二维码数据:{0}", data);

        SydaDor.Entity.QRCodeWeightModel entity = ConvertHelper.DeserializeJsonToObject<SydaDor.Entity.QRCodeWeightModel>(data);
        //如果串口没转化为功能数据则不处理下面的代码防止产生空值、异常信息
        if (entity != null)
        {
            //赋值表单字段
            if (ActiveCarSlot <= 0 || CarContextOne.GetData() == null)
            {
                // A new CarInfo is set when no slot above zero is active or the context has no
                // data, so the field writes below have a target.
                CarContextOne.SetData(new CarInfo());
                CarContextOne.GetData().Ip = StringResources.gwx(1031709718);
            }

            //粉料站 独立把物流信息、车辆计划、时间等查询

            if (sysOptions.CzUploadPlatform.Contains("恒兴粉料站"))
            {

                // For this station only ComboBox controls are filled. The key is the control name
                // without "txt_", for example txt_Trader becomes Trader and takes the consigner
                // value.
                foreach (Control c in contentPanel2.Controls)
                {
                    if (c is ComboBox)
                    {
                        string key = c.Name.Replace("txt_", string.Empty);
                        string value = string.Empty;
                        bool tf = true;

                        switch (key)
                        {
                            case "CarNumber":
                                value = entity.carNumber;
                                break;
                            case "Trader":
                                value = entity.consigner;
                                break;
                            case "Receiver":
                                value = entity.consignee;
                                break;
                            case "Products":
                                value = entity.variety;
                                break;
                            case "Specifications":
                                value = entity.specification;
                                break;
                            case "Extend1":
                                value = entity.memo1;
                                break;
                            case "Extend2":
                                value = entity.memo2;
                                break;
                            case "Extend3":
                                value = entity.memo3;
                                break;
                            case "Extend4":
                                value = entity.memo4;
                                break;
                            case "Extend5":
                                value = entity.memo5;
                                break;
                            case "Extend6":
                                value = entity.memo6;
                                break;
                            case "Extend7":
                                value = entity.memo7;
                                break;
                            case "Extend8":
                                value = entity.memo8;
                                break;
                            case "Extend9":
                                value = entity.memo9;
                                break;
                            case "Extend11":
                                value = entity.memo11;
                                break;
                            case "Extend10":
                                value = entity.memo10;
                                break;
                            case "car_plan_id":
                                value = entity.id;
                                break;
                            default:
                                // For this one resource-named key the value defaults to "S". If
                                // memo1 does not contain a resource-held marker, a preset looked
                                // up by memo1 supplies Field7 as a decimal, with 1 used when
                                // Field7 does not parse.
                                if (key == StringResources.gwx(1031730937))
                                {
                                    value = "S";
                                    string memo = entity.memo1;
                                    if (memo.IndexOf(StringResources.gwx(1031703283)) == -1)
                                    {
                                        PresetInfoEntity preset = billPresetService.GetModel(StringResources.gwx(1031730698), memo);
                                        if (preset != null)
                                        {
                                            value = Utils.StrToDecimal(preset.Field7, decimal.One).ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    // Controls whose key has no mapping are left untouched.
                                    tf = false;
                                }
                                break;
                        }
                        // Only empty boxes are filled, so values the operator already chose are
                        // kept.
                        if (tf && GetControlProperty(c, "Text") == string.Empty)
                        {
                            SetControlProperty(c, "Text", value);
                        }

                    }
                }
            }
            else
            {
                //验证车辆计划是否已使用或者过期
                int car_serial = BaseTypeExt.ToInt32(entity.id);
                // A weight record that already uses this plan id shows the blocked notice.
                var weight = weight_informationBLL.Instance.Get(a => a.car_serial == entity.id);
                if (weight != null)
                {
                    ShowCarBlockedNotice();
                }

                // The id is compared after an int round trip, so "0012" is matched as "12".
                var model = car_planBLL.Instance.Get(a => a.id == car_serial.ToString());
                if (model != null)
                {
                    if (model.is_used == 1)
                    {
                        ShowCarBlockedNotice();
                    }
                }

                //判断时间
                DateTime EndTime = Utils.StrToDateTime(entity.expireTime);
                // memo10 carries the time the plan was sent.
                DateTime UploadTime = Utils.StrToDateTime(entity.memo10);
                DateTime NowTime = DateTime.Now;

                //判断车辆发送时间
                if (UploadTime > NowTime)
                {
                    string msg3 = "队列时间大于服务器时间";
                    messageQueue.Enqueue(msg3);
                    lastAlarmTime = DateTime.Now;
                    ShowMsg(msg3);
                    return;
                }
                if (EndTime < NowTime)
                {
                    string msg2 = "车辆计划已过期，无法使用";
                    messageQueue.Enqueue(msg2);
                    lastAlarmTime = DateTime.Now;
                    ShowMsg(msg2);
                    return;
                }
            }

            //超载二次称重违规
            if (sysOptions.IsOverloadReweighing)
            {
                // With overload reweighing on, a separation station accepts only memo7 equal to
                // "Memo7", and other stations accept only "Memo7二".
                if (sysOptions.IsSeparationStation && entity.memo7 != "Memo7")
                {
                    string msg1 = "车辆非二次称重";
                    LedDisplay("欢迎光临", "请【　】停车", "Memo7", string.Empty);
                    messageQueue.Enqueue(msg1);
                    lastAlarmTime = DateTime.Now;
                    ShowMsg(msg1);
                    return;
                }
                else if (!sysOptions.IsSeparationStation && entity.memo7 != "Memo7二")
                {
                    string msg1 = "车辆非一次称重";
                    LedDisplay("欢迎光临", "请【　】停车", "Memo7二", "Memo7一");
                    messageQueue.Enqueue(msg1);
                    lastAlarmTime = DateTime.Now;
                    ShowMsg(msg1);
                    return;
                }
            }

            // Every public instance property of the plan is copied to a matching txt_ control.
            // OfficeId is mapped onto the car number box.
            foreach (var p in entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                string key = p.Name == "OfficeId" ? "CarNumber" : p.Name;
                string value = p.GetValue(entity) == null ? string.Empty : p.GetValue(entity).ToString();

                if (contentPanel2.Controls.Find("txt_" + key, false).Length > 0)
                {
                    if (key == "CarNumber" && !string.IsNullOrEmpty(value))
                    {
                        // A non-empty car number is also stored in the car data, not only shown on
                        // screen.
                        CarContextOne.GetData().CarNumber = value;
                    }
                    SetControlProperty(contentPanel2.Controls.Find("txt_" + key, false)[0], "Text", value);
                }
                //过磅排队
                else if (key == "Custom1")
                {
                    // Custom1 holds the queue position. TryParse leaves front at 0 when the text
                    // is not a number, and UpdateModeRadio runs later on the UI thread through
                    // BeginInvoke.
                    int.TryParse(value, out int front);
                    BeginInvoke(new Action<int>(UpdateModeRadio), front);
                }
            }
            // The flag is raised only after a plan has filled the form.
            isCalibrating = true;

            //自动放灰
            if (ActiveCarSlot == 2 && ConfirmButton.Enabled)
            {
                // In slot 2 with confirm available, the confirm is marked pending and the gate is
                // asked to open without operator action.
                isAutoConfirmPending = true;
                RequestGateOpen();
            }
        }
    }

    /// <summary>
    /// Shows the plan-blocked message on screen, on the LED board and in the message queue, and
    /// stamps lastAlarmTime. The caller decides whether to stop.
    /// </summary>
    private void ShowCarBlockedNotice()
    {
        string msg2 = "车辆计划无法使用";
        LedDisplay(StringResources.gwx(1031738091), "欢迎光临", StringResources.gwx(1031738072), StringResources.gwx(1031738071));
        messageQueue.Enqueue(msg2);
        lastAlarmTime = DateTime.Now;
        ShowMsg(msg2);
    }

    /// <summary>
    /// Returns true only when the JSON has both the type and content properties and the type maps
    /// to WeighingRecord. The other cases return false so the caller can try its other handlers.
    /// </summary>
    private bool TryHandleQrPayment(string data)
    {
        JObject json = JObject.Parse(data);
        string typeKey = StringResources.gwx(1031738052);
        string contentKey = StringResources.gwx(1031702158);
        if (json.Property(typeKey) != null && json.Property(contentKey) != null)
        {
            QRCodeType codeType = EnumHelper.GetEnumModel<QRCodeType>(json[typeKey].ToString());
            string content = json[contentKey].ToString();
            if (codeType == QRCodeType.WeighingRecord)
            {
                // The bracket characters are cleared from the content before it is deserialized as
                // a single WeighingRecord.
                WeighingRecord record = JsonConvert.DeserializeObject<WeighingRecord>(Weighing.Comm.CommonHelper.ClearChars(content, new char[] { '[' }, new char[] { ']' }));
                // Downloaded weight data is refreshed before the local lookup by serial number.
                downloadData.WeightInfoThread();
                weight_informationEntity info = weight_informationBLL.Instance.Get(a => a.serial_number == record.serialNumber);
                if (info != null)
                {
                    string grossTime = info.gross_weight_time;
                    string tareTime = info.tare_weight_time;
                    string firstTime = info.first_weighing_time;
                    string secondTime = info.second_weighing_time;
                    decimal firstWeight = default(decimal);
                    decimal secondWeight = default(decimal);
                    // Only one branch of this chain sets a weight, so the other stays 0. A gross
                    // time equal to the first weighing time gives firstWeight; a match on the
                    // second time gives secondWeight.
                    if (grossTime == firstTime && !string.IsNullOrEmpty(firstTime))
                    {
                        firstWeight = BaseTypeExt.ToDecimal(info.gross_weight);
                    }
                    else if (tareTime == firstTime && !string.IsNullOrEmpty(firstTime))
                    {
                        firstWeight = BaseTypeExt.ToDecimal(info.tare_weight);
                    }
                    else if (grossTime == secondTime && !string.IsNullOrEmpty(secondTime))
                    {
                        secondWeight = BaseTypeExt.ToDecimal(info.gross_weight);
                    }
                    else if (tareTime == secondTime && !string.IsNullOrEmpty(secondTime))
                    {
                        secondWeight = BaseTypeExt.ToDecimal(info.tare_weight);
                    }
                    // Because one of the two weights is 0, the charged weight is the one that was
                    // set. For example, firstWeight 40 and secondWeight 0 gives 40; firstWeight 0
                    // and secondWeight 35 gives 35 - 0 = 35; neither set gives 0. weighingTimes is
                    // 2 when a second weighing time exists.
                    PaymentReportPrinter.PrintPayment(new PaymentPrintModel
                    {
                        carNumber = info.car_number,
                        chargedWeight = firstWeight > secondWeight ? firstWeight : secondWeight - firstWeight,
                        firstWeight = firstWeight,
                        receipts = BaseTypeExt.ToDecimal(info.money),
                        stationId = info.stationid,
                        weighingTime = info.weighing_time,
                        weighingTimes = !info.second_weighing_time.IsEmpty() ? 2 : 1,
                        weight = secondWeight
                    });
                }
                else
                {
                    // No stored record: the resource message is shown and also queued after its
                    // tokens are filled.
                    ShowMsg(StringResources.gwx(1031738033));
                    messageQueue.Enqueue(FillTemplate(StringResources.gwx(1031738033)));
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Runs as a blocking receive loop until the connection is found closed. It then rebuilds the
    /// connection and exits, so a new loop must be started for the new socket.
    /// </summary>
    private void ReceiveFromSocket(ref Socket socket)
    {
        while (true)
        {
            // A fresh buffer of the socket's receive size is allocated for each read.
            byte[] buffer = new byte[socket.ReceiveBufferSize];
            int received = 0;
            try
            {
                received = socket.Receive(buffer);
                if (received == 0)
                {
                    // A zero-byte read combined with a readable poll, where the timeout is 1000
                    // microseconds, or a lost connection is treated as a closed peer.
                    if (socket.Poll(1000, SelectMode.SelectRead) || !socket.Connected)
                    {
                        ReconnectSocket(socket);
                        break;
                    }
                }
                // DeviceSocket is reported as meter 1 and any other socket as meter 2.
                int meterAddr = socket.Equals(DeviceSocket) ? 1 : 2;
                ProcessReceivedData(buffer, received, meterAddr);
            }
            catch (Exception ex)
            {
                // Exceptions from receiving or processing end the loop only when the socket is
                // closed. Otherwise they are dropped and the loop continues.
                if (socket.Poll(1000, SelectMode.SelectRead) || !socket.Connected)
                {
                    if (sysOptions.IsWriteComLog)
                    {
                        Logger logger = LogManager.GetLogger(StringResources.gwx(1031709869));
                        logger.Trace(StringResources.gwx(1031792928) + ex?.ToString() + StringResources.gwx(1031792925));
                    }
                    ReconnectSocket(socket);
                    break;
                }
            }
            // Pauses 100 ms between reads.
            Thread.Sleep(100);
        }

        // Reloads the net port settings and selects the rows for whichever socket failed, then
        // lets ApplySocketConfig rebuild that connection.
        void ReconnectSocket(Socket current)
        {
            DataTable table = NetPortBLL.Instance.GetDataTable(StringResources.gwx(1031793016));
            string filter = current.Equals(DeviceSocket) ? StringResources.gwx(1031738020) : StringResources.gwx(1031738004);
            DataRow[] rows = table.Select(filter);
            ApplySocketConfig(rows);
        }
    }

    private void SendToMainForm(string progressText)
    {
        // Progress text is forwarded only after RunMainForm has set the controller.
        if (GetController() != null)
        {
            GetController().AdvanceProgress(progressText);
        }
    }

    private void RunMainForm()
    {
        SetController(new SplashForm());
        // Application.Run blocks this thread in the splash form's message loop until that form
        // closes.
        Application.Run(GetController());
    }

    public void Speak(string text)
    {
        // Voice frames are queued for the LED devices first, then the text is spoken on this
        // machine.
        LedSpeak(text);
        SpeakMessage(text);
    }

    /// <summary>
    /// Sends at most one queued frame per call, so it must be called repeatedly to drain what
    /// LedSpeak queued.
    /// </summary>
    public void SendLedVoiceFrames()
    {
        if (PendingPackets.Count > 0)
        {
            byte[] frame = PendingPackets.Dequeue();
            if (frame == null)
            {
                return;
            }
            string voiceModel = StringResources.gwx(1031675271);
            string voiceModelAlt = StringResources.gwx(1031674971);
            string serialKey = StringResources.gwx(1031675274);
            string rs232Key = StringResources.gwx(1031674990);
            // The frame is sent to every matching channel and PLC port once for each LED device of
            // one of the two voice models. No device is used while LED speech is off.
            foreach (Device_LedEntity led in ledDevices)
            {
                if (!sysOptions.LEDSpeakEnable)
                {
                    continue;
                }
                if (led.F_Model != voiceModel && led.F_Model != voiceModelAlt)
                {
                    continue;
                }
                // Both camera channels are checked, and a frame goes out on the serial or RS232
                // passthrough only when the channel's setting names a voice model and its handle
                // is open.
                for (int channel = 0; channel < 2; channel++)
                {
                    if (ChannelSettings[channel][serialKey] == voiceModel || ChannelSettings[channel][serialKey] == voiceModelAlt)
                    {
                        if (deviceHandles[channel] != IntPtr.Zero)
                        {
                            ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[channel], frame, (uint)frame.Length);
                        }
                    }
                    if (ChannelSettings[channel][rs232Key] == voiceModel || ChannelSettings[channel][rs232Key] == voiceModelAlt)
                    {
                        if (deviceHandles[channel] != IntPtr.Zero)
                        {
                            ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[channel], frame, (uint)frame.Length);
                        }
                    }
                }
                if (PlcClient != null)
                {
                    // A port number of -1 means the PLC has no port for that model.
                    int port = PlcClient.GetSerialPort(voiceModel);
                    int portAlt = PlcClient.GetSerialPort(voiceModelAlt);
                    if (port > -1)
                    {
                        PlcClient.PenetrateSend(port, frame);
                    }
                    if (portAlt > -1)
                    {
                        PlcClient.PenetrateSend(portAlt, frame);
                    }
                }
            }
        }
    }

    public void SpeakMessage(string text)
    {
        // Every path, including empty text, disabled speech, success and failure, clears
        // IsBarrierOpen.
        if (string.IsNullOrEmpty(text))
        {
            IsBarrierOpen = false;
            return;
        }
        if (!sysOptions.SpeakEnable)
        {
            IsBarrierOpen = false;
            return;
        }
        try
        {
            if (sysOptions.CobranetUdpServerEnable)
            {
                SendCobranetUdp(text);
            }
            else
            {
                // Local speech uses the configured rate at full volume. Speech errors are logged
                // and not rethrown.
                VoiceSpeaker.Rate = sysOptions.SpeakRate;
                VoiceSpeaker.Volume = 100;
                VoiceSpeaker.Speak(text);
            }
        }
        catch (Exception ex)
        {
            LogManager.GetLogger(StringResources.gwx(1031709473)).Error(StringResources.gwx(1031737988) + ex.Message);
        }
        finally
        {
            IsBarrierOpen = false;
        }
    }

    private void SendCobranetUdp(string text)
    {
    }

    public string ConvertDigitsToChinese(string text)
    {
        // Each digit becomes its Chinese reading, with '1' read as 幺. For example, "123" becomes
        // "幺二三".
        return text.Replace('1', '幺').Replace('2', '二').Replace('3', '三').Replace('4', '四').Replace('5', '五').Replace('6', '六').Replace('7', '七').Replace('8', '八').Replace('9', '九').Replace('0', '零');
    }

    /// <summary>
    /// Puts the Chinese-read number into the resource placeholder, then fills the control tokens
    /// through FillTemplate.
    /// </summary>
    public string FillChineseTemplate(string number, string template)
    {
        string result = template;
        string placeholder = StringResources.gwx(1031737707);
        if (result.IndexOf(placeholder) > -1)
        {
            result = result.Replace(placeholder, ConvertDigitsToChinese(number));
        }
        return FillTemplate(result);
    }

    public string FillTemplate(string template)
    {
        string result = template;
        float firstWeight = 0f;
        float secondWeight = 0f;
        string open = StringResources.gwx(1031712603);
        string close = StringResources.gwx(1031712595);
        // One control is skipped entirely. Two named controls also supply the first and second
        // weights used for the current-weight token.
        foreach (Control control in contentPanel2.Controls)
        {
            if (control.Name == StringResources.gwx(1031676983))
            {
                continue;
            }
            if (control.Name == StringResources.gwx(1031674055))
            {
                firstWeight = Utils.StrToFloat(GetControlProperty(control, "Text"), 0f);
            }
            else if (control.Name == StringResources.gwx(1031674081))
            {
                secondWeight = Utils.StrToFloat(GetControlProperty(control, "Text"), 0f);
            }
            string key = control.Name.Replace("txt_", string.Empty);
            // Each token is the open marker, the control name without "txt_" and the close marker.
            // It is replaced with that control's current text.
            if (result.IndexOf(open + key + close) > -1)
            {
                result = result.Replace(open + key + close, GetControlProperty(control, "Text"));
            }
        }
        string weightKey = StringResources.gwx(1031785224);
        if (result.Contains(weightKey))
        {
            // The current weight comes from both weights and currentWeightOffset, replaced at the
            // bracketed weight token.
            float currentWeight = Utils.GetCurrentWeight(firstWeight, secondWeight, currentWeightOffset);
            result = result.Replace(open + weightKey + close, currentWeight.ToString());
        }
        return result;
    }

    /// <summary>
    /// Same placeholder step as FillChineseTemplate, followed by FillTemplateValues.
    /// </summary>
    public string FillNumericTemplate(string number, string template)
    {
        string result = template;
        string placeholder = StringResources.gwx(1031737707);
        if (result.IndexOf(placeholder) > -1)
        {
            result = result.Replace(placeholder, ConvertDigitsToChinese(number));
        }
        return FillTemplateValues(result);
    }

    public string FillTemplateValues(string template)
    {
        string result = template;
        float firstWeight = 0f;
        float secondWeight = 0f;
        string open = StringResources.gwx(1031712603);
        string close = StringResources.gwx(1031712595);
        // Runs the same control scan as FillTemplate but skips no control.
        foreach (Control control in contentPanel2.Controls)
        {
            if (control.Name == StringResources.gwx(1031674055))
            {
                firstWeight = Utils.StrToFloat(GetControlProperty(control, "Text"), 0f);
            }
            else if (control.Name == StringResources.gwx(1031674081))
            {
                secondWeight = Utils.StrToFloat(GetControlProperty(control, "Text"), 0f);
            }
            string key = control.Name.Replace("txt_", string.Empty);
            if (result.IndexOf(open + key + close) > -1)
            {
                result = result.Replace(key, GetControlProperty(control, "Text"));
            }
        }
        string weightKey = StringResources.gwx(1031785224);
        if (result.Contains(weightKey))
        {
            float currentWeight = Utils.GetCurrentWeight(firstWeight, secondWeight, currentWeightOffset);
            result = result.Replace(open + weightKey + close, currentWeight.ToString());
        }
        return result;
    }

    /// <summary>
    /// Queues one frame per LED device while LED speech is on. The configured model chooses the
    /// encoder, and the second model also takes each device's IsCustomized setting.
    /// </summary>
    public void LedSpeak(string text)
    {
        if (sysOptions.LEDSpeakEnable)
        {
            foreach (Device_LedEntity led in ledDevices)
            {
                byte[] frame;
                string model = sysOptions.LEDSpeakModel;
                if (model == StringResources.gwx(1031675271))
                {
                    frame = LedDll.GetvoiceStr(text);
                }
                else if (model == StringResources.gwx(1031674971))
                {
                    frame = LedDll.GetvoiceStr_KD8000(text, led.IsCustomized);
                }
                else
                {
                    frame = LedDll.GetvoiceStr(text);
                }
                if (frame != null)
                {
                    PendingPackets.Enqueue(frame);
                }
            }
        }
    }

    /// <summary>
    /// Shows, speaks and displays a message at most once per intervalSeconds while pound type 6 is
    /// selected. Otherwise it shows every time. Missing LED lines are blank, and line one falls
    /// back to the message.
    /// </summary>
    private void ShowMessageThrottled(string message, int intervalSeconds, string[] ledLines)
    {
        string line1 = ledLines.Length != 0 ? ledLines[0] : message;
        string line2 = ledLines.Length > 1 ? ledLines[1] : string.Empty;
        string line3 = ledLines.Length > 2 ? ledLines[2] : string.Empty;
        string line4 = ledLines.Length > 3 ? ledLines[3] : string.Empty;
        DateTime now = DateTime.Now;
        // For example, with intervalSeconds 5, a message 3 seconds after lastResetTime is dropped,
        // and one 6 seconds after is shown and resets the timer.
        if (now.AddSeconds(-intervalSeconds) > lastResetTime || !IsPoundType6Selected())
        {
            ShowMsg(message);
            LedSpeak(message);
            LedDisplay(line1, line2, line3, line4);
            lastResetTime = now;
        }
    }
}
