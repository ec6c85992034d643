/*
 * Hooks the customer's order rules into the weighing flow at three points. AfterWeighing fills the
 * current fields from the single order found for the plate, when that plate has no unfinished
 * weighing. BeforeSavingInProcess checks the order chosen through memo11 and memo12, writes the
 * order id into memo25 and the multi-weigh state into memo21, and cancels the save when the match
 * fails. ProcessAfterSaving, for a Stable record with an order id, marks the order lines as done
 * and, for 采购行号 or 多过 records, inserts a fresh first-weighing record through CreateNewWeigh and
 * UpdateMesOrderStatusAfterNewWeigh. The state chosen in the multi-weigh dialog and the enabled
 * state of its button are shared with the rest of the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using Newtonsoft.Json;
using Customize.dalrira;
// ReSharper disable StringLiteralTypo

namespace Customize.BraneRen
{
    /// <summary>
    /// XinNengYuan重量保存相关处理
    /// </summary>
    public partial class XinNengYuan
    {
        /// <summary>
        /// 称重后
        /// </summary>
        /// <param name="weight"></param>
        /// <param name="dic"></param>
        public override void AfterWeighing(double weight, Dictionary<string, string> dic)
        {
            var plate = IMain.GetFieldText<string>(m => m.car_number);
            // Only a plate with no unfinished weighing is matched to orders; otherwise the running
            // record is left as it is.
            if (!string.IsNullOrWhiteSpace(plate) && _weighService.GetUndoneWeighByPlate(plate) == null)
            {
                // 只根据CarNumber及单据状态查询，而不根据厂家ID,避免厂家ID为空的情况
                var orders = _orderService.GetValidOrdersByCar(plate);
                // cnt is null when the service returns null, which skips matching just as an empty
                // result does.
                var cnt = orders?.Count();
                if (cnt != null && cnt > 0)
                {
                    if (cnt == 1)
                    {
                        var order = orders.FirstOrDefault();
                        SetCurWeightByOrder(order);
                    }
                    else
                    {
                        // With several orders nothing is filled in; the count is shown and the
                        // orders are traced as JSON.
                        IMain?.ShowMsg($"匹配的订单数量：【{cnt}】");
                        TraceLog($"匹配的订单数量：【{cnt}】，订单：{(orders != null ? JsonExt.SerializeObject(orders, false, "yyyy-MM-dd HH:mm:ss") : null)}");
                    }
                }
            }
        }

        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var result = new CustomizeResponse();
            try
            {
                var dataDic = args.DataDic;
                // memo25 starts empty and is filled only when exactly one order fits, so a save
                // without a match stores no order id.
                dataDic["memo25"] = string.Empty;
                // memo21 is written only once a state has been chosen in the multi-weigh dialog.
                if (_multiWeighState != MultiWeighState.Unknown)
                {
                    dataDic["memo21"] = _multiWeighState.ToString();
                } 
                var plate = IMain.GetFieldText<string>(m => m.car_number);
                var first = args.IsFirstWeigh;
                var orders = _orderService.GetValidOrdersByCar(plate);
                // Without any order for the plate, the save goes ahead with none of the checks
                // below.
                if (orders != null && orders.Count() > 0)
                {
                    var usingMemo15 = IMain.GetFieldText<string>(m => m.memo11);
                    // An empty memo11 cancels the save with the '未选择过磅类型' message further down.
                    if (!string.IsNullOrWhiteSpace(usingMemo15))
                    {
                        string usingMemo16 = IMain.GetFieldText<string>(m => m.memo12);
                        var usingMemo = $"{usingMemo15}{usingMemo16}";
                        IEnumerable<MesOrderEntity> fitOrders;
                        // With a line number set, the order must match document number and line
                        // joined; for example 'A100' with '2' only matches docNumber 'A100' with
                        // docLineNumber '2'.
                        if (!string.IsNullOrWhiteSpace(usingMemo16))
                        {
                            fitOrders = orders.Where(m => $"{m.docNumber}{m.docLineNumber}" == usingMemo);
                        }
                        else
                        {
                            fitOrders = orders.Where(m => m.docNumber == usingMemo15);
                        }

                        // No fitting order and more than one fitting order both cancel the save,
                        // each with its own message.
                        if (fitOrders != null && fitOrders.Count() > 0)
                        {
                            if (fitOrders.Count() > 1)
                            {
                                result.LEDMessage = $"{plate}：车牌存在多条状态相同的有效订单";
                                result.VoiceMessage = "车牌匹配多条有效订单";
                                result.NotifyMessage = "车牌匹配多条有效订单";
                                result.Cancel = true;
                            }
                            else if (fitOrders.Count() == 1)
                            {
                                var order = fitOrders.FirstOrDefault();
                                // 只有手动才能称这类单据
                                if (order.spctype == "采购行号" || order.spctype == "多过")
                                {
                                    // This sets Cancel but does not return, so memo25 and the
                                    // current fields are still filled below.
                                    if (ManualMultiWeighOnly && !args.IsManualWeigh)
                                    {
                                        result.LEDMessage = $"{plate}：不允许非手动称重模式";
                                        result.VoiceMessage = "手动，操作";
                                        result.NotifyMessage = "手动，操作称重";
                                        result.Cancel = true;
                                    }
                                }
                                dataDic["memo25"] = order?.id ?? string.Empty;
                                SetCurWeightByOrder(order);
                                // A 多过 order needs a chosen state from the second weighing on. If
                                // none is chosen, the save is cancelled and the multi-weigh button
                                // is enabled so a state can be picked. For any other spctype the
                                // button is disabled. For a 多过 first weighing, or one that already
                                // has a state, the button is left as it is.
                                if (order?.spctype == "多过")
                                {
                                    if (!first && _multiWeighState == MultiWeighState.Unknown)
                                    {
                                        result.LEDMessage = $"{plate}：进行多次过磅操作";
                                        result.VoiceMessage = "进行多次过磅操作";
                                        result.NotifyMessage = "请选择多次过磅状态完成第一次操作";
                                        result.Cancel = true;
                                        _biMultiWeigh.SetEnabled(true);
                                    }
                                }
                                else
                                {
                                    _biMultiWeigh.SetEnabled(false);
                                }
                            }
                        }
                        else
                        {
                            result.LEDMessage = $"{plate}：车牌匹配的有效订单状态不正确";
                            result.VoiceMessage = "车牌匹配的有效订单状态不正确";
                            result.NotifyMessage = "车牌匹配的有效订单状态不正确";
                            result.Cancel = true;
                        }
                    }
                    else
                    {
                        result.LEDMessage = $"{plate}：未选择过磅类型";
                        result.VoiceMessage = "未选择过磅类型";
                        result.NotifyMessage = "未选择过磅类型";
                        result.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the response is returned as built up to the failing step.
                ErrorLog($"保存前处理异常：{ex.Message}");
            }
            return result;
        }

        /// <summary>
        /// 保存后进行处理
        /// <para>保存重量是否成功</para>
        /// <para>更新采购订单</para>
        /// </summary>
        /// <param name="serialNumber">保存的序列号</param>
        /// <returns>自定义的保存相应类型</returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            var result = new CustomizeSavedResponse();
            try
            {
                var count = 0;
                // The saved record is read back by its serial number; an unknown number is only
                // logged.
                var wData = _weighService.GetModelByNo(serialNumber);
                if (wData != null)
                {
                    // The locals are named differently from the fields they hold: memo15 holds
                    // memo11, memo17 holds memo15, and memo18 holds memo17.
                    var memo15 = wData.memo11;
                    var memo17 = wData.memo15;
                    var memo18 = wData.memo17;
                    if (!string.IsNullOrWhiteSpace(memo15))
                    {
                        var memo25 = wData.order_serial;
                        // Only a Stable record that carries an order id in order_serial updates
                        // orders; a record in any other state is saved without touching them.
                        if (wData.data_status == "Stable" && !string.IsNullOrWhiteSpace(memo25))
                        {
                            // 稳定状态才更新采购订单，更新时将保存后的的采购订单状态置为已完成
                            count = _orderService.UpdateLineStatusById(memo25, 1);
                            // count is the number of rows changed, and any value above zero is
                            // logged as success.
                            TraceLog($"保存称重更新订单为已完成，订单memo22：【{memo25}】，结果：{(count > 0 ? "成功" : "失败")}");

                            // For a 'PO' type with an empty memo17, every line under the document
                            // number in memo11 is also set to status 1.
                            if (memo17 == "PO" && string.IsNullOrWhiteSpace(memo18))
                            {
                                count = _orderService.UpdateLineStatusByDocNum(memo15, 1);
                                TraceLog($"更新\"{memo17}\"类型订单，memo23：【{memo18}】，memo22：【{memo15}】，称重结果：{(count > 0 ? "成功" : "失败")}");
                            }

                            // The number of orders returned decides the link for the new record.
                            // One order gives its docNumber and its values. Several orders under
                            // 采购行号 give memo11 alone. Several orders of another kind give neither,
                            // yet the record is still inserted.
                            var newWeigh = CreateNewWeigh(wData);
                            if (newWeigh != null && newWeigh.Count() > 0)
                            {
                                string orderLine = null;
                                MesOrderEntity match = null;

                                if (newWeigh.Count() == 1)
                                {
                                    match = newWeigh.FirstOrDefault();
                                    orderLine = match?.docNumber;
                                }
                                else if (wData.memo17 == "采购行号")
                                {
                                    orderLine = wData.memo11;
                                }

                                UpdateMesOrderStatusAfterNewWeigh(wData, orderLine, match);
                            }
                        }
                    }
                    else
                    {
                        TraceLog($"保存称重日志，未空，序列号：{wData?.serial_number}");
                    }
                }
                else
                {
                    ErrorLog($"保存称重日志异常，不存在序列号：{serialNumber}");
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"保存称重日志异常：{ex.Message}");
            }

            // The response is returned unchanged on every path; outcomes show only in the logs.
            return result;
        }

        /// <summary>
        /// 按订单重量数据，创建新的称重数据
        /// </summary>
        /// <param name="wData"></param>
        /// <returns>订单数据列表</returns>
        private IEnumerable<MesOrderEntity> CreateNewWeigh(weight_informationEntity wData)
        {
            // Returns null for a null record, and an empty list when memo17 is neither case below;
            // the caller treats an empty list as nothing to create.
            IEnumerable<MesOrderEntity> result = null;
            if (wData != null)
            {
                var car = wData.car_number;
                result = new List<MesOrderEntity>();
                var memo18 = wData.memo17;

                switch (memo18)
                {
                    case "采购行号":
                        var memo15 = wData.memo11;
                        // Voided lines of the same document (data_status other than 0, as the
                        // order selector reads it) are left out; the rest stay in.
                        var sameLines = _orderService.GetOrdersByDocNum(memo15)
                            .Where(m => m.data_status == 0);

                        result = sameLines;
                        TraceLog($"此次为【{memo18}-多过】，结果：【成功】");
                        break;
                    case "多过":
                        // Once the multi-weigh state is Complete the list stays empty, so no
                        // follow-up record is made for the 多过 chain.
                        if (wData.memo21 != MultiWeighState.Complete.ToString())
                        {
                            // Only valid orders for the same car whose spctype is also 多过 are
                            // returned.
                            result = _orderService.GetValidOrdersByCar(car)
                                .Where(m => m.spctype == memo18);
                        }
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// 新的称重创建之后，更新MES订单状态
        /// </summary>
        /// <param name="wData"></param>
        /// <param name="memo23"></param>
        /// <param name="newOrder"></param>
        private void UpdateMesOrderStatusAfterNewWeigh(weight_informationEntity wData,
            string memo23,
            MesOrderEntity newOrder)
        {
            try
            {
                // A null record also returns here, since its status reads as null.
                if (wData?.data_status != "Stable")
                {
                    return;
                }

                // The new record opens the next weighing. The saved record's second weight becomes
                // its gross and first weight, and the second weighing time becomes all of its
                // times. For example, a second weighing of 35200 at time T gives a First record
                // with gross 35200 and every time set to T.
                var newWeigh = new weight_informationEntity();
                var weighTime = wData.second_weighing_time;
                newWeigh.id = Guid.NewGuid().ToString();
                newWeigh.stationid = wData.stationid;
                newWeigh.stationname = wData.stationname;
                newWeigh.car_number = wData.car_number;
                newWeigh.pound_type = wData.pound_type;
                newWeigh.data_status = "First";
                newWeigh.gross_weight = wData.second_weight_value;
                newWeigh.gross_weight_time = weighTime;
                newWeigh.first_weighing_time = weighTime;
                newWeigh.weighing_time = weighTime;
                newWeigh.update_time = weighTime;
                // The tare side's pound number and weighman become the gross side of the new
                // record.
                newWeigh.gross_pound_number = wData.tare_pound_number;
                newWeigh.gross_weighman = wData.tare_weighman;
                newWeigh.first_weight_value = wData.second_weight_value;
                newWeigh.update_user = wData.update_user;
                newWeigh.weighing_type = wData.weighing_type;
                newWeigh.unit1 = wData.unit1;
                newWeigh.weighing_mode = wData.weighing_mode;
                // memo11 is set before CopyTo, so any value the order writes into it takes
                // precedence.
                newWeigh.memo11 = memo23;
                if (newOrder != null)
                {
                    newOrder.CopyTo(newWeigh);
                }

                // The serial number is generated last, just before the insert.
                newWeigh.serial_number = _weighService.GenSerialNumber();
                _weighService.Dapper.Insert(newWeigh);
            }
            catch (Exception ex)
            {
                // Failures are only traced, and the saved record itself is not changed.
                TraceLog($"保存称重日志异常：{wData?.serial_number}，{ex.Message}");
            }
        }
    }
}
