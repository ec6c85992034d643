/*
 * Polls a remote platform on a tick schedule and copies what it returns into local tables.
 * _Execute reads executeTicks and resets it, but does not advance it. On each call it picks, by
 * modulo, which downloads are due and starts each one whose DownloadType is switched on in
 * downloadEnabled. Most downloads are paired with a busy flag, which the download sets while it
 * runs, and a watchdog counter that _Execute uses to clear a flag left set.
 * downLoadOrderCarNumSync and downLoadOrderData show the usual cycle: request with the authorize
 * key, parse a code/msg/data reply, upsert each item locally, then either record a sync version or
 * send back a download acknowledgement. On failure they refresh the token.
 */
using ArxOne.MrAdvice.Annotation;
using Newtonsoft.Json;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using Weighing.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace Weighing
{
    public partial class DownloadData : SyraLixBase
    {
        /// <summary>
        /// 程序执行点。
        /// </summary>
        [ExecutionPoint]
        void _Execute()
        {
            //计数变量
            #region 增加时间判断机制，防止长期运转系统运行时间过长出现异常
            if (executeTicks >= 360000)
            {
                // executeTicks wraps to 0 at 360000. Since 360000 is a multiple of 300, 60 and 20, every
                // modulo schedule below stays in phase across the wrap.
                executeTicks = 0;
            }
            #endregion
            #region 心跳包
            // Runs on every 300th tick of executeTicks, including tick 0, so a heartbeat goes out on the
            // first pass after each reset.
            if (executeTicks % 300 == 0 && downloadEnabled[DownloadType.Heartbeat])
            {
                Heartbeat();
            }
            #endregion
            #region 查询二维码
            // Due on ticks 0, 60, 120 and so on. Every DownloadType used here must have an entry
            // in downloadEnabled, or the indexer lookup fails.
            if (executeTicks % 60 == 0 && downloadEnabled[DownloadType.QrCode])
            {
                // balanceDownloadBusy works as a busy flag. A new QR query starts only while no earlier one is
                // marked in progress.
                if (!balanceDownloadBusy)
                {
                    // The counter is zeroed when a query starts, so it counts the scheduled passes
                    // since the last start rather than since the program began.
                    balanceDownloadWatchdog = 0;
                    startDownLoadBalance();
                }
                // Watchdog for the busy flag. If balanceDownloadBusy stays set for more than 10 scheduled passes
                // (about 11 × 60 ticks), it is cleared so a stuck run cannot block queries for
                // good.
                if (balanceDownloadWatchdog > 10)
                {
                    balanceDownloadWatchdog = 0;
                    balanceDownloadBusy = false;
                }

                // The check above runs before this increment. Trace: the starting pass leaves the
                // counter at 1, and ten more passes with the flag still set bring it to 11. The
                // next pass sees 11 > 10 and clears the flag. Because the busy test has already
                // run on that pass, the new query starts only on the following pass.
                balanceDownloadWatchdog++;
            }
            #endregion
            // Every table download shares this 20-tick cadence. The busy/counter pairs below
            // (the ...Busy flag and ...Watchdog counter of each download) each follow
            // the same guard-and-reset rule as the QR block.
            if (executeTicks % 20 == 0)
            {
                #region 计划下载
                if (downloadEnabled[DownloadType.Order])
                {
                    if (!orderDownloadBusy)
                    {
                        orderDownloadWatchdog = 0;
                        // Passing false selects the scheduled branch, which sets and clears
                        // orderDownloadBusy itself.
                        downLoadOrderData(false);
                    }
                    if (orderDownloadWatchdog > 10)
                    {
                        orderDownloadWatchdog = 0;
                        orderDownloadBusy = false;
                    }

                    orderDownloadWatchdog++;
                }
                #endregion

                #region 台班下载
                if (downloadEnabled[DownloadType.CarPlan])
                {
                    if (!carPlanDownloadBusy)
                    {
                        carPlanDownloadWatchdog = 0;
                        DownloadCarPlan();
                    }

                    if (carPlanDownloadWatchdog > 10)
                    {
                        carPlanDownloadWatchdog = 0;
                        carPlanDownloadBusy = false;
                    }

                    carPlanDownloadWatchdog++;
                }
                #endregion

                #region 发货单位下载
                // Consigner downloads use the presetInfo flag and counter pair, not a
                // consigner-named one.
                if (downloadEnabled[DownloadType.Consigner])
                {
                    if (!presetInfoDownloadBusy)
                    {
                        presetInfoDownloadWatchdog = 0;
                        DownloadPresetInfo();
                    }

                    if (presetInfoDownloadWatchdog > 10)
                    {
                        presetInfoDownloadWatchdog = 0;
                        presetInfoDownloadBusy = false;
                    }

                    presetInfoDownloadWatchdog++;
                }
                #endregion

                #region 收货单位下载
                // Consignee downloads use the presetCustomers flag and counter pair.
                if (downloadEnabled[DownloadType.Consignee])
                {
                    if (!presetCustomersDownloadBusy)
                    {
                        presetCustomersDownloadWatchdog = 0;
                        DownloadPresetCustomers();
                    }

                    if (presetCustomersDownloadWatchdog > 10)
                    {
                        presetCustomersDownloadWatchdog = 0;
                        presetCustomersDownloadBusy = false;
                    }

                    presetCustomersDownloadWatchdog++;
                }
                #endregion

                #region 扣杂信息下载
                if (downloadEnabled[DownloadType.ConsigneeDeduction])
                {
                    if (!consigneeDeductionDownloadBusy)
                    {
                        consigneeDeductionDownloadWatchdog = 0;
                        downLoadConsigneeDeductionData();
                    }

                    if (consigneeDeductionDownloadWatchdog > 10)
                    {
                        consigneeDeductionDownloadWatchdog = 0;
                        consigneeDeductionDownloadBusy = false;
                    }

                    consigneeDeductionDownloadWatchdog++;
                }
                #endregion

                #region 车牌识别结果下载
                // Plate-recognition results use the camera flag and counter pair.
                if (downloadEnabled[DownloadType.PlateResult])
                {
                    if (!cameraDownloadBusy)
                    {
                        cameraDownloadWatchdog = 0;
                        downLoadPlateResultData();
                    }

                    if (cameraDownloadWatchdog > 10)
                    {
                        cameraDownloadWatchdog = 0;
                        cameraDownloadBusy = false;
                    }

                    cameraDownloadWatchdog++;
                }
                #endregion

                #region 排队汇总下载
                // From here to the Spec block, the downloads have no busy flag or watchdog in this
                // method. Each enabled one is called on every 20-tick pass, whatever happened to
                // its previous call.
                if (downloadEnabled[DownloadType.OrderSummary])
                {
                    downLoadOrderSummary();
                }
                #endregion

                #region 客户商品类型定价定价下载
                if (downloadEnabled[DownloadType.CustomerGoodsPrice])
                {
                    adminCustomerGoodsPrice();
                }
                #endregion

                #region 发货单位商品类型定价下载
                if (downloadEnabled[DownloadType.ConsignerPrice])
                {
                    adminConsignerPrice();
                }
                #endregion

                #region 销售车次下载
                if (downloadEnabled[DownloadType.CarNumbers])
                {
                    downLoadCarNumbers();
                }
                #endregion

                #region 划账记录下载
                if (downloadEnabled[DownloadType.RechargeRecord])
                {
                    startDownLoadCustomerRecharge();
                }
                #endregion

                #region 货物下载
                if (downloadEnabled[DownloadType.Goods])
                {
                    downLoadGoods();
                }
                #endregion

                #region 规格下载
                if (downloadEnabled[DownloadType.Spec])
                {
                    startDownLoadDeliveryOrder();
                }
                #endregion

                #region 车次下载
                if (downloadEnabled[DownloadType.OrderCarNum])
                {
                    if (!orderCarNumSyncBusy)
                    {
                        orderCarNumSyncWatchdog = 0;
                        downLoadOrderCarNumSync();
                    }

                    if (orderCarNumSyncWatchdog > 10)
                    {
                        orderCarNumSyncWatchdog = 0;
                        orderCarNumSyncBusy = false;
                    }

                    orderCarNumSyncWatchdog++;
                }
                #endregion

                #region 超限下载
                // The overload setting is fetched through GetWeightMode and guarded by the
                // weightMode flag and counter pair.
                if (downloadEnabled[DownloadType.IsOverload])
                {
                    if (!weightModeBusy)
                    {
                        weightModeWatchdog = 0;
                        GetWeightMode();
                    }

                    if (weightModeWatchdog > 10)
                    {
                        weightModeWatchdog = 0;
                        weightModeBusy = false;
                    }

                    weightModeWatchdog++;
                }
                #endregion

                // Runs on the thread pool, and the returned Task is not awaited, so _Execute
                // returns at once. No busy flag guards this call here.
                if (WeighInfoSyncEnabled)
                    Task.Run(QueryWeighInfo);
            }
        }

        /// <summary>
        ///  下载车次
        /// </summary>
        [ExecutionPoint]
        void downLoadOrderCarNumSync()
        {
            // Set before any network work, so _Execute skips this download while it is marked as
            // running.
            orderCarNumSyncBusy = true;
            try
            {
                // Incremental sync: the last version stored for "order_car_detail" is sent to the
                // server. With no stored row, "0" is sent.
                var entity = SyncVersionBLL.Instance.Get(d => d.TableName == "order_car_detail");
                string lastVersion = entity == null ? "0" : entity.LastVersion;
                // TrimEnd stops a doubled slash. A base ending in '/' plus the path gives base,
                // one '/', then the path.
                string url = String.Format("{0}/{1}", platformUrl.TrimEnd('/'), orderCarNumSyncPath);
                Dictionary<string, object> param = new Dictionary<string, object>();
                param[syralix.ReqKey.authorizeKey] = AuthorizeKey;
                param["version"] = lastVersion;
                string result = Post(url, downloadOrderdata(), param, false, false);
                // An empty reply returns from inside the try. The clear at the end of the method
                // is skipped, so orderCarNumSyncBusy stays set until the _Execute watchdog clears
                // it.
                if (result.IsEmpty())
                {
                    return;
                }
                // A reply that is not valid JSON throws, so control goes to the catch block. Code
                // 0 is the only value treated as success.
                OrderCarNumDownLoad oreder_carnum_sync = JsonConvert.DeserializeObject<OrderCarNumDownLoad>(result);
                if (oreder_carnum_sync.code == 0)
                {
                    // Missing data is logged and the method returns, leaving the busy flag set for
                    // the watchdog to clear.
                    if (oreder_carnum_sync.data == null)
                    {
                        errorLogger.Trace("请检查车次下载返回数据格式!");
                        return;
                    }

                    // Upsert keyed on Ocid == item.id. A null list throws inside the try and ends
                    // in the catch block.
                    foreach (var item in oreder_carnum_sync.data.list)
                    {
                        var order_detail = OrderCarDetailBLL.Instance.Get(d => d.Ocid == item.id);
                        if (order_detail != null)
                        {
                            var updatedata = new Dictionary<string, dynamic>();
                            updatedata.Add("Ocid ", item.id);
                            updatedata.Add("SerialNumber ", item.orderSerialNumber);
                            updatedata.Add("CarNumber ", item.carNumber);
                            // On the update path CreateTime is overwritten with the current local
                            // time, so it records the last sync, not the first insert.
                            updatedata.Add("CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            // isEnabled is converted with ToBool before it is stored in Active.
                            updatedata.Add("Active", item.isEnabled.ToBool());
                            updatedata.Add("TransportUnit", item.trafficDepartment);
                            updatedata.Add("Version", item.version);
                            OrderCarDetailBLL.Instance.Update(updatedata, d => d.Ocid == item.id);
                        }
                        else
                        {
                            // Insert path for an id not yet stored locally. New rows get
                            // CreateUser "Admin".
                            order_detail = new OrderCarDetailEntity();
                            order_detail.Ocid = item.id;
                            order_detail.SerialNumber = item.orderSerialNumber;
                            order_detail.CarNumber = item.carNumber;
                            order_detail.CreateUser = "Admin";
                            order_detail.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            order_detail.Active = item.isEnabled.ToBool();
                            order_detail.TransportUnit = item.trafficDepartment;
                            order_detail.Version = item.version;
                            OrderCarDetailBLL.Instance.Save(order_detail);
                        }
                    }

                    // An empty batch leaves the stored version unchanged, so the next request
                    // sends the same version again.
                    if (oreder_carnum_sync.data.list.Count > 0)
                    {
                        var entity2 = SyncVersionBLL.Instance.Get(d => d.TableName == "order_car_detail");
                        if (entity2 != null)
                        {
                            var updatedata = new Dictionary<string, dynamic>();
                            // The first item's version is stored, not a computed maximum. With
                            // versions [42, 40] in the list, LastVersion becomes 42.
                            updatedata.Add("LastVersion", oreder_carnum_sync.data.list[0].version);
                            SyncVersionBLL.Instance.Update(updatedata, d => d.TableName == "order_car_detail");
                        }
                        else
                        {
                            var order_detail1 = new SyncVersionEntity();
                            order_detail1.TableName = "order_car_detail";
                            order_detail1.LastVersion = oreder_carnum_sync.data.list[0].version;
                            // The new version row is saved with "order_car_detail" also passed as
                            // the key argument.
                            SyncVersionBLL.Instance.Save(order_detail1, "order_car_detail");
                        }
                    }

                    // Also cleared at the end of the method. That later clear covers the
                    // non-zero-code and exception paths.
                    orderCarNumSyncBusy = false;
                }
                else
                {
                    // A non-zero code refreshes the token before logging msg. The next due pass
                    // tries again with the same stored version.
                    RefreshTokenV1();
                    errorLogger.Trace("获取车次返回数据:" + oreder_carnum_sync.msg);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including network or parse failures, also refreshes the token.
                RefreshTokenV1();
                errorLogger.Trace("获取车次返回数据:" + ex.Message);
            }


            orderCarNumSyncBusy = false;
        }


        /// <summary>
        /// 异步执行 同步到远程服务器
        /// </summary>
        [ExecutionPoint]
        private void ayscOrderCarNumResult()
        {
            // IsBackground lets the process exit without waiting for this thread. The caller
            // returns as soon as the thread is started.
            var thread = new Thread(execOrderCarNumResult) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// 下载订单信息
        /// </summary>
        [ExecutionPoint]
        void downLoadOrderData(bool b)
        {
            // true takes the URL-based path, which sets no busy flag here. false runs the
            // scheduled download guarded by orderDownloadBusy.
            if (b)
            {
                // This branch does not touch orderDownloadBusy.
                downLoadOrderUrlData();
            }
            else
            {
                // Marks the scheduled order download as running, so _Execute will not start
                // another one on top of it.
                orderDownloadBusy = true;
                try
                {
                    //自动下载数据
                    string url = String.Format("{0}/{1}", platformUrl.TrimEnd('/'), orderDataDownloadPath);
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    //变量赋值
                    param[syralix.ReqKey.authorizeKey] = AuthorizeKey;
                    // GET request carrying the authorize key. Unlike the car-number sync, no
                    // version is sent, so the server decides which orders to return.
                    string result = Get(url, downloadOrderdata(), param);

                    // Empty result: return early. The trailing orderDownloadBusy = false below is not reached on
                    // this path, but the watchdog in _Execute clears it again after 10 passes.
                    if (result.IsEmpty())
                    {
                        return;
                    }
                    // An unparseable reply throws and reaches the catch block, which refreshes the
                    // token.
                    OrderDownLoad downdata = JsonConvert.DeserializeObject<OrderDownLoad>(result);

                    if (downdata.code == 0)
                    {
                        if (downdata.data == null)
                        {
                            LogHelper.Download("请检查订单下载返回数据格式!");
                            // Same as above: this early return leaves orderDownloadBusy set until the watchdog
                            // clears it.
                            return;
                        }
                        // Collects one acknowledgement for each order that was actually written to
                        // the local table.
                        StationDownSignRequest sign = new StationDownSignRequest();

                        // The raw reply is logged in full, together with the item count and the
                        // request URL.
                        LogHelper.Download($"下载到的订单数：{downdata.data.list.Count()}，请求URL：{url}，获取结果：{result}");
                        foreach (var item in downdata.data.list)
                        {
                            // Reset for each item, so an item that is deleted or writes nothing is
                            // not acknowledged.
                            int row = 0;
                            // Local ids are integers, so item.id is converted before matching.
                            var order_detail = order_infoBLL.Instance.Get(d => d.id == item.id.ToInt32());
                            if (order_detail != null)
                            {
                                // When a local row exists, a non-zero isDeleted removes it and
                                // skips to the next item. Because row is still 0, no
                                // acknowledgement is sent for it.
                                if (item.isDeleted != 0)
                                {
                                    order_infoBLL.Instance.Delete(d => d.id == item.id.ToInt32());
                                    continue;
                                }
                                var updatedata = new Dictionary<string, dynamic>();
                                updatedata.Add("id ", item.id);
                                updatedata.Add("completed_quantity ", item.completedQuantity);
                                updatedata.Add("consignee ", item.consignee);
                                updatedata.Add("consigner ", item.consigner);
                                updatedata.Add("created_time", item.createdTime);
                                updatedata.Add("credit_amount ", item.creditAmount);
                                updatedata.Add("expire_time", item.expireTime);
                                updatedata.Add("memo1 ", item.memo1);
                                updatedata.Add("memo3 ", item.memo3);
                                updatedata.Add("memo4 ", item.memo4);
                                updatedata.Add("memo5 ", item.memo5);
                                updatedata.Add("memo10", item.memo10);
                                updatedata.Add("memo11 ", item.memo11);
                                updatedata.Add("memo12 ", item.memo12);
                                updatedata.Add("memo13", item.memo13);
                                updatedata.Add("memo14", item.memo14);
                                updatedata.Add("memo15", item.memo15);
                                updatedata.Add("order_quantity", item.orderQuantity);
                                updatedata.Add("pound_type", item.poundType);
                                updatedata.Add("serial_number", item.serialNumber);
                                updatedata.Add("specification", item.specification);
                                updatedata.Add("stationid", item.stationId);
                                updatedata.Add("status", item.status);
                                updatedata.Add("surplus_quantity", item.surplusQuantity);
                                updatedata.Add("variety", item.variety);
                                updatedata.Add("car_count", item.totalAmount);
                                // The local completed_carCount is kept and subtracted from the new
                                // total. A totalAmount of "10" with 3 completed gives
                                // surplus_carCount 7.
                                updatedata.Add("surplus_carCount", item.totalAmount.ToInt32() - order_detail.completed_carCount);
                                // The local price column takes the server's unitPrice, and amount
                                // takes the server's price. Both are parsed with 0 passed as the
                                // default.
                                updatedata.Add("price", Utils.StrToDecimal(item.unitPrice, 0));
                                updatedata.Add("amount", Utils.StrToDecimal(item.price, 0));
                                row = order_infoBLL.Instance.Update(updatedata, d => d.id == item.id.ToInt32());
                            }
                            else
                            {
                                // Insert path: nothing has been completed yet, so surplus_carCount
                                // starts equal to car_count. A totalAmount of "10" sets both to
                                // 10.
                                order_detail = new order_infoEntity();
                                order_detail.id = item.id.ToInt32();
                                order_detail.completed_quantity = item.completedQuantity;
                                order_detail.consignee = item.consignee;
                                order_detail.consigner = item.consigner;
                                order_detail.created_time = item.createdTime;
                                order_detail.credit_amount = item.creditAmount;
                                order_detail.expire_time = item.expireTime;
                                order_detail.memo1 = item.memo1;
                                order_detail.memo3 = item.memo3;
                                order_detail.memo4 = item.memo4;
                                order_detail.memo5 = item.memo5;
                                order_detail.memo10 = item.memo10;
                                order_detail.memo11 = item.memo11;
                                order_detail.memo12 = item.memo12;
                                order_detail.memo13 = item.memo13;
                                order_detail.memo14 = item.memo14;
                                order_detail.memo15 = item.memo15;
                                order_detail.order_quantity = item.orderQuantity;
                                order_detail.pound_type = item.poundType;
                                order_detail.serial_number = item.serialNumber;
                                order_detail.specification = item.specification;
                                order_detail.stationid = item.stationId;
                                order_detail.status = item.status.ToInt32();
                                order_detail.surplus_quantity = item.surplusQuantity;
                                order_detail.variety = item.variety;
                                order_detail.car_count = item.totalAmount.ToInt32();
                                order_detail.surplus_carCount = item.totalAmount.ToInt32();
                                order_detail.price = Utils.StrToDecimal(item.unitPrice, 0);
                                order_detail.amount = Utils.StrToDecimal(item.price, 0);
                                // Each inserted order gets a new GUID, which is written back to
                                // the item and passed to Save as its key.
                                item.KeyId = Guid.NewGuid().ToString();
                                row = order_infoBLL.Instance.Save(order_detail, item.KeyId);
                            }

                            // Only a positive affected-row count from Update or Save adds an
                            // acknowledgement with isDownload = 1.
                            if (row > 0)
                                sign.downSign.Add(new StationDownSignItem()
                                {
                                    id = item.id.ToInt32(),
                                    isDownload = 1
                                });
                        }

                        // Acknowledgements are sent once per batch. The authorize key goes inside
                        // the serialized object itself, and the send runs on a background thread
                        // so this method does not wait for it.
                        if (sign.downSign.Count > 0)
                        {
                            sign.authorizeKey = AuthorizeKey;
                            string urlDownOrder = Newtonsoft.Json.JsonConvert.SerializeObject(sign);
                            var thread = new Thread(() => ayscdownDataResult(urlDownOrder)) { IsBackground = true };
                            thread.Start();
                        }

                        // Cleared here on success. The clear at the end of the method also covers
                        // the error and exception paths.
                        orderDownloadBusy = false;
                    }
                    else
                    {
                        // A non-zero code refreshes the token and logs msg. Nothing is written
                        // locally, and no acknowledgement is sent.
                        RefreshTokenV1();
                        errorLogger.Trace("下载订单返回数据:" + downdata.msg);
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions from the request, the parse or a local write also refresh the
                    // token. Rows written before the exception stay written, but their
                    // acknowledgements are not sent.
                    RefreshTokenV1();
                    errorLogger.Trace("下载订单返回数据:" + ex.Message);
                }

                orderDownloadBusy = false;
            }
        }
    }
}
