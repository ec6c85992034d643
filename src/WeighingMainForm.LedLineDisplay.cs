/*
 * Sends four lines of text to LED signs of several kinds and handles the form's MQTT traffic,
 * layout menus and side navigation bar. PushLedDisplay loads one LED record and its area layout,
 * maps each area to a line by AreaId, then walks ledDevices and builds a payload for each device's
 * model. The payload goes out through the LED library, the EighthSerialPort serial port, camera
 * SDK handles in deviceHandles, or the PLC client. Every publish and subscribe method uses a topic
 * of the form scheduling/captionText/equipment/deviceId/suffix, and the publish methods stamp
 * time, messageId and sentTime before serializing. The layout menu built by BuildLayoutMenu calls
 * LoadLayout on click, and once a config is applied OnConfigDownloaded rebuilds the field
 * controls.
 */
using NavigationBar;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// 推送LED显示内容
    /// </summary>
    /// <param name="ledId">LED设备编号</param>
    /// <param name="line1">第一行</param>
    /// <param name="line2">第二行</param>
    /// <param name="line3">第三行</param>
    /// <param name="line4">第四行</param>
    private void PushLedDisplay(int ledId, string line1, string line2, string line3, string line4)
    {
        // The four lines are logged before any lookup, so a call is traced even when the LED
        // record or its area layout turns out to be missing.
        LogHelper.Trace($"LED显示内容：{line1}---{line2}---{line3}---{line4}");
        // isBusy2 is cleared under syncLock on every push. The unlocked read only skips taking the
        // lock when the flag is already false.
        if (isBusy2)
        {
            lock (syncLock)
            {
                isBusy2 = false;
            }
        }
        if (!line1.IsEmpty())
        {
            if (line2.IsEmpty())
            {
                line2 = "";
            }
            if (line3.IsEmpty())
            {
                line3 = "";
            }
            if (line4.IsEmpty())
            {
                line4 = "";
            }
        }
        // The index in this list is AreaId minus one: AreaId 1 takes line1 and AreaId 4 takes
        // line4. An AreaId outside 1..4 throws ArgumentOutOfRangeException, which the outer catch
        // logs, and then nothing more is sent.
        List<string> lines = new List<string>();
        lines.Add(line1);
        lines.Add(line2);
        lines.Add(line3);
        lines.Add(line4);
        try
        {
            Device_LedEntity ledEntity = Device_LedBLL.Instance.GetModel(ledId);
            // An unknown ledId returns silently without sending anything and without showing a
            // message.
            if (ledEntity == null)
            {
                return;
            }
            List<AreaModel> step1Configs = null;
            if (!ledEntity.F_Step1Config.IsEmpty())
            {
                try
                {
                    step1Configs = Json.ToList<AreaModel>(ledEntity.F_Step1Config);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("LED显示区域配置解析失败", ex);
                }
            }
            // step1Configs stays null both when F_Step1Config is empty and when parsing it fails
            // (the failure is logged first). In both cases the user sees a message box and nothing
            // is sent.
            if (step1Configs == null)
            {
                MessageBox.Show("LED显示区域未配置");
                return;
            }
            // These buffers are created once outside the device loop and emptied at the start of
            // each device's pass.
            List<byte[]> commandItems = new List<byte[]>();
            List<byte[]> textItems = new List<byte[]>();
            List<byte[]> messageItems = new List<byte[]>();
            List<string> textList = new List<string>();
            // SelectedIpVoiceId and ip are declared once for all devices, and both camera-channel
            // branches reset them before use.
            string SelectedIpVoiceId = string.Empty;
            int ip = -1;
            // Each device in ledDevices uses the same ledEntity for its size, addresses and areas;
            // only its F_Model chooses the branch. Two devices with the same model therefore send
            // the same content twice.
            foreach (var ledDevice in ledDevices)
            {
                commandItems.Clear();
                textItems.Clear();
                messageItems.Clear();
                textList.Clear();
                switch (ledDevice.F_Model)
                {
                    case SMT.SADDR_LV:
                        List<LedDll.COMMUNICATIONINFO> communicationInfos = new List<LedDll.COMMUNICATIONINFO>();
                        // Each comma-separated address in F_IP becomes one send target with
                        // SendType 0 and LedNumber 1. For example, an F_IP of "a,b" gives two
                        // targets, taken from the front of the list in that order.
                        List<string> IPsList = Utils.SplitToList(ledEntity.F_IP, ",");
                        while (IPsList.Count > 0)
                        {
                            LedDll.COMMUNICATIONINFO item = new LedDll.COMMUNICATIONINFO()
                            {
                                SendType = 0,
                                IpStr = IPsList[0],
                                LedNumber = 1
                            };
                            communicationInfos.Add(item);
                            IPsList.RemoveAt(0);
                        }
                        // One program is created at the record's width and height, and program 1
                        // is added to it. A nonzero return code is turned into text by
                        // LS_GetError, logged, and ends the whole method, so later devices are
                        // skipped.
                        long programe = LedDll.LV_CreateProgram(ledEntity.F_Width, ledEntity.F_Height, 1);
                        int RetVal = LedDll.LV_AddProgram(programe, 1, 0, 1);
                        if (RetVal != 0)
                        {
                            string errorStr = LedDll.LS_GetError(RetVal);
                            LogManager.GetLogger("error").Error(errorStr);
                            return;
                        }
                        // The same rectangle struct is reused for every area; all four of its
                        // fields are overwritten on each pass.
                        LedDll.AREARECT m_Rect = new LedDll.AREARECT();
                        foreach (var Item in step1Configs)
                        {
                            m_Rect.left = Item.PointX;
                            m_Rect.top = Item.PointY;
                            m_Rect.width = Item.Width;
                            m_Rect.height = Item.Height;
                            string languageText = lines[Item.AreaId - 1];
                            // An area whose AreaText matches the template pattern becomes a
                            // digital clock, and its mapped line of text is not shown.
                            if (TemplateFormatter.Instance().IsMatchPattern(Item.AreaText))
                            {
                                LedDll.DIGITALCLOCKAREAINFO DigitFont = new LedDll.DIGITALCLOCKAREAINFO
                                {
                                    TimeColor = 0XFF
                                };
                                DigitFont.ShowStrFont.FontName = "Arial";
                                DigitFont.ShowStrFont.FontSize = Item.FontSize;
                                // Each flag is set by the presence of one character in AreaText,
                                // and case matters: uppercase M means month and lowercase m means
                                // minute. For example, "h:m" shows only hour and minute, while
                                // "Y-M-D h:m:s" shows all six fields. An em dash turns on
                                // multi-line display.
                                DigitFont.IsShowYear = Item.AreaText.IndexOf("Y") > -1 ? 1 : 0;
                                DigitFont.IsShowMonth = Item.AreaText.IndexOf("M") > -1 ? 1 : 0;
                                DigitFont.IsShowDay = Item.AreaText.IndexOf("D") > -1 ? 1 : 0;
                                DigitFont.IsMutleLineShow = Item.AreaText.IndexOf("—") > -1 ? 1 : 0;
                                DigitFont.IsShowHour = Item.AreaText.IndexOf("h") > -1 ? 1 : 0;
                                DigitFont.IsShowMinute = Item.AreaText.IndexOf("m") > -1 ? 1 : 0;
                                DigitFont.IsShowSecond = Item.AreaText.IndexOf("s") > -1 ? 1 : 0;
                                RetVal = LedDll.LV_AddDigitalClockArea(programe, 1, Item.AreaId, ref m_Rect, ref DigitFont);
                                // A clock area that is added successfully moves on to the next
                                // area; a failure logs the error and leaves the whole method.
                                if (RetVal == 0)
                                    continue;
                                string errorStr = LedDll.LS_GetError(RetVal);
                                LogManager.GetLogger("error").Error(errorStr);
                                return;
                            }
                            // Any other area becomes an image-text area holding one multi-line
                            // text item. It uses Arial at the area's font size, colour 0xFF, no
                            // bold, and the fixed play settings InStyle 0, DelayTime 3 and Speed
                            // 4.
                            LedDll.LV_AddImageTextArea(programe, 1, Item.AreaId, ref m_Rect, 0);
                            LedDll.FONTPROP TextFont = new LedDll.FONTPROP()
                            {
                                FontName = "Arial",
                                FontSize = Item.FontSize,
                                FontColor = 0xFF,
                                FontBold = 0,
                            };
                            LedDll.PLAYPROP TextPlay = new LedDll.PLAYPROP()
                            {
                                InStyle = 0,
                                DelayTime = 3,
                                Speed = 4
                            };
                            RetVal = LedDll.LV_AddMultiLineTextToImageTextArea(programe, 1, Item.AreaId, 0, languageText, ref TextFont, ref TextPlay, 0, 0);
                            if (RetVal != 0)
                            {
                                string errorStr = LedDll.LS_GetError(RetVal);
                                LogManager.GetLogger("error").Error(errorStr);
                                return;
                            }
                        }
                        // The finished program is sent to each address in order. The first address
                        // that fails logs the error and returns, so the addresses after it receive
                        // nothing.
                        while (communicationInfos.Count > 0)
                        {
                            var m_sCommunication = communicationInfos[0];
                            RetVal = LedDll.LV_Send(ref m_sCommunication, programe);
                            if (RetVal != 0)
                            {
                                string errorStr = LedDll.LS_GetError(RetVal);
                                LogManager.GetLogger("error").Error(errorStr);
                                return;
                            }
                            communicationInfos.RemoveAt(0);
                        }
                        // The program is deleted here, after every address has accepted it.
                        LedDll.LV_DeleteProgram(programe);
                        break;
                    case SMT.GYD00_COM:
                        // Each area adds one text packet and one 4-byte rectangle. Convert.ToByte
                        // throws OverflowException for values below 0 or above 255, so area
                        // coordinates and sizes must fit in a byte or the outer catch stops the
                        // push.
                        foreach (AreaModel item in step1Configs)
                        {
                            string languageText = lines[item.AreaId - 1];
                            textItems.Add(LedDll.GetBytes(languageText, item.AreaId));
                            messageItems.Add(new byte[] { Convert.ToByte(item.PointX), Convert.ToByte(item.PointY), Convert.ToByte(item.Width), Convert.ToByte(item.Height) });
                        }
                        // The writes go in a fixed order: screen size, then all partition
                        // rectangles in one packet, then one text packet per area. Each write is
                        // followed by a 100 ms pause that blocks the calling thread.
                        if (EighthSerialPort.IsOpen)
                        {
                            byte[] bytes = LedDll.SetScreenParams(ledEntity.F_Width, ledEntity.F_Height);
                            EighthSerialPort.Write(bytes, 0, bytes.Length);
                            Thread.Sleep(100);
                            bytes = LedDll.SetPartitionParams(messageItems);
                            EighthSerialPort.Write(bytes, 0, bytes.Length);
                            Thread.Sleep(100);
                            for (int i = 0; i < textItems.Count; i++)
                            {
                                EighthSerialPort.Write(textItems[i], 0, textItems[i].Length);
                                Thread.Sleep(100);
                            }
                        }
                        else
                        {
                            // When the port is closed, an alarm is uploaded only if
                            // IsEquipmentAbnormalAlarm is set; otherwise the device is silently
                            // skipped.
                            if (sysOptions.IsEquipmentAbnormalAlarm)
                            {
                                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, "串口已关闭");
                            }
                        }
                        break;
                    case SMT.HXZX_COM:
                        // One command is built per area and sent through every matching path
                        // below.
                        foreach (AreaModel item in step1Configs)
                        {
                            string languageText = lines[item.AreaId - 1];
                            commandItems.Add(LedDll.GetHXZXMessage(languageText, item.AreaId));
                        }
                        SelectedIpVoiceId = string.Empty;
                        ip = -1;
                        // For channel 0, the "串口" check runs after the "NET" check, so when both
                        // equal this model the TS232 value wins. That value selects
                        // ICE_IPCSDK_TransSerialPort_RS232; any other value selects
                        // ICE_IPCSDK_TransSerialPort.
                        if (ChannelSettings[0]["NET"] == SMT.HXZX_COM)
                        {
                            SelectedIpVoiceId = LedDll.VoiceSerialPort_RS232;
                            ip = 0;
                        }
                        if (ChannelSettings[0]["串口"] == SMT.HXZX_COM)
                        {
                            SelectedIpVoiceId = LedDll.VoiceSerialPort_TS232;
                            ip = 0;
                        }
                        // Commands go to channel 0 only if that channel matched and its handle is
                        // not IntPtr.Zero, with a 100 ms pause after each command.
                        if (ip == 0 && deviceHandles[ip] != IntPtr.Zero)
                        {
                            for (int typeIndex = 0; typeIndex < commandItems.Count; typeIndex++)
                            {
                                if (SelectedIpVoiceId == LedDll.VoiceSerialPort_TS232)
                                {
                                    ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[ip], commandItems[typeIndex], (uint)commandItems[typeIndex].Length);
                                }
                                else
                                {
                                    ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[ip], commandItems[typeIndex], (uint)commandItems[typeIndex].Length);
                                }
                                Thread.Sleep(100);
                            }
                        }
                        // If channel 1 does not match, ip keeps its value from channel 0 and the
                        // ip == 1 test fails. When both channels match, the commands go to both.
                        if (ChannelSettings[1]["NET"] == SMT.HXZX_COM)
                        {
                            SelectedIpVoiceId = LedDll.VoiceSerialPort_RS232;
                            ip = 1;
                        }
                        if (ChannelSettings[1]["串口"] == SMT.HXZX_COM)
                        {
                            SelectedIpVoiceId = LedDll.VoiceSerialPort_TS232;
                            ip = 1;
                        }
                        if (ip == 1 && deviceHandles[ip] != IntPtr.Zero)
                        {
                            for (int typeIndex = 0; typeIndex < commandItems.Count; typeIndex++)
                            {
                                if (SelectedIpVoiceId == LedDll.VoiceSerialPort_TS232)
                                {
                                    ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[ip], commandItems[typeIndex], (uint)commandItems[typeIndex].Length);
                                }
                                else
                                {
                                    ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[ip], commandItems[typeIndex], (uint)commandItems[typeIndex].Length);
                                }
                                Thread.Sleep(100);
                            }
                        }
                        // Commands are also tunnelled through the PLC when a client exists and it
                        // reports a port for this model; a negative port number skips this path.
                        // One message can therefore go out through up to three paths.
                        if (PlcClient != null)
                        {
                            int bit = PlcClient.GetSerialPort(SMT.HXZX_COM);
                            if (bit > -1)
                            {
                                for (int typeIndex = 0; typeIndex < commandItems.Count; typeIndex++)
                                {
                                    PlcClient.PenetrateSend(bit, commandItems[typeIndex]);
                                    Thread.Sleep(100);
                                }
                            }
                        }
                        break;
                    case SMT.KD8000_COM:
                        foreach (AreaModel item in step1Configs)
                        {
                            string languageText = lines[item.AreaId - 1];
                            // Routing here matches the HXZX branch, but the area index is passed
                            // zero-based (AreaId minus one) and ledEntity.IsCustomized is passed
                            // as well.
                            commandItems.Add(LedDll.GetMessage_KD8000(languageText, item.AreaId - 1, ledEntity.IsCustomized));
                        }
                        SelectedIpVoiceId = string.Empty;
                        ip = -1;
                        if (ChannelSettings[0]["NET"] == SMT.KD8000_COM)
                        {
                            SelectedIpVoiceId = LedDll.VoiceSerialPort_RS232;
                            ip = 0;
                        }
                        if (ChannelSettings[0]["串口"] == SMT.KD8000_COM)
                        {
                            SelectedIpVoiceId = LedDll.VoiceSerialPort_TS232;
                            ip = 0;
                        }
                        if (ip == 0 && deviceHandles[ip] != IntPtr.Zero)
                        {
                            for (int i = 0; i < commandItems.Count; i++)
                            {
                                if (SelectedIpVoiceId == LedDll.VoiceSerialPort_TS232)
                                {
                                    ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[ip], commandItems[i], (uint)commandItems[i].Length);
                                }
                                else
                                {
                                    ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[ip], commandItems[i], (uint)commandItems[i].Length);
                                }
                                Thread.Sleep(100);
                            }
                        }
                        if (ChannelSettings[1]["NET"] == SMT.KD8000_COM)
                        {
                            SelectedIpVoiceId = LedDll.VoiceSerialPort_RS232;
                            ip = 1;
                        }
                        if (ChannelSettings[1]["串口"] == SMT.KD8000_COM)
                        {
                            SelectedIpVoiceId = LedDll.VoiceSerialPort_TS232;
                            ip = 1;
                        }
                        if (ip == 1 && deviceHandles[ip] != IntPtr.Zero)
                        {
                            for (int i = 0; i < commandItems.Count; i++)
                            {
                                if (SelectedIpVoiceId == LedDll.VoiceSerialPort_TS232)
                                {
                                    ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[ip], commandItems[i], (uint)commandItems[i].Length);
                                }
                                else
                                {
                                    ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[ip], commandItems[i], (uint)commandItems[i].Length);
                                }
                                Thread.Sleep(100);
                            }
                        }
                        if (PlcClient != null)
                        {
                            int bit = PlcClient.GetSerialPort(SMT.KD8000_COM);
                            if (bit > -1)
                            {
                                for (int i = 0; i < commandItems.Count; i++)
                                {
                                    PlcClient.PenetrateSend(bit, commandItems[i]);
                                    Thread.Sleep(100);
                                }
                            }
                        }
                        break;
                    case "信控LED":
                        // Every area contributes its line of text together with its position and
                        // font size, but only the first area's values decide where the text is
                        // placed.
                        foreach (AreaModel item in step1Configs)
                        {
                            string languageText = lines[item.AreaId - 1];
                            textList.Add(languageText);
                            // The third byte is the area font size. The result is only used to
                            // pick a font height below.
                            messageItems.Add(new byte[] { Convert.ToByte(item.PointX), Convert.ToByte(item.PointY), Convert.ToByte(item.FontSize) });
                        }
                        // Each command is wrapped between the 0x02 and 0x03 control characters; a
                        // clear command comes first, then a batch command is opened.
                        if (EighthSerialPort.IsOpen)
                        {
                            string message = $"\u0002XK_CLR\u0003\u0002BATCH,";
                            // The format string takes X and Y as two-digit hex, the font height,
                            // and the first line. For example, PointX 10 and PointY 0 give "0A"
                            // and "00". Later lines are joined with CRLF and keep the first area's
                            // placement.
                            string txtSize = LedDll.XK_SendCodeStringByPosIndex_STOPR;
                            for (int i = 0; i < textList.Count; i++)
                            {
                                string X = messageItems[i][0].ToString("X2");
                                string Y = messageItems[i][1].ToString("X2");
                                int area = 16;//默认为16点阵
                                // The font size is rounded up to a dot-matrix height: below 16
                                // gives 16, 16 to 23 gives 24, 24 to 31 gives 32, 32 to 47 gives
                                // 48, and 48 or more gives 64. For example, FontSize 20 gives 24.
                                if (messageItems[i][2] < 16)
                                {
                                    area = 16;
                                }
                                else if (messageItems[i][2] < 24)
                                {
                                    area = 24;
                                }
                                else if (messageItems[i][2] < 32)
                                {
                                    area = 32;
                                }
                                else if (messageItems[i][2] < 48)
                                {
                                    area = 48;
                                }
                                else
                                {
                                    area = 64;
                                }
                                if (i == 0)
                                {
                                    message += string.Format(txtSize, X, Y, area.ToString(), textList[i]);
                                }
                                else
                                {
                                    message += "\r\n" + textList[i];
                                }
                            }
                            // The batch is closed and followed by a further framed command, then
                            // encoded by XKGetBytes and written in one call.
                            message += $"\u0003\u0002105.kpd\u0003";
                            var bytes = LedDll.XKGetBytes(message);
                            EighthSerialPort.Write(bytes, 0, bytes.Length);
                            // A fixed byte sequence follows as a separate write, with no pause
                            // after the batch.
                            byte[] endBytes = new byte[] { 2, 50, 50, 48, 48, 48, 48, 48, 46, 120, 107, 108, 122, 147, 3 };
                            EighthSerialPort.Write(endBytes, 0, endBytes.Length);
                        }
                        else
                        {
                            if (sysOptions.IsEquipmentAbnormalAlarm)
                            {
                                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, "串口已关闭");
                            }
                        }
                        break;
                    case SMT.SSLED_COM:
                        // The layout rules match the branch above: only the first area's X, Y and
                        // font size are used, and later lines follow as separate lines.
                        foreach (AreaModel item in step1Configs)
                        {
                            string languageText = lines[item.AreaId - 1];
                            textList.Add(languageText);
                            messageItems.Add(new byte[] { Convert.ToByte(item.PointX), Convert.ToByte(item.PointY), Convert.ToByte(item.FontSize) });
                        }
                        if (EighthSerialPort.IsOpen)
                        {
                            string commandText = string.Empty;
                            // ledFontSize stays 16 and is passed to SSGetBytes whatever the area
                            // font sizes are; the area size only chooses the ASCII font code.
                            int ledFontSize = 16;
                            for (int i = 0; i < textList.Count; i++)
                            {
                                if (i == 0)
                                {
                                    commandText = $"{LedDll.SSLED_FRONT}{messageItems[i][0].ToString("X2")}{messageItems[i][1].ToString("X2")}";
                                    // These thresholds include their upper bound, unlike the
                                    // branch above: 16 or less gives ASCII8, 17 to 24 gives
                                    // ASCII15, and anything larger gives ASCII40.
                                    if (messageItems[i][2] <= 16)
                                    {
                                        commandText += LedDll.SSLED_ASCII8;
                                    }
                                    else if (messageItems[i][2] <= 24)
                                    {
                                        commandText += LedDll.SSLED_ASCII15;
                                    }
                                    else
                                    {
                                        commandText += LedDll.SSLED_ASCII40;
                                    }
                                    commandText += textList[i];
                                }
                                else
                                {
                                    // Each later area's text is appended after the SSLED_HUANHANG
                                    // marker, so every line ends up in one command sent with a
                                    // single write.
                                    commandText += $"{LedDll.SSLED_HUANHANG}{textList[i]}";
                                }
                            }
                            var bytes = LedDll.SSGetBytes(commandText, ledEntity.F_Width, ledEntity.F_Height, ledFontSize);
                            EighthSerialPort.Write(bytes, 0, bytes.Length);
                        }
                        else
                        {
                            if (sysOptions.IsEquipmentAbnormalAlarm)
                            {
                                downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, "串口已关闭");
                            }
                        }
                        break;
                    // A model matched by no case sends nothing and logs nothing.
                    default:
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is logged, and any exception ends the loop, so the
            // remaining devices are not updated.
            LogManager.GetLogger("error").Error("LED显示异常：" + ex.Message);
        }
    }
    /// <summary>
    /// 打开LED红绿灯
    /// </summary>
    public uint OpenTrafficLight(int state, int deviceId, string type, int ipindex)
    {
        // Two frames are sent on every call: the first is built with true and the second with
        // false. The result is 1 if either transfer returned 1, otherwise 0. For example, returns
        // of 0 and then 1 give 1. ipindex must be a valid index into deviceHandles.
        int i = 0;
        uint ret = 0;
        uint Taglen = 0;
        for (; i < 2; i++)
        {
            byte[] PenetrateBuffer = LedDll.TrafficLightOpen_KD8000(state, deviceId, i == 0);
            // Passing the TS232 value picks the RS232 transfer call; any other type string picks
            // the plain transparent serial call.
            if (type == LedDll.VoiceSerialPort_TS232)
            {
                Taglen = ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[ipindex], PenetrateBuffer, (uint)PenetrateBuffer.Length);
            }
            else
            {
                Taglen = ipcsdk.ICE_IPCSDK_TransSerialPort(deviceHandles[ipindex], PenetrateBuffer, (uint)PenetrateBuffer.Length);
            }
            if (Taglen == 1)
            {
                ret = 1;
            }
        }
        return ret;
    }

    /// <summary>
    /// mqtt消息接收
    /// </summary>
    /// <param name="sender"> </param>
    /// <param name="e">接收的消息</param>
    private void OnMqttMessage(object sender, Weighing.Comm.MessageArgs e)
    {
        Weighing.MqttMessage message = e.Object as Weighing.MqttMessage;
        try
        {
            // Any topic containing "scheduling" is split on "/", and the third segment picks the
            // handler. For example, "scheduling/site/modifyCarPlan" gives "modifyCarPlan". Topics
            // with fewer than three segments are ignored without a log entry.
            if (message.Topic.IndexOf("scheduling") > -1)
            {
                string[] topics = Utils.SplitString(message.Topic, "/");
                if (topics.Length > 2)
                {
                    switch (topics[2])
                    {
                        case "modifyCarPlan":
                            ModifyCarPlanModel model = message.Payload.ToObject<ModifyCarPlanModel>();
                            if (model != null)
                            {
                                // The payment state is set to CodeScan before the client is
                                // registered under clientSn and GetPaymentResult is called with
                                // the configured timeout. The status is read right after that call
                                // returns.
                                paymentProcess.PaymentStatus = PaymentStatusEnum.CodeScan;//等待收款
                                paymentProcess.AddClient(model.clientSn, model);
                                paymentProcess.GetPaymentResult(model, sysOptions.PaymentTimeout);
                                LogHelper.Debug("小程序操作完成后返回信息：{0}，process.PaymentStatus:{1}", model.ToJson(), paymentProcess.PaymentStatus);
                                // The car plan is created from the MQTT model only when payment
                                // reached Successed. After that, the payment process is reset for
                                // the next scan; any other outcome leaves the state as it is.
                                if (paymentProcess.PaymentStatus == PaymentStatusEnum.Successed)
                                {
                                    isFirstRun = false;
                                    minWeight = model.amount;//待缴费金额
                                    car_planBLL.Instance.CreateCarPlanByMqtt(model);
                                    paymentProcess.Reset();
                                }
                            }
                            break;
                        case "modifyCarNumber":
                            ModifyCarNumberModel carNumberMessage = message.Payload.ToObject<ModifyCarNumberModel>();
                            // The plate from the payload is set on CarContextOne. When either
                            // overload reweighing or separation-station mode is on, a fixed text
                            // is also written to LeftRfidCard on the MainForm control.
                            SetCarNumber(CarContextOne, carNumberMessage.carNumber);
                            if (sysOptions.IsOverloadReweighing || sysOptions.IsSeparationStation)
                            {
                                ControlHelper.Instance.Write(contentPanel2.Controls["MainForm"], "LeftRfidCard", "\u8F7B\u8F68\u5766\u514B");
                            }
                            messageQueue.Enqueue(FillTemplate("\u6309\u94AE\u8F66\u724C\u8BC6\u522B"));
                            // The two LED calls differ only in their fourth line, which
                            // GetCarNumAfterStable chooses.
                            if (sysOptions.GetCarNumAfterStable)//车牌修改之后获取重量
                            {
                                LedDisplay(carNumberMessage.carNumber, "微小地磅欢迎光临", "请勿下车稳定后读数", "识别地磅弹窗修改");
                            }
                            else
                            {
                                LedDisplay(carNumberMessage.carNumber, "微小地磅欢迎光临", "请勿下车稳定后读数", "识别地磅弹窗修改过快");
                            }
                            break;
                        default:
                            // Any third segment not handled above is only logged at debug level.
                            LogHelper.Debug("收到未处理消息：{0}，{1}", message.Topic, message.Payload);
                            break;
                    }

                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions from parsing or handling are logged together with the topic and payload,
            // and the message is dropped.
            LogHelper.Error("地磅MqttMessageReceive：K8信控收到开闸指令消息：{0}，{1}，{2}", message.Topic, message.Payload, ex);
        }
    }
    /// <summary>
    /// 上传设备状态
    /// </summary>
    public void PublishEquipmentStatus(string states, string deviceCode)
    {
        // The topic is scheduling/captionText/equipment/deviceId/equipmentStatus. Only the states
        // value from the caller goes into the payload.
        string[] topics = new string[] { "scheduling", captionText, "equipment", deviceId, "equipmentStatus" };
        // The time field uses hyphens in its clock part (HH-mm-ss), not colons. messageId is a new
        // Guid on every call, and sentTime comes from Utils.GetTimestamp(true).
        string strJson = new EquipmentStatus { status = states, time = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"), messageId = System.Guid.NewGuid().ToString(), sentTime = Utils.GetTimestamp(true) }.ToJson();
        LogHelper.Debug(strJson);
        MqttBuilder.Instance.Publish(string.Join("/", topics), strJson);
    }
    /// <summary>
    /// 上传地磅重量
    /// </summary>
    public void PublishWeight(decimal weight)
    {
        string[] topics = new string[] { "scheduling", captionText, "equipment", deviceId, "getWeight" };
        // eventId is always empty; only the weight comes from the caller.
        var msg = new Weight
        {
            weight = weight,
            eventId = string.Empty,
            time = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"),
            messageId = System.Guid.NewGuid().ToString(),
            sentTime = Utils.GetTimestamp(true)
        }.ToJson();
        MqttBuilder.Instance.Publish(string.Join("/", topics), msg);
    }
    /// <summary>
    /// 上传车牌号
    /// </summary>
    public void PublishPlateNumber(PlateNumber plateNumber)
    {
        string[] topics = new string[] { "scheduling", captionText, "equipment", deviceId, "plateNumber" };
        // The caller's object is changed in place: eventId is cleared and the time, messageId and
        // sentTime stamps are overwritten before serializing. The caller sees these new values
        // afterwards.
        plateNumber.eventId = string.Empty;
        plateNumber.time = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
        plateNumber.messageId = System.Guid.NewGuid().ToString();
        plateNumber.sentTime = Utils.GetTimestamp(true);
        string msg = plateNumber.ToJson();
        MqttBuilder.Instance.Publish(string.Join("/", topics), msg);
    }
    /// <summary>
    /// 车辆入场数据推送
    /// </summary>
    public void PublishMinions(Minions gateModel)
    {
        string[] topics = new string[] { "scheduling", captionText, "equipment", deviceId, "jurisdictionGate" };
        // The gate model is stamped in place like the plate number, then published on the
        // jurisdictionGate topic.
        gateModel.eventId = string.Empty;
        gateModel.time = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
        gateModel.messageId = System.Guid.NewGuid().ToString();
        gateModel.sentTime = Utils.GetTimestamp(true);
        string msg = gateModel.ToJson();
        MqttBuilder.Instance.Publish(string.Join("/", topics), msg);
    }
    /// <summary>
    /// 订阅开闸消息
    /// </summary>
    public void SubscribeLedTopic()
    {
        // This is the same rasingGate topic that PublishLedScreen publishes to.
        string[] topic = new string[] { "scheduling", captionText, "equipment", deviceId, "rasingGate" };
        MqttBuilder.Instance.Subscribe(string.Join("/", topic));
    }
    /// <summary>
    /// LED屏幕消息
    /// </summary>
    public void PublishLedScreen(LedScreen ledScreen)
    {
        string[] topic = new string[] { "scheduling", captionText, "equipment", deviceId, "rasingGate" };
        // Unlike the other publish methods, eventId is not touched here; only the three stamps are
        // refreshed.
        ledScreen.time = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
        ledScreen.messageId = System.Guid.NewGuid().ToString();
        ledScreen.sentTime = Utils.GetTimestamp(true);
        string msg = ledScreen.ToJson();
        MqttBuilder.Instance.Publish(string.Join("/", topic), msg);

    }
    /// <summary>
    /// 地磅摄像抓拍图片
    /// </summary>
    public void PublishScanner(Scanner scaneImg)
    {
        string[] topics = new string[] { "scheduling", captionText, "equipment", deviceId, "captureImage" };
        // sign is cleared to an empty string before the capture is stamped and published on
        // captureImage.
        scaneImg.sign = string.Empty;
        scaneImg.time = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
        scaneImg.messageId = System.Guid.NewGuid().ToString();
        scaneImg.sentTime = Utils.GetTimestamp(true);
        string msg = scaneImg.ToJson();
        MqttBuilder.Instance.Publish(string.Join("/", topics), msg);
    }
    /// <summary>
    /// 订阅闸门状态
    /// </summary>
    public void SubscribeGateTopic()
    {
        // The getgate topic is subscribed; incoming messages go through OnMqttMessage's topic
        // dispatch.
        string[] topic = new string[] { "scheduling", captionText, "equipment", deviceId, "getgate" };
        MqttBuilder.Instance.Subscribe(string.Join("/", topic));
    }
    /// <summary>
    /// 订阅闸门动作
    /// </summary>
    public void SubscribeGateAct(string act)
    {
        // This subscribes to the same getgate topic as SubscribeGateTopic.
        string[] topic = new string[] { "scheduling", captionText, "equipment", deviceId, "getgate" };
        MqttBuilder.Instance.Subscribe(string.Join("/", topic));
    }
    /// <summary>
    /// 获取人机界面布局配置菜单栏
    /// </summary>
    /// <returns></returns>
    private ToolStripMenuItem BuildLayoutMenu()
    {
        // The loaded records are kept in the itemRecords field. Each one becomes a submenu whose
        // Text is later used as the local file name and whose Tag is the download suffix read by
        // LoadLayout. A null result gives an empty menu.
        itemRecords = UiConfigLoader.GetInstance().LoadRemoteConfigs();
        var memuConfiguration = new ThemedMenuItem()
        {
            Name = "memuConfiguration",
            Text = MultiLanguage.Translate("页面布局", "页面布局"),
        };
        if (itemRecords != null)
        {
            foreach (var item in itemRecords)
            {
                var subMenu = new ThemedMenuItem()
                {
                    Name = item.GetName(),
                    Text = item.GetPath(),
                    Tag = item.GetLabel(),
                };
                subMenu.Click += OnLayoutMenuClick;
                memuConfiguration.DropDownItems.Add(subMenu);
            }
        }
        return memuConfiguration;
    }
    /// <summary>
    /// 应用人机界面布局菜单事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnLayoutMenuClick(object sender, EventArgs e)
    {
        var subMenu = (ThemedMenuItem)sender;
        LoadLayout(subMenu);
    }
    /// <summary>
    /// 应用人机界面布局配置
    /// </summary>
    private void LoadLayout(ThemedMenuItem subMenu)
    {
        // Both folders are created on demand before anything is read from or written to them.
        if (!Directory.Exists(titleText))
        {
            Directory.CreateDirectory(titleText);
        }
        if (!Directory.Exists(exportFolder))
        {
            Directory.CreateDirectory(exportFolder);
        }
        // The file path is built by plain concatenation, so titleText must end with a path
        // separator for the file to land inside that folder.
        var FullName = $@"{titleText}{subMenu.Text}.json";
        // The config is downloaded only when no local copy exists. An existing file is reused,
        // even if the remote config has since changed.
        if (!File.Exists(FullName))
        {
            HttpHelper.Download($"{sysOptions.DownloadUIConfigUrl}{subMenu.Tag.ToString()}", FullName);
        }
        // The current UI config is stamped with an export time in millisecond precision and a
        // fixed description. It is then passed a path inside a per-day yyyyMMdd subfolder of
        // exportFolder before the new layout is applied.
        layoutDocument = DiagnosticsService.GetInstance();
        ExportHeader uiConfig = layoutDocument.GetUIConfig();
        uiConfig.ExportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        uiConfig.Description = "线下应用配置";
        var Destination = $@"{exportFolder}" + DateTime.Now.ToString("yyyyMMdd") + @"\uiconfig.json";
        layoutDocument.UploadUIConfig(Destination);
        try
        {
            // isLoadingLayout skips applying while a load is already running; the finally block
            // clears it on every exit.
            if (!isLoadingLayout)
            {
                isLoadingLayout = true;
                DiagnosticsService config = DiagnosticsService.LoadFromFile(FullName);
                // The completion handler is attached before Apply, so OnConfigDownloaded can run
                // for this load. Options are reloaded once Apply returns.
                config.AddMessageHandler(OnConfigDownloaded);
                config.Apply(config.Load());
                LogHelper.Debug("应用布局成功", new object[] { });
                OptionsHelper.Options.LoadOptions();
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error($"UI配置应用失败", ex);
        }
        finally
        {
            isLoadingLayout = false;
        }
    }
    /// <summary>
    /// 应用人机界面布局配置完成事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnConfigDownloaded(object sender, Weighing.Comm.MessageArgs e)
    {
        LogHelper.Debug($"收到消息应用完成{e.Object.ToString()}", new object[] { });
        ((ComboBox)contentPanel2.Controls.Find("CB_GoodsType", false)[0]).Items.Clear();
        BuildFieldControls();
        MessageBox.Show("应用布局完成");
    }
    /// <summary>
    /// 重新创建菜单栏动态加载语言条
    /// </summary>
    /// <param name="options">菜单栏文本</param>
    public void BuildNavigationBar(string[] options, Size asize)
    {
        // Any existing LeftMenu is hidden, disposed and removed on the UI thread through Invoke,
        // which blocks until that work is done.
        foreach (Control item in Controls)
        {
            if (item.Name == "LeftMenu")
            {
                this.Invoke(new Action(() =>
                {
                    item.Visible = false;
                    item.Dispose();
                    this.Controls.Remove(item);
                }));
            }
        }
        var translate = MultiLanguage.Translate("酸洗钢厂区域过衡系统", string.Empty);
        // Each option is translated with an empty fallback. The raw options are kept as
        // DisplayOptions and the translations as DisplayOptionsName.
        var language = new string[options.Length];
        for (int i = 0; i < options.Length; i++)
        {
            language[i] = MultiLanguage.Translate(options[i], string.Empty);
        }
        // The bar's width is scaled from a 1920-pixel base to 288 pixels, using integer division.
        // For example, a width of 1366 gives 1366 * 288 / 1920 = 204, and the bar takes the full
        // given height.
        navigationBar = new NavigationBar.NavigationBar(SkinManager.GetColorMap())
        {
            LeftMenuDispaly = sysOptions.IsLeftMenuDispaly,
            BackColor = Color.FromArgb(0, 9, 40),
            CorporateName = translate,
            DisplayOptions = options,
            DisplayOptionsName = language,
            Location = new Point(0, 0),
            Name = "LeftMenu",
            Size = new Size(asize.Width * 288 / 1920, asize.Height),
            SoftSize = asize,
        };
        // Option clicks go to OnMenuButtonClick; the bar is added to the form's own Controls
        // collection, where the next rebuild finds it by the name LeftMenu.
        navigationBar.Btn_OptionClick += OnMenuButtonClick;
        Controls.Add(navigationBar);
    }
}
