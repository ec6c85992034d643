/*
 * Copies the settings form's controls into the shared `options` object and an ini file, searches
 * the settings tabs for controls by their text, and handles the small picker dialogs for paths,
 * prefixes and cron text. `SaveOptions` runs in a fixed order: validate, write two ini keys, copy
 * every control into `options`, switch MQTT on when certain features need it, create any missing
 * MQTT device records, then persist with `SaveAllOptions` and close only if that reports saved
 * rows. `BindDropDownList` fills the blacklist and whitelist combos with table numbers kept in the
 * `tableNames` field. The search path runs through `printerCombo`: `ApplySettings` fills it with
 * matching `Control` objects, and `HghlightControl` uses `GetParentTab` to switch to a control's
 * tab and outline it. `options`, `iniConfig`, `settingsTabs` and `printerCombo` are state shared
 * with the rest of the form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;
using Weighing;



/// <summary>
/// 系统设置窗体
/// </summary>
public sealed partial class ComboSelectForm : Form
{
    /// <summary>
    /// 保存系统选项
    /// </summary>
    private void SaveOptions()
    {
        // The check runs before anything is written, so returning here leaves both the ini file
        // and `options` untouched.
        if (autoRootCheck.Checked && string.IsNullOrEmpty(iniValueBox.Text))
        {
            MessageBox.Show("启动自动开票必须输入磅房账号！");
            return;
        }

        // Both ini keys are written before `SaveAllOptions` runs, so they stay changed even when
        // that call later reports zero rows. `bool.ToString` stores the flag as "True" or "False".
        iniConfig.Write("power", "msAcc", startupCheck.Checked.ToString());
        iniConfig.Write("system", "root", iniValueBox.Text);

        options.AutoRoot = autoRootCheck.Checked;
        options.SaveYZTable = saveYzTableCheck.Checked;
        options.IsWeightShortTime = weightShortTimeCheck.Checked;
        options.WeightShortTime = weightShortTimeBox.Text.ToInt32();
        options.IsWeightLongTime = weightLongTimeCheck.Checked;
        options.WeightLongTime = weightLongTimeBox.Text.ToInt32();
        options.EntranceTimeEnable = entranceTimeCheck.Checked;
        options.EntranceGuardDataTime = entranceGuardTimeBox.Text.ToInt32();
        options.StandardMerge = standardMergeCheck.Checked;
        options.StandardMergeWPC = standardMergeWpcCheck.Checked;
        options.PrintReportType = printReportTypeCheck.Checked;
        options.PrintDefault = printDefaultCheck.Checked;
        options.LeftMenuVisible = leftMenuVisibleCheck.Checked;
        options.LeftMenuCloseTime = leftMenuCloseBox.Text.ToInt32();
        options.ScreenLock = screenLockCheck.Checked;
        options.AutoLockTime = autoLockBox.Text.ToInt32();
        // The combo's zero-based index is stored one-based. With no selection, `SelectedIndex` is
        // -1, so the stored value is 0.
        options.LockImageIndex = lockImageCombo.SelectedIndex + 1;
        options.Telephone = telephoneBox.Text;
        options.IsOpenMonitor = openMonitorCheck.Checked;
        options.MonitorWinPercent = monitorPercentBox.Text.ToInt32(20, 60);
        options.IsDownToSave = downToSaveCheck.Checked;
        options.DownWeightPercent = downWeightPercentCombo.Text.ToInt32();
        // Uses the same one-based mapping as `LockImageIndex`: index 0 is stored as 1, and no
        // selection is stored as 0.
        options.SaveStableDataType = saveStableTypeCombo.SelectedIndex + 1;
        options.GetCarNumAfterStable = getCarNumAfterStableCheck.Checked;
        options.SelectPrinter = selectPrinterCheck.Checked;
        options.IsDayLog = dayLogCheck.Checked;
        options.IsWriteComLog = writeComLogCheck.Checked;
        options.IsWritePriberaLog = writePriberaLogCheck.Checked;
        options.IsResetAfterSave = resetAfterSaveCheck.Checked;
        options.ResetAfterTimes = resetAfterTimesBox.Text.ToInt32();
        options.IsMatchingLastRecord = matchLastRecordCheck.Checked;
        options.MatchingLastRecordTime = matchLastRecordBox.Text.ToInt32();
        options.StableToSave = stableToSaveCheck.Checked;
        options.StableMinTimes = stableMinTimesBox.Text.ToInt32();
        options.ReUpLoadTime = reUploadTimeBox.Text.ToInt32();
        options.FailReUpLoadTime = failReUploadBox.Text.ToInt32();
        options.IsInOut = inOutCheck.Checked;
        options.DownLoadOrder = downloadOrderCheck.Checked;
        options.FilterCarNumber = filterCarNumberCheck.Checked;
        options.ShowMainGrid = showMainGridCheck.Checked;

        options.IsAxleDelay = axleDelayCheck.Checked;
        options.AxleDelaySeconds = axleDelayBox.Text.ToInt32();
        //黑名单系统
        options.BlacklistEnable = blacklistEnableCheck.Checked;
        // `SelectedValue` is null when nothing is chosen, and then `BlacklistTable` is set to null
        // rather than to an empty string. The whitelist line below behaves the same way.
        options.BlacklistTable = blacklistCombo.SelectedValue?.ToString();
        //白名单系统
        options.WhitelistEnable = whitelistEnableCheck.Checked;
        options.WhitelistTable = whitelistCombo.SelectedValue?.ToString();
        //称重倒计时
        options.IsWeighDelay = weighDelayCheck.Checked;
        options.WeighDelaySeconds = weighDelayBox.Text.ToInt32();
        options.MainFormTitle = mainFormTitleBox.Text;
        options.ReadCardOnSignal = readCardOnSignalCheck.Checked;
        options.IsPrintCopies = printCopiesCheck.Checked;
        options.PrintCopies = printCopiesBox.Text.ToInt32();
        options.IsTaoyiEnabled = setNoNumberCheck.Checked;
        options.SetNoNumberSeconds = setNoNumberBox.Text.ToInt32();
        options.MatchOneWrongNum = matchOneWrongCheck.Checked;
        options.MatchTwoWrongNum = matchTwoWrongCheck.Checked;
        options.ResetAfterException = resetAfterExceptionCheck.Checked;
        options.ExceptionResetSeconds = exceptionResetBox.Text.ToInt32();
        options.IsRechangeDeduct = rechargeDeductCheck.Checked;
        options.InputRechartDeductAmount = inputRechargeDeductCheck.Checked;
        options.SaveInTons = saveInTonsCheck.Checked;
        options.CloseGateWhenResetting = closeGateResetCheck.Checked;
        options.IsOrderMaintain = orderMaintainCheck.Checked;
        options.IsOrderPrompt = orderPromptCheck.Checked;
        options.OrderQuantityPrompt = orderPromptBox.Text.ToInt32();
        options.IsPrintFirstWeighing = printFirstWeighingCheck.Checked;
        options.IsDeleteTempCard = deleteTempCardCheck.Checked;
        options.AutoRefreshMainGrid = autoRefreshGridCheck.Checked;
        options.MainGridRefreshInterval = refreshIntervalBox.Text.ToInt32();
        options.HideSumPanel = hideSumPanelCheck.Checked;
        options.NoCarNumNotWeight = carOptionCheck2.Checked;
        options.IsPlatformWeighing = platformWeighingCheck.Checked;
        options.IsBRIDATIXInstrument = bridatixInstrumentCheck.Checked;
        options.IsOrificeLoading = orificeLoadingCheck.Checked;
        options.DownloadQRCode = downloadQrCheck.Checked;
        options.DownloadCarPlan = downloadCarPlanCheck.Checked;
        options.DownloadConsigner = downloadConsignerCheck.Checked;
        options.DownloadConsignee = downloadConsigneeCheck.Checked;
        options.DownloadConsigneeDeduction = downloadDeductionCheck.Checked;
        options.IsEquipmentAbnormalAlarm = equipmentAlarmCheck.Checked;
        options.HasEntranceGuard = entranceGuardCheck.Checked;
        options.IsAddHistoryCarNumber = addHistoryCarCheck.Checked;
        options.IsAddWeightDataByCarNumber = addWeightByCarCheck.Checked;
        options.OverloadLimit = overloadLimitCheck.Checked;
        // The overload percent is read with `ToSingle`, so a fractional value such as 2.5 is kept
        // instead of being converted as an integer.
        options.OverloadLimitPercent = overloadLimitBox.Text.ToSingle();
        options.CarFileEnable = carFileEnableCheck.Checked;
        options.GetTareToStandard = getTareToStandardCheck.Checked;
        options.ExceptionVoiceEnable = exceptionVoiceCheck.Checked;
        options.ExceptionLEDEnable = exceptionLedCheck.Checked;
        options.ShowWeighingChart = weighingChartCheck.Checked;
        options.CarPlanWeighOnly = carPlanOnlyCheck.Checked;
        options.OpenGateOnSignal = openGateSignalCheck.Checked;
        options.FirstWeightIsTare = firstWeightTareCheck.Checked;
        options.SaveTareToCarFile = saveTareCheck.Checked;
        options.SaveAxleToCarFile = saveAxleCheck.Checked;
        options.SaveToCarFile = saveToCarFileCheck.Checked;
        options.ShowTotalInMainGrid = showTotalCheck.Checked;
        options.IsReSetPlate = resetPlateCheck.Checked;
        options.IsReSetAfterDown = resetAfterDownCheck.Checked;
        options.WeightAfterDownPercent = weightAfterDownBox.Text.ToInt32();
        options.ShowLogTextBox = logTextBoxCheck.Checked;
        options.IsLoadingAreaWeight = loadingAreaCheck.Checked;
        options.LoadingAreaWeightRange = loadingAreaBox.Text.ToInt32();
        options.TareWeightRange = tareRangeBox.Text.ToInt32();
        options.IsSerialNoPrefix = serialPrefixCheck.Checked;
        options.SerialNoPrefix = serialPrefixBox.Text;
        options.IsOpenInfraRed = infraRedCheck.Checked;
        options.AutoSelectPoundType = autoPoundTypeCheck.Checked;
        options.IsDelayPrint = delayPrintCheck.Checked;
        options.DelayPrintSeconds = delayPrintBox.Text.ToInt32();
        options.IsPrintPreCarNumber = printPreCarNumberCheck.Checked;
        options.DonotUpdateLoading = donotUpdateLoadingCheck.Checked;
        options.MainGridPageSize = pageSizeBox.Text.ToInt32();
        options.IsUploadOrderSummary = uploadSummaryCheck.Checked;
        options.DownloadCustomerGoodsPrice = downloadGoodsPriceCheck.Checked;
        options.DownloadConsignerPrice = downloadConsignerPriceCheck.Checked;
        options.DownloadCarNumbers = downloadCarNumbersCheck.Checked;
        options.DownloadRechargeRecord = downloadRechargeCheck.Checked;
        options.DownloadGoods = downloadGoodsCheck.Checked;
        options.MustSelectGoods = mustSelectGoodsCheck.Checked;
        options.FixedInOut = fixedInOutCheck.Checked;
        options.SingleCardReaderMode = singleCardReaderCheck.Checked;
        options.ReverseCardNumber = reverseCardNumberCheck.Checked;
        options.IgnoreIRWhenManual = ignoreIrCheck.Checked;
        options.IsStandardAndOverload = standardOverloadCheck.Checked;
        options.IsShowNineRows = nineRowsCheck.Checked;
        options.DoubleClickToOpenEditor = doubleClickEditorCheck.Checked;
        options.IsSavePicVideo2Gdzc = savePicVideoCheck.Checked;
        options.PubWeighingEnable = publicWeighingCheck.Checked;
        options.NotClearTextOnPlate = notClearPlateCheck.Checked;
        options.IsOverloadManualCheck = overloadManualCheck.Checked;
        options.EnableAccessWhiteList = accessWhitelistCheck.Checked;
        options.SerialNumberCnt = serialNumberBox.Text.ToInt32();
        options.IoInpuSignalIsInfrared = ioInfraredCheck.Checked;
        options.IRAlarmVoice = irAlarmVoiceCheck.Checked;
        options.NotCarFileToWarning = noCarFileWarnCheck.Checked;
        options.IsOverloadRecheckPrint = overloadRecheckPrintCheck.Checked;
        options.SecondOverloadNotSaved = overloadNotSavedCheck.Checked;
        options.Task_SyncMark = this.taskSyncCheck.Checked;
        // The cron text and the file path are trimmed before storing, while other text boxes, such
        // as the telephone and title boxes, are stored exactly as typed.
        options.Task_Cron = this.taskCronBox.Text.Trim();
        options.Axle_Enable = this.axleEnableCheck.Checked;
        options.Axle_FilePath = this.axleFilePathBox.Text.Trim();
        options.DrawCameraRecgizeArea = drawCameraAreaCheck.Checked;
        options.DoNotRequiredFirst = doNotRequireFirstCheck.Checked;
        options.LinkOverLoadBillCode = linkOverloadBillCheck.Checked;
        options.IsAxleMeter = axleMeterCheck.Checked;
        options.IsAutoWeighing = autoWeighingCheck.Checked;
        options.SaveAfterPlate = saveAfterPlateCheck.Checked;
        options.ManualPay = manualPayCheck.Checked;
        options.ManualPrint = manualPrintCheck.Checked;
        options.MqttUploadWeightInfo = mqttWeightCheck.Checked;
        options.MqttPaymentStatus = mqttPaymentCheck.Checked;
        options.CarNumberModify = carNumberModifyCheck.Checked;
        options.DownloadUIConfig = downloadUiConfigCheck.Checked;
        options.DownloadUIConfigUrl = uiConfigUrlBox.Text;

        options.SaveWeighingScreen = saveScreenCheck.Checked;

        // Surrounding spaces are removed from the sensor IP before it is stored.
        options.SensorIp = sensorIpBox.Text.Trim();


        // 预约是月结
        options.AppointmentIsMonthPayment = monthPaymentCheck.Checked;

        //隐藏缴费按钮
        options.HiddenPaymentButton = hiddenPaymentCheck.Checked;

        options.WeighingSavePrint = weighingSavePrintCheck.Checked;

        // 启用皮重误差值
        options.TareErrorPercentEnable = tareErrorCheck.Checked;

        // 皮重误差值
        options.TareErrorPercent = tareErrorBox.Text.ToInt32(0);

        // 启用余额不足提醒
        options.EnableBalanceReminder = balanceReminderCheck.Checked;

        // 网络故障语音提示
        options.NetworkFailureVoicePrompt = networkVoiceCheck.Checked;

        // 缴费超时时间
        options.PaymentTimeout = Utils.StrToInt(paymentTimeoutBox.Text, 240);

        // 手动称重不需要车辆计划
        options.ManualWeighingNoNeedCarPlan = manualNoCarPlanCheck.Checked;

        // 备份过磅数据
        options.IsBackupWeighingData = backupDataCheck.Checked;

        // 备份月份数
        options.BackupWeighingMonth = Utils.StrToInt(backupMonthBox.Text, 3);

        //取消拆单限制
        options.IsCancelSplitLimit = cancelSplitLimitCheck.Checked;

        //理论重量拆单
        options.TheoreticalWeightSplit = theoreticalSplitCheck.Checked;

        // 重量异常预警
        options.WeightExceptionAlarm = weightAlarmCheck.Checked;

        // 限制客户车辆数
        options.IsLimitCustCarCnt = limitCustCarCheck.Checked;

        // 是否皮重异常
        options.IsTareException = tareExceptionCheck.Checked;

        options.IsOverloadByArchAlex = overloadByArchCheck.Checked;

        // 是否超限
        options.IsOrderOverload = orderOverloadCheck.Checked;

        // 初始化称重员
        options.InitWeighingRole = initWeighingRoleCheck.Checked;

        // 有车辆计划的情况下会自动开闸
        options.HasCarPlanOpenGate = carPlanOpenGateCheck.Checked;

        // 是否混货
        options.IsMixedCargo = mixedCargoCheck.Checked;


        // 自动打印计划单
        options.CarPlanPrint = this.carPlanPrintCheck.Checked;


        options.IsOverloadGateOpen = overloadGateOpenCheck.Checked;

        // 是否超重
        options.IsOverloadVehicle = overloadVehicleCheck.Checked;

        //按照车牌号匹配订单
        options.IsAddOrderIdByCarNumber = addOrderIdCheck.Checked;

        //启用缓存
        options.EnableCache = enableCacheCheck.Checked;

        //已转临时客户自动转
        options.IsTemporaryCustomers = temporaryCustomersCheck.Checked;

        //超出订单欠称预警
        options.IsOrderForwardWarn = orderForwardWarnCheck.Checked;

        //超出订单欠称值
        options.OrderForwardWeight = orderForwardWeightBox.Text.ToInt32();

        //订单超出自动失效
        options.IsOrderErrorBurst = orderErrorBurstCheck.Checked;

        //订单超出自动失效值
        options.OrderErrorWeight = orderErrorWeightBox.Text.ToInt32();

        //分站点称重
        options.IsSeparationStation = separationStationCheck.Checked;

        //超限合并重新称重
        options.IsOverloadReweighing = overloadReweighingCheck.Checked;

        //下载订单内的车辆
        options.IsDownLoadOrderCarNum = downloadOrderCarNumCheck.Checked;

        //下载订单超磅车计划
        options.IsDownLoadSecondWeighOverload = downloadSecondOverloadCheck.Checked;

        //显示皮重称重按钮
        options.ShowTareSavingButton = tareSavingButtonCheck.Checked;

        //现金客户不开闸
        options.NotOpenGateForCashCustomer = cashCustomerGateCheck.Checked;

        //保持前检查装卸完成状态
        options.CheckLoadingStatusBeforeSaving = loadingStatusCheck.Checked;

        //外部信号保存称重
        options.IsSaveByExternalSignal = externalSignalSaveCheck.Checked;

        //超出范围值重称
        options.OutRangeReWeighing = outRangeReweighCheck.Checked;

        // Unlike the neighbouring options, this value is parsed as a number with a fraction.
        options.OutRangeValue = Utils.StrToFloat(outRangeValueBox.Text.Trim(), 20);

        // 验证生成报警日志
        options.IsWriteAlarmLog = writeAlarmLogCheck.Checked;

        // 没有车辆计划，获取车辆分类信息
        options.NoCarPlanGetCarInfo = noCarPlanInfoCheck.Checked;

        //远程监控
        options.RemoteControlMonitor = remoteMonitorCheck.Checked;
        // `SelectedItem` is null when no port is chosen, so `RemoteControlComPort` becomes null in
        // that case.
        options.RemoteControlComPort = remoteComPortCombo.SelectedItem?.ToString();

        //启用纸质单据通知
        options.EnablePaperNotification = paperNotificationCheck.Checked;

        //微信消息
        options.WeiXinMessage = weixinMessageCheck.Checked;

        // 按照车牌号队列叫号
        options.CarPlateNoQueue = carPlateQueueCheck.Checked;

        // The test uses the values just copied into `options`, not the controls, so it must stay
        // after the assignments above. If none of the four flags is set, the MQTT fields keep
        // whatever values `options` already held; they are not switched off here.
        if (options.IsBRIDATIXInstrument || options.CarNumberModify || options.MqttUploadWeightInfo || options.IsEquipmentAbnormalAlarm)
        {
            // Turning on any of these features overwrites the MQTT connection settings with fixed
            // values for a broker on the local machine, on port 1883. Any broker settings stored
            // earlier are replaced on every such save.
            options.MqttEnable = true;
            options.MqttPort = 1883;
            options.MqttUrl = "127.0.0.1";
            options.MqttUserName = "weighing";
            options.MqttPassword = "weighing@123456..";
        }


        //添加车牌号识别处理
        if (options.CarNumberModify)
        {
            // A record is looked up by topic type and created only when none exists. This way,
            // saving repeatedly with car-number modification enabled does not create duplicate
            // device entries.
            var mqttDevice = MqttDeviceBLL.Instance.Get(p => p.TopicType == Topics.CarNumberReq);
            if (mqttDevice == null)
            {
                // The new device is enabled, and its `Senonds` value is set to the string "15",
                // not to a number.
                mqttDevice = new MqttDeviceEntity
                {
                    DeviceName = "车牌号请求",
                    TopicType = Topics.CarNumberReq,
                    Senonds = "15",
                    F_Enable = true
                };
                MqttDeviceBLL.Instance.Save(mqttDevice);
            }

            // The vehicle-category topic gets the same find-or-create treatment, so car-number
            // modification always has both topics registered.
            var mqttDevice2 = MqttDeviceBLL.Instance.Get(p => p.TopicType == Topics.CarCategory);
            if (mqttDevice2 == null)
            {
                mqttDevice2 = new MqttDeviceEntity
                {
                    DeviceName = "车辆分类识别",
                    TopicType = Topics.CarCategory,
                    Senonds = "15",
                    F_Enable = true
                };
                MqttDeviceBLL.Instance.Save(mqttDevice2);
            }
        }

        // All option values reach storage only here. A count of 0 is treated as failure.
        var count = options.SaveAllOptions();
        if (count > 0)
        {
            MessageBox.Show(MultiLanguage.Translate("设置保存成功！"));
            // The form closes only after a successful save. On failure it stays open with the
            // user's edits intact, so they can try again.
            Close();
        }
        else
        {
            MessageBox.Show(MultiLanguage.Translate("设置保存失败！"));
        }
    }

    /// <summary>
    /// 绑定下拉列表
    /// </summary>
    private void BindDropDownList()
    {
        // This builds the keys and values "1" through "20": `Range(0, 20)` yields 0 to 19, and
        // `+1` shifts that to 1 to 20. The same string is used as both display text and value.
        tableNames = Enumerable.Range(0, 20).Select(d => d + 1).ToDictionary(p => p.ToString(), p => p.ToString());
        blacklistCombo.SetDataSouce(tableNames, true);
        whitelistCombo.SetDataSouce(tableNames, true);
    }

    /// <summary>
    /// 获取一个控件的所在的TabPage
    /// </summary>
    /// <param name="control">控件</param>
    /// <returns></returns>
    private TabPage GetParentTab(Control control)
    {
        // Returns null for a null control. If the parent chain reaches the top without meeting a
        // `TabPage`, `parent` ends as null and the result is also null.
        if (control == null) return null;
        var parent = control.Parent;
        // The loop walks up through any nesting, such as a group box inside a panel, until it
        // reaches the nearest `TabPage` ancestor.
        while (parent != null && !(parent is TabPage))
        {
            parent = parent.Parent;
        }
        return parent as TabPage;
    }

    /// <summary>
    /// Lists in the search combo (printerCombo) every control on the setting pages whose text
    /// contains the typed text; choosing one highlights it (OnComboSelectionChanged).
    /// </summary>
    private void ApplySettings()
    {
        // The typed text is read before `Items.Clear`, so the search term is captured before the
        // list is rebuilt.
        string text = printerCombo.Text.Trim();
        printerCombo.Items.Clear();
        // Items are `Control` objects, so `DisplayMember` "Text" makes the dropdown show each
        // control's caption. `HghlightControl` can then be given the selected item directly.
        printerCombo.DisplayMember = "Text";
        // Blank input leaves the list empty and skips the walk over the controls.
        if (string.IsNullOrEmpty(text)) return;
        // The control tree is traversed depth-first with an explicit stack, starting from
        // `settingsTabs`. Because of the stack, matches are listed in traversal order, not in
        // on-screen order.
        var pending = new System.Collections.Generic.Stack<Control>();
        pending.Push(settingsTabs);
        while (pending.Count > 0)
        {
            foreach (Control child in pending.Pop().Controls)
            {
                // `TabPage` captions are never listed as matches, but every child, matching or
                // not, is pushed, so controls nested at any depth inside tabs and containers are
                // still searched. `Contains` is an ordinal, case-sensitive match.
                if (!(child is TabPage) && child.Text.Contains(text)) printerCombo.Items.Add(child);
                pending.Push(child);
            }
        }
        // The typed text is written back after the rebuild, so the box keeps showing the search
        // term.
        printerCombo.Text = text;
        // The dropdown opens only when at least one control matched.
        printerCombo.DroppedDown = printerCombo.Items.Count > 0;
    }

    /// <summary>
    /// 高亮显示控件
    /// </summary>
    /// <param name="control">控件</param>
    private void HghlightControl(Control control)
    {
        if (control == null) return;
        // A control with no `TabPage` ancestor gets no tab switch and no outline; only the focus
        // steps below run for it.
        var tab = GetParentTab(control);
        if (tab != null)
        {
            settingsTabs.SelectedTab = tab;
            // `Refresh` repaints the tab first, which clears any outline drawn for an earlier
            // match before the new one is drawn.
            tab.Refresh();
            // The outline is drawn directly on the parent's surface through `CreateGraphics`, so
            // it is not kept; the next repaint of that parent erases it. The `Graphics` object is
            // disposed by the `using` block.
            using (var g = control.Parent.CreateGraphics())
            {
                // The rectangle is drawn one pixel outside the control. For example, a control at
                // (10,20) with size 100x23 gives a rectangle at (9,19) of 101x24. `DrawRectangle`
                // then draws it from x 9 to 110, around a control that covers x 10 to 109.
                var rect = new Rectangle(control.Left - 1, control.Top - 1, control.Width + 1, control.Height + 1);
                g.DrawRectangle(Pens.Red, rect);
            }

        }
        // This runs for any non-null control, even one not on a tab, and always opens the printerCombo
        // dropdown.
        printerCombo.Focus();
        // Opening the dropdown again lets the user move straight to another match.
        printerCombo.DroppedDown = true;
    }

    private void btnChooseReportFile_Click(object sender, EventArgs e)
    {
        // The chosen path goes into axleFilePathBox, which SaveOptions stores as Axle_FilePath.
        var dialog = new OpenFileDialog();
        // Only `.frx` files are offered by the filter.
        dialog.Filter = @"报表文件(*.frx)|*.frx";
        // If the dialog is cancelled, `axleFilePathBox` keeps its current text.
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            if (string.IsNullOrEmpty(dialog.FileName))
            {
                MessageBox.Show("请选择报表文件");
                return;
            }
            axleFilePathBox.Text = dialog.FileName;
        }
    }

    private void btnChooseSerialPrefix_Click(object sender, EventArgs e)
    {
        var frm = new FieldPickerForm();
        // The picker is seeded with the saved prefix from options, not the unsaved text currently in
        // serialPrefixBox.
        frm.SearchText(options.SerialNoPrefix);
        frm.ShowDialog();
        // The prefix box is overwritten only when the picker returns OK. Cancelling keeps whatever
        // is currently typed.
        if (frm.DialogResult == DialogResult.OK)
        {
            // The no-argument `SearchText` overload reads the picker's result, while the
            // one-argument overload above sets its starting text.
            serialPrefixBox.Text = frm.SearchText();
        }
    }

    private void btnSyncCron_Click(object sender, EventArgs e)
    {
        // The editor starts from the current text in the cron box, not from the saved `Task_Cron`,
        // so unsaved edits carry over into it.
        var frm = new CronEditorForm(this.taskCronBox.Text);
        try
        {
            // The `try`/`finally` ensures the editor form is disposed even if `ShowDialog` or the
            // assignment throws.
            frm.ShowDialog(this);
            this.taskCronBox.Text = frm.ExpressionResult;
        }
        finally { frm.Dispose(); }
    }

    protected override void Dispose(bool disposing)
    {
        // components is released only on explicit disposal, not on the finalizer path, before the base
        // form disposes its components.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
