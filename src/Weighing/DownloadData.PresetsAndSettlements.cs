/*
 * Keeps a weighbridge station in step with a remote platform over HTTP. It pulls preset consigner
 * records into the local store and acknowledges them, and it pushes pending customer balance
 * deductions, device readings, weight rates and day settlements. It also builds per-cargo order
 * summaries and stores downloaded recharge transactions. Every request URL is body_ReceiveUrl
 * filled with the trimmed platformUrl and a path, and is sent through Post with the token from
 * GetTokenV1Code; most failures call RefreshTokenV1 so a later request gets a fresh token. The
 * presetInfoDownloadBusy and consigneeDeductionsUploadBusy flags are set while their work runs,
 * and acknowledgements and weight-rate uploads run on background threads so the caller is not
 * blocked.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

using MQTTnet;
using MQTTnet.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    public partial class DownloadData : SyraLixBase
    {
        #region 操作数据

        /// <summary>
        /// 下载的动作
        /// </summary>
        private void DownloadPresetInfo()
        {
            // The flag is cleared on every exit: the early returns clear it themselves, and the
            // assignment after the try/catch covers the exception path and the case where data is
            // null.
            presetInfoDownloadBusy = true;
            try
            {
                string requestUlr = string.Format(body_ReceiveUrl, platformUrl.TrimEnd('/'), presetInfoDownloadPath);
                Dictionary<string, object> dictPara1 = new Dictionary<string, object>();
                dictPara1.Add("authorizeKey", AuthorizeKey);
                dictPara1.Add("stationId", platformStationId);
                // A null or empty reply means there is nothing to process, so the flag is cleared
                // and the method returns without logging or refreshing the token.
                var json = Post(requestUlr, GetTokenV1Code(), dictPara1, false, false);
                if (string.IsNullOrEmpty(json)) { presetInfoDownloadBusy = false; return; }

                // If the reply does not match PresetInfo1DownLoad, deserialization or the code
                // check throws, and the catch block refreshes the token and logs the message.
                PresetInfo1DownLoad devicedata = JsonConvert.DeserializeObject<PresetInfo1DownLoad>(json);
                if (devicedata.code == 0)
                {
                    if (devicedata.data != null)
                    {
                        // An empty list means the server has nothing new, so no acknowledgement is
                        // sent.
                        if (devicedata.data.Count == 0)
                        {
                            errorLogger.Trace("下载预置信息已是最新");
                            presetInfoDownloadBusy = false;
                            return;
                        }

                        // Collects the remote IDs handled in this pass so that they can be
                        // reported back to the server as downloaded in one request.
                        var modelback = new DownloadData.StationDownSignRequest();
                        foreach (var item in devicedata.data)
                        {
                            // Field1 holds the remote ID as a string, which is what ties a local
                            // preset row to its server record.
                            var item_r = dgq.Get(c => c.Field1 == item.ID.ToString());
                            if (item_r != null)
                            {
                                // For a remote deletion, the existing row is written to the preset
                                // log before it is deleted so its last state is kept, and the ID
                                // is still acknowledged so the deletion counts as handled.
                                if (item.isDelete != 0)
                                {   // 如果远程删除，删除本地信息
                                    var set_log = global::Weighing.BLL.Weighing.PresetInfoLogBLL.Instance;
                                    set_log.Write(item_r, PresetType.Update);

                                    dgq.Delete(c => c.Field1 == item.ID.ToString());

                                    modelback.downSign.Add(new StationDownSignItem()
                                    {
                                        id = item.ID,
                                        isDownload = 1
                                    });

                                    continue;
                                }
                            }
                            else
                            {
                                // A record deleted remotely that was never stored locally has
                                // nothing to remove, but it is acknowledged all the same.
                                if (item.isDelete != 0)
                                {
                                    modelback.downSign.Add(new StationDownSignItem()
                                    {
                                        id = item.ID,
                                        isDownload = 1
                                    });

                                    continue;
                                }
                                // Remote records not yet stored locally start as a new entity and
                                // then go through the same field mapping as updates.
                                item_r = new PresetInfoEntity();
                            }

                            // Both Field1 and Field9 receive the remote ID; Field9 is the key
                            // passed to Save, and Field1 is the key used for lookups and deletes.
                            item_r.Field1 = item.ID.ToString();
                            item_r.Field2 = item.consigner;
                            item_r.Field3 = item.consignerNo;
                            item_r.Field4 = item.creditLimit;
                            item_r.Field5 = item.balance.ToString();
                            item_r.Field6 = item.updateTime;
                            item_r.Field9 = item.ID.ToString();

                            // Only a positive Save result adds the record to the acknowledgement
                            // list, so a record that fails to save is not reported as downloaded.
                            if (dgq.Save(item_r, "Field9", "预置信息", item_r.Field9) > 0)
                            {
                                modelback.downSign.Add(new StationDownSignItem()
                                {
                                    id = item.ID,
                                    isDownload = 1 //对服务器数据状态
                                });
                            }
                        } // end for

                        // The payload is serialized on this thread and then posted from a
                        // background thread, so the download finishes without waiting for the
                        // feedback request.
                        if (modelback.downSign.Count > 0)
                        {
                            //向服务器发送成功结果
                            modelback.authorizeKey = this.AuthorizeKey;
                            modelback.stationId = platformStationId;

                            string myjson = JsonConvert.SerializeObject(modelback);
                            // IsBackground lets the process exit even if this feedback request is
                            // still running.
                            Thread task = new Thread(() => { FeedbackDownloaded(myjson); }) { IsBackground = true };
                            task.Start();
                        }

                        presetInfoDownloadBusy = false;
                    }
                }
                else
                {
                    // Any non-zero code is treated as a possibly expired token, so the token is
                    // refreshed before the failure is logged.
                    RefreshTokenV1();
                    errorLogger.Trace("下载预置信息失败:" + devicedata.msg);
                }
            }
            catch (Exception ex)
            {
                RefreshTokenV1();
                errorLogger.Trace("下载预置信息失败:" + ex.Message);
            }
            presetInfoDownloadBusy = false;
        }

        /// <summary>
        /// 反馈动作
        /// </summary>
        /// <param name="json"></param>
        private void FeedbackDownloaded(string json)
        {
            try
            {
                // Sends the already serialized acknowledgement JSON; the payload and the raw reply
                // are logged together so each acknowledgement can be traced.
                string requestUlr = string.Format(body_ReceiveUrl, platformUrl.TrimEnd('/'), downloadFeedbackPath);
                var returnresult = Post(requestUlr, GetTokenV1Code(), json, true);
                LogHelper.Trace("反馈服务器已下载成功：" + json + "Result" + returnresult);
            }
            catch (Exception ex)
            {
                // This runs on its own thread, so a failure here is only logged and refreshes the
                // token; the download that started it has already finished.
                RefreshTokenV1();
                errorLogger.Trace("反馈服务器已下载成功出错:" + ex.Message);
            }
        }

        /// <summary>
        /// 反馈已下载
        /// </summary>
        private void StartFeedback()
        {
            // The StartFeedbackThread delegate runs on a background thread, so the caller returns at once.
            new Thread(StartFeedbackThread) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 组装摘要
        /// </summary>
        /// <param name="v"></param>
        /// <param name="item"></param>
        /// <param name="weighInformations"></param>
        /// <returns></returns>
        private OrderSummaryDto BuildOrderSummary(string v, int item, IEnumerable<WeightSummaryData> weighInformations)
        {
            // The amount is the sum over entries whose Cargo equals v, with the summed field
            // chosen by type. For example, with type 4 and two entries for v having NetWeight 10
            // and 15, amount is 25.
            OrderSummaryDto order = new OrderSummaryDto();
            order.variety = v;
            order.stationId = platformStationId;
            order.type = item;

            switch (item)
            {
                // Type 1 also fetches the list of waiting cars for the cargo, but only when the
                // summed loss is positive, so a zero summary carries no list.
                case 1:
                    order.amount = weighInformations.Where(c => c.Cargo == v).Sum(c => c.Actual_loss);
                    if (order.amount > 0)
                    {
                        order.carNumberList = weight_informationBLL.Instance.GetWaitingCarList(v);
                    }
                    break;
                // Types 2 and 3 sum the same Actual_loss field as type 1 but attach no car list.
                case 2:
                    order.amount = weighInformations.Where(c => c.Cargo == v).Sum(c => c.Actual_loss);
                    break;
                case 3:
                    order.amount = weighInformations.Where(c => c.Cargo == v).Sum(c => c.Actual_loss);
                    break;
                case 4:
                    order.amount = weighInformations.Where(c => c.Cargo == v).Sum(c => c.NetWeight);
                    break;
                case 5:
                    order.amount = weighInformations.Where(c => c.Cargo == v).Sum(c => c.Settle_Weight);
                    break;
                case 6:
                    order.amount = weighInformations.Where(c => c.Cargo == v).Sum(c => c.TotalSettle_Weight);
                    break;
                // An unknown type still returns a summary, with amount 0 and the cargo, station
                // and type filled in.
                default:
                    order.amount = 0;
                    break;
            }

            return order;
        }

        private void UploadWeightRate(float v)
        {
            // The upload runs on a background thread, so this method returns at once and the
            // caller never sees whether it succeeded.
            Thread task = new Thread(() =>
            {
                try
                {
                    string requestUlr = string.Format(body_ReceiveUrl, platformUrl.TrimEnd('/'), "CalWeightInfo");
                    Dictionary<string, object> dictPara1 = new Dictionary<string, object>();
                    dictPara1.Add("stationId", platformStationId);
                    dictPara1.Add("weight", v);
                    // The time sent is the local clock at the moment of upload.
                    dictPara1.Add("date", DateTime.Now);
                    var json = Post(requestUlr, GetTokenV1Code(), dictPara1, false);
                    // An empty reply ends the thread quietly, without a token refresh or a log
                    // entry.
                    if (string.IsNullOrEmpty(json)) return;

                    ReturnMsg myreturn = JsonConvert.DeserializeObject<ReturnMsg>(json);
                    if (myreturn.code == 0)
                    {
                        processLogger.Trace("上传皮毛率结果返回成功");
                    }
                    else
                    {
                        RefreshTokenV1();
                        errorLogger.Trace("上传皮毛率结果失败:" + myreturn.msg);
                    }
                }
                catch (Exception ex)
                {
                    RefreshTokenV1();
                    errorLogger.Trace("上传皮毛率结果失败:" + ex.Message);
                }
            });
            task.IsBackground = true;
            task.Start();
        }

        /// <summary>
        /// 上传日结果
        /// </summary>
        /// <param name="v"></param>
        private void UploadDaySettle(float v)
        {
            // Unlike the weight-rate upload, this request runs on the caller's thread and blocks
            // until the reply arrives or fails.
            try
            {
                string requestUlr = string.Format(body_ReceiveUrl, platformUrl.TrimEnd('/'), daySettlePath);
                Dictionary<string, object> dictPara1 = new Dictionary<string, object>();
                dictPara1.Add("stationId", platformStationId);
                // The float argument is sent under the "cargo" key together with the station ID
                // and the current local time.
                dictPara1.Add("cargo", v);
                dictPara1.Add("date", DateTime.Now);
                var json = Post(requestUlr, GetTokenV1Code(), dictPara1, false, false);
                // An empty reply returns without a token refresh or a log entry.
                if (string.IsNullOrEmpty(json)) return;

                ReturnMsg myreturn = JsonConvert.DeserializeObject<ReturnMsg>(json);
                if (myreturn.code == 0)
                {
                    processLogger.Trace("上传日结果与服务器返回成功");
                }
                else
                {
                    RefreshTokenV1();
                    errorLogger.Trace("上传日结果失败:" + myreturn.msg);
                }
            }
            catch (Exception ex)
            {
                RefreshTokenV1();
                errorLogger.Trace("上传日结果失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 上传客户扣减余额数据，
        /// </summary>
        private void UploadConsigneeDeductions()
        {
            string remarks = "";
            // Returns at once while an earlier upload is still in progress, so the same records
            // are not posted twice at the same time.
            if (consigneeDeductionsUploadBusy)
            {
                return;
            }
            try
            {

                //过磅客户扣减余额记录
                List<T_ConsigneeDeductionRecordEntity> listData = T_ConsigneeDeductionRecordBLL.Instance.GetCustAmountList("上传成功给MQTT,及备注不为空,不需要再上传服务器");

                // With no pending records the method returns before the flag is set; the finally
                // block still runs but only clears a flag that is already false.
                if (listData.Count < 1)
                {
                    return;
                }

                // Makes sure a token exists before the loop, since every record's request reuses
                // GetTokenV1Code.
                if (GetTokenV1Code().IsEmpty())
                {
                    RefreshTokenV1();
                }

                consigneeDeductionsUploadBusy = true;
                LogHelper.Download($"{listData.Count}条客户扣减余额记录数据准备上传，，");

                foreach (var item in listData)
                {
                    var serialNumber = item.SerialNumber;//流水单号
                    var changeAmount = item.ChangeAmount;//变幻金额
                    // F_HisId is both the unique ID sent to the server and the key used to mark
                    // the local row afterwards, so a record without it is only logged and skipped.
                    if (item.F_HisId.IsEmpty())
                    {
                        remarks = $"无RfId,上传流水编号：{serialNumber},上传金额{changeAmount}，上传客户,{item.CustName}";
                        LogHelper.Trace(remarks);
                        continue;
                    }

                    // 查询预置信息
                    var presetInfo = customerBll.Get(c => c.Field2 == item.CustName);
                    if (presetInfo == null)
                    {
                        remarks = "客户就不在服务器，无法上传，客户：" + item.CustName + "需要重新下载服务器预置信息表";
                        LogHelper.Trace(remarks);
                        continue;
                    }

                    // Field9 is preferred, with Field1 as the fallback; DownloadPresetInfo sets
                    // both to the remote ID, so either gives the same value for rows saved there.
                    var consignerType = presetInfo.Field9;
                    if (consignerType.IsEmpty())
                    {
                        consignerType = presetInfo.Field1;
                    }

                    Dictionary<string, object> dicjo = new Dictionary<string, object>
                    {
                        { "consignerType",consignerType},
                         { "changeValue",changeAmount},
                         { "fUniqueId",item.F_HisId}
                    };

                    // The balance before the change is rebuilt as CurrentAmount minus
                    // ChangeAmount; for example CurrentAmount 800 with ChangeAmount -200 sends
                    // oldValue 1000.
                    dicjo.Add("oldValue", item.CurrentAmount - changeAmount);
                    dicjo.Add("updateTime", item.CreateDate.ToDateTime().ToString("yyyy-MM-dd HH:mm:ss"));

                    try
                    {
                        string requestUlr = string.Format(body_ReceiveUrl, platformUrl.TrimEnd('/'), consigneeDeductionsPath);
                        var json = Post(requestUlr, GetTokenV1Code(), dicjo, false, false);

                        // An empty reply ends the whole run with return, not continue, so the
                        // remaining records wait for the next call; the finally block clears the
                        // flag.
                        if (string.IsNullOrEmpty(json))
                        {
                            return;
                        }
                        JObject model = JObject.Parse(json);
                        // If the reply has no code field, ToString on the null token throws, which
                        // the inner catch logs before moving on to the next record.
                        var code = model["code"].ToString();
                        if (code == "0")
                        {
                            //反馈到本地
                            processLogger.Trace("过磅客户扣减余额记录上传服务器成功！");
                            // Setting Remarks records that the row was uploaded; single quotes in
                            // the serial number and F_HisId are doubled so they stay inside the
                            // SQL string literals.
                            var sql = $"update T_ConsigneeDeductionRecord set Remarks='上传成功给MQTT,编号:{serialNumber?.Replace("'", "''")},' where F_HisId='{item.F_HisId?.Replace("'", "''")}'";
                            // Zero affected rows means the server accepted the record but the
                            // local row was not marked, which is logged as an error for manual
                            // cleanup.
                            if (T_ConsigneeDeductionRecordBLL.Instance.Execute(sql) == 0)
                            {
                                errorLogger.Error($"编号:{serialNumber},上传金额{changeAmount}，上传已成功，本地状态未修改 ,需要清库 ");
                            }
                        }
                        else
                        {
                            // A rejected record refreshes the token, and the loop goes on to the
                            // next record; the rejected one stays unmarked locally.
                            RefreshTokenV1();
                            errorLogger.Trace("过磅客户扣减余额记录上传服务器失败," + model["msg"]?.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        RefreshTokenV1();
                        errorLogger.Trace("过磅客户扣减余额记录上传服务器失败," + ex.Message);
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                LogHelper.Error("上传客户扣减余额记录", ex);
                return;
            }
            finally
            {
                // Runs on every exit path, including the early returns and exceptions, so the busy
                // flag cannot stay set after a failure.
                consigneeDeductionsUploadBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// 原来的上传数据
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="v"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        private bool UploadWeightInfo(string carNumber, int v, WeighBridge m)
        {
            try
            {
                // The token is checked first; a missing station ID is thrown as an exception,
                // which is logged by the catch below, and the method returns false.
                CheckTokenV1();
                if (platformStationId.IsEmpty())
                {
                    throw new Exception("站台未找到编号");
                }

                string requestUlr = string.Format(body_ReceiveUrl, platformUrl.TrimEnd('/'), weightInfoUploadPath);
                Dictionary<string, object> dictPara1 = new Dictionary<string, object> {
                    { "stationId", platformStationId },
                    { "carNumber", carNumber },
                    { "type", v }
                };

                // When no device data is given, only stationId, carNumber and type are posted.
                if (m != null)
                {
                    dictPara1.Add("rtcClock", m.RtcClock);
                    dictPara1.Add("status", m.Status);

                    // The "kg" suffix is stripped and written back into the caller's object before
                    // parsing; a value that still fails TryParse becomes 0.
                    m.GrossWeight = m.GrossWeight.Replace("kg", string.Empty).Trim();
                    m.TareWeight = m.TareWeight.Replace("kg", string.Empty).Trim();
                    m.NetWeight = m.NetWeight.Replace("kg", string.Empty).Trim();
                    var grossWeight = 0.00;
                    double.TryParse(m.GrossWeight, out grossWeight);
                    var tareWeight = 0.00;
                    double.TryParse(m.TareWeight, out tareWeight);
                    var netWeight = 0.00;
                    double.TryParse(m.NetWeight, out netWeight);

                    // DecimalPlace tells how far to shift the raw integer readings; for example
                    // placeNum 2 turns a gross reading of "12345" into 123.45. A missing or
                    // unparsable value gives 0, so no scaling is applied.
                    var placeNum = Utils.StrToInt(m.DecimalPlace, 0);
                    if (Options.IsWriteAlarmLog)
                    {
                        LogHelper.Debug("SDK转化前分度数据", m.GrossWeight, m.TareWeight, m.NetWeight);
                    }
                    // 转换比例
                    if (placeNum > 0)
                    {
                        var b = 1 / Math.Pow(10, placeNum);
                        grossWeight *= b;
                        tareWeight *= b;
                        netWeight *= b;
                    }

                    if (Options.IsWriteAlarmLog)
                    {
                        LogHelper.Debug("SDK转化后分度数据", grossWeight, tareWeight, netWeight);
                    }

                    // The scaled weights are sent as strings, while DecimalPlace is still sent in
                    // its raw form as well.
                    dictPara1.Add("grossWeight", grossWeight.ToString());
                    dictPara1.Add("tareWeight", tareWeight.ToString());
                    dictPara1.Add("netWeight", netWeight.ToString());

                    dictPara1.Add("decimalPlace", m.DecimalPlace);
                    dictPara1.Add("sensorNumber", m.SensorNumber);
                    dictPara1.Add("sensorStatus", m.SensorStatus);
                    dictPara1.Add("weightRecord", m.WeightRecord);
                    dictPara1["sensorStatus"] = m.SensorStatus;
                    dictPara1.Add("lockStatus", m.LockStatus);
                    dictPara1.Add("unit", m.Unit);
                    dictPara1.Add("sealStatus", m.SealStatus);
                    dictPara1.Add("overloadStatus", m.OverloadStatus);
                    dictPara1.Add("steadyStatus", m.SteadyStatus);
                    dictPara1.Add("zeroStatus", m.ZeroStatus);
                    dictPara1.Add("powerZeroStatus", m.PowerZeroStatus);
                    dictPara1.Add("shutdownStatus", m.ShutdownStatus);

                    dictPara1.Add("wifiStatus", m.WifiStatus);
                    dictPara1.Add("autoPrint", m.AutoPrint);
                    dictPara1.Add("printType", m.PrintType);
                    dictPara1.Add("zeroLimit", m.ZeroLimit);
                    dictPara1.Add("number", m.Number);
                    dictPara1.Add("minPrint", m.MinPrint);
                    dictPara1.Add("spacing", m.Spacing);
                    dictPara1.Add("printFormat", m.PrintFormat);
                    dictPara1.Add("carNumber", m.CarNumber);
                    dictPara1.Add("cargo", m.Cargo);
                    dictPara1.Add("remark", m.Remark);
                    dictPara1.Add("firstStorage", m.FirstStorage);
                    dictPara1.Add("pH", m.PH);
                    dictPara1.Add("pG", m.PG);
                    dictPara1.Add("pE", m.PE);
                    dictPara1.Add("pA", m.PA);
                    dictPara1.Add("pB", m.PB);
                    dictPara1.Add("pF", m.PF);
                    dictPara1.Add("printRecord", m.PrintRecord);
                    dictPara1.Add("lineNumber", m.LineNumber);
                    dictPara1.Add("microMode", m.MicroMode);
                    dictPara1.Add("title", m.Title);
                    dictPara1.Add("address", m.Address);
                    dictPara1.Add("baudRate", m.BaudRate);
                    dictPara1.Add("readMode", m.ReadMode);
                    dictPara1.Add("checkMode", m.CheckMode);
                    dictPara1.Add("ipAddress", m.IPAddress);
                    dictPara1.Add("gateway", m.Gateway);
                    dictPara1.Add("netMask", m.NetMask);
                    dictPara1.Add("completeRecord", m.CompleteRecord);
                    dictPara1.Add("incompleteRecord", m.IncompleteRecord);
                    dictPara1.Add("division", m.Division);
                    dictPara1.Add("weight_Unit", m.Weight_Unit);
                    dictPara1.Add("filterMode", m.FilterMode);
                    dictPara1.Add("tradeMode", m.TradeMode);
                    dictPara1.Add("zero_NetWeight", m.Zero_NetWeight);
                    dictPara1.Add("zero_Trace", m.Zero_Trace);
                    dictPara1.Add("zero_Manual", m.Zero_Manual);
                    dictPara1.Add("zero_Power", m.Zero_Power);
                    dictPara1.Add("maxWeight", m.MaxWeight);
                    dictPara1.Add("emptyCode", m.EmptyCode);
                    dictPara1.Add("secondCode", m.SecondCode);
                    dictPara1.Add("slop0", m.Slop0);
                    dictPara1.Add("slop1", m.Slop1);
                }

                if (Options.IsWriteAlarmLog)
                {
                    LogHelper.Debug("测试", requestUlr, Json.ToJson(dictPara1, "yyyy-MM-dd HH:mm:ss"));
                }

                // The method returns true only when the reply parses and its code is "0"; an empty
                // reply, another code or any exception returns false.
                var json = Post(requestUlr, GetTokenV1Code(), dictPara1, false, false);
                LogHelper.Debug("返回值", json);
                if (!string.IsNullOrEmpty(json))
                {
                    JObject model = (JObject)JsonConvert.DeserializeObject(json);
                    var code = model["code"].ToString();

                    if (code == "0")
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.Debug("上传" + requestUlr + "无数据卡上传服务器失败");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("卡上传服务器失败" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 保存下载的客户充值记录
        /// </summary>
        /// <param name="model"></param>
        private void SaveConsigneeTransRecords(ConsigneeTransRecordDownLoad model)
        {
            // Collects every record to confirm back to the server: both those recharged now and
            // those already stored earlier.
            List<ConsigneeTransRecordModel> updateidList = new List<ConsigneeTransRecordModel>();

            foreach (var item in model.data)
            {
                try
                {
                    RechangeInfoHisBLL rechangeinfobll = RechangeInfoHisBLL.Instance;
                    // PlatformNo holds the remote transaction ID, so a record that was downloaded
                    // before is not credited a second time.
                    var model1 = rechangeinfobll.Get(c => c.PlatformNo == item.id);
                    if (model1 == null)
                    {
                        // 名称
                        var consiName = customerBll.GetCustomerName(item.consigneeId);
                        if (consiName.IsEmpty())
                        {
                            LogHelper.Trace("客户不存在无法充值");
                            continue;
                        }

                        RechangeInfoHisEntity rechangeInfoHisEntity = new RechangeInfoHisEntity();
                        rechangeInfoHisEntity.CustName = consiName;
                        rechangeInfoHisEntity.CustNumber = item.consigneeId;
                        rechangeInfoHisEntity.PlatformNo = item.id;
                        rechangeInfoHisEntity.RechangeValue = item.money;
                        rechangeInfoHisEntity.RechargeStatus = 1;
                        rechangeInfoHisEntity.RechargeType = 1;
                        rechangeInfoHisEntity.CreateUser = item.content;
                        rechangeInfoHisEntity.Memo1 = item.content;
                        rechangeInfoHisEntity.Memo2 = item.transTime;
                        rechangeInfoHisEntity.Memo3 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // The remote transaction time becomes the creation time when it parses,
                        // and the current time is used otherwise; the raw string is kept in Memo2
                        // in both cases.
                        if (DateTime.TryParse(item.transTime, out var timestamp))
                        {
                            rechangeInfoHisEntity.CreateTime = timestamp;
                        }
                        else
                        {
                            rechangeInfoHisEntity.CreateTime = DateTime.Now;
                        }
                        // Only a successful Recharge call adds the record to the confirmation
                        // list.
                        if (RechangeInfoHisBLL.Instance.Recharge(rechangeInfoHisEntity))
                        {
                            updateidList.Add(item);
                        }

                    }
                    else
                    {
                        // A record that already exists locally is still confirmed, so it is
                        // reported the same way as a newly applied one.
                        LogHelper.Trace("客户已有交易记录:" + JsonConvert.SerializeObject(item));
                        updateidList.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    // An exception affects only this record: it is logged, left unconfirmed, and
                    // the loop goes on to the next one.
                    LogHelper.Error("客户已有交易记录异常", ex);
                }
            }
            // The confirmation call is made only when at least one record was applied or found
            // already stored.
            if (updateidList.Count > 0)
            {
                ConsigneeUpdateContent(updateidList);
            }
        }
    }
}
