/*
 * Pulls factory orders and camera settings from a cloud platform into the local database, reports
 * download and usage states back, and runs periodic weigh-status refreshes and offline recharge
 * uploads for the weighing station. Each cloud call builds its URL from platformUrl plus a path
 * field, calls Get or Post with a V1 or V2 token, and deserializes the JSON reply. Saved or
 * updated rows go through the BLL singletons. Rows that save are gathered into a
 * StationDownSignRequest and acknowledged to the platform on a background thread. The busy flags,
 * downloadEnabled, downloadTimer and errorLogger are state shared with the rest of the partial
 * class, and several methods answer an error code or exception by calling RefreshTokenV1 and
 * logging instead of rethrowing.
 */
using HslCommunication;
using MQTTnet;
using MQTTnet.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 定时获取数据
    /// </summary>
    public partial class DownloadData : SyraLixBase
    {

        #region ========方法==========
        /// <summary>
        /// 下载厂家单列表
        /// </summary>
        private void DownOrderList()
        {
            // orderDownloadBusy is raised before any network work and lowered again after the try block, so
            // other code can see that an order download is in progress.
            orderDownloadBusy = true;

            // Every exit lowers orderDownloadBusy. Early returns clear it themselves, and the
            // statement after the try covers the success, error-code and exception paths.
            try
            {

                var pars = new Dictionary<string, object>();
                //新接口GetOrderList
                var url = $"{platformUrl.TrimEnd('/')}/{orderListPath}";

                pars["stationId"] = platformStationId;

                // CheckTokenV2 runs before the V2 token is read. If the token is still empty
                // afterwards, the run stops with a login-expired log and the busy flag cleared,
                // and RefreshTokenV1 is not called on this path.
                CheckTokenV2();
                if (this.GetTokenV2Code().IsEmpty())
                {
                    LogHelper.Download("登录失效");
                    orderDownloadBusy = false;
                    return;
                }


                // The order list is requested for this station only, keyed by platformStationId.
                var jsonStr = Get(url, this.GetTokenV2Code(), pars);

                // An empty reply ends the run with a log entry. A non-empty reply is logged in
                // full before parsing, so the raw payload is on record even when deserialization
                // throws.
                if (jsonStr.IsEmpty())
                {
                    orderDownloadBusy = false;
                    LogHelper.Download($"{url }数据下载失败");
                    return;
                }
                else
                {
                    LogHelper.Download($"{url }返回数据:{jsonStr}");
                }


                // A parse failure throws into the catch below, which refreshes the V1 token and
                // logs the message.
                var orderDownLoad = JsonConvert.DeserializeObject<OrderDownLoadV2>(jsonStr);

                // This endpoint signals success with code 200, while the print-address,
                // print-status and camera endpoints in this class test for code 0.
                if (orderDownLoad.code == 200)
                {

                    // A null result is logged as a format error and ends the run without a token
                    // refresh.
                    if (orderDownLoad.result == null)
                    {
                        errorLogger.Trace("数据格式错误");
                        orderDownloadBusy = false;
                        return;
                    }
                    //获取订单列表成功，
                    //查找本地数据库订单ID，比对，如果不存在，则新增订单        
                    //如果存在，则更新订单，下载后的订单ID，就是云端订单ID

                    var downloadInfo = new StationDownSignRequest();
                    // Each downloaded order is matched to a local row by its id converted with
                    // ToInt32. count records whether the update or insert affected a row, and only
                    // orders with count > 0 are acknowledged, so an order that did not save is
                    // left out of the acknowledgement.
                    foreach (var item in orderDownLoad.result)
                    {
                        var count = 0;
                        //查看订单是否已下载
                        var existing = order_infoBLL.Instance.Get(o => o.id == item.id.ToInt32());
                        if (existing != null)
                        {
                            //执行更新
                            var values = new Dictionary<string, object>();
                            // The update map uses local column names as keys and does not include
                            // is_used, which only the insert branch sets.
                            values["id"] = item.id;
                            values["completed_quantity"] = item.completedQuantity;
                            values["consignee"] = item.consignee;
                            values["consigner"] = item.consigner;
                            values["created_time"] = item.createdTime;
                            values["credit_amount"] = item.creditAmount;
                            values["expire_time"] = item.expireTime;
                            values["memo1"] = item.memo1;
                            values["memo3"] = item.memo3;
                            values["memo4"] = item.memo4;
                            values["memo5"] = item.memo5;
                            values["memo10"] = item.memo10;
                            values["memo11"] = item.memo11;
                            values["memo12"] = item.memo12;
                            values["memo13"] = item.memo13;
                            values["memo14"] = item.memo14;
                            values["memo15"] = item.memo15;
                            values["order_quantity"] = item.orderQuantity;
                            values["pound_type"] = item.poundType;
                            values["serial_number"] = item.serialNumber;
                            values["specification"] = item.specification;
                            values["stationid"] = item.stationId;
                            values["status"] = item.status;
                            values["surplus_quantity"] = item.surplusQuantity;
                            values["variety"] = item.variety;
                            // Update's return value becomes count, which gates the acknowledgement
                            // below.
                            count = order_infoBLL.Instance.Update(values, o => o.id == item.id.ToInt32(), string.Empty);
                        }
                        else
                        {
                            //执行插入
                            var entity = new order_infoEntity();
                            entity.id = item.id.ToInt32();
                            entity.completed_quantity = item.completedQuantity;
                            entity.consignee = item.consignee;
                            entity.consigner = item.consigner;
                            entity.created_time = item.createdTime;
                            entity.credit_amount = item.creditAmount;
                            entity.expire_time = item.expireTime;
                            entity.memo1 = item.memo1;
                            entity.memo3 = item.memo3;
                            entity.memo4 = item.memo4;
                            entity.memo5 = item.memo5;
                            entity.memo10 = item.memo10;
                            entity.memo11 = item.memo11;
                            entity.memo12 = item.memo12;
                            entity.memo13 = item.memo13;
                            entity.memo14 = item.memo14;
                            entity.memo15 = item.memo15;
                            entity.order_quantity = item.orderQuantity;
                            entity.pound_type = item.poundType;
                            entity.serial_number = item.serialNumber;
                            entity.specification = item.specification;
                            entity.stationid = item.stationId;
                            entity.status = item.status;
                            entity.surplus_quantity = item.surplusQuantity;
                            entity.variety = item.variety;
                            entity.is_used = item.is_used;
                            // A fresh GUID is generated for each inserted order and passed to Save
                            // as its key, while entity.id carries the cloud order id.
                            item.KeyId = Guid.NewGuid().ToString();
                            count = order_infoBLL.Instance.Save(entity, item.KeyId);
                        }
                        if (count > 0)
                        {
                            // Acknowledgement entries carry isDownload = 1 for the cloud id of
                            // each order that saved.
                            downloadInfo.downSign.Add(new StationDownSignItem { id = item.id.ToInt32(), isDownload = 1 });
                        }

                    }
                    // All acknowledgements go out as one JSON body on a background thread, so this
                    // method returns without waiting for the post, and the Post result is
                    // discarded.
                    if (downloadInfo.downSign.Count > 0)
                    {
                        LogHelper.Download($"获取到{downloadInfo.downSign.Count}条订单信息，准备上传下载成功数据");
                        downloadInfo.stationId = platformStationId;
                        // The request is serialized before the thread starts, so the thread only
                        // captures a finished string.
                        var downloadJson = JsonConvert.SerializeObject(downloadInfo);
                        new Thread(() =>
                        {

                            var updateUrl = $"{platformUrl.TrimEnd('/')}/{orderDownloadStatePath}";
                            // The acknowledgement is posted with the V1 token, although the list
                            // itself was fetched with the V2 token.
                            var token = this.GetTokenV1Code();
                            this.Post(updateUrl, token, downloadJson, true);



                        })
                        { IsBackground = true }.Start();


                    }
                    orderDownloadBusy = false;
                }
                else
                {
                    //code返回结果非200出错，重新登录再尝试
                    RefreshTokenV1();
                    errorLogger.Trace("下载厂家单出错：" + orderDownLoad.message);
                }
            }
            catch (Exception exc)
            {
                //出现异常
                RefreshTokenV1();
                errorLogger.Trace("下载厂家单出错：" + exc.Message);
            }
            orderDownloadBusy = false;

        }

        /// <summary>
        /// 更新订单数据
        /// </summary>
        /// <param name="json"></param>
        /// <param name="useStatus"></param>
        private void UpdateOrderState(string json, bool useStatus)
        {
            // The json payload is posted unchanged to the chosen endpoint. The reply is logged but
            // not interpreted, and an exception is only logged, with no token refresh.
            try
            {
                string path;
                string token;
                //用post方法

                if (useStatus == true)
                {
                    // useStatus picks both endpoint and token: orderUsedStatePath with GetTokenV1Code() when reporting
                    // usage, orderDownloadStatePath with GetTokenV2Code() when reporting download state.
                    path = orderUsedStatePath;
                    token = GetTokenV1Code();
                }
                else
                {
                    path = orderDownloadStatePath;
                    token = GetTokenV2Code();
                }

                var url = $"{platformUrl.TrimEnd('/')}/{path}";
                var result = this.Post(url, token, json, true);
                LogHelper.Download(url + "返回数据:" + result);

            }
            catch (Exception exc)
            {
                errorLogger.Trace("更新下载状态失败：" + exc.Message);
            }


        }


        /// <summary>
        /// 开启定时器
        /// </summary>
        private void StartTimer()
        {
            // SetDownloadState calls this when any download type is switched on while the timer is
            // stopped.
            downloadTimer.Enabled = true;
        }

        /// <summary>
        /// 关闭定时器
        /// </summary>
        private void StopTimer()
        {
            // Only the timer's Enabled flag changes. The downloadEnabled flags keep their values,
            // so SetDownloadState can start the timer again later.
            downloadTimer.Enabled = false;
        }

        /// <summary>
        /// 更新下载状态
        /// 标记订单为已下载或者已取消
        /// </summary>
        /// <param name="useStatus"></param>
        private void SetDownloadSign(bool useStatus)
        {

            // The thread reads the class field downloadInfo when it runs, not a copy taken at call
            // time, and reports only the id of its first downSign entry.
            new Thread(() =>
            {

                DownLoadSign downLoadSign = new DownLoadSign();
                downLoadSign.authorizeKey = AuthorizeKey;
                downLoadSign.id = downloadInfo.downSign[0].id.ToInt32();
                downLoadSign.stationId = platformStationId;

                // status is fixed at "1" whatever useStatus is. useStatus only selects the
                // endpoint and token inside UpdateOrderState.
                downLoadSign.status = "1";

                UpdateOrderState(JsonConvert.SerializeObject(downLoadSign), useStatus);

            })
            { IsBackground = true }.Start();


        }

        /// <summary>
        /// Posts a UseStateRequest for the given id with isUsed "1" to orderStatusPath using the V1
        /// token. The reply is ignored, and an exception refreshes the V1 token and is logged.
        /// </summary>
        private void UpdateOrderStatus(string id)
        {
            try
            {
                //需要更改下载状态
                UseStateRequest downLoadSign = new UseStateRequest();
                downLoadSign.authorizeKey = AuthorizeKey;
                downLoadSign.id = id;
                downLoadSign.isUsed = "1";

                var json = JsonConvert.SerializeObject(downLoadSign);

                var url = $"{platformUrl.TrimEnd('/')}/{orderStatusPath}";
                var token = this.GetTokenV1Code();
                this.Post(url, token, json, true);

            }
            catch (Exception exc)
            {
                //出现异常
                RefreshTokenV1();
                errorLogger.Trace("更新订单状态失败：" + exc.Message);
            }
        }

        /// <summary>
        /// 下载打印地址
        /// </summary>
        /// <returns></returns>
        private PaymentPrintModel DownPrintAddress()
        {

            // Returns the first entry of the reply's data list when the code is 0 and the list has
            // entries. An empty reply, an empty list, a non-zero code or an exception all end in
            // the null return at the bottom.
            try
            {

                var url = $"{platformUrl.TrimEnd('/')}/{printAddressPath}";
                var pars = new Dictionary<string, object>();
                pars["stationId"] = platformStationId;
                // The station id is sent as a parameter dictionary through Post with the V1 token,
                // and no token check runs before the call.
                var jsonStr = this.Post(url, this.GetTokenV1Code(), pars, false, false);
                if (string.IsNullOrEmpty(jsonStr))
                {
                    return null;

                }
                var printDownLoad = JsonConvert.DeserializeObject<PaymentPrintDownLoad>(jsonStr);
                // A non-zero code refreshes the V1 token and logs the platform's msg text.
                if (printDownLoad.code == 0)
                {
                    if (printDownLoad.data.Count > 0)
                    {
                        return printDownLoad.data[0];

                    }
                    else
                    {
                        // errorLogger is reassigned to the LogError logger, which also changes where later
                        // traces in this class go.
                        errorLogger = LogManager.GetLogger("LogError");
                        errorLogger.Trace("打印地址未设置");
                    }
                }
                else
                {
                    //获取数据出错，登录后再尝试一次
                    RefreshTokenV1();
                    errorLogger = LogManager.GetLogger("LogError");
                    errorLogger.Trace("下载打印地址出错：" + printDownLoad.msg);
                }

            }
            catch (Exception exc)
            {
                //出现异常
                RefreshTokenV1();
                //log
                errorLogger.Trace("下载打印地址出错：" + exc.Message);
            }

            return null;
        }




        /// <summary>
        /// 下载摄像头信息
        /// </summary>
        private void DownCameras()
        {
            // Every exit clears the flag: the early returns clear it directly, and the line after
            // the try covers the error-code and exception paths.
            cameraDownloadBusy = true;

            try
            {
                // cameraDownloadBusy marks a camera download in progress, like orderDownloadBusy for orders.
                var url = $"{platformUrl.TrimEnd('/')}/{cameraDownloadPath}";

                var pars = new Dictionary<string, object>();
                pars["stationId"] = platformStationId;
                // Unlike the order download, the camera list is fetched by Post with the V1 token,
                // and no token check runs first.
                var jsonStr = this.Post(url, this.GetTokenV1Code(), pars, false, false);
                if (string.IsNullOrEmpty(jsonStr))
                {
                    cameraDownloadBusy = false;
                    return;
                }
                var cameraDownLoad = JsonConvert.DeserializeObject<PresetInfo12DownLoad>(jsonStr);
                // Code 0 means success here. An empty camera list is logged as not configured and
                // ends the run.
                if (cameraDownLoad.code == 0)
                {

                    if (cameraDownLoad.data.Count == 0)
                    {
                        errorLogger.Trace("摄像头未设置");
                        cameraDownloadBusy = false;
                        return;
                    }

                    //本地数据库插入


                    var dr = new Weighing.BLL.PresetInfoBLL(PresetType.称重摄像头);

                    // cameraSigns collects only the cameras whose local save returned a positive
                    // count, and only those are acknowledged below.
                    var cameraSigns = new StationDownSignRequest();
                    foreach (var item in cameraDownLoad.data)
                    {
                        // Cloud camera fields map onto the generic Field1 to Field6 columns, with
                        // Field1 holding the cloud ID as a string.
                        PresetInfoEntity presetInfo = new PresetInfoEntity();
                        presetInfo.Field1 = item.ID.ToString();
                        presetInfo.Field2 = item.stationId;
                        presetInfo.Field3 = item.carNumber;
                        presetInfo.Field4 = item.cameraTime;
                        presetInfo.Field5 = item.cameraIp;
                        presetInfo.Field6 = item.isUsed;



                        // Field1, the cloud camera ID, is passed to Save as the key argument. A
                        // return value above zero puts the camera on the acknowledgement list.
                        if (dr.Save(presetInfo, "SaveTime", "LatestModified", presetInfo.Field1, false) > 0)
                        {
                            cameraSigns.downSign.Add(new StationDownSignItem { id = item.ID, isDownload = 1 });
                        }


                    }

                    //同步上传数据
                    if (cameraSigns.downSign.Count > 0)
                    {
                        // Unlike orders, cameras are acknowledged one Post per camera, each
                        // carrying its own id and isDownload pair, and the V1 token is read again
                        // for each post.
                        new Thread(() =>
                        {

                            var uploadUrl = $"{platformUrl.TrimEnd('/')}/{cameraDownloadStatePath}";
                            foreach (var item in cameraSigns.downSign)
                            {
                                this.Post(uploadUrl, this.GetTokenV1Code(), new Dictionary<string, object>()
                                    {
                                        ["id"] = item.id,
                                        ["isDownload"] = item.isDownload
                                    }, false, false);
                            }



                        })
                        { IsBackground = true }.Start();
                    }
                    cameraDownloadBusy = false;

                }
                else
                {
                    //获取数据出错，登录后再尝试一次
                    RefreshTokenV1();
                    //log
                    errorLogger.Trace("下载摄像头信息出错：" + cameraDownLoad.msg);
                }
            }
            catch (Exception exc)
            {
                //出现异常
                RefreshTokenV1();
                //log
                errorLogger.Trace("下载摄像头信息出错：" + exc.Message);
            }
            cameraDownloadBusy = false;
        }

        /// <summary>
        /// 将本地数据库中还未上传成功的摄像头信息的下载状态上传到云端
        /// </summary>
        private void UploadCameraDownloadStatus(StationDownSignRequest signs)
        {
            // Posts each sign separately with its own id and isDownload pair. Because the try
            // wraps the whole loop, an exception from any Post abandons the remaining entries and
            // refreshes the V1 token.
            try
            {

                var url = $"{platformUrl.TrimEnd('/')}/{cameraDownloadStatePath}";

                foreach (var item in signs.downSign)
                {
                    this.Post(url, this.GetTokenV1Code(), new Dictionary<string, object>()
                    {
                        ["id"] = item.id,
                        ["isDownload"] = item.isDownload
                    }, false, false);
                }



            }
            catch (Exception exc)
            {
                //出现异常
                RefreshTokenV1();
                //log
                errorLogger.Trace("上传摄像头下载状态出错：" + exc.Message);
            }
        }

        private void StartBackgroundDownload()
        {
            // StartBackgroundDownloadThread runs on a background thread, so the caller is not
            // blocked and the thread does not keep the process alive at exit.
            new Thread(StartBackgroundDownloadThread)
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Sends an id and a used flag to printAddressStatusPath. An empty reply returns quietly,
        /// code 0 is logged as success on processLogger, and any other code or an exception
        /// refreshes the V1 token.
        /// </summary>
        private void UpdatePrintAddressStatus(string id, bool isUsed)
        {
            try
            {

                var url = $"{platformUrl.TrimEnd('/')}/{printAddressStatusPath}";

                var pars = new Dictionary<string, object>();
                pars["id"] = id;
                // The bool travels as the string "1" or "0".
                pars["isUsed"] = isUsed ? "1" : "0";
                var jsonStr = this.Post(url, this.GetTokenV1Code(), pars, false, false);
                if (string.IsNullOrEmpty(jsonStr))
                {
                    return;
                }
                var returnMsg = JsonConvert.DeserializeObject<ReturnMsg>(jsonStr);
                if (returnMsg.code == 0)
                {
                    processLogger.Trace("更新打印地址状态成功");
                }
                else
                {
                    //获取数据出错，登录后再尝试一次
                    RefreshTokenV1();
                    //log
                    errorLogger.Trace("更新打印地址状态 出错：" + returnMsg.msg);
                }

            }
            catch (Exception exc)
            {
                //出现异常
                RefreshTokenV1();
                //log
                errorLogger.Trace("更新打印地址状态出错：" + exc.Message);
            }
        }

        /// <summary>
        /// Builds the same UseStateRequest payload as UpdateOrderStatus, with isUsed "1", and
        /// differs only in posting it to orderDeletePath.
        /// </summary>
        private void DeleteOrder(string id)
        {
            try
            {
                //需要更改下载状态
                UseStateRequest downLoadSign = new UseStateRequest();
                downLoadSign.authorizeKey = AuthorizeKey;
                downLoadSign.id = id;
                downLoadSign.isUsed = "1";

                var json = JsonConvert.SerializeObject(downLoadSign);

                var url = $"{platformUrl.TrimEnd('/')}/{orderDeletePath}";
                var token = this.GetTokenV1Code();
                this.Post(url, token, json, true);

            }
            catch (Exception exc)
            {
                //出现异常
                RefreshTokenV1();
                errorLogger.Trace("更新繁琐订单状态失败：" + exc.Message);
            }
        }

        /// <summary>
        /// 获取第一次称重通知结果
        /// </summary>
        /// <param name="serialNumber"></param>
        private Weighing.Entity.PaymentModel GetFirstCheckResult(string serialNumber)
        {
            // Asks the platform for the first-weigh check state of one serial number and reduces
            // the reply's checkedInfo entries to PaymentModel objects. OrderStatus comes from
            // "checked" and Amount from "quantity".
            try
            {
                //第一次称重允许操作员手工通知云端称重
                CheckTokenV1();

                // serialNumber and AuthorizeKey are appended as query parameters. platformUrl is
                // not trimmed of a trailing slash here, unlike the other URLs in this class.
                var url = $"{platformUrl + "/GetCheckStatus?serialNumber=" + serialNumber}&authorizeKey={AuthorizeKey}";
                // The request goes through HttpHelper.HttpGet with null as its second argument,
                // instead of the class's own Get or Post.
                string jsonStr = Weighing.Comm.HttpHelper.HttpGet(url, null);

                LogHelper.Debug("获取第一次称重通知结果", platformUrl + "/GetCheckStatus?serialNumber=" + serialNumber, jsonStr);

                if (jsonStr.IsEmpty() == false)
                {
                    var jo = Json.ToJObject(jsonStr);

                    var code = jo["code"].ToString();
                    // The code is compared as a string, so only the exact text "200" is treated as
                    // success.
                    if (jo["code"].ToString() == "200")
                    {
                        var checkedInfo = jo["data"]["checkedInfo"];
                        if (checkedInfo.Count() > 0)
                        {
                            //创建对象集合，循环给对象赋值
                            var models = new List<Weighing.Entity.PaymentModel>();
                            foreach (var item in checkedInfo)
                            {
                                var model = new Weighing.Entity.PaymentModel();
                                // Missing keys yield null through the ?. operator, and the
                                // converters are given 0 and decimal.Zero as their fallback
                                // values.
                                model.OrderStatus = Utils.StrToInt(item["checked"]?.ToString(), 0);
                                model.Amount = Utils.StrToDecimal(item["quantity"]?.ToString(), decimal.Zero);
                                models.Add(model);
                            }

                            if (models.Count > 0)
                            {
                                //优先取状态为3（第一次称重已经通知）的状态，如果没有，则取第一个值


                                var notified = models.FirstOrDefault(x => x.OrderStatus == 3);

                                if (notified != null)
                                {
                                    return notified;
                                }
                                return models[0];


                            }

                        }



                    }
                    else
                    {
                        LogHelper.Error("获取第一次称重通知结果失败", jsonStr);

                    }
                }





            }
            catch (Exception ex)
            {
                LogHelper.Error("第一次称重获取错误", ex);
            }
            // Reached for an empty reply, a non-200 code, an empty checkedInfo or an exception.
            return null;

        }

        /// <summary>
        /// 定时获取剩余量
        /// </summary>
        private void RefreshWeighStatus()
        {
            // weighStatusRefreshBusy stops overlapping runs; it is set inside the try and cleared in finally, so an
            // exception cannot leave it stuck.
            if (weighStatusRefreshBusy == true)
            {
                return;
            }
            try
            {
                weighStatusRefreshBusy = true;

                // Union drops duplicates. For example, unchecked serials [A, B] and loading
                // serials [B, C] give [A, B, C], so B is queried once even when both options are
                // on.
                var serialNumbers = new List<string>();

                if (Options.FirstWeighCheckNeeded)
                {
                    var uncheckedList = weight_informationBLL.Instance.GetUncheckedSerialNumberList();
                    LogHelper.Download($"数据库中，条需要查询的未称重列表数目：{uncheckedList?.Count()}");
                    serialNumbers = serialNumbers.Union(uncheckedList).ToList();
                }


                if (Options.UpdateLoadingStatusFromCloud)
                {
                    var loadingList = weight_informationBLL.Instance.GetLoadingSerials();
                    LogHelper.Download($"数据库中，条需要查询的称重列表数目：{loadingList?.Count()}");
                    serialNumbers = serialNumbers.Union(loadingList).ToList();
                }

                // Each serial number has its own try, so a failure on one is logged and the loop
                // continues with the next.
                foreach (var item in serialNumbers)
                {
                    try
                    {
                        LogHelper.Download($"正在处理单号{item}");
                        // A null weighInfo skips both local updates. Otherwise the check status
                        // and the loading status are both applied from the same cloud reply.
                        var weighInfo = GetWeighInfo(item);
                        //本地数据库更新
                        if (weighInfo != null)
                        {
                            UpdateCheckStatus(weighInfo);
                            UpdateLoadingStatus(weighInfo);
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error($"更新{item}失败：" + ex.Message);
                    }
                }


            }
            catch (Exception exc)
            {

                LogHelper.Error("清理称重信息出错：" + exc.Message);
            }
            finally
            {
                weighStatusRefreshBusy = false;
            }
        }

        /// <summary>
        /// 充值
        /// </summary>
        private void UploadOfflineRecharge()
        {
            // offlineRechargeUploadBusy stops overlapping uploads; it is set only once there is work, and finally clears
            // it on every exit after that.
            if (offlineRechargeUploadBusy == true)
            {
                return;
            }
            try
            {


                // An empty V1 token triggers a refresh before the pending recharges are read, and
                // the refresh outcome is not checked here.
                if (GetTokenV1Code().IsEmpty())
                {
                    RefreshTokenV1();
                }


                // Only records with F_UploadStatus 0 and RechargeType 0 are picked up.
                var recharges = RechangeInfoHisBLL.Instance.GetList(t =>
                                                            t.F_UploadStatus == 0
                                                            && t.RechargeType == 0);


                if (recharges.Count < 1)
                {
                    return;
                }

                offlineRechargeUploadBusy = true;

                LogHelper.Download($"有需要下载的卡充值单{recharges.Count}条");

                foreach (var item in recharges)
                {

                    // Records without F_HisId are logged and skipped, and this method does not
                    // change their upload status.
                    if (item.F_HisId.IsEmpty())
                    {
                        LogHelper.Trace($"未获取到云端的充值币种ID {item.CustNumber} {item.RechangeValue}  ");
                    }
                    else
                    {
                        // The try wraps the whole loop, so an exception from UploadCustMoney ends
                        // the run for the remaining records.
                        this.UploadCustMoney(item);
                    }

                }
                return;
            }
            catch (Exception exc)
            {
                LogHelper.Error("离线充值失败", exc);

            }
            finally
            {
                offlineRechargeUploadBusy = false;

            }
        }

        /// <summary>
        /// 更新状态标识
        /// </summary>
        /// <param name="type"></param>
        /// <param name="state"></param>
        private void SetDownloadState(DownloadType type, bool state)
        {
            // downloadEnabled holds one flag per download type; any true flag starts the timer if it is
            // stopped, and clearing flags never stops it here.
            downloadEnabled[type] = state;
            //容器有更新，不能用foreach来进行修改（会自动加锁）
            var activeCount = downloadEnabled.Values.Where(i => i == true).Count();
            // For example, with flags {A: false, B: true} and the timer stopped, activeCount is 1
            // and StartTimer runs. With every flag false the timer is left as it is.
            if (downloadTimer.Enabled == false && activeCount > 0)
            {
                StartTimer();
            }

        }

        /// <summary>
        /// 定时任务
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from _Execute are logged here and are not passed on to whatever
                // raises the tick.
                _Execute();
            }
            catch (Exception exc)
            {
                LogHelper.Error("离线数据清理定时器异常" + exc.Message);
            }
            finally
            {
                // executeTicks counts every tick, including ticks where hto throws.
                executeTicks++;
            }
        }

        /// <summary>
        /// 分析第一次称重成功
        /// </summary>
        /// <param name="modeldata"></param>
        private void AnalyseFirstCheck(Weighing.BLL.CloudWeighInfo modeldata)
        {

            // Nothing happens for a null model or when first-weigh checking is turned off in
            // Options.
            if (modeldata == null || Options.FirstWeighCheckNeeded == false)
            {
                return;
            }
            var checkStatus = modeldata.checkStatus;
            var serialNumber = modeldata.serialNumber;
            // Only checkStatus 1 is written locally, and any other value is ignored.
            if (checkStatus == 1)
            {
                //更新
                if (Weighing.BLL.weight_informationBLL.Instance.UpdateCheckStatus(serialNumber, checkStatus) > 0)
                {
                    LogHelper.Download($"单号：{serialNumber}状态：{checkStatus}");
                }
                else
                {
                    LogHelper.Download($"单号：{serialNumber}不存在或已称重状态为{checkStatus} 不需要更改");
                }
            }
        }

        /// <summary>
        /// An empty or null goods list returns before any network call. There is no try here, so
        /// exceptions from serialization or Post reach the caller.
        /// </summary>
        private void UploadStockStatus(List<CloudGoodsModel> goods)
        {
            if (goods == null || goods.Count < 1)
            {
                return;
            }

            // Each good is cut down to an anonymous object whose properties c and d become the
            // JSON keys "c" and "d", carrying weighingInfoId and uploadStatus.
            var goodsStatus = goods.Select(x => new { c = x.weighingInfoId, d = x.uploadStatus }).ToList();

            // The endpoint path is the literal updateStockStatus, not a path field like the other
            // calls.
            var url = $"{platformUrl.TrimEnd('/')}/{"updateStockStatus"}";

            var pars = new Dictionary<string, object>();
            pars["stationId"] = platformStationId;
            // authorizeKey travels in the JSON body, while the V1 token is passed separately to
            // Post.
            pars["authorizeKey"] = AuthorizeKey;
            //提交格式直接修改为需要修改的数据
            pars["goods"] = goodsStatus;


            LogHelper.Download(goodsStatus.ToJson("上传仓库下载状态"));
            var json = JsonConvert.SerializeObject(pars);
            var token = this.GetTokenV1Code();
            // The reply is stored in post but never examined.
            var post = this.Post(url, token, json, true);


        }

        #endregion
    }
}
