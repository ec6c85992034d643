/*
 * Links a weighing station's save workflow to MES task orders held by MesOrderBLL. When a plate is
 * read or a weight settles, it looks up the car's orders and fills the main form if exactly one is
 * found. Before a save, it cancels unless the form's document and line number resolve to exactly
 * one order and the multi-weigh and mixed-batch rules pass. After a complete ticket is saved, it
 * marks the task finished and may insert a follow-up tare ticket. The state chosen in the
 * multi-weigh dialog lives in _WeighState; it is written into each save's data and cleared by
 * Reset.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using FrmOrderSelector = Customize.BraneRen.FrmOrderSelector;

namespace Customize.dalrira
{
    /// <summary>
    /// 自定义类
    /// </summary>
    [CustomizeKey("576E7EB7-ED8C-40B5-8906-FC87DDAB4247", "福建科达新能源")]
    public class XinNengYuan : CustomizerBase
    {
        /// <summary>
        /// Private, so the static Instance is the only object. _InitButtons runs first so the
        /// shared multi-weigh button is wired before MainButtons hands it out. The values pushed
        /// into MesApiService here are whatever the properties hold at that moment; later
        /// assignments go through the setters, which push again.
        /// </summary>
        private XinNengYuan()
        {
            _InitButtons();

            if (ApiServiceEnabled)
            {
                Weighing.Comm.ApiHelper.Instance.RegisterApi(MesApiService.Instance);

                MesApiService.QueryCompletedOnly = QueryCompletedOnly;
                MesApiService.OrderLifespan = OrderLifespan;
            }
        }

        /// <summary>
        /// Built once at type initialization; state such as _WeighState is shared through this one
        /// object by every callback below.
        /// </summary>
        public static readonly XinNengYuan Instance = new XinNengYuan();

        weight_informationBLL _weight = weight_informationBLL.Instance;

        MesOrderBLL _orderBLL = MesOrderBLL.Instance;

        /// <summary>
        /// 发布获取磅单列表接口
        /// </summary>
        public string ApiGetWeightList { get => "GetWeightList"; }

        /// <summary>
        /// 发布订单接口
        /// </summary>
        public string ApiOrder
        {
            get => "Order";
        }

        private int _OrderLifespan = 24;

        /// <summary>
        /// 订单生命周期，有效期时间，单位是天，若为0，则无限制，永久有效
        /// </summary>
        [Option("XnyOrderLifespan")]
        public int OrderLifespan
        {
            get => _OrderLifespan;
            // Each assignment is forwarded to MesApiService so the API side uses the same lifespan
            // as this option.
            set
            {
                _OrderLifespan = value;
                MesApiService.OrderLifespan = value;
            }
        }

        /// <summary>
        /// 是否手动开启多次过磅功能
        /// </summary>
        [Option("XnyManualMultiWeighOnly")]
        public bool ManualMultiWeighOnly { get; set; } = true;

        /// <summary>
        /// MES任务订单模式下，多次过磅计重完成后，强制将下皮设定为自动过磅类型
        /// </summary>
        [Option("XnyResetToAutoWeigh")]
        public bool ResetToAutoWeigh { get; set; } = true;

        private bool _QueryCompletedOnly = true;

        /// <summary>
        /// 是否只查询允许生产的工单
        /// </summary>
        [Option("XnyQueryCompletedOnly")]
        public bool QueryCompletedOnly
        {
            get => _QueryCompletedOnly;
            // Forwarded to MesApiService on every assignment, keeping both sides in step.
            set
            {
                _QueryCompletedOnly = value;
                MesApiService.QueryCompletedOnly = value;
            }
        }

        /// <summary>
        /// 是否启用mes接口服务
        /// </summary>
        [Option("DordadorXny_ApiServiceEnabled")]
        public bool ApiServiceEnabled { get; set; }

        #region 界面按钮

        /// <summary>
        /// 主界面上定制的按钮
        /// </summary>
        public override IEnumerable<Button> MainButtons
        {
            get
            {
                // A new list and a new 接单 button with its own Click handler are built on every
                // read. _BtnMultiWeigh, by contrast, is the same object each time, so any Enabled
                // state set elsewhere carries over.
                var buttons = new List<Button>();
                var btn1 = new Button { Text = Wlst.接单 };
                btn1.Click += _SelectOrder;
                buttons.Add(btn1);
                buttons.Add(_BtnMultiWeigh);
                return buttons;
            }
        }

        /// <summary>
        /// 多次过磅按钮
        /// </summary>
        Button _BtnMultiWeigh = new Button();

        /// <summary>
        /// 多次磅状态
        /// </summary>
        MultiWeighState _WeighState;

        /// <summary>
        /// 处理完成后重置UI
        /// </summary>
        public override void Reset()
        {
            try
            {
                base.Reset();
                // With the state back to Unknown, the next BeforeSavingInProcess stops writing
                // 过磅状态 into the save data.
                _WeighState = MultiWeighState.Unknown;
                // Control.Invoke runs the disable on the thread that owns the button. If Invoke
                // throws, the catch logs it and the auto-weigh reset below is skipped.
                _BtnMultiWeigh.Invoke(new Action(_Reset_MultiWeigh));
                // With this option on, every reset returns the main window to automatic weighing,
                // even after a manual multi-weigh pass.
                if (ResetToAutoWeigh)
                {
                    IMain.IsAutoWeighing = true;
                }
            }
            catch (Exception exc)
            {
                LogHelper.Error("Customizer.Reset出错，" + exc.Message);
            }
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void _InitButtons()
        {
            try
            {
                _BtnMultiWeigh.Text = Wlst.多次过磅;
                _BtnMultiWeigh.Click += _SetMultiWeigh;
            }
            catch (Exception exc)
            {
                ErrorLog("初始化按钮出错：" + exc.Message);
            }
        }
        #endregion

        #region 检查、保存前后定制前端界面上的逻辑

        /// <summary>
        /// 检查到车牌时
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public override CustomizeResponse CheckCarPlanHandler(string carNumber)
        {
            // Setting Cancel stops the front end's own plate check. It is set when
            // GetUndoneWeighByPlate returns a ticket, or when the car has one or more orders. The
            // form is filled only for exactly one order, so with two orders the check is cancelled
            // and the choice is left to the 接单 button. An exception is logged and the response is
            // returned with whatever Cancel had reached.
            var response = new CustomizeResponse();
            try
            {
                if (!string.IsNullOrWhiteSpace(carNumber))
                {
                    // A ticket here means this pass belongs to an existing weighing, so orders are
                    // not looked up.
                    var d = _weight.GetUndoneWeighByPlate(carNumber);
                    if (d == null)
                    {
                        var ds = _orderBLL.GetValidOrdersByCar(carNumber);
                        if (ds != null && ds.Count() > 0)
                        {
                            response.Cancel = true;
                            //先接单，并取消前端车牌检测的逻辑
                            if (ds != null && ds.Count() == 1)
                            {
                                _SetMesOrderDataToMainForm(ds.FirstOrDefault());
                            }
                        }
                    }
                    else
                    {
                        response.Cancel = true;
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLog("检查到车牌有mes订单接单出错，" + exc.Message);
            }
            return response;
        }

        /// <summary>
        /// 检查是否有相同车牌的mes订单，并自动赋值成mes单对应的值
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="dic"></param>
        public override void AfterWeighing(double weight, Dictionary<string, string> dic)
        {
            // Same lookup as CheckCarPlanHandler, but it only fills the form or shows a message.
            // There is no try/catch here, so an exception from the lookups reaches the caller.
            var carNumber = IMain.GetFieldText(Wlst.车牌号码);
            if (!string.IsNullOrWhiteSpace(carNumber))
            {
                var w = _weight.GetUndoneWeighByPlate(carNumber);
                if (w == null)
                {
                    var ds = _orderBLL.GetValidOrdersByCar(carNumber);
                    // count is an int?. When ds is null it is null, `null > 0` is false, and
                    // nothing happens; e.g. 3 orders gives 3 and the message path.
                    var count = ds?.Count();
                    if (count > 0)
                    {
                        //如果是只有一个mes任务单则自动赋值上，超过一个则提示，手动进行赋值
                        if (count == 1)
                        {
                            var data = ds.FirstOrDefault();
                            _SetMesOrderDataToMainForm(data);
                        }
                        else
                        {
                            IMain?.ShowMsg($"该车除皮检测到对应的{count}个mes任务单，请手动点击<接单>按钮选择使用的任务单");
                            TraceLog($"该车除皮检测到对应的{count}个mes任务单，请手动点击<接单>按钮选择使用的任务单,信息如下\r\n" + ds?.SerializeObject());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存前检测车牌是否有待生产的mes订单记录
        /// </summary>
        /// <param name="args"></param>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            // Decision order: no orders for the car lets the save pass untouched. Orders with an
            // empty 排单单号 cancels. Otherwise orders are filtered by document (plus line if given):
            // zero or several matches cancel, and exactly one fills the form, records its ID and
            // applies the type rules.
            var response = new CustomizeResponse();
            try
            {
                var dic = args.DataDic;
                // Cleared before any check, so the task ID is set only in the single-match branch
                // at 301 and every other path saves it empty.
                dic[Wmstn.任务ID] = string.Empty;
                //多次过磅
                if (_WeighState != MultiWeighState.Unknown)
                    dic[Wmstn.过磅状态] = _WeighState.ToString();
                var carNumber = IMain.GetFieldText(Wlst.车牌号码);
                // Used only in the 混批 check below, where a true value lets the save through
                // without a chosen state.
                var completeWeigh = args.IsFirstWeigh;
                var ds = _orderBLL.GetValidOrdersByCar(carNumber);
                if (ds != null && ds.Count() > 0)
                {
                    var docNumber = IMain.GetFieldText(Wlst.排单单号);
                    if (!string.IsNullOrWhiteSpace(docNumber))
                    {
                        var lineNumber = IMain.GetFieldText(Wlst.排单行号);
                        IEnumerable<MesOrderEntity> matchingOrders;
                        if (!string.IsNullOrWhiteSpace(lineNumber))
                        {
                            // Compared as one string; e.g. document "D100" with line "2" becomes
                            // "D1002".
                            var docLineNumber = docNumber + lineNumber;
                            // matchingOrders is lazily evaluated, so every Count() below runs the filter again
                            // over ds.
                            matchingOrders = ds.Where(r => r.docNumber + r.docLineNumber == docLineNumber);
                        }
                        else
                        {
                            // Without a line number, every line of that document matches, so a
                            // multi-line document ends in the several-match cancel below.
                            matchingOrders = ds.Where(r => r.docNumber == docNumber);
                        }

                        if (matchingOrders != null && matchingOrders.Count() > 0)
                        {
                            //如果是只有一个mes任务单则自动赋值上，超过一个则提示，手动进行赋值
                            if (matchingOrders != null && matchingOrders.Count() > 1)
                            {
                                response.LEDMessage = $"{carNumber}存在多个对应待生产mes任务单，请先接单完再保存过磅数据";
                                response.VoiceMessage = "请先接单完再保存过磅数据";
                                response.NotifyMessage = "请先接单完再保存过磅数据";
                                response.Cancel = true;
                            }
                            else if (matchingOrders != null && matchingOrders.Count() == 1)
                            {
                                var data = matchingOrders.FirstOrDefault();
                                // Cancel is set here but the method carries on, so the form is
                                // still filled and 任务ID still written. The 混批 block below can
                                // overwrite these messages with its own.
                                if (data.spctype == "多次过磅" || data.spctype == "混批")
                                {
                                    if (ManualMultiWeighOnly && !args.IsManualWeigh)
                                    {
                                        response.LEDMessage = $"{carNumber}的mes任务单属于多次过磅类型，禁止进行自动过磅";
                                        response.VoiceMessage = "请进行手动过磅";
                                        response.NotifyMessage = "该任务单属于<多次过磅>，禁止进行自动皮重过磅";
                                        response.Cancel = true;
                                    }
                                }

                                dic[Wmstn.任务ID] = data?.id ?? string.Empty;
                                _SetMesOrderDataToMainForm(data);

                                if (data?.spctype == "混批")
                                {
                                    if (!completeWeigh && _WeighState == MultiWeighState.Unknown)
                                    {
                                        response.LEDMessage = $"{carNumber}的mes任务单属于<混批>，需要在过磅前设置过磅状态";
                                        response.VoiceMessage = "请点击<多次过磅>按钮选择对应的状态后再进行保存";
                                        response.NotifyMessage = "点击<多次过磅>按钮选择对应的状态后再进行保存";
                                        response.Cancel = true;
                                        _BtnMultiWeigh.Invoke(new Action(_Set_MultiWeigh));
                                    }
                                }
                                else
                                {
                                    // Any other order type disables the button; a state picked
                                    // earlier stays in _WeighState until Reset.
                                    _BtnMultiWeigh.Invoke(new Action(_MultiWeighDisable));
                                }
                            }
                        }
                        else
                        {
                            response.LEDMessage = $"{carNumber}不存在对应任务计划号的mes任务单，需停止生产";
                            response.VoiceMessage = "该任务单不存在，需停止生产";
                            response.NotifyMessage = "该任务单不存在，需停止生产";
                            response.Cancel = true;
                        }
                    }
                    else
                    {
                        response.LEDMessage = $"{carNumber}存在待生产mes任务单，请重新手动选择任务单号再保存过磅数据";
                        response.VoiceMessage = "请重新手动选择任务单号再保存数据";
                        response.NotifyMessage = "请重新手动选择任务单号再保存数据";
                        response.Cancel = true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions are only logged and the response keeps any Cancel already set, so a
                // failure before the checks lets the save proceed.
                ErrorLog("检查是否有mes订单出错，" + exc.Message);
            }

            return response;
        }

        /// <summary>
        /// 保存后回调
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The ticket is re-read by serial number. Task status changes only when memo11 is
            // non-blank and data_status is 完整磅单.
            var response = new CustomizeSavedResponse();
            try
            {
                var affectCount = 0;

                var item = _weight.GetModelByNo(serialNumber);
                if (item != null)
                {
                    // memo11 is the same value ToMesWeight sends as docNumber. memo26 is compared
                    // with "混批" and memo27 is only tested for blank.
                    var docNumber = item.memo11;
                    var weighState = item.memo26;
                    var completeWeigh2 = item.memo27;

                    if (!string.IsNullOrWhiteSpace(docNumber))
                    {
                        if (item.data_status == DataStatus.完整磅单.ToString())
                        {
                            var taskId = item.order_serial;
                            if (!string.IsNullOrWhiteSpace(taskId))
                            {
                                // Status 1 is logged as 完成; a positive affected-row count decides
                                // whether the log says 成功 or 失败.
                                affectCount = _orderBLL.UpdateLineStatusById(taskId, 1);
                                TraceLog($"使用任务id<{taskId}>更新任务执行状态为[完成]" + (affectCount > 0 ? "成功" : "失败"));

                                //本次磅单生成的是混批的一次皮重单
                                if (weighState == "混批" && string.IsNullOrWhiteSpace(completeWeigh2))
                                {
                                    // Marks every task line of the document, not just this task.
                                    affectCount = _orderBLL.UpdateLineStatusByDocNum(docNumber, 1);
                                    TraceLog($"本次磅单状态是<{weighState}>，使用文档单号<{docNumber}>更新任务执行状态为[完成]" + (affectCount > 0 ? "成功" : "失败"));
                                }

                                // Only queries orders and never touches the form. A new tare
                                // ticket follows whenever at least one order comes back.
                                var matchingOrders = _SetMultiMesOrderDataToMainForm(item);
                                if (matchingOrders != null && matchingOrders.Count() > 0)
                                {
                                    string newDocNumber = null;
                                    MesOrderEntity newDoc = null;
                                    //更新完对应的任务单数据后，创建新的磅单进行混批组合
                                    if (matchingOrders != null && matchingOrders.Count() == 1)
                                    {
                                        newDoc = matchingOrders.FirstOrDefault();
                                        newDocNumber = newDoc?.docNumber;
                                    }
                                    else if (item.memo17 == MesSpcTypeEntity.MOSPCTYPE_MIX)
                                    {
                                        //混批模式，设置出无任务的磅单msg，但另一个混批任务单还存在，所以还可以继续使用
                                        newDocNumber = item.memo11;
                                    }
                                    _CreateNewWeight(item, newDocNumber, newDoc);
                                }
                            }
                        }
                        else
                        {
                            TraceLog("保存后，该单不是完整两次磅单，不更新任务状态 " + item?.serial_number);
                        }
                    }
                    else
                    {
                        TraceLog("保存后，任务单号<memo11>为空，不更新任务状态" + item?.serial_number);
                    }
                }
                else
                {
                    ErrorLog("AfterSaved根据No查询不到数据:" + serialNumber);
                }
            }
            catch (Exception exc)
            {
                ErrorLog("<保存后回调>更新任务单出错，" + exc.Message);
            }
            return response;
        }


        /// <summary>
        /// 多次过磅设置
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void _SetMultiWeigh(object obj, EventArgs e)
        {
            try
            {
                // The state is kept only when the dialog is not cancelled.
                using (var dialog = new FrmMultiWeighState())
                {
                    // The dialog is modal, so the next save sees the new value as soon as the
                    // operator confirms.
                    if (dialog.ShowDialog() != DialogResult.Cancel)
                        _WeighState = dialog.WeighState;
                }
            }
            catch (Exception exc)
            {
                TipHelper.ShowError(exc.Message);
            }
        }

        /// <summary>
        /// 接单
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void _SelectOrder(object obj, EventArgs e)
        {
            try
            {
                // carNumber is null when IMain is null and is passed to the selector as is. The
                // query only runs for a non-blank plate.
                var carNumber = IMain?.GetFieldText(Wlst.车牌号码);
                var frm = FormHelper.Open<FrmOrderSelector>(false, carNumber);
                if (!string.IsNullOrWhiteSpace(carNumber))
                {
                    frm.QueryDataForWeighing(carNumber);
                }
                // The chosen order is applied when the selector closes, in
                // _FrmOrderSelector_FormClosed, not here.
                frm.FormClosed += _FrmOrderSelector_FormClosed;
            }
            catch (Exception exc)
            {
                TipHelper.ShowError(exc.Message);
            }
        }


        /// <summary>
        /// Applies SelectedOrder only when its carNumber equals the form's plate by ordinal
        /// comparison, so any difference in case or spacing rejects it with a message. Closing
        /// without a selection does nothing.
        /// </summary>
        private void _FrmOrderSelector_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                var order = (sender as FrmOrderSelector)?.SelectedOrder;
                if (order != null)
                {
                    var carNumber1 = order.carNumber;
                    var carNumber2 = IMain.GetFieldText(Wlst.车牌号码);
                    if (carNumber1 != carNumber2)
                    {
                        IMain.ShowMsg("当前任务单的车牌信息与主界面的车牌信息不同");
                        return;
                    }
                    _SetMesOrderDataToMainForm(order);
                }
            }
            catch (Exception exc)
            {
                ErrorLog(exc.Message);
            }
        }

        /// <summary>
        /// 设置被中断
        /// </summary>
        private void _Reset_MultiWeigh()
        {
            // Same effect as _MultiWeighDisable; Reset calls this one through Invoke.
            _BtnMultiWeigh.Enabled = false;
        }

        /// <summary>
        /// 设置启用
        /// </summary>
        private void _Set_MultiWeigh()
        {
            _BtnMultiWeigh.Enabled = true;
        }

        /// <summary>
        /// 设置禁用
        /// </summary>
        private void _MultiWeighDisable()
        {
            _BtnMultiWeigh.Enabled = false;
        }

        private void _SetMesOrderDataToMainForm(MesOrderEntity data)
        {
            if (data != null)
            {
                // The order's fields are mapped onto the weighing form's fields (memo10 to memo19
                // and the others that MesOrderEntity.ToDictionary names).
                var dic = data.ToDictionary();
                IMain.SetFieldText(dic);
            }
        }

        /// <summary>
        /// For MOSPCTYPE_MIX, returns the production-task orders of document memo11. For
        /// MOSPCTYPE_MULTI, returns the car's production-task orders unless memo21 equals
        /// "Complete". Any other type returns an empty list, and a null item returns null.
        /// </summary>
        IEnumerable<MesOrderEntity> _SetMultiMesOrderDataToMainForm(weight_informationEntity item)
        {
            IEnumerable<MesOrderEntity> ds = null;
            if (item != null)
            {
                string carNumber = item.car_number;
                ds = new List<MesOrderEntity>();
                var spctype = item.memo17;
                switch (spctype)
                {
                    case MesSpcTypeEntity.MOSPCTYPE_MIX: //混批
                        var docNumber = item.memo11;
                        ds = _orderBLL.GetOrdersByDocNum(docNumber).Where(r => r.type == TaskType.生产任务单);
                        TraceLog($"<{spctype}>任务单类型下，保存后根据文档单号查询对应的mes任务单信息完成");
                        break;
                    case MesSpcTypeEntity.MOSPCTYPE_MULTI: //多次过磅
                        if (item.memo21 != MultiWeighState.Complete.ToString())
                        {
                            ds = _orderBLL.GetValidOrdersByCar(carNumber).Where(r => r.type == TaskType.生产任务单);
                        }
                        break;
                    default:
                        break;
                }
            }

            return ds;
        }

        /// <summary>
        /// 保存完毕后创建新的皮重磅单
        /// </summary>
        /// <param name="item"></param>
        /// <param name="docNumber"></param>
        /// <param name="docItem"></param>
        private void _CreateNewWeight(weight_informationEntity item, string docNumber, MesOrderEntity docItem)
        {
            // Builds a 皮重磅单 from a completed ticket: the second weighing becomes the new ticket's
            // gross and first weight, and the tare scale and weighman become its gross ones.
            // Anything else, including any ticket that is not 完整磅单, is left alone. Errors are only
            // traced.
            try
            {
                if (item?.data_status == DataStatus.完整磅单.ToString())
                {
                    var data = new weight_informationEntity();
                    // Every time field of the new ticket is this one value. Likewise, a second
                    // weight of 15000 becomes both gross_weight and first_weight_value of 15000.
                    var firstTime = item.second_weighing_time;
                    data.id = Guid.NewGuid().ToString();
                    data.stationid = item.stationid;
                    data.stationname = item.stationname;
                    data.car_number = item.car_number;
                    data.pound_type = item.pound_type;
                    data.data_status = DataStatus.皮重磅单.ToString();
                    data.gross_weight = item.second_weight_value;
                    data.gross_weight_time = firstTime;
                    data.first_weighing_time = firstTime;
                    data.weighing_time = firstTime;
                    data.update_time = firstTime;
                    data.gross_pound_number = item.tare_pound_number;
                    data.gross_weighman = item.tare_weighman;
                    data.first_weight_value = item.second_weight_value;
                    data.update_user = item.update_user;
                    data.weighing_type = item.weighing_type;
                    data.unit1 = item.unit1;
                    data.weighing_mode = item.weighing_mode;
                    data.memo11 = docNumber;

                    // Runs after the fields above, so any field that CopyTo writes replaces the
                    // value set there, memo11 included.
                    if (docItem != null)
                        docItem.CopyTo(data);

                    // The serial number is generated immediately before the insert.
                    data.serial_number = _weight.GenSerialNumber();
                    _weight.Dapper.Insert(data);
                }
            }
            catch (Exception exc)
            {
                TraceLog($"{item?.serial_number}时，创建新的二次过磅单出错，" + exc.Message);
            }
        }
        #endregion
    }
}
