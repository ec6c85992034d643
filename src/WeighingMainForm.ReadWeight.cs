/*
 * Runs one weight reading for the weighbridge picked in weighParams.Weighbridge_Clicked and fills
 * the weighing form in contentPanel2 from it. It binds that bridge's device, session, status
 * counter, unit and tags, then runs gates in order: barrier alarm signals, the blacklist lookup,
 * parsing the weight, drift against the session, range scaling and required combo values. Each
 * failing gate shows a message and returns before later fields are touched. A car_planBLL match
 * for the car number chooses between a first weighing and filling the form from the matched row.
 * Shared steps then cover net, overload and payment fields, enable ConfirmButton, sync the car
 * number and queue voice and LED output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.Entity;

using Weighing;

    public sealed partial class WeighingMainForm : IProcessMessage
    {
        // Hidden strings of this part: control and property names, field names and texts. Their ids
        // are not in the code, so each reads through the hidden-string table (an empty string).
        private static readonly string propValue = StringResources.gwx(0);
        private static readonly string propChecked = StringResources.gwx(0);
        private static readonly string propAction = StringResources.gwx(0);
        private static readonly string propName = StringResources.gwx(0);
        private static readonly string flagOn = StringResources.gwx(0);
        private static readonly string namePrefix = StringResources.gwx(0);
        private static readonly string weightField = StringResources.gwx(0);
        private static readonly string weightUnitBase = StringResources.gwx(0);
        private static readonly string dataParamKeyword = StringResources.gwx(0);
        private static readonly string topicPrefix = StringResources.gwx(0);
        private static readonly string topicSuffix = StringResources.gwx(0);
        private static readonly string tb_car = StringResources.gwx(0);
        private static readonly string tb_car2 = StringResources.gwx(0);
        private static readonly string tb_realWeight = StringResources.gwx(0);
        private static readonly string tb_realWeight2 = StringResources.gwx(0);
        private static readonly string tb_tareWeight = StringResources.gwx(0);
        private static readonly string tb_defectiveWeight = StringResources.gwx(0);
        private static readonly string tb_paymentAmount = StringResources.gwx(0);
        private static readonly string tb_paymentUnitPrice = StringResources.gwx(0);
        private static readonly string tb_blacklist = StringResources.gwx(0);
        private static readonly string tb_specialStrain = StringResources.gwx(0);
        private static readonly string tb_specialStrains = StringResources.gwx(0);
        private static readonly string tb_orificeNo = StringResources.gwx(0);
        private static readonly string tb_orificeNos = StringResources.gwx(0);
        private static readonly string tb_tareOrificeNo = StringResources.gwx(0);
        private static readonly string tb_refDataNo = StringResources.gwx(0);
        private static readonly string tb_recoveryTare = StringResources.gwx(0);
        private static readonly string tb_vehicleInformation = StringResources.gwx(0);
        private static readonly string tb_overloadRatio2 = StringResources.gwx(0);
        private static readonly string recoveryTareText = StringResources.gwx(0);
        private static readonly string overloadWarningText = StringResources.gwx(0);
        private static readonly string overloadVoiceText = StringResources.gwx(0);
        private static readonly string overloadLedLine1 = StringResources.gwx(0);
        private static readonly string overloadLedLine2 = StringResources.gwx(0);
        private static readonly string tonOverRangeText = StringResources.gwx(0);
        private static readonly string kgOverRangeText = StringResources.gwx(0);
        private static readonly string noCarText = StringResources.gwx(0);
        private static readonly string paymentPendingText = StringResources.gwx(0);
        private static readonly string ledPaymentLine1 = StringResources.gwx(0);
        private static readonly string ledPaymentLine2 = StringResources.gwx(0);
        private static readonly string equipmentTroubleshooting = StringResources.gwx(0);
        private static readonly string equipmentTroubleshootingText = StringResources.gwx(0);
        private static readonly string[] tb_tareWeightS = { StringResources.gwx(0), StringResources.gwx(0), StringResources.gwx(0), StringResources.gwx(0) };

        /// <summary>
        /// The device argument is used only for the pound-type-6 drift reference and for
        /// SyncCarNumber. isRunning only decides whether ShowWeightValues is called in either
        /// branch. Form fields such as lastAlarmTime, isCalibrating, pendingCount and scanCount
        /// persist between calls and are read or written across the branches below.
        /// </summary>
        private async void ReadWeight(WeighingSession device, bool isRunning)
        {
            // The runner is created first but gets its StepCode only at the end, once the
            // session's car number is known. It is handed to a background thread there.
            var stepRunner = new StepRunner();
            stepRunner.Owner = this;
            // These four counters are reset on each reading so values from an earlier car do not
            // carry over. Only the matched-record branch recomputes mixedCargoCount, scanCount and
            // pendingCount, from the plan row.
            lastTareWeight = 0;
            mixedCargoCount = 1;
            scanCount = 0;
            pendingCount = 0;
            ClearAutoClearCombos();
            // BeginInvoke posts UpdateModeRadio(1) to the UI message queue. It runs after this
            // handler yields, not before the next line.
            if (sysOptions.IsMixedCargo)
            {
                BeginInvoke(new Action<int>(UpdateModeRadio), 1);
            }
            // A payment still in progress blocks a new reading. The counters above have already
            // been reset by this point.
            if (paymentProcess.PaymentStatus == PaymentStatusEnum.Paying)
            {
                ShowMsg(paymentPendingText);
                return;
            }
            // The timestamp is kept in lastSequence and later sent as the timestamp of the MQTT
            // payment message.
            lastSequence = Utils.GetTimestamp(true);

            // These defaults point at bridge 1's device and unit, but with no session or status,
            // slot -1, five empty tags and an oscillation of 20. They stay in force when
            // Weighbridge_Clicked is not 1 to 4.
            var dev = weighbridgeOne;
            _ = weighParams.StableSignal1;
            WeighingSession session = null;
            SyncStatus status = null;
            string unit = weighParams.WeightUnit1;
            int slot = -1;
            string[] tags = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
            float oscillation = 20f;
            // Each bridge number binds its own device, session, status object, unit, active slot,
            // tag array and oscillation threshold. Everything after this point works only on these
            // locals, so the bridges share one code path.
            if (weighParams.Weighbridge_Clicked == 1) //"磅1":
            {
                dev = weighbridgeOne;
                _ = weighParams.StableSignal1;
                session = CarContextOne;
                status = dailyCounter;
                unit = weighParams.WeightUnit1;
                slot = ActiveCarSlot;
                tags = ChannelOneTags;
                oscillation = weighParams.Oscillation1;
            }
            else if (weighParams.Weighbridge_Clicked == 2) //"磅2":
            {
                dev = weighbridgeTwo;
                _ = weighParams.StableSignal2;
                session = CarContextTwo;
                status = weeklyCounter;
                unit = weighParams.WeightUnit2;
                slot = ActiveChannel;
                tags = ChannelTwoTags;
                oscillation = weighParams.Oscillation2;
            }
            else if (weighParams.Weighbridge_Clicked == 3) //"磅3":
            {
                dev = weighbridgeThree;
                _ = weighParams.StableSignal3;
                session = CarContextThree;
                status = monthlyCounter;
                unit = weighParams.WeightUnit3;
                slot = ActiveSlot;
                tags = CargoNames;
                oscillation = weighParams.Oscillation3;
            }
            else if (weighParams.Weighbridge_Clicked == 4) //"磅4":
            {
                dev = weighbridgeFour;
                _ = weighParams.StableSignal4;
                session = CarContextFour;
                status = yearlyCounter;
                unit = weighParams.WeightUnit4;
                slot = ActiveRelay;
                tags = ChannelFourTags;
                oscillation = weighParams.Oscillation4;
            }

            // 检查是否挡车器异常，如果为异常状态则终止
            if (!IsPoundType6Selected() && !sysOptions.IgnoreIRWhenManual)
            {
                status.SetIsReady(false);
                if (WeighbridgeSignalGate.CheckWeighbridgeSignal(ref status, dev, 300))
                {
                    // Signal index 6 or 7 counts only when the same index is enabled in
                    // DeviceConfiguration. Either enabled and active pair aborts the reading.
                    if ((dev.DeviceConfiguration[6] && dev.PlcSignal[6]) || (dev.DeviceConfiguration[7] && dev.PlcSignal[7]))
                    {
                        var now = DateTime.Now;
                        // When pound type 6 is selected, the alarm text, voice and LED repeat at
                        // most once every three seconds. Otherwise the expression lets them
                        // through on each call.
                        if (now.AddSeconds(-3) > lastAlarmTime || !IsPoundType6Selected())
                        {
                            var msg = MultiLanguage.Translate(equipmentTroubleshooting, equipmentTroubleshootingText);
                            if (sysOptions.IRAlarmVoice)
                                messageQueue.Enqueue(FillTemplate(msg));

                            lastAlarmTime = now;
                            ShowMsg(msg);
                            // The tb_car value is read through ControlHelper and passed as the
                            // first LedDisplay argument. The later LedDisplay calls pass the car
                            // number in the same position.
                            string imgPath = ControlHelper.Instance.Read(contentPanel2.Controls.Find(tb_car, false)[0], propValue);
                            this.LedDisplay(imgPath, msg, "", "");
                        }
                        // The return happens whether or not the throttled alarm was shown. An
                        // active alarm signal therefore always stops the reading.
                        LogHelper.Trace($"操作人工称量异常:挡车器报警信号检测异常：{dev.PlcSignal[6]}。{ dev.PlcSignal[7]}");
                        return;
                    }
                    else
                    {
                        // With no alarm signal, only a trace is written and the reading continues.
                        LogHelper.Trace($"自动称重-禁止称重，没有检测到挡车器报警信号！");
                    }
                }
            }
            // 黑名单检查
            if (sysOptions.BlacklistEnable)
            {
                var plateCode = GetControlProperty(contentPanel2.Controls.Find(tb_car, false)[0], propValue);
                // The tb_car value is embedded in the SQL text, with backslashes and single quotes
                // doubled. A null value becomes an empty string.
                var safePlateCode = (plateCode ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
                // The date match compares the first ten characters of weightDate with CURDATE().
                string sql = $"select * from tb_weight_information where carNumber = '{safePlateCode}' and  LEFT(weightDate, 10) = CURDATE() and isSecondWeighing = 2";
                var rows = weight_informationBLL.Instance.GetDataTable(sql);
                if (rows.Rows.Count > 0)
                {
                    if (contentPanel2.Controls.Find(tb_blacklist, false).Length > 0)
                        this.SetControlProperty(contentPanel2.Controls.Find(tb_blacklist, false)[0], propValue, TitleFlicker.Success.ToString());
                }
                else
                {
                    if (contentPanel2.Controls.Find(tb_blacklist, false).Length > 0)
                        this.SetControlProperty(contentPanel2.Controls.Find(tb_blacklist, false)[0], propValue, TitleFlicker.Fail.ToString());
                }
            }

            float weight;
            // ActualWeight goes through its string form so any numeric type can be parsed. A value
            // that does not parse aborts with a message.
            if (!float.TryParse(dev.ActualWeight.ToString(), out weight))
            {
                LogHelper.Error($"重量解析错误！");
                ShowMsg($"重量解析错误！");
                return;
            }

            // Drift check for pound type 6. The reference is the session's maximum over-weight, or
            // its minimum when the reading is zero or negative. With no device, the reference
            // stays 0 and the check is skipped.
            if (IsPoundType6Selected())
            {
                var _maxOverWeight = 0f;
                if (device != null)
                {
                    _maxOverWeight = device.GetMaxOverWeight();
                    if (weight <= 0)
                    {
                        _maxOverWeight = device.GetMinOverWeight();
                    }
                }

                // Example: reference 1000, reading 1025 and oscillation 20 give a difference of
                // 25, which is over 20. The reading is rejected and isQuantityEditable is set. A
                // reference of 0 or less never triggers.
                if (Math.Abs(_maxOverWeight - weight) > oscillation && _maxOverWeight > 0)
                {
                    isQuantityEditable = true;
                    var cuMsg = $"当前称量重量({_maxOverWeight})和实际读取的重量({weight})相差超出设定的阈值({oscillation})，请先将重量清零！";
                    LogHelper.Trace(cuMsg);
                    ShowMsg(cuMsg);
                    return;
                }
            }

            // currentWeightOffset keeps the parsed weight before the range scaling below.
            currentWeightOffset = weight;
            // The preset text gets the weight unchanged when the lower-cased unit equals
            // weightUnitBase, and multiplied by 1000 otherwise. For example, 12.5 becomes 12500.
            ApplyPresetText(unit.ToLower() == weightUnitBase ? weight : weight * 1000f);
            // Range scaling applies only when sp1_DataParam exists and its element 4 lacks
            // dataParamKeyword. A reading past the limit is divided by ten.
            if (weighParams.sp1_DataParam != null && !weighParams.sp1_DataParam[4].Contains(dataParamKeyword))
            {
                if (unit == WeightUnit.吨.ToString())
                {
                    // Example in tons: a reading of 350 becomes 35. Readings up to 200 are kept.
                    if (weight > 200f)
                    {
                        LogHelper.Trace(tonOverRangeText);
                        weight /= 10f;
                    }
                }
                else if (weight > 200000f)
                {
                    LogHelper.Trace(kgOverRangeText);
                    // Example in kilograms: a reading of 350000 becomes 35000.
                    weight /= 10f;
                }
            }

            // Only ComboBox controls directly inside contentPanel2 are read. keys and vals are
            // parallel lists that keep every combo in order, duplicates included. pairEnvelope
            // keeps the last value per name, ignoring case.
            List<string> keys = new List<string>();
            List<string> vals = new List<string>();
            var pairEnvelope = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Control crl in contentPanel2.Controls)
            {
                if (crl is ComboBox)
                {
                    string key = this.GetControlProperty(crl, propName);
                    string value = this.GetControlProperty(crl, propValue);
                    keys.Add(key);
                    vals.Add(value);
                    pairEnvelope[key] = value;
                }
            }

            // keys.IndexOf returns the first combo whose name equals tb_car exactly. The later
            // vals lookups by tb_car use the same entry.
            var tempCarNo = vals[keys.IndexOf(tb_car)];
            // An empty car number aborts only if a tb_car control exists in the panel.
            if (contentPanel2.Controls.Find(tb_car, false).Length != 0 && vals[keys.IndexOf(tb_car)] == string.Empty)
            {
                LogHelper.Error($"车号为空！");
                ShowMsg(MultiLanguage.Translate($"车号为空！", string.Empty));
                return;
            }

            // In weighing mode two, the tb_car2 combo must already hold a value before weighing.
            if (IsWeighingModeTwoSelected() && contentPanel2.Controls.Find(tb_car2, false).Length != 0 && vals[keys.IndexOf(tb_car2)] == string.Empty)
            {
                LogHelper.Error($"没有检测到皮重！");
                ShowMsg($"没有检测到皮重！");
                return;
            }
            // For one specific literal in sp1_DataParam[4], the four tb_tareWeightS controls get
            // SingleSensorWeight[0] to [3] in order. A missing control aborts with its name, and
            // controls earlier in the order keep the values already written.
            if (weighParams.sp1_DataParam != null && weighParams.sp1_DataParam[4] == "高德")
            {
                if (contentPanel2.Controls.Find(tb_tareWeightS[0], false).Length != 0)
                {
                    this.SetControlProperty(contentPanel2.Controls.Find(tb_tareWeightS[0], false)[0], propValue, weighParams.SingleSensorWeight[0].ToString());
                }
                else
                {
                    ShowMsg(tb_tareWeightS[0] + MultiLanguage.Translate(tb_tareWeightS[0], string.Empty) + "界面上未配置！");
                    return;
                }
                if (contentPanel2.Controls.Find(tb_tareWeightS[1], false).Length != 0)
                {
                    this.SetControlProperty(contentPanel2.Controls.Find(tb_tareWeightS[1], false)[0], propValue, weighParams.SingleSensorWeight[1].ToString());
                }
                else
                {
                    ShowMsg(tb_tareWeightS[1] + MultiLanguage.Translate(tb_tareWeightS[1], string.Empty) + "界面上未配置！");
                    return;
                }
                if (contentPanel2.Controls.Find(tb_tareWeightS[2], false).Length != 0)
                {
                    this.SetControlProperty(contentPanel2.Controls.Find(tb_tareWeightS[2], false)[0], propValue, weighParams.SingleSensorWeight[2].ToString());
                }
                else
                {
                    ShowMsg(tb_tareWeightS[2] + MultiLanguage.Translate(tb_tareWeightS[2], string.Empty) + "界面上未配置！");
                    return;
                }
                if (contentPanel2.Controls.Find(tb_tareWeightS[3], false).Length != 0)
                {
                    this.SetControlProperty(contentPanel2.Controls.Find(tb_tareWeightS[3], false)[0], propValue, weighParams.SingleSensorWeight[3].ToString());
                }
                else
                {
                    ShowMsg(tb_tareWeightS[3] + MultiLanguage.Translate(tb_tareWeightS[3], string.Empty) + "界面上未配置！");
                    return;
                }
            }
            AppendLog($"车牌编号:{tempCarNo}, data.Weight={weight}, data.Unit={unit}");
            // The returned table holds the pending records matched for the car number.
            // revisionCount is later used to rewrite the tb_vehicleInformation combo with the
            // row's value.
            var weighingCarList = car_planBLL.Instance.MathWeighingCarNo(tempCarNo, GetWeighingMode(), out int revisionCount);
            // In entry/exit mode, a matched record only announces the entry. The rows are then
            // cleared and the method returns, so no weight is written.
            if (sysOptions.IsInOut && weighingCarList.Rows.Count > 0)
            {
                // When pound type 6 is selected, the announcement is limited to once per ten
                // seconds, and lastAlarmTime is shared with the barrier alarm throttle.
                if (lastAlarmTime.AddSeconds(10) < DateTime.Now || !IsPoundType6Selected())
                {
                    var carNumber = weighingCarList.Rows[0]["carNumber"].ToString();
                    var msg = $"磅【 】入场 ，车牌编号:{ vals[keys.IndexOf(tb_car)]} ，车牌修正号:{carNumber}";
                    ShowMsg(msg);
                    SpeakMessage("入场");
                    LogHelper.Trace(msg);
                    lastAlarmTime = DateTime.Now;
                }
                weighingCarList.Rows.Clear();
                return;
            }
            // Capture forwarding runs only outside pound type 6 and when the bridge's slot value
            // is below 1. The default of -1 counts as below 1.
            if (!IsPoundType6Selected() && slot < 1)
            {
                this.ForwardCaptureWhenEnabled(tags, vals[keys.IndexOf(tb_car)]);
            }
            LogHelper.Trace($"数据库记录：{weighingCarList.ToJson()}");
            // With no matched record, this is a first weighing. IsFirstWeight = true later feeds
            // ApplyFormulaFields and disables the ore overload check.
            if (weighingCarList.Rows.Count <= 0)
            {
                weighParams.IsFirstWeight = true;
                LogHelper.Trace($"车牌：{tempCarNo},重量：{weight}判断进入皮重数据录入");

                // The session's car info takes the reading as its current tare.
                if (session != null && session.GetCarInfo() != null)
                {
                    session.GetCarInfo().CurrentTareWeight = weight;
                }

                // Outside mixed cargo, the reading goes into tb_realWeight. Here a missing control
                // is only reported and the reading continues.
                if (sysOptions.IsMixedCargo == false)
                {
                    // 给定皮重
                    if (contentPanel2.Controls.Find(tb_realWeight, false).Length != 0)
                    {
                        this.SetControlProperty(contentPanel2.Controls.Find(tb_realWeight, false)[0], propValue, $"{weight}");
                    }
                    else
                    {
                        LogHelper.Error(MultiLanguage.Translate(weightField, string.Empty) + $"界面上未配置！");
                        ShowMsg(MultiLanguage.Translate(weightField, string.Empty) + $"界面上未配置！");
                    }
                    // ShowWeightValues gets the tb_tareWeight text and the reading only in mode
                    // one, for a user allowed to modify tare, while isRunning is true.
                    if (IsWeighingModeOneSelected() && UserPrivilegesHelper.CurrentUserPrivileges.ModifyTareWeight && isRunning
                        && contentPanel2.Controls.Find(tb_tareWeight, false).Length != 0)
                    {
                        this.ShowWeightValues(this.GetControlProperty(contentPanel2.Controls.Find(tb_tareWeight, false)[0], propValue), weight);
                    }
                    // In mode two with pound type 2, the serial number of the car's existing
                    // record for PoundTypes.货物重量 is stored on the session's car info and shown in
                    // tb_refDataNo.
                    if (IsWeighingModeTwoSelected() && IsPoundType2Selected())
                    {
                        var _overloadWeightInfo = weight_informationBLL.Instance.GetWeightInfoByCarNo(tempCarNo, PoundTypes.货物重量);
                        if (_overloadWeightInfo != null)
                        {
                            if (session.GetCarInfo() != null)
                            {
                                session.GetCarInfo().CheckOverloadSerialNo = _overloadWeightInfo.serial_number;
                            }
                            if (contentPanel2.Controls.Find(tb_refDataNo, false).Length != 0)
                            {// 将车辆信息回显给用户
                                this.SetControlProperty(contentPanel2.Controls.Find(tb_refDataNo, false)[0], propValue, _overloadWeightInfo.serial_number);
                            }
                        }
                    }
                    //如果是首次称重表示是第一次进行称重，需要检测皮重值
                    if (sysOptions.FirstWeightIsTare)
                    {
                        // GetTareWeight reports whether a preset tare exists and returns the
                        // cached tare. That tare is the baseline for the deviation check below.
                        var isPresetInfo = archPresets.GetTareWeight(tempCarNo, out float cachedTareWeight);
                        var message = $"车辆首次称重作为皮重值读入";
                        // Saving first-weighing tares only applies when no preset exists. Outside
                        // pound type 6 the operator is asked, while under pound type 6 the method
                        // returns and the reading stops.
                        if (sysOptions.SaveTareToCarFile && !isPresetInfo)//首次称重，没有预置皮重（存储车辆皮重开关开启 且 没有预置皮重 ）
                        {
                            LogHelper.Trace(message);
                            ShowMsg(message);
                            if (!IsPoundType6Selected())
                            {
                                var res = MessageBox.Show("车辆首次上磅，是否将当前皮重保留到车辆档案?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                if (res == DialogResult.Yes)
                                {
                                    try
                                    {
                                        // A positive insert result makes the reading the cached
                                        // tare, so the deviation below becomes 0. If the insert
                                        // throws, the old cached tare is kept and a message is
                                        // shown.
                                        if (archPresets.InsertPresetInfo10(tempCarNo, weight) > 0)
                                        {
                                            cachedTareWeight = weight;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        ShowMsg($"修改车辆档案皮重失败！{message}");
                                    }
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        // The limit is TareWeightRange, divided by 1000 when bridge 1's
                        // WeightUnit1 is tons. Example: a range of 500 in tons gives 0.5. A
                        // reading of 15.2 against a cached 14.5 exceeds it by 0.7.
                        if (IsPoundType2Selected() && contentPanel2.Controls.Find(tb_realWeight, false).Length != 0)
                        {
                            message = $"没有采集到皮重信息，将当前称重值替代皮重信息,[当前重量:{weight},缓存皮重:{cachedTareWeight}]";
                            var maxWt = sysOptions.TareWeightRange;
                            if (weighParams.WeightUnit1 == WeightUnit.吨.ToString())
                            {
                                maxWt = sysOptions.TareWeightRange / 1000;
                            }
                            if (weight - cachedTareWeight > maxWt)
                            {
                                LogHelper.Trace(message);
                                // Only with IsLoadingAreaWeight and outside pound type 6 can the
                                // operator replace the reading with the cached tare. That updates
                                // both tb_realWeight and weight; otherwise the message is only
                                // shown.
                                if (!IsPoundType6Selected() && sysOptions.IsLoadingAreaWeight)
                                {
                                    var resMsg = MessageBox.Show($"首次称重重量({weight})大于皮重允许误差，确认皮重为：{cachedTareWeight},是否取消皮重？", "提示", MessageBoxButtons.YesNo);
                                    if (resMsg == DialogResult.Yes)
                                    {
                                        LogHelper.Trace($"取消皮重");
                                        this.SetControlProperty(contentPanel2.Controls.Find(tb_realWeight, false)[0], propValue, $"{cachedTareWeight}");
                                        weight = cachedTareWeight;
                                    }
                                }
                                else
                                {
                                    ShowMsg(message);
                                }
                            }
                        }
                    }
                }

                // ProcessCarPlan runs with its first-weighing flag set. A false result ends the
                // reading before mixed-cargo handling and the shared steps.
                var dOs = this.ProcessCarPlan(tempCarNo, weight, session, true);

                if (!dOs)
                {
                    return;
                }
                // 混料称量存储 && 混料后三方检测
                if (sysOptions.IsMixedCargo)
                {
                    // This treats the reading as a continuing mixed-cargo load: some plan entries
                    // are already scanned, the plan has several varieties, not all are done, and a
                    // plan number is known.
                    if (scanCount > 0 && mixedCargoCount > 1 && scanCount < mixedCargoCount && pendingCount > 0)
                    {
                        LogHelper.Trace($"混料-第一次称重");
                        var realVal = string.Empty;
                        var targetVal = string.Empty;
                        // Pound type 1 uses lastTareWeight as the real value and the reading as
                        // the target. Pound type 2 swaps them.
                        if (IsPoundType1Selected())
                        {
                            realVal = lastTareWeight.ToString();
                            targetVal = weight.ToString();
                        }
                        else if (IsPoundType2Selected())
                        {
                            realVal = weight.ToString();
                            targetVal = lastTareWeight.ToString();
                        }

                        // 混料=订单实时值(控件当前值)
                        if (contentPanel2.Controls.Find(tb_realWeight, false).Length != 0)
                        {
                            ControlHelper.Instance.Write(contentPanel2.Controls.Find(tb_realWeight, false)[0],
                                propValue, $"{realVal}");
                        }
                        // 目标值(控件当前值)
                        if (contentPanel2.Controls.Find(tb_tareWeight, false).Length != 0)
                        {
                            ControlHelper.Instance.Write(contentPanel2.Controls.Find(tb_tareWeight, false)[0],
                                propValue, $"{targetVal}");
                        }
                        // Example: target 30 and real 25 give a difference of 5. Any positive
                        // difference clears isCalibrating and stops the reading until the rest of
                        // the order is loaded.
                        var diff = targetVal.ToDecimal() - realVal.ToDecimal();
                        if (diff > 0)
                        {
                            isCalibrating = false;
                            ShowMsg($"三方检测--订单未完成,请先装载剩余订单量再开启新订单");
                            return;
                        }
                    }
                    else
                    {
                        LogHelper.Trace($"混料-第一次称重");
                        if (contentPanel2.Controls.Find(tb_realWeight, false).Length != 0)
                        {
                            ControlHelper.Instance.Write(contentPanel2.Controls.Find(tb_realWeight, false)[0], propValue, $"{weight}");
                        }
                    }
                }
            }
            else
            {
                // Only the first matched row is used. SaveFirstButtonSignal is set together with
                // IsFirstWeight = false.
                var data_row = weighingCarList.Rows[0];
                LogHelper.Trace($"车牌编号:{tempCarNo} ，称重值为：{weight}+,进入正常称重");
                weighParams.IsFirstWeight = false;
                weighParams.SaveFirstButtonSignal = true;
                // isSecondWeighing is compared as text with the integer value of each
                // MsMqRouteEnum member. The match decides which mode radio gets checked.
                var PlatformType = data_row[$"isSecondWeighing"].ToString();
                // plan_number falls back to 0 when it does not convert. Its string form is the id
                // used to load the car plan.
                pendingCount = Utils.ObjToInt(weighingCarList.Rows[0][$"plan_number"], 0);//车辆计划号

                car_planEntity cp = car_planBLL.Instance.Get(t => t.id == pendingCount.ToString());
                if (cp != null)
                {
                    //对混料次数进行修正
                    if (cp.variety.IndexOf(",") > -1)
                    {
                        // mixedCargoCount becomes the number of parts Utils.SplitString returns
                        // for the comma-separated variety. scanCount is the number of uses that
                        // weight_informationBLL reports for the plan.
                        mixedCargoCount = Utils.SplitString(cp.variety, ",").Length;
                    }
                    else
                    {
                        mixedCargoCount = 1;
                    }
                    scanCount = weight_informationBLL.Instance.GetUsed(pendingCount.ToString());
                }
                if (PlatformType.ToLower() == ((int)MsMqRouteEnum.进厂).ToString().ToLower())
                {
                    ControlHelper.Instance.Write(this.modeTwoRadio, propChecked, flagOn);
                    LogHelper.Trace($"车牌号{MsMqRouteEnum.进厂}绑定信号按钮,{flagOn}");
                }
                else if (PlatformType.ToLower() == ((int)MsMqRouteEnum.出厂).ToString().ToLower())
                {
                    ControlHelper.Instance.Write(this.firstModeRadio, propChecked, flagOn);
                    LogHelper.Trace($"车牌号{MsMqRouteEnum.出厂}绑定信号按钮,{flagOn}");
                }
                else if (PlatformType.ToLower() == ((int)MsMqRouteEnum.调头).ToString().ToLower())
                {
                    ControlHelper.Instance.Write(this.modeThreeRadio, propChecked, flagOn);
                    LogHelper.Trace($"车牌号{MsMqRouteEnum.调头}绑定信号按钮,{flagOn}");
                }
                else if (PlatformType.ToLower() == ((int)MsMqRouteEnum.过磅).ToString().ToLower())
                {
                    ControlHelper.Instance.Write(this.defaultModeRadio, propChecked, flagOn);
                    LogHelper.Trace($"车牌号{MsMqRouteEnum.过磅}绑定信号按钮,{flagOn}");
                }

                // 装载物料量-混料：查询当前装车计划下的真实车辆装货量
                if (sysOptions.IsMixedCargo)
                {
                    // Mixed cargo overrides the radio chosen above. Example: a planned weight of
                    // 40 against a reading of 32 checks modeThreeRadio, while a reading of 40 or
                    // more checks firstModeRadio.
                    var planSum = BaseTypeExt.ToSingle(data_row[weightField]);
                    if (planSum > weight)
                    {
                        ControlHelper.Instance.Write(this.modeThreeRadio, propChecked, flagOn);
                        LogHelper.Trace($"混料服务-订单未完成，订单重量{planSum}，当前重量{weight}，进行调头");
                    }
                    else
                    {
                        ControlHelper.Instance.Write(this.firstModeRadio, propChecked, flagOn);
                        LogHelper.Trace($"混料服务-订单已完成，订单重量{planSum}，当前重量{weight}，进行出厂");
                    }
                }

                // 车辆超载复磅
                if (sysOptions.IsOverloadReweighing)
                {
                    // Overload reweighing loads four decimals from the row's checkNumber, area,
                    // processId and deviceId columns, each defaulting to 0.
                    overloadTareWeight = Utils.ObjToDecimal(data_row["checkNumber"], 0);
                    netAmount = Utils.ObjToDecimal(data_row["area"], 0);
                    maxWeight = Utils.ObjToDecimal(data_row["processId"], 0);
                    overloadAllowance = Utils.ObjToDecimal(data_row["deviceId"], 0);
                }
                // In mode two, the reading goes into tb_realWeight. Unlike the first-weighing
                // branch, a missing control here aborts.
                if (IsWeighingModeTwoSelected())
                {// 给定实时值
                    if (contentPanel2.Controls.Find(tb_realWeight, false).Length != 0)
                    {
                        this.SetControlProperty(contentPanel2.Controls.Find(tb_realWeight, false)[0], propValue, $"{weight}");
                    }
                    else
                    {
                        LogHelper.Error(MultiLanguage.Translate(weightField, string.Empty) + $"界面上未配置！");
                        ShowMsg(MultiLanguage.Translate(weightField, string.Empty) + $"界面上未配置！");
                        return;
                    }
                }
                else
                {
                    // 磅2是否启动超限核查
                    if (sysOptions.IsStandardAndOverload && activeBridge == 2 && contentPanel2.Controls.Find(tb_car2, false).Length != 0)
                    {
                        Control contr = contentPanel2.Controls.Find(tb_car2, false)[0];
                        string authCar = this.GetControlProperty(contr, propValue);
                        if (string.IsNullOrEmpty(authCar) || authCar == noCarText)
                        {
                            LogHelper.Trace($"无车辆在超限核查中");
                            ShowMsg($"无车辆在超限核查中");
                            return;
                        }
                    }
                    // Each combo is filled from the row column named by the control's Name with
                    // namePrefix removed. Every combo therefore needs a matching column, or the
                    // DataRow indexer throws.
                    foreach (Control crl in contentPanel2.Controls)
                    {
                        if (crl is ComboBox)
                        {
                            // 物料/胎重：订单预设信息
                            var tempTextValue = data_row[crl.Name.Replace(namePrefix, "")].ToString();
                            // When the car number was revised, the session's car number and the
                            // tb_vehicleInformation combo take the row's value.
                            if (revisionCount > 0 && crl.Name.Contains(tb_vehicleInformation) && session.GetCarInfo() != null)
                            {
                                string sb = $"磅【{session.GetCarInfo().CarNumber} -> {tempTextValue}】重新订单获取的车辆计划办理次数，修正{revisionCount}次";
                                session.GetCarInfo().CarNumber = tempTextValue;
                                this.SetControlProperty(crl, propValue, $"{tempTextValue}");
                                LogHelper.Trace($"{sb}");
                                ShowMsg($"{sb}");
                            }
                            // Pound type 6 overwrites every combo. Otherwise only empty combos are
                            // filled, so operator input is kept.
                            if (IsPoundType6Selected() || this.GetControlProperty(crl, propValue) == string.Empty)
                            {
                                this.SetControlProperty(crl, propValue, $"{tempTextValue}");
                            }
                        }
                    }
                    // 预设信息状态
                    this.isCalibrating = true;
                    // 装料称重-启用则取元设置
                    if (sysOptions.IsOrificeLoading)
                    {
                        Dictionary<string, string> ifc = new PresetInfoBLL().GetOrificeVariety(tempCarNo);
                        // The orifice values are applied only when the returned map has a
                        // non-empty tb_tareOrificeNo entry. That entry and the tb_orificeNo and
                        // tb_specialStrain entries must exist in the map.
                        if (!string.IsNullOrEmpty(ifc[tb_tareOrificeNo]))
                        {
                            if (contentPanel2.Controls.Find(tb_orificeNos, false).Length != 0)
                            {
                                this.SetControlProperty(contentPanel2.Controls.Find(tb_orificeNos, false)[0], propValue, $"{ifc[tb_orificeNo]}");
                            }
                            if (contentPanel2.Controls.Find(tb_specialStrains, false).Length != 0)
                            {
                                this.SetControlProperty(contentPanel2.Controls.Find(tb_specialStrains, false)[0], propValue, $"{ifc[tb_specialStrain]}");
                            }
                            string serNo = data_row["carNumber"].ToString();
                            Dictionary<string, object> fieldMap = new Dictionary<string, object>();
                            fieldMap[tb_orificeNo] = ifc[tb_orificeNo];
                            fieldMap[tb_specialStrain] = ifc[tb_specialStrain];
                            // The update matches weight_information rows whose serial_number
                            // equals the row's carNumber value, held in serNo.
                            weight_informationBLL.Instance.Update(fieldMap, serial => serial.serial_number == serNo, string.Empty);
                        }
                    }
                    // 装料称重-人工输入
                    if (sysOptions.IsLoadingAreaWeight && IsPoundType1Selected())
                    {
                        new PresetInfoBLL().GetTareWeight(tempCarNo, out float 物料皮重);
                        float.TryParse(data_row[weightField].ToString(), out float 预设皮重);
                        if (weight < 预设皮重 && contentPanel2.Controls.Find(tb_tareWeight, false).Length != 0)
                        {
                            var negWith = $"磅读【{weight}】小于预设皮重【{物料皮重}】,偏差不得超过【{sysOptions.TareWeightRange}】";
                            float msg = sysOptions.TareWeightRange;
                            if (weighParams.WeightUnit1 == WeightUnit.吨.ToString())
                            {
                                msg = sysOptions.TareWeightRange / 1000;
                            }
                            if (weight - 物料皮重 > msg)
                            {
                                LogHelper.Trace(negWith);
                                if (!IsPoundType6Selected() && sysOptions.IsLoadingAreaWeight)
                                {
                                    var resMsg = MessageBox.Show($"首次称重重量({weight})大于皮重允许误差，确认皮重为：{物料皮重},是否取消皮重？", "提示", MessageBoxButtons.YesNo);
                                    if (resMsg == DialogResult.Yes)
                                    {
                                        LogHelper.Trace($"取消皮重");
                                        // Accepting the prompt replaces only the local weight. No
                                        // control is written here, unlike the first-weighing
                                        // prompt.
                                        weight = 物料皮重;
                                    }
                                }
                                else
                                {
                                    ShowMsg($"{negWith}");
                                }
                            }
                        }
                    }

                    // When SaveInTons is set and the row's unit is not tons, the reading is
                    // multiplied by 1000. For example, 25 becomes 25000.
                    var unitChange = data_row["weightUnit"].ToString() != WeightUnit.吨.ToString();
                    if (sysOptions.SaveInTons && unitChange)
                    {
                        weight *= 1000;
                    }

                    if (isRunning)
                    {
                        this.ShowWeightValues(data_row[weightField].ToString(), weight);
                    }

                    // 联网发送数据给提货单系统
                    if (sysOptions.AppointmentIsMonthPayment && sysOptions.PaymentEnabled && this.isCalibrating == true)
                    {
                        // serNo holds the row's preset weight, not a serial number. Example:
                        // preset 20, reading 26 and price 3 give an upload of weight 6 and amount
                        // 18.
                        decimal serNo = BaseTypeExt.ToDecimal(data_row[weightField].ToString());
                        decimal carWeight = BaseTypeExt.ToDecimal(weight);
                        if (serNo < carWeight)
                        {
                            // An upload happens only when MQTT upload is on and the last payment
                            // failed. The method then returns, so formulas, ConfirmButton and
                            // voice are skipped.
                            if (sysOptions.MqttUploadWeightInfo && paymentProcess.PaymentStatus == PaymentStatusEnum.Failed) //仅在支付失败才发送本次重量进行支付，防止重复支付
                            {
                                decimal modifyWeight = carWeight - serNo;
                                WeightPaymentModel obj = new WeightPaymentModel()
                                {
                                    serial_number = data_row[$"plan_number"].ToString(),
                                    car_number = tempCarNo,
                                    price = sysOptions.PaymentPrice,
                                    weight = modifyWeight,
                                    amount = sysOptions.PaymentPrice * modifyWeight,
                                    stationId = sysOptions.DordadorStationId,
                                    laneNum = sysOptions.LaneNum,
                                    timestamp = lastSequence,
                                };
                                // The topic is topicPrefix, station id, lane number and
                                // topicSuffix joined with no separator.
                                Weighing.BLL.MqttBuilder.Instance.Publish($"{topicPrefix}{sysOptions.DordadorStationId}{sysOptions.LaneNum}{topicSuffix}", obj.ToJson());
                                var bup = "自动联网发送给提货单系统";
                                LogHelper.Trace(bup);
                                var now = DateTime.Now;
                                // When pound type 6 is selected, the voice, LED and message are
                                // limited to once per five seconds through lastAlarmTime.
                                if (now.AddSeconds(-5) > lastAlarmTime || !IsPoundType6Selected())
                                {
                                    messageQueue.Enqueue(FillTemplate(bup));

                                    lastAlarmTime = now;
                                    this.LedDisplay(tempCarNo, ledPaymentLine1, ledPaymentLine2, "");
                                    ShowMsg(bup);
                                }
                                return;
                            }
                        }
                    }
                }
            }
            // Formula fields are recomputed after both branches have written their values, with an
            // empty label and the current first-weighing flag.
            ApplyFormulaFields("", weighParams.IsFirstWeight);

            // 净重计算
            if (contentPanel2.Controls.Find(tb_tareWeight, false).Length != 0)
            {
                // A tare that does not parse becomes 0, which skips the public-weighing price. The
                // gross is read from tb_realWeight, so that control must exist whenever
                // tb_tareWeight does.
                float.TryParse(this.GetControlProperty(contentPanel2.Controls.Find(tb_tareWeight, false)[0], propValue), out float tareWeightTemp);
                var grossWeightTemp = BaseTypeExt.ToDouble(this.GetControlProperty(contentPanel2.Controls.Find(tb_realWeight, false)[0], propValue));
                if (session != null && session.GetCarInfo() != null)
                {
                    session.GetCarInfo().CurrentTareWeight = tareWeightTemp;
                    session.GetCarInfo().CurrentGrossWeight = (float)grossWeightTemp;
                }

                //公磅价格核算
                if (tareWeightTemp > 0f && pairEnvelope.ContainsKey(tb_paymentAmount) && sysOptions.PubWeighingEnable)
                {
                    var priceBLL = new PubWeighingPrice();
                    var price = priceBLL.CalAmount(grossWeightTemp);
                    var cbo = contentPanel2.Controls.Find(tb_paymentAmount, false).First() as ComboBox;
                    this.SetControlProperty(cbo, propValue, $"{price}");
                }
            }

            // 超限核查-磅1称量毛重
            if (sysOptions.IsStandardAndOverload && activeBridge == 2 && contentPanel2.Controls.Find(tb_tareWeightS[0], false).Length != 0 && contentPanel2.Controls.Find(tb_realWeight2, false).Length != 0)
            {
                decimal.TryParse(weighbridgeOne.InstrumentSignal[0], out decimal grossWeightHenan);
                // 称重值
                decimal.TryParse(GetFieldText(tb_tareWeightS[0]), out var weightValue);
                // 差值计算
                decimal dif = Math.Round(grossWeightHenan - weightValue);
                if (dif < 0)
                {
                    dif = 0;
                }
                decimal bl = 0;
                //  分母不能为0
                if (weightValue > 0)
                {
                    // Example: 52000 - 49000 = 3000, and 3000 * 100 / 49000 rounds to 6.122
                    // percent. A zero divisor leaves the ratio at 0.
                    bl = dif * 100 / weightValue;
                }
                // 默认保留3位小数
                bl = Math.Round(bl, 3);

                this.SetControlProperty(contentPanel2.Controls.Find(tb_realWeight2, false)[0], propValue, $"{dif}");
                this.SetControlProperty(contentPanel2.Controls.Find(tb_overloadRatio2, false)[0], propValue, $"{bl}");
            }

            // 装载物料量-直接去皮
            if (sysOptions.IsLoadingAreaWeight && contentPanel2.Controls.Find(tb_realWeight, false).Length != 0)
            {
                // Values that do not parse become 0, which skips the checks below. In tons, all
                // three values are multiplied by 1000. For example, 31.5 becomes 31500.
                decimal.TryParse(GetFieldText(tb_realWeight), out var materialweight);
                decimal.TryParse(GetFieldText(tb_tareWeight), out var carWeight);
                var resWeight = (decimal)weight;
                if (weighParams.WeightUnit1.ToLower() == WeightUnit.吨.ToString().ToLower())
                {
                    materialweight *= 1000;
                    carWeight *= 1000;
                    resWeight = (decimal)weight * 1000;
                }
                if (materialweight > 0 && carWeight > 0)
                {
                    // 超装预警A点
                    decimal overWeight = 0;
                    // IsOverload receives the unconverted reading. lastAlarm limits the alert to
                    // once per five seconds, separately from lastAlarmTime. Under pound type 6 an
                    // overload stops the reading.
                    if (sysOptions.IsLoadingAreaWeight && LoadingAreaWeightHelper.IsOverload(tempCarNo, (decimal)weight, out overWeight))
                    {
                        if (lastAlarm.AddSeconds(5) < DateTime.Now)
                        {
                            lastAlarm = DateTime.Now;
                            var msg = $"绑定IC卡号[{tempCarNo}],入库重量[{weight}] 超过计划装车重量 [{overWeight}]";
                            LogHelper.Track(msg);
                            LedDisplay(tempCarNo, overloadWarningText, weight.ToString(), overWeight.ToString());

                            messageQueue.Enqueue(overloadWarningText);
                            ShowMsg(msg);
                        }
                        if (IsPoundType6Selected() == true)
                            return;
                    }
                    // Example: a real weight of 10400 against a tare of 10000 is 400 apart, under
                    // 500. The recovery text is then shown, spoken and written.
                    if (materialweight - carWeight < 500 && contentPanel2.Controls.Find(tb_recoveryTare, false).Length != 0)
                    {
                        this.SetControlProperty(contentPanel2.Controls.Find(tb_recoveryTare, false)[0], propValue, recoveryTareText);
                        LedDisplay(tempCarNo, recoveryTareText, $"{materialweight}", $"{materialweight}");
                        messageQueue.Enqueue(recoveryTareText);
                        ShowMsg(recoveryTareText);
                    }
                }
                // 装载矿石-超装预警
                if (IsPoundType2Selected()
                    && IsPoundType5Selected() && !weighParams.IsFirstWeight && resWeight > (decimal)sysOptions.LoadingOverLoadWeight)
                {
                    var msg = string.Empty;
                    if (!sysOptions.IsOverloadGateOpen)
                    {
                        msg = $"车辆超载{resWeight}千克";
                    }
                    else
                    {
                        msg = $"车辆超载{resWeight}千克，抬杆退出";
                        this.SetControlProperty(ConfirmButton, propAction, flagOn);
                    }
                    LogHelper.Track(msg);
                    // CheckVehicleOverload decides only whether the LED, voice and message are
                    // shown. The return below happens either way.
                    if (CheckVehicleOverload(tempCarNo))
                    {
                        LedDisplay(tempCarNo, resWeight.ToString(), overloadLedLine1, overloadLedLine2);
                        messageQueue.Enqueue(overloadVoiceText);
                        ShowMsg(msg);
                    }
                    return;
                }
            }
            LogHelper.Trace($"磅【{GetWeighingMode()}】");
            // 强制预设信息状态
            if (IsPoundType5Selected() && weighingCarList.Rows.Count <= 0)
            {
                LogHelper.Trace($"强制业务模块，过磅模块作为预设信息数据源，{GetWeighingMode()}");
                // 判断有无输入预设信息
                if (contentPanel2.Controls.Find(tb_defectiveWeight, false).Length != 0)
                {
                    float.TryParse(this.GetControlProperty(contentPanel2.Controls.Find(tb_tareWeight, false)[0], propValue), out float tareWeight);

                    if (tareWeight > 0)
                    {// 过磅-净重计算-毛重小于皮重
                        // A negative tb_defectiveWeight value with a positive tare only produces a
                        // warning. The reading continues.
                        if (float.TryParse(this.GetControlProperty(contentPanel2.Controls.Find(tb_defectiveWeight, false)[0], propValue), out float grossWeightTemp) && grossWeightTemp < 0)
                        {
                            ShowMsg($"车辆净重偏小(负重),请检查磅读数是否在合理范围内！");
                        }
                    }
                    else
                    {// 过磅-净重计算-有车无皮
                        // With no tare, tb_defectiveWeight is cleared and the formulas are
                        // re-applied under that label.
                        this.SetControlProperty(contentPanel2.Controls.Find(tb_defectiveWeight, false)[0], propValue, $"");
                        this.ApplyFormulaFields("展示-车辆无皮", weighParams.IsFirstWeight);
                    }
                }
                else
                {
                    LogHelper.Error(MultiLanguage.Translate($"毛重", string.Empty) + $"界面上未配置！");
                    ShowMsg(MultiLanguage.Translate($"毛重", string.Empty) + $"界面上未配置！");
                }
            }

            // In monthly-payment mode with a preset applied, only the release prompt is shown.
            // isConnected chooses the button name, and the session's car number is appended.
            if (sysOptions.AppointmentIsMonthPayment && sysOptions.PaymentEnabled && this.isCalibrating == true)
            {
                isFirstRun = false;
                var endText = "请点击【抬杆】按钮，放行";
                if (isConnected)
                {
                    endText = "请点击【开闸】按钮，放行";
                }
                endText += session.GetCarInfo().CarNumber;
                LogHelper.Debug(endText);
                ShowMsg(endText);
            }
            else
            {
                // 计算缴费信息
                if (sysOptions.PaymentEnabled && contentPanel2.Controls.Find(tb_defectiveWeight, false).Length != 0 && decimal.TryParse(this.GetControlProperty(contentPanel2.Controls.Find(tb_defectiveWeight, false)[0], propValue), out decimal netWeight))
                {
                    var amount = netWeight * sysOptions.PaymentPrice;

                    if (amount < sysOptions.MinPaymentAmount)
                    {
                        amount = sysOptions.MinPaymentAmount;
                    }

                    if (contentPanel2.Controls.Find(tb_paymentUnitPrice, false).Length != 0)
                    {
                        this.SetControlProperty(contentPanel2.Controls.Find(tb_paymentUnitPrice, false)[0], propValue, sysOptions.PaymentPrice.ToString("F2"));
                    }
                    if (contentPanel2.Controls.Find(tb_paymentAmount, false).Length != 0)
                    {
                        this.SetControlProperty(contentPanel2.Controls.Find(tb_paymentAmount, false)[0], propValue, amount.ToString("F2"));
                    }

                }
            }
            // The car number is synced from the first tb_car combo, except in axle-meter mode.
            if (!sysOptions.IsAxleMeter)
            {
                this.SyncCarNumber(device, vals[keys.IndexOf(tb_car)], false);
            }
            // ConfirmButton's action flag is set only after every gate above has passed. Any
            // earlier return leaves it untouched.
            this.SetControlProperty(ConfirmButton, propAction, flagOn);
            LogHelper.Trace($"计量完成,车牌编号:{ vals[keys.IndexOf(tb_car)]}");

            #region 声音播放
            // StepCode becomes the session's car number, or empty without a session or car info. A
            // known car is also checked against today's weighings.
            stepRunner.StepCode = string.Empty;
            if (session == null || session.GetCarInfo() == null)
            {
                stepRunner.StepCode = string.Empty;
            }
            else
            {
                stepRunner.StepCode = session.GetCarInfo().CarNumber;
                this.WarnIfCarWeighedToday(session.GetCarInfo());
            }
            if (FieldDefinitionCache.CheckStatus())
            {
                // The LED step runs on a background thread only when
                // FieldDefinitionCache.CheckStatus() is true. The thread reads StepCode after it
                // has been set above.
                new Thread(stepRunner.RunStep) { IsBackground = true }.Start();
            }
            // Voice and LED speech both need RecentPlates[2] to be non-empty. They use the Chinese
            // and numeric templates of StepCode with that entry.
            if (!string.IsNullOrEmpty(RecentPlates[2]))
            {
                messageQueue.Enqueue(FillChineseTemplate(stepRunner.StepCode, RecentPlates[2]));
            }
            if (sysOptions.LEDSpeakEnable && !string.IsNullOrEmpty(RecentPlates[2]))
            {
                this.LedSpeak(FillNumericTemplate(stepRunner.StepCode, RecentPlates[2]));
            }
            #endregion
        }

        /// <summary>
        /// The LED step after a weighing: the Step3 text with the plate (StepCode), as
        /// SendDeviceSignals shows it when LED boards are set up.
        /// </summary>
        private sealed class StepRunner
        {
            /// <summary>
            /// Owner must be set before RunStep runs, because RunStep calls SendTextAsync on it.
            /// </summary>
            public WeighingMainForm Owner;

            public string StepCode;

            /// <summary>
            /// RunStep is the thread start delegate. It reads StepCode as it stands when the thread
            /// runs.
            /// </summary>
            internal void RunStep()
            {
                Owner.SendTextAsync(StepCode, StepEnum.Step3);
            }
        }
    }
