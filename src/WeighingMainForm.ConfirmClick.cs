/*
 * Runs the weighing form's manual confirm and plate-recognition paths, along with small helpers
 * for serial ports, licensing and the display. ValidateBeforePrintAsync handles a manual confirm.
 * It picks the clicked weighbridge and its session, runs the overload, loading-area and blacklist
 * prompts, and calls ExecuteWeighing. If the confirm button ends up disabled, it marks the session
 * as saved. SendToLaneAsync handles a plate reported by a lane. It filters the plate through the
 * remote-card, access-whitelist, recent-save, whitelist and blacklist checks, then either stores
 * it on the session as a pre-weigh candidate or passes it to UpdateCarInfo. Both paths share
 * weighParams, sysOptions, the per-bridge sessions and the queue of recently saved plates.
 */
using DeviceKit.Device;
using Microsoft.Win32;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    #region 称重显示及发送方法
    /// <summary>
    /// Pushes one meter reading to a weighbridge's display and records it in the monitor. The raw
    /// frame dz is forwarded over the socket only when sockets are enabled, a save is pending and a
    /// client exists; otherwise dz is not used.
    /// </summary>
    private void SendWeightToDevice(Weighbridge.Weighbridge weighbridge, byte[] dz, decimal meterWeight)
    {
        // The weighbridge's Tag holds its index, and BuildWriteInfo uses that index to produce the
        // display write info for that bridge.
        var index = weighbridge.Tag.ToInt32();
        var windowInfo = WeighbridgeService.GetInstance().BuildWriteInfo(index);

        // The reading is written as its decimal text, so 1234.50m is sent as "1234.50".
        // ApplyDisplaySettings then decides whether HideWeight masks the value.
        windowInfo.InstrumentSignal = meterWeight.ToString();
        WeighbridgeService.GetInstance().ApplyDisplaySettings(weighbridge, windowInfo, paymentProcess.HideWeight);

        WeighbridgeMonitor.Instance().RecordWeight(meterWeight);
        if (isSocketEnabled && isPendingSave && socketClient != null)
        {
            socketClient.Send(dz);
        }
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        LoadMainGridAsync(StringResources.gwx(1031705540));
    }
    #endregion

    private void ShowStartupNotice()
    {
        LoadMainGridAsync(StringResources.gwx(1031705540));
    }

    private void ShowShutdownNotice()
    {
        LoadMainGridAsync(StringResources.gwx(1031705540));
    }

    private void ClosePort()
    {
        ConfigureAndOpenPort(Port1);
    }

    /// <summary>
    /// Sets a serial port up from its CommPort row and opens it when the row is enabled. The meter
    /// ports and the ID-card port take the row of their device id (as OnSerialDataReceived pairs
    /// them); any other port takes the row of its COM name. An open port is left as it is.
    /// </summary>
    public void ConfigureAndOpenPort(System.IO.Ports.SerialPort port)
    {
        // A null port or one that is already open is left untouched, so calling this repeatedly on
        // an open port does nothing.
        if (port == null || port.IsOpen)
        {
            return;
        }
        // Ports that match none of the five known fields get id 0, and the lookup below then falls
        // back to matching on PortName.
        int id = port == Port1 ? (int)CommPortDeviceID.一次表
            : port == Port2 ? (int)CommPortDeviceID.二次表
            : port == BarcodePort ? (int)CommPortDeviceID.LED大屏
            : port == FourthSerialPort ? (int)CommPortDeviceID.OCX语音播报
            : port == CardPort ? (int)CommPortDeviceID.身份证阅读器
            : 0;
        string comName = port.PortName;
        CommPortEntity row = id > 0 ? CommPortBLL.Instance.Get(c => c.ID == id) : CommPortBLL.Instance.Get(c => c.ComName == comName);
        // A port with no matching row, or whose row is disabled, is never opened.
        if (row == null || !row.Enble)
        {
            return;
        }
        // Every setting is read from text in the row. Convert.ToInt32 and the enum casts can throw
        // on bad values, as can Open on a missing or busy port. Each of these is caught, and the
        // port stays closed.
        try
        {
            port.PortName = row.ComName;
            port.BaudRate = Convert.ToInt32(row.ComBaudrate);
            port.DataBits = Convert.ToInt32(row.ComDatabits);
            // The stored integers are cast straight to the Parity and StopBits enums, so the row
            // must hold their numeric values, for example 0 for None parity and 1 for One stop
            // bit.
            port.Parity = (System.IO.Ports.Parity)Convert.ToInt32(row.ComParity);
            port.StopBits = (System.IO.Ports.StopBits)Convert.ToInt32(row.ComStopbits);
            port.Open();
        }
        catch (Exception ex)
        {
            // The failure is logged with the port name and the exception message and is not
            // rethrown, so callers get no signal beyond the port's IsOpen state.
            LogHelper.Error(row.ComName + StringResources.gwx(0) + ex.Message);
        }
    }

    private void UpdateTitleLabel()
    {
        // The time format string comes from the resource table, and the label prefix is translated
        // at each refresh.
        titleLabel2.Text = $"{MultiLanguage.Translate("当前时间", string.Empty)}： {DateTime.Now.ToString(StringResources.gwx(1031703269))}";
    }

    private void StartBackgroundJob()
    {
        UploadPendingData();
    }

    private void StopBackgroundJob()
    {
        ReUploadDordador();
    }

    private void ReloadSettings()
    {
        ReUploadZhuhai();
    }

    private void ProcessNextMessage()
    {
        SpeakMessage(messageQueue.Dequeue());
    }

    private void CheckLicense()
    {
        // Every failure in this block, including a missing registry key or an unparseable date,
        // ends in the catch below and is only traced, so the form keeps running.
        try
        {
            DogCheckedHelper.CheckDogIsValid(MultiLanguage.Translate("休ii统什无待", string.Empty), MultiLanguage.Translate("尚", string.Empty));
            if (sysOptions.DordadorEnable)
            {
                // The encoded authorization key is passed as both of the first two arguments to
                // ScriptBridge.Invoke. The expiry date is read only when that call returns true.
                var currentKey = LicenseManage.DESEnCode(LicenseManage.GetauthorizeKey());
                if (ScriptBridge.Invoke(currentKey, currentKey, "", "SOFTWAREKEY2"))
                {
                    RegistryKey retkey;
                    retkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\zennovio\weigh");
                    // The stored DATAKEY value is DES-decoded into a date string. The same string
                    // is shown on the remark label and parsed into endTime.
                    var d2 = LicenseManage.DESDeCode(retkey.GetValue("DATAKEY").ToString());
                    var endTime = Convert.ToDateTime(d2);
                    if (remarkLabel != null)
                    {
                        SetControlProperty(remarkLabel, "Text", MultiLanguage.Translate("授权截至日期：", string.Empty) + "	" + d2);
                    }
                    // An expired date is only written to the trace log. Nothing in this method
                    // blocks weighing.
                    if (endTime < DateTime.Now)
                    {
                        LogHelper.Trace("授权期限已到");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Trace("授权服务器连接失败					" + ex.Message);
        }
    }

    /// <summary>
    /// Manual confirm handler. Each rejection sets Handled to false on HandledEventArgs so the
    /// caller can see that the confirm did not go through. A successful run leaves the session
    /// marked as saved when ExecuteWeighing disables the confirm button.
    /// </summary>
    private void ValidateBeforePrintAsync(object sender, EventArgs e)
    {
        var logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        logger.Info(StringResources.gwx(1031786743));
        var weighbridge = weighbridgeOne;
        // Weighbridge_Clicked values 1 to 4 select a bridge, and any other value keeps
        // weighbridgeOne.
        switch (weighParams.Weighbridge_Clicked)
        {
            case 1:
                weighbridge = weighbridgeOne;
                break;
            case 2:
                weighbridge = weighbridgeTwo;
                break;
            case 3:
                weighbridge = weighbridgeThree;
                break;
            case 4:
                weighbridge = weighbridgeFour;
                break;
        }

        // The first instrument signal is parsed as the live weight. Text that cannot be parsed
        // leaves currentWeight at 0, which then can never exceed a loading-area limit.
        decimal.TryParse(weighbridge.InstrumentSignal[0], out var currentWeight);
        if (!UserPrivilegesHelper.CurrentUserPrivileges.Save)
        {
            MessageBox.Show(MultiLanguage.Translate(StringResources.gwx(1031715825), string.Empty));
            return;
        }

        // Whenever pound type 6 is not selected, the pending auto-confirm flag is set before any
        // check runs, so it stays set even if a later check cancels.
        if (!IsPoundType6Selected())
        {
            isAutoConfirmPending = true;
        }

        if (sysOptions.OverloadLimit)
        {
            // The limit comes from a form field. Empty or invalid text gives 0. When the first
            // weight unit matches the resource unit, the limit is scaled by 1000, so 40 becomes
            // 40000 before it is compared.
            decimal.TryParse(GetFieldText(StringResources.gwx(1031674148)), out var limit);
            if (weighParams.WeightUnit1.ToLower() == StringResources.gwx(1031704896))
            {
                limit *= 1000m;
            }
            var carNumber = GetFieldText(StringResources.gwx(1031676983));
            if (sysOptions.OverloadLimit && OverloadLimitHelper.IsOverload(carNumber, limit))
            {
                LogHelper.Track(carNumber + StringResources.gwx(1031786712) + limit.ToString() + StringResources.gwx(1031712587));
                // The operator can override an overload. Any answer other than Yes cancels the
                // confirm, and a Yes is logged together with the user name and the plate.
                if (MessageBox.Show(StringResources.gwx(1031771593) + carNumber + StringResources.gwx(1031786695), StringResources.gwx(1031786660), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    LogHelper.Track(StringResources.gwx(1031786645));
                    if (e is HandledEventArgs handled)
                    {
                        handled.Handled = false;
                    }
                    return;
                }
                LogHelper.Track(StringResources.gwx(1031790456) + UserLoginManager.UserName + StringResources.gwx(1031790453) + carNumber + StringResources.gwx(1031790438));
            }
        }

        if (sysOptions.IsLoadingAreaWeight)
        {
            decimal.TryParse(GetFieldText(StringResources.gwx(1031674055)), out var loadingLimit);
            decimal.TryParse(GetFieldText(StringResources.gwx(1031674081)), out var loadingArea);
            if (weighParams.WeightUnit1.ToLower() == StringResources.gwx(1031704896))
            {
                loadingLimit *= 1000m;
            }
            var carNumber = GetFieldText(StringResources.gwx(1031676983));
            var allowedWeight = 0m;
            // This check runs only when a positive loading area is entered.
            // LoadingAreaWeightHelper compares the live weight and returns the allowed weight
            // through allowedWeight, which is logged next to the live weight.
            if (sysOptions.IsLoadingAreaWeight && loadingArea > 0m && LoadingAreaWeightHelper.IsOverload(carNumber, currentWeight, out allowedWeight))
            {
                LogHelper.Track(carNumber + StringResources.gwx(1031790411) + currentWeight.ToString() + StringResources.gwx(1031790406) + allowedWeight.ToString() + StringResources.gwx(1031712587));
                if (MessageBox.Show(StringResources.gwx(1031771593) + carNumber + StringResources.gwx(1031790373), StringResources.gwx(1031786660), MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    LogHelper.Track(StringResources.gwx(1031786645));
                    if (e is HandledEventArgs handled)
                    {
                        handled.Handled = false;
                    }
                    return;
                }
                LogHelper.Track(StringResources.gwx(1031790456) + UserLoginManager.UserName + StringResources.gwx(1031790453) + carNumber + StringResources.gwx(1031790338));
            }
        }

        // A second confirm within one second of the previous one is only traced, not blocked. The
        // timestamp is refreshed on every call.
        if (lastDeviceTime.AddSeconds(1d) > DateTime.Now)
        {
            logger.Trace(StringResources.gwx(1031790583));
        }
        lastDeviceTime = DateTime.Now;

        WeighingSession session = null;
        // In pound type 6 no bridge session is used, and a fresh WeighingSession is created so the
        // save bookkeeping below still has a target.
        if (!IsPoundType6Selected())
        {
            switch (weighParams.Weighbridge_Clicked)
            {
                case 2:
                    session = CarContextTwo;
                    break;
                case 3:
                    session = CarContextThree;
                    break;
                case 4:
                    session = CarContextFour;
                    break;
                default:
                    session = CarContextOne;
                    break;
            }
        }
        if (session == null)
        {
            session = new WeighingSession();
        }

        var carInfo = session.GetCarInfo();
        // When the plate field exists, its text overrides or fills the session's car info. Without
        // the field, a placeholder plate from the resources is used only if the session has no car
        // info.
        if (contentPanel2.Controls.Find(StringResources.gwx(1031676983), false).Length != 0)
        {
            if (carInfo == null)
            {
                carInfo = new CarInfo
                {
                    CarNumber = contentPanel2.Controls[StringResources.gwx(1031676983)].Text,
                    Ip = StringResources.gwx(1031790548),
                    PlateColor = string.Empty,
                    CreateDate = DateTime.Now
                };
            }
            else
            {
                carInfo.CarNumber = contentPanel2.Controls[StringResources.gwx(1031676983)].Text;
            }
        }
        else if (carInfo == null)
        {
            carInfo = new CarInfo
            {
                CarNumber = StringResources.gwx(1031786894),
                Ip = StringResources.gwx(1031790548),
                PlateColor = string.Empty,
                CreateDate = DateTime.Now
            };
        }

        if (sysOptions.BlacklistEnable)
        {
            // Single quotes are doubled because the plate is spliced twice into a SQL string built
            // around the configured blacklist table.
            var safeCarNumber = (carInfo.CarNumber ?? string.Empty).Replace("'", "''");
            var sql = StringResources.gwx(1031790499) + sysOptions.BlacklistTable + StringResources.gwx(1031790486) + safeCarNumber + StringResources.gwx(1031790207) + safeCarNumber + StringResources.gwx(1031696777);
            if (weight_informationBLL.Instance.GetDataTable(sql).Rows.Count > 0)
            {
                // OK on the blacklist prompt continues the weighing with the alarm flag raised.
                // Cancel aborts the confirm.
                if (MessageBox.Show(carInfo.CarNumber + MultiLanguage.Translate(StringResources.gwx(1031790179), string.Empty), MultiLanguage.Translate(StringResources.gwx(1031790153), string.Empty), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    isAlarmRaised = true;
                }
                else
                {
                    if (e is HandledEventArgs handled)
                    {
                        handled.Handled = false;
                    }
                    return;
                }
            }
        }

        // ExecuteWeighing is passed 0f as its second argument. A false result aborts the confirm
        // before any save state is touched.
        if (!ExecuteWeighing(carInfo, 0f))
        {
            if (e is HandledEventArgs handled)
            {
                handled.Handled = false;
            }
            return;
        }

        // A disabled confirm button after ExecuteWeighing is taken as a completed save. The
        // session records the flag, the time and the plate, and then clears its car info plate so
        // the next vehicle starts empty.
        if (!ConfirmButton.Enabled)
        {
            session.SetSaveStatus(true);
            session.SetSaveStatusUpdateTime(DateTime.Now);
            session.SetSavedCarNumber(carInfo.CarNumber);
            if (session.GetCarInfo() != null)
            {
                session.GetCarInfo().CarNumber = string.Empty;
            }
            // With reset-after-save, the layout is flagged dirty and the card timestamp is
            // refreshed. Otherwise the state property of the clicked bridge is set to 3, and pound
            // type 6 changes none of them.
            if (sysOptions.IsResetAfterSave)
            {
                isLayoutDirty = true;
                lastCardTime = DateTime.Now;
            }
            else if (!IsPoundType6Selected())
            {
                switch (weighParams.Weighbridge_Clicked)
                {
                    case 2:
                        ActiveChannel = 3;
                        break;
                    case 3:
                        ActiveSlot = 3;
                        break;
                    case 4:
                        ActiveRelay = 3;
                        break;
                    default:
                        ActiveCarSlot = 3;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Handles a plate reported by a lane camera. As an async void method, exceptions it throws
    /// after the first await are not returned to the caller. Each check below can end the call
    /// early, and only a plate that passes all of them reaches the pre-weigh list or UpdateCarInfo.
    /// </summary>
    private async void SendToLaneAsync(int bridgeIndex, WeighingSession session, string carNo, string terminalIp, string channelName, uint grossWeight, uint tareWeight, uint netWeight, string plateColor, string photoPath)
    {
        // Processing stops unless FindControlOnUi completes with true for this plate.
        if (!await FindControlOnUi(carNo))
        {
            return;
        }

        var logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        logger.Trace(StringResources.gwx(1031789532));
        Weighbridge.Weighbridge weighbridge;
        float threshold;
        // bridgeIndex values 2 to 4 select their own bridge and Morethan threshold. Any other
        // value falls back to bridge one.
        switch (bridgeIndex)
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

        logger.Trace(string.Format(StringResources.gwx(1031789500), bridgeIndex, carNo, terminalIp, channelName, grossWeight, tareWeight, netWeight));
        AppendLog(StringResources.gwx(1031789183) + channelName + StringResources.gwx(1031789162) + carNo);
        float.TryParse(weighbridge.InstrumentSignal[0], out var currentWeight);
        // When NoCarNumNotWeight is set, a lane report carrying the same placeholder plate used
        // for unknown cars is dropped.
        if (sysOptions.NoCarNumNotWeight && carNo == StringResources.gwx(1031786894))
        {
            logger.Trace(StringResources.gwx(1031789183) + carNo + StringResources.gwx(1031789145));
            return;
        }

        var remoteCardNumber = session?.GetCarInfo()?.RemoteCardNumber;
        if (!string.IsNullOrWhiteSpace(remoteCardNumber))
        {
            var presetBll = new PresetInfoBLL(PresetType.RemoteCard);
            // Field2 of the preset found for the remote card is checked with a substring Contains.
            // A plate passes if it appears anywhere in that text, and an empty Field2 allows any
            // plate.
            var allowedCars = presetBll.Get(p => p.Field1 == remoteCardNumber).Field2;
            if (!string.IsNullOrWhiteSpace(allowedCars) && !allowedCars.Contains(carNo))
            {
                ShowMsg(StringResources.gwx(1031789134) + carNo + StringResources.gwx(1031789105) + allowedCars + StringResources.gwx(1031789092));
                return;
            }
        }

        if (sysOptions.EnableAccessWhiteList)
        {
            var columns = new[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
            var conditions = new Dictionary<string, bool>();
            // The column settings come from one of two resource keys. Which one is used depends on
            // whether the terminal IP is lane 1's second camera or a fixed resource IP.
            if (terminalIp == Lane1CameraIpB || terminalIp == StringResources.gwx(1031787125))
            {
                LoadColumnSettings(StringResources.gwx(1031669008), conditions, ref columns);
            }
            else
            {
                LoadColumnSettings(StringResources.gwx(1031705532), conditions, ref columns);
            }

            if (PresetInfoCache.Instance().Exists(carNo, false))
            {
                logger.Trace(StringResources.gwx(1031789077) + carNo + StringResources.gwx(1031789304));
                ShowMsg(StringResources.gwx(1031789077) + carNo + StringResources.gwx(1031789304));
                var openFirstGate = false;
                var openSecondGate = false;
                if (sysOptions.GetCarNumAfterStable)
                {
                    // IndexOf greater than 0 requires the marker to appear after the first
                    // character of the column text, so a match at position 0 does not open a gate.
                    if (columns[3].IndexOf(StringResources.gwx(1031789873)) > 0)
                    {
                        openFirstGate = true;
                        logger.Trace(StringResources.gwx(1031789281));
                    }
                    if (columns[3].IndexOf(StringResources.gwx(1031786515)) > 0)
                    {
                        openSecondGate = true;
                        logger.Trace(StringResources.gwx(1031789260));
                    }
                }
                else
                {
                    if (columns[3].IndexOf(StringResources.gwx(1031789873)) > 0 || columns[1].IndexOf(StringResources.gwx(1031789873)) > 0)
                    {
                        openFirstGate = true;
                        logger.Trace(StringResources.gwx(1031789227));
                    }
                    if (columns[3].IndexOf(StringResources.gwx(1031786515)) > 0 || columns[1].IndexOf(StringResources.gwx(1031786515)) > 0)
                    {
                        openSecondGate = true;
                        logger.Trace(StringResources.gwx(1031789206));
                    }
                }
                // A preset vehicle opens the chosen gates, sets ActiveCarSlot to 4, sets its
                // status flag and skips weighing entirely.
                OpenGate(openFirstGate, openSecondGate);
                ActiveCarSlot = 4;
                StatusFlags[StringResources.gwx(1031788917)] = true;
                return;
            }
        }

        if (session == null)
        {
            session = new WeighingSession();
            logger.Trace(StringResources.gwx(1031788897));
        }
        else
        {
            logger.Trace(StringResources.gwx(1031788812));
            // The loop removes saved plates from the front of the queue while they are older than
            // WeightShortTime minutes. With 5 minutes, an entry saved at 10:00 is dropped at
            // 10:06, and the loop stops at the first entry that is still recent.
            while (weighParams.CarNoListAfterSaved.Count > 0)
            {
                var saved = weighParams.CarNoListAfterSaved.Peek();
                if (saved == null)
                {
                    break;
                }
                if (!(saved.SaveTime.AddMinutes(sysOptions.WeightShortTime) < DateTime.Now))
                {
                    break;
                }
                LogHelper.Trace(string.Format(StringResources.gwx(1031789045), saved.CarNo, saved.SaveTime));
                weighParams.CarNoListAfterSaved.Dequeue();
            }

            if (sysOptions.IsWeightShortTime)
            {
                // The && terms bind tighter than the ||. A plate is rejected if it is anywhere in
                // the recent queue, or if the session's saved plate equals both this plate and the
                // placeholder while the session is saved.
                if (weighParams.CarNoListAfterSaved.Any(o => o.CarNo == carNo) || session.GetSavedCarNumber() == carNo && session.GetIsSaved() && session.GetSavedCarNumber() == StringResources.gwx(1031786894))
                {
                    // The message is shown at most once every 10 seconds, but the repeat plate is
                    // rejected on every call.
                    if (lastAlarm.AddSeconds(10d) < DateTime.Now)
                    {
                        lastAlarm = DateTime.Now;
                        var message = string.Format(StringResources.gwx(1031788990), session.GetSavedCarNumber(), carNo, sysOptions.WeightShortTime, session.GetSavedTime());
                        logger.Trace(message);
                        ShowMsg(message);
                    }
                    return;
                }
            }
        }

        // A plate must pass the whitelist and fail the blacklist check before it can go any
        // further.
        if (!CheckWhitelist(carNo))
        {
            return;
        }
        if (CheckBlacklist(carNo))
        {
            return;
        }

        var triggeredBySignal = false;
        logger.Trace(StringResources.gwx(1031788627));
        // Weighing counts as signal-triggered when PLC input 4 is on in debug mode, or when PLC
        // input 5 is on with auto-weigh enabled.
        if (weighbridge.PlcSignal[4] && IsDebug || weighbridge.PlcSignal[5] && IsAutoWeigh)
        {
            triggeredBySignal = true;
        }
        logger.Trace(StringResources.gwx(1031788608));

        // With a threshold of 500, a live weight of 120 enters this branch. The branch is also
        // always entered when either the after-stable or re-set-plate option is on.
        if (currentWeight < threshold || sysOptions.GetCarNumAfterStable || sysOptions.IsReSetPlate)
        {
            if (session.GetInputWeightServer() == null && !triggeredBySignal)
            {
                // A session with no car info, or with no camera IP on it, starts a fresh pre-weigh
                // list holding only this plate.
                if (session.GetCarInfo() == null || session.GetCarInfo()?.Ip == null)
                {
                    logger.Trace(StringResources.gwx(1031788593) + channelName + StringResources.gwx(1031788562) + carNo + StringResources.gwx(1031788545) + grossWeight.ToString() + StringResources.gwx(1031788780) + tareWeight.ToString() + StringResources.gwx(1031788763) + netWeight.ToString());
                    var carInfo = BuildPlateCarInfo(carNo, terminalIp, channelName, grossWeight, tareWeight, netWeight, plateColor, photoPath);
                    session.GetPreweightedCarList().Clear();
                    session.GetPreweightedCarList().Add(carInfo);
                    session.SetCarInfo(carInfo);
                    return;
                }
                // A report from the same camera IP is appended as a further candidate. Reports
                // from a different camera are ignored while the first one is held.
                if (session.GetCarInfo().Ip == terminalIp)
                {
                    logger.Trace(StringResources.gwx(1031788758) + channelName + StringResources.gwx(1031788719) + carNo + StringResources.gwx(1031788700));
                    var carInfo = BuildPlateCarInfo(carNo, terminalIp, channelName, grossWeight, tareWeight, netWeight, plateColor, photoPath);
                    session.GetPreweightedCarList().Add(carInfo);
                    session.SetCarInfo(carInfo);
                }
                return;
            }
        }

        // Queue mode only logs the plate here. After-stable mode clears the input weight server.
        // Otherwise UpdateCarInfo receives the session by ref and may replace it.
        if (sysOptions.CarPlateNoQueue)
        {
            logger.Trace(StringResources.gwx(1031792495) + carNo + StringResources.gwx(1031792468));
        }
        else if (sysOptions.GetCarNumAfterStable)
        {
            logger.Trace(StringResources.gwx(1031792427) + carNo + StringResources.gwx(1031792400));
            session.SetInputWeightServer(null);
        }
        else
        {
            UpdateCarInfo(ref session, carNo, terminalIp, channelName, grossWeight, tareWeight, netWeight, plateColor, photoPath);
        }
    }
}
