/*
 * Drives the weighing form's LED screens and channel traffic lights. For each enabled LED device
 * it loads that device's area layout for the requested step and fills each area's text from a
 * DataTable. It then sends the result according to the device model, by one of four routes: the
 * LED SDK over the network, the shared EighthSerialPort, the serial pass-through of the channel
 * devices in deviceHandles, or PLC pass-through. ChannelSettings decides which of the two
 * channels, and which serial type, a model is wired to. The same routing lets SendDeviceSignals
 * switch the traffic lights for each configured device.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Weighing.BLL.Process;
using Weighing.PLC;
using static Weighing.LedDll;
using Weighing.LEDScreen;
using static Weighing.ipcsdk;

/// <summary>
/// 称重操作窗体
/// </summary>
public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// For every entry in ledDevices, sends the 华兴小屏 or 康迪8000 traffic-light command to each
    /// channel whose settings name that model. It may also queue an empty Step3 text. One try block
    /// wraps the whole loop, so an exception on one device is logged and the remaining devices are
    /// skipped.
    /// </summary>
    private void SendDeviceSignals()
    {
        try
        {
            string type;
            int index;
            Logger logger = LogManager.GetLogger("AutoVehicle");

            foreach (var item in ledDevices)
            {
                // The check runs on every pass, so when it holds, the Step3 text is queued once
                // per entry in ledDevices, not once in total.
                if (FieldDefinitionCache.CheckStatus())
                {
                    logger.Trace("StartLED");
                    SendTextAsync(string.Empty, StepEnum.Step3);
                }

                // type and index are reset once per model, not per channel. The channel 1 checks
                // below therefore keep channel 0's values when channel 1 does not name this model.
                type = string.Empty;
                index = -1;

                // The else-if gives SerialPort priority over SerialPort485. If channel 0 names
                // 华兴小屏 in both fields, RS232 is chosen. SendDeviceContent checks both fields
                // without else and lets RS485 win.
                if (ChannelSettings[0]["SerialPort"] == "华兴小屏")
                {
                    type = "RS232";
                    index = 0;
                }
                else if (ChannelSettings[0]["SerialPort485"] == "华兴小屏")
                {
                    type = "RS485";
                    index = 0;
                }
                // index > -1 keeps deviceHandles from being read when no channel matched. A zero
                // handle means that channel has no device to pass the bytes to, so it is skipped.
                if (item.F_Model == "华兴小屏" && index > -1 && deviceHandles[index] != IntPtr.Zero)
                {
                    byte[] bytes = TrafficLightOpen(false);
                    // The serial type of the matched channel decides which of the two SDK
                    // pass-through calls carries the TrafficLightOpen(false) bytes.
                    if (type == "RS485")
                    {
                        ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[index], bytes, (uint)bytes.Length);
                    }
                    else
                    {
                        ICE_IPCSDK_TransSerialPort(deviceHandles[index], bytes, (uint)bytes.Length);
                    }
                }

                if (ChannelSettings[1]["SerialPort"] == "华兴小屏")
                {
                    type = "RS232";
                    index = 1;
                }
                else if (ChannelSettings[1]["SerialPort485"] == "华兴小屏")
                {
                    type = "RS485";
                    index = 1;
                }
                if (item.F_Model == "华兴小屏" && index > -1 && deviceHandles[index] != IntPtr.Zero)
                {
                    byte[] bytes2 = TrafficLightOpen(false);
                    if (type == "RS485")
                    {
                        ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[index], bytes2, (uint)bytes2.Length);
                    }
                    else
                    {
                        ICE_IPCSDK_TransSerialPort(deviceHandles[index], bytes2, (uint)bytes2.Length);
                    }
                }

                // type and index are reset here, so a channel matched by the 华兴小屏 checks above
                // is not selected for this model.
                type = string.Empty;
                index = -1;
                if (ChannelSettings[0]["SerialPort"] == "康迪8000")
                {
                    type = "RS232";
                    index = 0;
                }
                else if (ChannelSettings[0]["SerialPort485"] == "康迪8000")
                {
                    type = "RS485";
                    index = 0;
                }
                if (item.F_Model == "康迪8000" && index > -1 && deviceHandles[index] != IntPtr.Zero)
                {
                    // 康迪8000 traffic lights go through OpenTrafficLight with the resolved serial
                    // type and channel index, not through raw bytes sent here.
                    OpenTrafficLight(0, 255, type, index);
                }

                if (ChannelSettings[1]["SerialPort"] == "康迪8000")
                {
                    type = "RS232";
                    index = 1;
                }
                else if (ChannelSettings[1]["SerialPort485"] == "康迪8000")
                {
                    type = "RS485";
                    index = 1;
                }
                if (item.F_Model == "康迪8000" && index > -1 && deviceHandles[index] != IntPtr.Zero)
                {
                    OpenTrafficLight(0, 255, type, index);
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure in the loop is only logged under the StartLED prefix; the caller gets no
            // result.
            LogHelper.Error("StartLED：" + ex.ToString());
        }
    }

    /// <summary>
    /// 显示LED屏内容
    /// <param name="value">动态区域显示的内容</param>
    /// <param name="step">阶段</param>
    /// </summary>
    public void SendTextAsync(string value, StepEnum step)
    {
        // ModifyLedShow runs on a thread-pool task with AppConfig.LeId. The method returns at
        // once, and the caller neither waits for the screen update nor sees its outcome.
        Task.Run(new Action(delegate ()
        {
            ModifyLedShow(value, AppConfig.LeId, step);
        }));
    }

    /// <summary>
    /// 显示LED屏内容
    /// </summary>
    /// <param name="value">动态区域显示的内容</param>
    /// <param name="step">阶段</param>
    public void SendAllDevices(DataTable value, StepEnum step)
    {
        Device_LedBLL bll = Device_LedBLL.Instance;
        // Only devices whose F_Enable is true get content. Each device's bool result from
        // SendDeviceContent is discarded, so one failing screen does not stop the others.
        foreach (var item in bll.GetList(x => x.F_Enable))
        {
            SendDeviceContent(value, item.F_Id, step);
        }
    }

    /// <summary>
    /// Returns true once a known model's branch finishes. Returns false when the device id is not
    /// found, the step has no parsable layout, an SDK call reports an error, the model is not one
    /// of the cases, or any exception is caught below.
    /// </summary>
    private bool SendDeviceContent(DataTable value, int id, StepEnum step)
    {
        try
        {
            // When isBusy2 is set, it is cleared under syncLock before any content is built.
            if (isBusy2)
            {
                lock (syncLock)
                {
                    isBusy2 = false;
                }
            }

            Device_LedEntity veh = Device_LedBLL.Instance.GetModel(id);
            // An unknown id ends the call quietly, with no log entry and no message box.
            if (veh == null) return false;

            List<AreaModel> area = null;
            try
            {
                // Only Step1 to Step3 have layout columns. Any other StepEnum value leaves area
                // null and is handled like a broken configuration below.
                switch (step)
                {
                    case StepEnum.Step1:
                        area = Json.ToList<AreaModel>(veh.F_Step1Config);
                        break;
                    case StepEnum.Step2:
                        area = Json.ToList<AreaModel>(veh.F_Step2Config);
                        break;
                    case StepEnum.Step3:
                        area = Json.ToList<AreaModel>(veh.F_Step3Config);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A JSON parse failure is logged and swallowed, so area stays null and the check
                // below reports it.
                LogHelper.Error("LED屏配置信息不正确!", ex);
            }

            // A message box here blocks the calling thread until the operator closes it. An empty
            // but valid list passes this check and then sends nothing for the serial models.
            if (area == null)
            {
                MessageBox.Show("LED屏配置对应的阶段不存在任何配置项，可能是LED配置文件被破坏了。");
                return false;
            }

            List<byte[]> lstBytes = new List<byte[]>();
            List<byte[]> lstShowMsg = new List<byte[]>();
            List<byte[]> lstPartitionParams = new List<byte[]>();
            List<string> lstMsg = new List<string>();
            string SerialSendType = string.Empty;
            // index and SerialSendType are shared by the 华兴小屏 and 康迪8000 branches. Each branch
            // resets them before resolving its own channels.
            int index = -1;
            switch (veh.F_Model)
            {
                case "新控华兴":
                    // 通讯对象
                    List<COMMUNICATIONINFO> lstComm = new List<COMMUNICATIONINFO>();
                    // 获取通讯对象列表
                    List<string> lstIp = Utils.SplitToList(veh.F_IP, ";");
                    // Each semicolon-separated entry of F_IP becomes one network target with
                    // SendType 0 and LedNumber 1. "a;b" yields two targets, sent to in that order.
                    while (lstIp.Count > 0)
                    {
                        COMMUNICATIONINFO cmminfo = new COMMUNICATIONINFO
                        {
                            SendType = 0,
                            IpStr = lstIp[0],
                            LedNumber = 1
                        };
                        lstComm.Add(cmminfo);
                        lstIp.RemoveAt(0);
                    }
                    // 创建节目
                    Int64 hProgram = LV_CreateProgram(veh.F_Width, veh.F_Height, 1);
                    // 添加节目，加到指定的位置上
                    int returnValue = LV_AddProgram(hProgram, 1, 0, 1);
                    // A non-zero return from any LV_ call is turned into text with LS_GetError,
                    // logged under LEDError, and ends the method with false.
                    if (returnValue != 0)
                    {
                        string strError = LS_GetError(returnValue);
                        LogManager.GetLogger("LEDError").Error(strError);

                        return false;
                    }
                    if (area.Count > 0)
                    {
                        foreach (AreaModel m in area)
                        {
                            string txt = TemplateFormatter.Instance().ReplaceColumnTokens(value, m.AreaText);
                            // 定义区域
                            AREARECT rectSix;
                            // The casts to ushort and byte are unchecked, so out-of-range values
                            // wrap instead of throwing. For example, an AreaId of 257 becomes area
                            // 1.
                            rectSix.left = (ushort)m.PointX;
                            rectSix.top = (ushort)m.PointY;
                            rectSix.width = (ushort)m.Width;
                            rectSix.height = (ushort)m.Height;
                            // The area is registered under its AreaId, and the text call below
                            // targets the same id, so both calls must use the same value.
                            LV_AddImageTextArea(hProgram, 1, (byte)m.AreaId, ref rectSix, 0);
                            // 添加文字
                            FONTPROP fp = new FONTPROP
                            {
                                FontName = "宋体",
                                FontSize = (byte)m.FontSize,
                                FontColor = 255, //字体颜色（红色）
                                FontBold = 0
                            };
                            PLAYPROP pp = new PLAYPROP
                            {
                                InStyle = 0, //画入方式为“连续画入
                                DelayTime = 3, //停留3秒
                                Speed = 4 //画入速度，4
                            };
                            returnValue = LV_AddMultiLineTextToImageTextArea(hProgram, 1, (byte)m.AreaId, 0, txt, ref fp, ref pp, 0, 0);
                            if (returnValue != 0)
                            {
                                // 错误提示
                                string strError = LS_GetError(returnValue);
                                LogManager.GetLogger("LEDError").Error(strError);

                                return false;
                            }
                        }
                    }
                    // Targets are sent one at a time, in the order of F_IP. The first failure
                    // stops the loop, so later addresses receive nothing.
                    while (lstComm.Count > 0)
                    {
                        COMMUNICATIONINFO m = lstComm[0];
                        returnValue = LV_Send(ref m, hProgram);
                        if (returnValue != 0)
                        {
                            // 错误提示
                            string strError = LS_GetError(returnValue);
                            LogManager.GetLogger("LEDError").Error(strError);

                            return false;
                        }
                        lstComm.RemoveAt(0);
                    }
                    // The program handle is released here, after every target has accepted it.
                    LV_DeleteProgram(hProgram);

                    return true;
                case "通用串口屏":
                    if (area.Count > 0)
                    {
                        foreach (AreaModel m in area)
                        {
                            string txt = TemplateFormatter.Instance().ReplaceColumnTokens(value, m.AreaText);
                            lstShowMsg.Add(GetBytes(txt, m.AreaId));
                            // Convert.ToByte throws OverflowException for values above 255 or
                            // below 0. A coordinate of 300 therefore ends up in the outer catch
                            // and the method returns false.
                            lstPartitionParams.Add(
                                new byte[] {
                                    Convert.ToByte(m.PointX), //横坐标
                                    Convert.ToByte(m.PointY), //纵坐标
                                    Convert.ToByte(m.Width), //宽度
                                    Convert.ToByte(m.Height) //高度
                                }
                            );
                        }

                        // Three kinds of frames go out in a fixed order, each followed by a 100 ms
                        // pause: screen size, then the partition table built from every area, then
                        // one text frame per area.
                        if (EighthSerialPort.IsOpen)
                        {
                            byte[] cmd = SetScreenParams(veh.F_Width, veh.F_Height);
                            EighthSerialPort.Write(cmd, 0, cmd.Length);
                            Thread.Sleep(100);

                            cmd = SetPartitionParams(lstPartitionParams);
                            EighthSerialPort.Write(cmd, 0, cmd.Length);
                            Thread.Sleep(100);

                            for (int i = 0; i < lstShowMsg.Count; i++)
                            {
                                EighthSerialPort.Write(lstShowMsg[i], 0, lstShowMsg[i].Length);
                                Thread.Sleep(100);
                            }
                        }
                        else if (sysOptions.IsEquipmentAbnormalAlarm)
                        {
                            // With the port closed, nothing is sent. An alarm is uploaded only
                            // when IsEquipmentAbnormalAlarm is on, and the method still returns
                            // true.
                            downloadData.AlarmMessageUpload(AlarmTypeEnum.Led, "LED屏串口没有打开！");
                        }
                    }
                    return true;
                case "华兴小屏":
                    if (area.Count > 0)
                    {
                        foreach (AreaModel m in area)
                        {
                            string txt = TemplateFormatter.Instance().ReplaceColumnTokens(value, m.AreaText);
                            var ss = GetHXZXMessage(txt, m.AreaId);
                            lstBytes.Add(ss);
                        }
                        SerialSendType = string.Empty;
                        index = -1;
                        // Both fields are checked without else. If channel 0 names 华兴小屏 as both
                        // SerialPort and SerialPort485, RS485 is used.
                        if (ChannelSettings[0]["SerialPort"] == "华兴小屏")
                        {
                            SerialSendType = "RS232";
                            index = 0;
                        }
                        if (ChannelSettings[0]["SerialPort485"] == "华兴小屏")
                        {
                            SerialSendType = "RS485";
                            index = 0;
                        }
                        if (index == 0 && deviceHandles[index] != IntPtr.Zero)
                        {
                            for (int i = 0; i < lstBytes.Count; i++)
                            {
                                if (SerialSendType == "RS485")
                                {
                                    ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[index], lstBytes[i], (uint)lstBytes[i].Length);
                                }
                                else
                                {
                                    ICE_IPCSDK_TransSerialPort(deviceHandles[index], lstBytes[i], (uint)lstBytes[i].Length);
                                }
                                Thread.Sleep(100);
                            }
                        }

                        // index is not reset before channel 1 is checked. If channel 0 matched and
                        // channel 1 does not, index stays 0. The test below uses index == 1 so
                        // that channel 0's messages are not sent a second time.
                        if (ChannelSettings[1]["SerialPort"] == "华兴小屏")
                        {
                            SerialSendType = "RS232";
                            index = 1;
                        }
                        if (ChannelSettings[1]["SerialPort485"] == "华兴小屏")
                        {
                            SerialSendType = "RS485";
                            index = 1;
                        }
                        if (index == 1 && deviceHandles[index] != IntPtr.Zero)
                        {
                            for (int i = 0; i < lstBytes.Count; i++)
                            {
                                if (SerialSendType == "RS485")
                                {
                                    ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[index], lstBytes[i], (uint)lstBytes[i].Length);
                                }
                                else
                                {
                                    ICE_IPCSDK_TransSerialPort(deviceHandles[index], lstBytes[i], (uint)lstBytes[i].Length);
                                }
                                Thread.Sleep(100);
                            }
                        }

                        // Besides the channels, the same messages also go to the PLC serial port
                        // registered for this model, if GetSerialPort finds one (it returns -1
                        // otherwise).
                        if (PlcClient != null)
                        {
                            int serialPortIndex = PlcClient.GetSerialPort("华兴小屏");
                            if (serialPortIndex > -1)
                            {
                                for (int i = 0; i < lstBytes.Count; i++)
                                {
                                    PlcClient.PenetrateSend(serialPortIndex, lstBytes[i]);
                                    Thread.Sleep(100);
                                }
                            }
                        }
                    }
                    return true;
                case "康迪8000":
                    if (area.Count > 0)
                    {
                        foreach (AreaModel m in area)
                        {
                            string txt = TemplateFormatter.Instance().ReplaceColumnTokens(value, m.AreaText);
                            // AreaId is passed minus one, so area 1 is built as 0. The device's
                            // IsCustomized flag is passed on to the message builder.
                            var ss = GetMessage_KD8000(txt, m.AreaId - 1, veh.IsCustomized);
                            lstBytes.Add(ss);
                        }
                        SerialSendType = string.Empty;
                        index = -1;
                        if (ChannelSettings[0]["SerialPort"] == "康迪8000")
                        {
                            SerialSendType = "RS232";
                            index = 0;
                        }
                        // Same precedence as the 华兴小屏 branch: when both fields of a channel name
                        // 康迪8000, RS485 wins.
                        if (ChannelSettings[0]["SerialPort485"] == "康迪8000")
                        {
                            SerialSendType = "RS485";
                            index = 0;
                        }
                        if (index == 0 && deviceHandles[index] != IntPtr.Zero)
                        {
                            for (int i = 0; i < lstBytes.Count; i++)
                            {
                                if (SerialSendType == "RS485")
                                {
                                    ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[index], lstBytes[i], (uint)lstBytes[i].Length);
                                }
                                else
                                {
                                    ICE_IPCSDK_TransSerialPort(deviceHandles[index], lstBytes[i], (uint)lstBytes[i].Length);
                                }
                                Thread.Sleep(100);
                            }
                        }

                        if (ChannelSettings[1]["SerialPort"] == "康迪8000")
                        {
                            SerialSendType = "RS232";
                            index = 1;
                        }
                        if (ChannelSettings[1]["SerialPort485"] == "康迪8000")
                        {
                            SerialSendType = "RS485";
                            index = 1;
                        }
                        // index == 1 holds only when channel 1 itself matched, because index was
                        // not reset after channel 0.
                        if (index == 1 && deviceHandles[index] != IntPtr.Zero)
                        {
                            for (int i = 0; i < lstBytes.Count; i++)
                            {
                                if (SerialSendType == "RS485")
                                {
                                    ICE_IPCSDK_TransSerialPort_RS232(deviceHandles[index], lstBytes[i], (uint)lstBytes[i].Length);
                                }
                                else
                                {
                                    ICE_IPCSDK_TransSerialPort(deviceHandles[index], lstBytes[i], (uint)lstBytes[i].Length);
                                }
                                Thread.Sleep(100);
                            }
                        }

                        if (PlcClient != null)
                        {
                            int serialPortIndex = PlcClient.GetSerialPort("康迪8000");
                            if (serialPortIndex > -1)
                            {
                                for (int i = 0; i < lstBytes.Count; i++)
                                {
                                    PlcClient.PenetrateSend(serialPortIndex, lstBytes[i]);
                                    Thread.Sleep(100);
                                }
                            }
                        }
                    }
                    return true;
                case "闽福LD9012":
                    // Each area contributes its text plus X, Y and font size. All areas are joined
                    // into one command string that is written once.
                    if (area.Count > 0)
                    {
                        foreach (AreaModel m in area)
                        {
                            string txt = TemplateFormatter.Instance().ReplaceColumnTokens(value, m.AreaText);
                            lstMsg.Add(txt);
                            lstPartitionParams.Add(
                                new byte[] {
                                    Convert.ToByte(m.PointX), //横坐标
                                    Convert.ToByte(m.PointY), //纵坐标
                                    Convert.ToByte(m.FontSize) //字号
                                }
                            );
                        }

                        if (EighthSerialPort.IsOpen)
                        {
                            string cmdMessage = "\x03[S]";
                            string ssFontSize = "{0}{1}{2}{3}";

                            for (int j = 0; j < lstMsg.Count; j++)
                            {
                                // X and Y go into the command as two uppercase hex digits each.
                                // For example, X 5 and Y 16 become "05" and "10".
                                string floor = lstPartitionParams[j][0].ToString("X2");
                                string row = lstPartitionParams[j][1].ToString("X2");

                                int fontSize;

                                // The requested font size is rounded up to a supported size. Below
                                // 16 gives 16, 16 to 23 gives 24, 24 to 31 gives 32, 32 to 47
                                // gives 48, and anything from 48 up gives 64. For example, 20
                                // becomes 24.
                                if (lstPartitionParams[j][2] < 16)
                                {
                                    fontSize = 16;
                                }
                                else if (lstPartitionParams[j][2] < 24)
                                {
                                    fontSize = 24;
                                }
                                else if (lstPartitionParams[j][2] < 32)
                                {
                                    fontSize = 32;
                                }
                                else if (lstPartitionParams[j][2] < 48)
                                {
                                    fontSize = 48;
                                }
                                else
                                {
                                    fontSize = 64;
                                }

                                // Only the first area's position and size go into the command.
                                // Every later area is appended after a "\x0B" separator and
                                // follows the first area's layout.
                                if (j == 0)
                                {
                                    cmdMessage += string.Format(ssFontSize, floor, row, fontSize.ToString(), lstMsg[j]);
                                }
                                else
                                {
                                    cmdMessage = cmdMessage + "\x0B" + lstMsg[j];
                                }
                            }
                            cmdMessage += "\x04";

                            // lstBytes is still empty in this branch, so the converted command is
                            // its only element and index 0 is that command.
                            lstBytes.Add(XKGetBytes(cmdMessage));
                            EighthSerialPort.Write(lstBytes[0], 0, lstBytes[0].Length);

                            byte[] Cmd3 = new byte[] {
                                0x02,0x32,0x32,0x30,0x30,0x30,0x30,0x30,0x2e,0x78,
                                0x6b,0x6c,0x7a,0x93,0x03
                            };

                            // The fixed byte sequence is always written right after the text
                            // command whenever the port is open.
                            EighthSerialPort.Write(Cmd3, 0, Cmd3.Length);
                        }
                        else if (sysOptions.IsEquipmentAbnormalAlarm)
                        {
                            downloadData.AlarmMessageUpload(AlarmTypeEnum.Led, "LED屏串口没有打开！");
                        }
                    }
                    return true;
                case "华晶LED":
                    if (area.Count > 0)
                    {
                        foreach (AreaModel m in area)
                        {
                            string txt = TemplateFormatter.Instance().ReplaceColumnTokens(value, m.AreaText);
                            lstMsg.Add(txt);
                            lstPartitionParams.Add(
                                new byte[]{
                                    Convert.ToByte(m.PointX), //横坐标
                                    Convert.ToByte(m.PointY), //纵坐标
                                    Convert.ToByte(m.FontSize) //字号
                                }
                            );
                        }

                        if (EighthSerialPort.IsOpen)
                        {
                            string message = string.Empty;

                            for (int index2 = 0; index2 < lstMsg.Count; index2++)
                            {
                                if (index2 == 0)
                                {
                                    // As in the LD9012 branch, only the first area's X, Y and size
                                    // are encoded, and later texts follow "\x0B" separators.
                                    message = "\x1b@" + lstPartitionParams[index2][0].ToString("X2") + lstPartitionParams[index2][1].ToString("X2");
                                    // These limits are inclusive, unlike the LD9012 ones. A size
                                    // of 16 takes the first code, 17 to 24 the second, and
                                    // anything above 24 the third.
                                    if(lstPartitionParams[index2][2] <= 16)
                                    {
                                        message += "\x07";
                                    }
                                    else if (lstPartitionParams[index2][2] <= 24)
                                    {
                                        message += "\x04";
                                    }
                                    else
                                    {
                                        message += "\x00";
                                    }
                                    message += lstMsg[index2];
                                }
                                else
                                {
                                    message = message + "\x0B" + lstMsg[index2];
                                }
                            }
                            // The whole joined message is framed with the device's width, height
                            // and F_FontSize, and written in a single call.
                            byte[] showBytes = SSGetBytes(message, veh.F_Width, veh.F_Height, veh.F_FontSize);
                            EighthSerialPort.Write(showBytes, 0, showBytes.Length);
                        }
                        else if (sysOptions.IsEquipmentAbnormalAlarm)
                        {
                            downloadData.AlarmMessageUpload(AlarmTypeEnum.Led, "LED屏串口没有打开！");
                        }
                    }
                    return true;
                case "海康":
                    // One LED_HK object is created per semicolon-separated address, on port 10000.
                    // The branch sends no area text here and returns true.
                    List<string> lstHK = Utils.SplitToList(veh.F_IP, ";");
                    while (lstHK.Count > 0)
                    {
                        new LED_HK(IPAddress.Parse(lstHK[0]), 10000);
                        lstHK.RemoveAt(0);
                    }

                    return true;
            }

            // Reached only when F_Model matches none of the cases.
            return false;
        }
        catch (Exception ex)
        {
            // Only the exception message is logged, not the stack trace, and the caller gets
            // false.
            LogManager.GetLogger("LEDError").Error("动态显示LED屏出现异常，原因：" + ex.Message);

            return false;
        }
    }

    /// <summary>
    /// 显示LED屏内容
    /// <param name="value">动态区域显示的内容(超过4个时多余的会被丢弃，不足4个会补空)</param>
    /// </summary>
    public void LedDisplay(IEnumerable<string> value)
    {
        // A null or empty sequence sends nothing to any screen.
        if (value != null && value.Any())
        {
            // At most the first four lines are kept, and missing ones are padded with empty
            // strings. ["A","B"] becomes ["A","B","",""], while six lines keep only the first
            // four.
            List<string> paddedLines = value.Take(Math.Min(4, value.Count())).ToList();
            while (paddedLines.Count() < 4)
            {
                paddedLines.Add(string.Empty);
            }

            LedDisplay(paddedLines[0], paddedLines[1], paddedLines[2], paddedLines[3]);
        }
    }

    /// <summary>
    /// 显示LED屏内容
    /// </summary>
    public bool LedDisplay(string value3, string value4 = "", string value5 = "", string value6 = "")
    {
        Device_LedBLL bll = Device_LedBLL.Instance;
        // Each enabled device is passed its id and all four lines through PushLedDisplay.
        foreach (var item in bll.GetList(x => x.F_Enable))
        {
            PushLedDisplay(item.F_Id, value3, value4, value5, value6);
        }
        // The result is true whatever PushLedDisplay did for each device.
        return true;
    }
}
