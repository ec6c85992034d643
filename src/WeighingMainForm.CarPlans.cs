/*
 * Implements part of the main weighing form: gate and overload signalling, white and black list
 * checks on plate numbers, filling the entry panel from presets or matched car plans, the capped
 * on-screen log, and a gross weight header drawn over the record grid. ProcessCarPlan is the
 * central path. It writes the recognised plate, looks up a plan, and either rejects the vehicle
 * with throttled voice, LED and MQTT alerts, or copies plan columns into the panel's combo boxes.
 * When no plan exists it can fall back to ApplyPresetFields. Shared fields such as isCalibrating,
 * lastAlarmTime, pendingCount and scanCount carry state between calls. Changes to UI controls from
 * other threads go through Invoke or BeginInvoke.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DeviceKit.Device;
using FastReport;
using Newtonsoft.Json;
using NPinyin;
using Quartz;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Comm;
using Weighing.Entity;

// 主界面UI和事件

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// The gate signal after a record is saved: the gates open when the customizer lets them
    /// (QueryShouldOpenGate). The caller does not wait.
    /// </summary>
    private async void HandleGateSignalAsync(string serialNumber, bool priceEditable)
    {
        // The serial number is passed to the customizer query; priceEditable plays no part in the
        // decision.
        if (await QueryShouldOpenGate(serialNumber))
        {
            // Both gates are requested at once, so under mode 1 the down gate key is applied
            // before the up gate key.
            OpenGate(true, true);
        }
    }

    /// <summary>
    /// Requests the down gate and/or up gate to open. The behaviour depends on MaxRetries: 1 drives
    /// the weighbridge keys directly, 2 and 3 only set the IsDebug and IsAutoWeigh flags for code
    /// that reads them, and any other value does nothing.
    /// </summary>
    public void OpenGate(bool openDown, bool openUp)
    {
        switch (MaxRetries)
        {
            case 1:
                {
                    if (openDown)
                    {
                        // Under mode 1 each gate is switched by a pair of weighbridge keys, the
                        // open key followed by the close key.
                        ApplyWeighbridgeKey("AchieveDowngate", "DowngateClose");
                    }
                    // Leaving the case here skips the up gate when it was not requested, even if
                    // the down gate was just handled.
                    if (!openUp)
                    {
                        break;
                    }
                    ApplyWeighbridgeKey("AchieveUngate", "UngateClose");
                    break;
                }
            case 2:
            case 3:
                if (openDown)
                {
                    // Under modes 2 and 3 opening is only signalled through flags and no key is
                    // applied here; a false argument leaves the matching flag as it was.
                    IsDebug = true;
                }
                if (openUp)
                {
                    IsAutoWeigh = true;
                }
                break;
            default:
                return;
        }
    }

    /// <summary>
    /// Picks the tag array of the clicked weighbridge and raises the down gate and up gate overload
    /// flags when its second entry mentions DC19 or DC20.
    /// </summary>
    private void ApplyBridgeFlags()
    {
        // ChannelOneTags is the fallback, so a Weighbridge_Clicked value outside 1 to 4 behaves
        // like weighbridge 1.
        string[] sz = ChannelOneTags;
        switch (weighParams.Weighbridge_Clicked)
        {
            case 1:
                sz = ChannelOneTags;
                break;
            case 2:
                sz = ChannelTwoTags;
                break;
            case 3:
                // Weighbridge 3 reads CargoNames rather than a channel tag array; whichever array
                // is chosen must hold at least two entries or sz[1] throws.
                sz = CargoNames;
                break;
            case 4:
                sz = ChannelFourTags;
                break;
        }
        bool downgate = false;
        bool ungate = false;
        // IndexOf returns 0 for a match at the very start, so only a DC19 that appears after the
        // first character of the entry counts here.
        if (sz[1].IndexOf("DC19") > 0)
        {
            downgate = true;
            LogHelper.Trace("PLC1下闸缺");
        }
        if (sz[1].IndexOf("DC20") > 0)
        {
            ungate = true;
            LogHelper.Trace("PLC1上闸缺");
        }
        // Both detections are handed over together, so one call can set neither, one or both
        // overload flags.
        SetOverloadFlags(downgate, ungate);
    }

    /// <summary>
    /// Records detected gate conditions. Under MaxRetries 1 it also applies the DC19/DC20
    /// weighbridge keys; under 2 and 3 it only sets IsPrinting and IsOverload; other values change
    /// nothing. Flags are only ever set to true here, never cleared.
    /// </summary>
    private void SetOverloadFlags(bool downgate, bool ungate)
    {
        switch (MaxRetries)
        {
            case 1:
                if (downgate)
                {
                    ApplyWeighbridgeKey("DC19", "DowngateDown");
                    IsPrinting = true;
                }
                if (ungate)
                {
                    ApplyWeighbridgeKey("DC20", "UngateDown");
                    IsOverload = true;
                }
                break;
            case 2:
            case 3:
                if (downgate)
                {
                    IsPrinting = true;
                }
                if (ungate)
                {
                    IsOverload = true;
                }
                break;
        }
    }

    /// <summary>
    /// Passes this form as the single argument and unboxes the returned object to bool, so a null
    /// or non-bool result throws instead of returning false.
    /// </summary>
    protected bool CheckCustomHook()
    {
        object[] array = new object[1];
        array[0] = this;
        return (bool)ResourceStore.GetSource().gni(ResourceStore.GetResourceStream(), "", array);
    }

    /// <summary>
    /// Paint handler that draws a header strip over the record grid when a current row exists. It
    /// shows the gross weight label, then for each grid column an outline box and, when the current
    /// row's table has a column with the same name holding a positive number, that number. Every x
    /// position is shifted left by the horizontal scroll bar value so the strip lines up with the
    /// scrolled cells.
    /// </summary>
    private void DrawWeightOverlay(object sender, PaintEventArgs e)
    {
        int num_all = RecordGrid.Columns.Count;
        DataGridViewColumnCollection columns = RecordGrid.Columns;
        Graphics graphics = e.Graphics;
        // Drawing starts after the row headers; with right alignment the label ends at the row
        // header edge.
        int x = RecordGrid.RowHeadersWidth;
        StringFormat format = new StringFormat();
        format.Alignment = StringAlignment.Far;
        if (currentRow != null)
        {
            Brush pText = new SolidBrush(SkinManager.GetColorMap()["PursedStringColor"]);
            graphics.DrawString("毛重", titleLabel.Font, pText, x - ColumnScrollBar.Value, 5f, format);
            for (int num_col = 0; num_col < num_all; num_col++)
            {
                Pen pen = new Pen(Color.LightYellow, 1f);
                graphics.DrawRectangle(pen, x - ColumnScrollBar.Value, 3, columns[num_col].Width, 20);
                // x is advanced before the value is drawn, so each right-aligned value ends at the
                // right edge of its own column.
                x += columns[num_col].Width;
                // Grid columns are matched to row columns by name; columns the row's table lacks
                // get only the outline box.
                int index_weight = currentRow.Table.Columns.IndexOf(columns[num_col].Name);
                if (index_weight > -1)
                {
                    // A value that does not parse stays 0 and is skipped by the positive check
                    // below, as are zero and negative weights.
                    float.TryParse(currentRow[index_weight].ToString(), out var value);
                    if (value > 0f)
                    {
                        // For example 12345.6 is drawn as "12346kg", or as "12345.600t" when the
                        // configured unit is t or T, since the comparison is made in lower case.
                        string unit = "{0:F0}kg";
                        if (weighParams.WeightUnit1.ToLower() == "t")
                        {
                            unit = "{0:F3}t";
                        }
                        graphics.DrawString(string.Format(unit, value), titleLabel.Font, pText, x - ColumnScrollBar.Value, 5f, format);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the seat number combo from the preset stored for the plate in the carno control. The
    /// KgValue argument is not read.
    /// </summary>
    private void ApplyPresetText(float KgValue)
    {
        // Both controls must exist in contentPanel2 or nothing happens.
        if (contentPanel2.Controls.IndexOfKey("seatnumber") < 0 || contentPanel2.Controls.IndexOfKey("carno") < 0)
            return;
        ComboBox seatCmb = contentPanel2.Controls["seatnumber"] as ComboBox;
        string model = GetControlProperty(contentPanel2.Controls["carno"], "CarNo");
        string seatNumber = string.Empty;
        // An empty plate skips the preset lookup, and an empty Field10 leaves the combo untouched,
        // so existing text is only replaced by a real seat number.
        if (model != string.Empty)
        {
            PresetInfoEntity preModel = archPresets.GetModel("CarNo", model);
            if (preModel != null)
            {
                seatNumber = preModel.Field10;
            }
        }

        if (!string.IsNullOrEmpty(seatNumber))
        {
            ControlExt.SetText(seatCmb, seatNumber);
        }
    }

    /// <summary>
    /// Forwards outgoing device data to the port settings form through its static helper, tagged
    /// with the device id.
    /// </summary>
    private void SendToCommPort(CommPortDeviceID cmd, string s)
    {
        PortSettingsForm.AppendOutputToOpenForm(cmd, s);
    }

    /// <summary>
    /// Each call adds another subscription, so hooking the same form twice runs OnFormClosed twice
    /// when it closes.
    /// </summary>
    private void HookFormClosed(Form form)
    {
        form.FormClosed += OnFormClosed;
    }

    /// <summary>
    /// Speaks or shows the message on a separate thread through a new LedTextContext owned by this
    /// form. An empty or null message returns before any thread is created.
    /// </summary>
    public void StartBackgroundMessage(string message)
    {
        LedTextContext worker = new LedTextContext();
        worker.Owner = this;
        worker.Speech = message;
        if (string.IsNullOrEmpty(worker.Speech))
        {
            return;
        }
        Thread thread = new Thread(worker.Speak2);
        // A background thread does not keep the process alive, so a message still playing at exit
        // is cut off.
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Appends a line to the log text box when the option is enabled, keeping the box at no more
    /// than 100 lines.
    /// </summary>
    private void AppendLog(string msg)
    {
        if (!sysOptions.ShowLogTextBox)
        {
            return;
        }
        if (codeTextBox.InvokeRequired)
        {
            // Invoke blocks the calling thread until the UI thread has appended the line, so calls
            // from other threads keep their order.
            codeTextBox.Invoke(new Action<string>(AppendLog), msg);
            return;
        }
        int MaxLogNum = 99;
        string[] findMsg = codeTextBox.Text.Trim('\r', '\n').Split(new char[] { '\n' });
        // For example, with 150 lines indices 51 to 149 are kept, which is 99 lines; adding the
        // new message brings the total to 100.
        if (findMsg.Length > MaxLogNum)
        {
            string cachMsg = string.Empty;
            for (int i = findMsg.Length - MaxLogNum; i < findMsg.Length; i++)
            {
                // Lines are split on newline only, so the carriage return is trimmed from each
                // kept line before it is rebuilt with Environment.NewLine.
                cachMsg += findMsg[i].Trim('\r') + Environment.NewLine;
            }
            codeTextBox.Text = cachMsg;
        }
        codeTextBox.AppendText(msg + Environment.NewLine);
    }

    /// <summary>
    /// Forwards the event to relayHandler with the original sender; nothing happens when there are
    /// no subscribers.
    /// </summary>
    public void RaiseRelay(object sender, EventArgs e)
    {
        relayHandler?.Invoke(sender, e);
    }

    /// <summary>
    /// Checks the weighing mode radio button for the node number, with 1, 2 and 3 each mapping to
    /// their own button. Any other value, including 0 from a failed parse, checks the default
    /// button.
    /// </summary>
    private void UpdateModeRadio(int node)
    {
        switch (node)
        {
            case 1:
                ControlHelper.Instance.Write(firstModeRadio, "Checked", "true");
                break;
            case 2:
                ControlHelper.Instance.Write(modeTwoRadio, "Checked", "true");
                break;
            case 3:
                ControlHelper.Instance.Write(modeThreeRadio, "Checked", "true");
                break;
            default:
                ControlHelper.Instance.Write(defaultModeRadio, "Checked", "true");
                break;
        }
    }

    /// <summary>
    /// Returns true when the plate may pass. It is true when the whitelist is disabled or the plate
    /// is empty; otherwise it is true only if weight_information has a row whose car_number or
    /// car_number_inside equals the plate.
    /// </summary>
    private bool CheckWhitelist(string plateNumber)
    {
        bool onWhitelist = true;
        if (sysOptions.WhitelistEnable && !string.IsNullOrEmpty(plateNumber))
        {
            string safePlate = plateNumber.Replace("\\", "\\\\").Replace("'", "''");
            string strSql = "select 1 from weight_information where car_number ='" + safePlate + "' or car_number_inside='" + safePlate + "' limit 1;";
            onWhitelist = weight_informationBLL.Instance.GetDataTable(strSql).Rows.Count > 0;
        }
        // A rejection is both shown in the form and reported through NotifyException, with the
        // plate and the reason translated separately.
        if (!onWhitelist)
        {
            string checkedResult = MultiLanguage.Translate(plateNumber, string.Empty) + "," + MultiLanguage.Translate("车牌不在白名单", string.Empty);
            ShowMsg(checkedResult);
            NotifyException(checkedResult);
        }
        return onWhitelist;
    }

    /// <summary>
    /// Returns true only when the blacklist is enabled, the plate is not empty, and the configured
    /// blacklist table holds a row whose SMConnames or car_number_inside matches it. Disabled or
    /// empty input always yields false.
    /// </summary>
    private bool CheckBlacklist(string plateNumber)
    {
        bool onBlacklist = false;
        if (sysOptions.BlacklistEnable && !string.IsNullOrEmpty(plateNumber))
        {
            string safePlate = plateNumber.Replace("\\", "\\\\").Replace("'", "''");
            // The table name comes straight from sysOptions.BlacklistTable, so that table must
            // have both SMConnames and car_number_inside columns.
            string strSql = "select 1 from " + sysOptions.BlacklistTable + " where SMConnames='" + safePlate + "' or car_number_inside='" + safePlate + "' limit 1;";
            onBlacklist = weight_informationBLL.Instance.GetDataTable(strSql).Rows.Count > 0;
        }
        if (onBlacklist)
        {
            string checkedResult = MultiLanguage.Translate(plateNumber, string.Empty) + "," + MultiLanguage.Translate("车牌存在黑名单", string.Empty);
            ShowMsg(checkedResult);
            NotifyException(checkedResult);
        }
        return onBlacklist;
    }

    /// <summary>
    /// Copies preset fields for the plate into matching combo boxes. It returns false for an empty
    /// plate or when no preset exists, and true whenever a preset was found, even if no field was
    /// copied.
    /// </summary>
    private bool ApplyPresetFields(string plateNumber)
    {
        if (Weighing.Comm.Extensions.IsEmpty(plateNumber))
        {
            return false;
        }
        PresetInfoEntity preModel = archPresets.GetModel("CarNo", plateNumber);
        if (preModel != null)
        {
            foreach (Control control in contentPanel2.Controls)
            {
                if (control is ComboBox cb)
                {
                    string fieldValue = string.Empty;
                    // Names are tested with Contains, in this order, so a combo whose name
                    // contains several keys takes the first match; only seatnumber must match
                    // exactly.
                    if (control.Name.Contains("Measurer"))
                    {
                        fieldValue = preModel.Field4;
                    }
                    else if (control.Name.Contains("GraderOne"))
                    {
                        fieldValue = preModel.Field5;
                    }
                    else if (control.Name.Contains("CarNa"))
                    {
                        fieldValue = preModel.Field6;
                    }
                    else if (control.Name.Contains("ShipperAddress"))
                    {
                        fieldValue = preModel.Field7;
                    }
                    else if (control.Name.Contains("PriceB"))
                    {
                        // The preset price goes into PriceB only when weighing mode one is
                        // selected or GetTareToStandard is set; otherwise fieldValue stays empty
                        // and the combo is left alone.
                        if (IsWeighingModeOneSelected() || sysOptions.GetTareToStandard)
                        {
                            LogHelper.Track(string.Format("预置信息配置默认皮价是否转换标准值为“{0}”，是否获取去皮预置数据为“{1}”", sysOptions.GetTareToStandard, IsWeighingModeOneSelected()));
                            fieldValue = preModel.Field9;
                        }
                    }
                    else if (control.Name == "seatnumber")
                    {
                        fieldValue = preModel.Field10;
                    }

                    // Empty preset values never overwrite what the combo already holds.
                    if (!Weighing.Comm.Extensions.IsEmpty(fieldValue))
                    {
                        SetControlProperty(cb, "CarNo", fieldValue);
                    }
                }
            }
            return true;
        }
        return false;
    }


    /// <summary>
    /// Applies the car plan for a recognised plate. It returns false when the vehicle must be
    /// stopped: no plan while plans are required, goods not selected, or goods not allowed on this
    /// lane. It returns true otherwise. The whole plan section is skipped while isCalibrating is
    /// true, and the method sets that flag once a plan or preset has been applied.
    /// </summary>
    private bool ProcessCarPlan(string inRecogsNumber, float value1, WeighingSession session, bool isPulePresetdata)
    {
        // The plate is written into the carno control only when ActiveCarSlot is below 1; this
        // step runs even when the plan section is skipped.
        if (ActiveCarSlot < 1)
        {
            ControlHelper.Instance.Write(contentPanel2.Controls.Find("carno", false)[0], "CarNo", inRecogsNumber);
        }
        if (sysOptions.DownloadCarPlan && !isCalibrating)
        {
            int hopperNo = 0;
            // hopperNo is returned alongside the plans and is used later when package goods are
            // switched; only the first plan row is ever read.
            DataTable dt = car_planBLL.Instance.MathPlanCarNo(inRecogsNumber, out hopperNo);
            if (dt.Rows.Count <= 0)
            {
                LogHelper.Trace("[" + inRecogsNumber + "]无定量配置信息");
                if (sysOptions.CarPlanWeighOnly)
                {
                    // The condition reduces to pound type 6 being selected or
                    // ManualWeighingNoNeedCarPlan being off.
                    if (IsPoundType6Selected() || !IsPoundType6Selected() && !sysOptions.ManualWeighingNoNeedCarPlan)
                    {
                        // When falling back to the preset succeeds, the vehicle is accepted
                        // without a plan and later calls skip the plan lookup.
                        if (sysOptions.NoCarPlanGetCarInfo && ApplyPresetFields(inRecogsNumber))
                        {
                            isCalibrating = true;
                            return true;
                        }
                        string noPlanWarning = "未下榜计划预警";
                        if (sysOptions.CarNumberModify)
                        {
                            ModifyCarNumberModel modifyCarNumberModel = new ModifyCarNumberModel();
                            modifyCarNumberModel.staionId = sysOptions.DordadorStationId;
                            modifyCarNumberModel.carNumber = inRecogsNumber;
                            // The plate is published on a topic built from the station id followed
                            // directly by the lane number.
                            MqttBuilder.Instance.Publish("/carnumbersearch/" + sysOptions.DordadorStationId + sysOptions.LaneNum + "/req/modifyCarNumber/data", Json.ToJson(modifyCarNumberModel));
                        }

                        if (sysOptions.MqttUploadWeightInfo)
                        {
                            WeightPaymentModel weightPaymentModel = new WeightPaymentModel();
                            weightPaymentModel.serial_number = $"{lastSequence}";
                            weightPaymentModel.car_number = inRecogsNumber;
                            weightPaymentModel.price = sysOptions.PaymentPrice;
                            weightPaymentModel.weight = BaseTypeExt.ToDecimal(value1);
                            // The amount is price times weight, raised to the minimum when it is
                            // lower; for example price 2 and weight 3 give 6, which becomes 10
                            // when MinPaymentAmount is 10.
                            weightPaymentModel.amount = weightPaymentModel.price * weightPaymentModel.weight;
                            if (weightPaymentModel.amount < sysOptions.MinPaymentAmount)
                            {
                                weightPaymentModel.amount = sysOptions.MinPaymentAmount;
                            }
                            weightPaymentModel.stationId = sysOptions.DordadorStationId;
                            weightPaymentModel.laneNum = sysOptions.LaneNum;
                            weightPaymentModel.timestamp = lastSequence;
                            MqttBuilder.Instance.Publish("/carnumbersearch/" + sysOptions.DordadorStationId + sysOptions.LaneNum + "/req/weightMessage/data", Json.ToJson(weightPaymentModel));
                        }

                        DateTime dt2 = DateTime.Now;
                        // Alerts are throttled: they fire only when more than 5 seconds have
                        // passed since lastAlarmTime. Within that window the vehicle is still
                        // rejected, only silently.
                        if (dt2.AddSeconds(-5d) > lastAlarmTime)
                        {
                            // The network check runs only when its voice prompt option is on, and
                            // a failure adds its own voice and LED message before the no-plan
                            // alert.
                            if (sysOptions.NetworkFailureVoicePrompt && !JobScheduler.GetInstance().TryPostUrl(sysOptions.CzUploadUrl))
                            {
                                messageQueue.Enqueue("网络异常");
                                lastAlarmTime = dt2;
                                LedDisplay("欢迎光临", "网络异常", "网络", string.Empty);
                            }
                            LogHelper.Trace(noPlanWarning);
                            messageQueue.Enqueue(FillTemplate("未匹配任何计划"));
                            lastAlarmTime = dt2;
                            LedDisplay(inRecogsNumber, "未匹配任何计划", "网络异常", "请复核车辆");
                            ShowMsg(noPlanWarning);
                        }
                        // Reached whether or not the alert fired; a required but missing plan
                        // always stops the vehicle here.
                        return false;
                    }
                }

                // Reached when no plan was found but plans are not required. Mixed cargo then
                // resets to mode 1 and clears the plan serial, and the method returns true.
                if (sysOptions.IsMixedCargo)
                {
                    BeginInvoke(new Action<int>(UpdateModeRadio), 1);
                    pendingCount = 0;
                }

            }
            else
            {
                LogHelper.Trace("[" + inRecogsNumber + "]匹配计划信息");

                string carnamestr = dt.Rows[0]["CarNa"].ToString();

                // 货名检测
                if (sysOptions.MustSelectGoods)
                {
                    goodsSelector.BeginSelect();
                    goodsSelector.GoodsNameSelect(carnamestr);
                    if (!goodsSelector.GoodsSelected)
                    {
                        isCalibrating = true;
                        return false;
                    }
                }

                // The plan's goods string must equal the lane's variety exactly; a comma-separated
                // list of several goods never matches a single variety.
                if (!string.IsNullOrEmpty(sysOptions.LaneVariety) && carnamestr != sysOptions.LaneVariety)
                {
                    DateTime dt3 = DateTime.Now;
                    if (dt3.AddSeconds(-5d) > lastAlarmTime)
                    {
                        string msg = "货物[" + carnamestr + "]不在通道货物[" + sysOptions.LaneVariety + "]中";
                        LogHelper.Trace(msg);
                        messageQueue.Enqueue(FillTemplate("通道货物[" + sysOptions.LaneVariety + "]"));
                        lastAlarmTime = dt3;
                        LedDisplay(inRecogsNumber, sysOptions.LaneVariety, "欢迎光临", "请核对车牌和货物");
                        ShowMsg(msg);
                    }
                    return false;
                }

                // The plan's hopper value picks the mode radio; an unparsable value gives 0 and
                // therefore the default radio.
                int.TryParse(dt.Rows[0]["fHopperNo"].ToString(), out var num_switch);
                // BeginInvoke posts in order, so any later UpdateModeRadio posts in this call
                // override this one once the UI thread runs them.
                BeginInvoke(new Action<int>(UpdateModeRadio), num_switch);

                // The plan serial, defaulting to 0, links this weighing to earlier records of the
                // same plan and is later stored on the session's car info.
                pendingCount = Utils.ObjToInt(dt.Rows[0]["serial"], 0);
                string goodsNames = dt.Rows[0]["CarNa"]?.ToString();

                LogHelper.Trace("RouteInfo" + Json.ToJson(dt));
                if (sysOptions.IsMixedCargo)
                {
                    BeginInvoke(new Action<int>(UpdateModeRadio), 1);

                    // scanCount is obtained for this serial and is then used as the index of the
                    // goods and address entries to fill in, so the first use takes entry 0.
                    scanCount = weight_informationBLL.Instance.GetUsed(pendingCount.ToString());
                    LogHelper.Trace("当前车辆下计划配置为[" + scanCount.ToString());

                    if (goodsNames.IndexOf(",") > -1)
                    {
                        string[] goods = Utils.SplitString(goodsNames, ",");
                        mixedCargoCount = goods.Length;
                    }
                    else
                    {
                        mixedCargoCount = 1;
                    }

                    // The previous weighing is looked up only for a plan with several goods, at
                    // least one earlier use and a serial above 0.
                    if (scanCount > 0 && mixedCargoCount > 1 && pendingCount > 0)
                    {
                        //查询上次过称类型  
                        weight_informationEntity weightModel = weight_informationBLL.Instance.GetLastWeight(pendingCount.ToString());
                        if (weightModel != null)
                        {
                            // After an empty-vehicle record the previous tare is kept and mode 1
                            // is selected; otherwise the previous gross is kept in lastTareWeight
                            // and mode 2 is selected.
                            if (weightModel.pound_type == "空称")
                            {
                                lastTareWeight = BaseTypeExt.ToDecimal(weightModel.tare_weight);
                                BeginInvoke(new Action<int>(UpdateModeRadio), 1);
                                LogHelper.Trace("多货分计量上次单独计量皮重为[" + lastTareWeight.ToString());
                            }
                            else
                            {
                                lastTareWeight = BaseTypeExt.ToDecimal(weightModel.gross_weight);
                                BeginInvoke(new Action<int>(UpdateModeRadio), 2);
                                LogHelper.Trace("多货分计量上次单独计量毛重为[" + lastTareWeight.ToString());
                            }
                        }
                    }
                }
                // Filling from the plan happens only when isPulePresetdata is set, and only then
                // is isCalibrating set at the end.
                if (isPulePresetdata)
                {
                    foreach (Control control in contentPanel2.Controls)
                    {
                        if (control is ComboBox)
                        {
                            // A combo named cmbCarNa maps to the plan column CarNa; names without
                            // the prefix map as they are.
                            string item = control.Name.Replace("cmb", string.Empty);
                            bool nochg = false;
                            if (sysOptions.IsMixedCargo)
                            {
                                string value = string.Empty;
                                if (item == "CarNa")
                                {
                                    if (goodsNames.IndexOf(",") > -1)
                                    {
                                        // For example with goods "coal,sand" and scanCount 1 the
                                        // combo gets "sand"; when scanCount runs past the list the
                                        // value stays empty.
                                        string[] arr = Utils.SplitString(goodsNames + ",", ",");
                                        if (arr.Length > scanCount)
                                        {
                                            value = arr[scanCount];
                                        }
                                    }
                                    else
                                    {
                                        value = goodsNames;
                                    }
                                }
                                else if (item == "ShipperAddress")
                                {
                                    string address = dt.Rows[0]["ShipperAddress"]?.ToString();
                                    if (address.IndexOf(",") > -1)
                                    {
                                        string[] arr = Utils.SplitString(address + ",", ",");
                                        if (arr.Length > scanCount)
                                        {
                                            value = arr[scanCount];
                                        }
                                    }
                                    else
                                    {
                                        value = address;
                                    }
                                }
                                else if (item == "siteNo")
                                {
                                    value = dt.Rows[0]["serial"]?.ToString();
                                }
                                else if (item != "fHopperNo" && dt.Columns.Contains(item))
                                {
                                    // fHopperNo is excluded because it selects the mode radio
                                    // rather than filling a combo.
                                    value = dt.Rows[0][item]?.ToString();
                                }

                                // Plan values overwrite only empty combos, unless pound type 6 is
                                // selected, in which case they always overwrite.
                                if (IsPoundType6Selected() || GetControlProperty(control, "CarNo") == string.Empty)
                                {
                                    SetControlProperty(control, "CarNo", value);
                                }
                            }
                            else if (sysOptions.CzUploadPlatform.Contains("客户定制化"))
                            {
                                string mappedValue = string.Empty;
                                // nochg marks a combo as handled by this mapping, which keeps the
                                // generic same-name copy further down from overwriting it; the
                                // default case clears it so unmapped combos still get that copy.
                                nochg = true;
                                switch (item)
                                {
                                    case "CarNa":
                                        mappedValue = dt.Rows[0]["CarNa"]?.ToString();
                                        break;
                                    case "ShipperAddress":
                                        mappedValue = dt.Rows[0]["ShipperAddress"]?.ToString();
                                        break;
                                    case "ShipperUnit":
                                        mappedValue = dt.Rows[0]["contractNo"]?.ToString();
                                        break;
                                    case "GoodsSource":
                                        mappedValue = dt.Rows[0]["GoodsSource"]?.ToString();
                                        break;
                                    case "Field1":
                                        mappedValue = dt.Rows[0]["Field2"]?.ToString();
                                        break;
                                    case "receivingUnit":
                                        mappedValue = dt.Rows[0]["carno"]?.ToString();
                                        break;
                                    case "UnloadingAreaName":
                                        mappedValue = dt.Rows[0]["carrying"]?.ToString();
                                        break;
                                    case "SupplierCode":
                                        mappedValue = dt.Rows[0]["SupplierCode"]?.ToString();
                                        break;
                                    case "secondarytransportation":
                                        mappedValue = dt.Rows[0]["secondarytransportation"]?.ToString();
                                        break;
                                    case "pname_good":
                                        mappedValue = dt.Rows[0]["pnamer"]?.ToString();
                                        break;
                                    case "deliveryUnit":
                                        mappedValue = dt.Rows[0]["Field5"]?.ToString();
                                        break;
                                    case "empcName":
                                        mappedValue = dt.Rows[0]["ShipperUnit"]?.ToString();
                                        break;
                                    case "siteNo":
                                        mappedValue = dt.Rows[0]["serial"]?.ToString();
                                        break;
                                    case "LaneNumber":
                                        mappedValue = dt.Rows[0]["receivingUnit"]?.ToString();
                                        break;
                                    case "contractNo":
                                        {
                                            // The contract field defaults to "-1"; a single
                                            // contract number, with no comma, is looked up in the
                                            // bill presets and its Field7 is used as a decimal,
                                            // falling back to 1 when it does not parse.
                                            mappedValue = "-1";
                                            string carNoOrCardNo = dt.Rows[0]["contractNo"]?.ToString();
                                            if (carNoOrCardNo.IndexOf(",") == -1)
                                            {
                                                PresetInfoEntity presetInfo = billPresetService.GetModel("Field1", carNoOrCardNo);
                                                if (presetInfo != null)
                                                {
                                                    mappedValue = Utils.StrToDecimal(presetInfo.Field7, 1m).ToString();
                                                }
                                            }
                                            break;
                                        }
                                    default:
                                        nochg = false;
                                        break;
                                }
                                if (nochg)
                                {
                                    if (IsPoundType6Selected() || GetControlProperty(control, "CarNo") == string.Empty)
                                    {
                                        SetControlProperty(control, "CarNo", mappedValue);
                                    }
                                }
                            }

                            if (sysOptions.AppointmentIsMonthPayment && item == "PriceB")
                            {
                                // Prices below 100 are scaled by 1000, so 0.35 becomes 350 while
                                // 350 stays 350; this write ignores whether the combo already has
                                // text.
                                decimal price = Utils.ObjToDecimal(dt.Rows[0]["carrying"], 0m);
                                if (price < 100m)
                                {
                                    price *= 1000m;
                                }
                                SetControlProperty(control, "CarNo", price.ToString());
                            }

                            if (sysOptions.IsOverloadReweighing)
                            {
                                // Each value falls back to 0 when its plan column is missing a
                                // number; they are read for every combo in the loop, so the last
                                // read holds the same first-row values.
                                overloadTareWeight = Utils.ObjToDecimal(dt.Rows[0]["Field2"], 0m);
                                netAmount = Utils.ObjToDecimal(dt.Rows[0]["Field1"], 0m);
                                maxWeight = Utils.ObjToDecimal(dt.Rows[0]["carno"], 0m);
                                overloadAllowance = Utils.ObjToDecimal(dt.Rows[0]["Field5"], 0m);
                            }

                            if (dt.Columns.Contains(item) && !nochg)
                            {
                                // Every "01" substring is removed from the plan value, so "A01"
                                // becomes "A" and "0101" becomes empty.
                                string columnValue = dt.Rows[0][control.Name.Replace("cmb", string.Empty)].ToString().Replace("01", string.Empty);

                                // With a hopper number and a package goods combo, the session's
                                // car number is replaced by the goods value and the combo is
                                // filled regardless of its current text.
                                if (hopperNo > 0 && item.Contains("package_goods") && session.GetCarInfo() != null)
                                {
                                    string diaoTxt = $"{session.GetCarInfo().CarNumber}调度去皮，切换为[{columnValue}]货物,切换通知计量值{hopperNo}";
                                    session.GetCarInfo().CarNumber = columnValue;
                                    SetControlProperty(control, "CarNo", columnValue);
                                    LogHelper.Trace(diaoTxt);
                                    ShowMsg(diaoTxt);
                                }

                                if (IsPoundType6Selected() || GetControlProperty(control, "CarNo") == string.Empty)
                                {
                                    SetControlProperty(control, "CarNo", columnValue);
                                }
                            }
                        }
                    }

                    // The plan serial is attached to the session's car info only when the plan has
                    // a serial column and a car is loaded.
                    if (dt.Columns.Contains("serial") && session.GetCarInfo() != null)
                    {
                        session.GetCarInfo().CarSerial = pendingCount.ToString();
                        LogHelper.Trace($"{session.GetCarInfo().CarNumber}发现卸货关联，关联车辆调度[{pendingCount}]");
                    }

                    if (sysOptions.AppointmentIsMonthPayment)
                    {
                        // isConnected is true only when the plan's pname_good equals the plan
                        // ticket text, and false for any other value, including null.
                        isConnected = dt.Rows[0]["pname_good"]?.ToString() == "计划票";
                    }
                    // Marks the plan as applied so that repeat calls for this vehicle skip the
                    // lookup and keep the filled values.
                    isCalibrating = true;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Mirrors this form's window state onto an open camera preview form. Maximising calls
    /// CloseWindow on it and any other new state calls RestoreWindowState; nothing happens when the
    /// state has not changed or no preview form is open.
    /// </summary>
    private void OnWindowStateChanged(object sender, EventArgs e)
    {
        if (WindowState != lastWindowState)
        {
            WindowController controller = new WindowController();
            // The new state is stored before acting, so a later event with the same state is
            // ignored.
            lastWindowState = WindowState;
            controller.Window = FormHelper.FindOpenedForm<CameraPreviewForm>();
            controller.State = WindowState;
            if (controller.State == FormWindowState.Maximized)
            {
                // The call is posted to the preview form's own UI thread and does not wait for it.
                controller.Window?.BeginInvoke(new Action(controller.CloseWindow));
            }
            else
            {
                controller.Window?.BeginInvoke(new Action(controller.RestoreWindowState));
            }
        }
    }

    private void OnWeighingGridMouse(object sender, DataGridViewCellMouseEventArgs e)
    {
    }

}
