/*
 * Polls a platform server over HTTP and applies what it returns: customer-goods prices, shipping
 * records, a token, the overload mode, a server check and a reboot code. TimerDownloadCustGoods
 * starts CustGoodsForQueryNew on a background thread unless custGoodsQueryBusy is set. That method
 * merges each returned price item into a local CustGoodsInfo record keyed by consignee, variety
 * and effect time, and resolves names through customerBll and varietyBll. It then sends the ids of
 * saved items back through ConsigneeTransRecordDone on another thread. Token is shared by the
 * requests: most of them call RefreshTokenV1 when it is empty, when a reply code is non-zero or
 * when an exception is thrown, and GetSeverCheckInfo clears it when the server rejects it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 定时任务
    /// </summary>
    public partial class DownloadData : SyraLixBase
    {
        /*定时下载客户商品单价信息*/
        private void CustGoodsForQueryNew()
        {
            // The outer try catches anything the inner catch throws, such as a failing
            // RefreshTokenV1, and its finally clears the busy flag on every path, early returns
            // included.
            try
            {
                // Set from the worker thread. While it is true, TimerDownloadCustGoods starts no
                // new download.
                custGoodsQueryBusy = true;

                #region 更改查询方式
                try
                {
                    // A token is fetched here only when it is empty. A stale but non-empty token
                    // is still sent, and a non-zero reply code then refreshes it for the next run.
                    if (Weighing.Comm.Extensions.IsEmpty(Token))
                    {
                        RefreshTokenV1();
                    }
                    var url = string.Format("{0}{1}", platformUrl.TrimEnd('/'), custGoodsQueryNewPath);
                    var dictionary = new Dictionary<string, object>();
                    dictionary["stationCode"] = platformStationId;
                    dictionary["authorizeKey"] = AuthorizeKey;

                    var ret = Post(url, Token, dictionary, false);
                    // An empty response ends the run quietly. The finally block still clears the
                    // busy flag.
                    if (string.IsNullOrEmpty(ret))
                        return;

                    processLogger.Trace("下载客户商品信息:" + ret);
                    // Code 0 means success. Any other code refreshes the token and logs the server
                    // message instead of touching local data.
                    var pd = Json.ToObject<CustGoodsPriceResult>(ret);
                    if (pd.code == 0)
                    {
                        // An empty list is logged and ends the run, so no acknowledgement is sent.
                        if (!(pd.data.list.Count > 0))
                        {
                            errorLogger.Trace("未查询到客户商品信息");
                            return;
                        }

                        // Gathers the server ids of items saved locally, so they can be reported
                        // as downloaded.
                        var down = new StationDownSignRequest();
                        foreach (var info in pd.data.list)
                        {
                            // The match key is consignee, variety and effect time. An item with a
                            // new effect time for the same consignee and variety creates a
                            // separate record instead of overwriting the older price.
                            var customInfo = CustGoodsInfoBLL.Instance.Get(c => c.Field1 == info.consigneeId && c.Field3 == info.varietyId && c.Field9 == info.effectTime);
                            if (customInfo == null)
                            {
                                customInfo = new CustGoodsInfoEntity();
                                // ID 0 marks a new record. Save receives this ID, and the ID > 0
                                // test below tells an update from an insert.
                                customInfo.ID = 0;
                            }

                            var region = string.Empty;
                            var areaname = string.Empty;
                            decimal lossRate = 0;
                            // The customer is looked up by EnumCode first. If nothing is found, it
                            // is looked up again by station_code, and either hit supplies the
                            // region text.
                            var custInfo = customerBll.GetModel("EnumCode", info.consigneeId);
                            if (custInfo != null)
                            {
                                region = custInfo.Field2;
                            }
                            else
                            {
                                LogHelper.Debug("客户代码:" + info.consigneeId + "客户名称不存在：尝试获取地增客户");
                                custInfo = customerBll.GetModel("station_code", info.consigneeId);
                                if (custInfo != null)
                                {
                                    region = custInfo.Field2;
                                }
                            }

                            // The variety record supplies both the goods name and the loss rate,
                            // which is converted to decimal and stored below.
                            var stockInfo = varietyBll.GetModel("EnumCode", info.varietyId);
                            if (stockInfo != null)
                            {
                                areaname = stockInfo.Field2;
                                lossRate = stockInfo.Field4.ToDecimal();
                            }

                            // Items whose customer or goods name can't be resolved are skipped
                            // without saving, so their ids never enter the acknowledgement list.
                            if (region.IsEmpty())
                            {
                                LogHelper.Debug("客户名称不存在，客户代码:" + info.consigneeId);
                                continue;
                            }

                            if (areaname.IsEmpty())
                            {
                                LogHelper.Debug("货物名称不存在，货物代码:" + info.varietyId);
                                continue;
                            }

                            customInfo.Field1 = info.consigneeId;
                            customInfo.Field2 = region;
                            customInfo.Field3 = info.varietyId;
                            customInfo.Field4 = areaname;
                            // Fixed text values mark the record's state and source.
                            customInfo.Field5 = "在线";

                            customInfo.Field6 = string.Empty;
                            customInfo.Field7 = info.price;

                            //换成了商品损耗
                            customInfo.Field8 = lossRate.ToString();
                            // The effect time is written back unchanged, so the record still
                            // matches the same lookup key on the next download.
                            customInfo.Field9 = info.effectTime;
                            customInfo.Field10 = "手机端";
                            customInfo.Field11 = "下载手机";
                            // The download time is stamped on every save. The update marker and
                            // update time are set only when an existing record is overwritten.
                            customInfo.Field12 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            if (customInfo.ID > 0)
                            {
                                customInfo.Field13 = "云端更新";
                                customInfo.Field14 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            // Stores the item's sync version, which CustGoodsForQuery reads back
                            // through GetSyncVersion for its incremental request.
                            customInfo.SyncVersion = info.syncVersion;
                            var saved = CustGoodsInfoBLL.Instance.Save(customInfo, customInfo.ID);
                            // Only a positive save result is acknowledged. Example: 5 items with 2
                            // unresolved names and 3 successful saves give 3 entries, each with
                            // isDownload = 1.
                            if (saved > 0)
                            {
                                down.downSign.Add(new StationDownSignItem() { id = info.id.ToInt32(), isDownload = 1 });
                            }
                        }

                        // The acknowledgement is serialized first and posted on its own background
                        // thread, so this method returns without waiting. A failure there doesn't
                        // reach this method's handlers.
                        if (down.downSign.Count > 0)
                        {
                            down.authorizeKey = AuthorizeKey;
                            down.stationId = platformStationId;
                            var json = JsonConvert.SerializeObject(down);
                            new Thread(() =>
                            {
                                ConsigneeTransRecordDone(json);
                            })
                            { IsBackground = true }.Start();
                        }
                        // Also cleared in the finally block, which covers every path out of the
                        // method.
                        custGoodsQueryBusy = false;
                    }
                    else
                    {
                        RefreshTokenV1();
                        errorLogger.Trace("下载客户商品信息失败:" + pd.msg);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while requesting, parsing or saving triggers a token refresh.
                    // Records saved before the exception stay saved, and no acknowledgement is
                    // sent.
                    RefreshTokenV1();
                    errorLogger.Trace("下载客户商品信息异常:" + ex.Message);
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Error("销售下载客户商品单价信息异常:" + ex.ToString());
            }
            finally
            {
                custGoodsQueryBusy = false;
            }
        }

        /// <summary>
        /// Older incremental variant. It sends the local sync version instead of the authorize key,
        /// has no station_code fallback for customers and sends no acknowledgement.
        /// TimerDownloadCustGoods does not start it.
        /// </summary>
        private void CustGoodsForQuery()
        {
            try
            {
                custGoodsQueryBusy = true;

                #region 更改查询方式
                try
                {
                    // No empty-token check is made here. A failed request or reply only refreshes
                    // the token afterwards.
                    var url = string.Format("{0}{1}", platformUrl.TrimEnd('/'), custGoodsQueryPath);
                    var dictionary = new Dictionary<string, object>();
                    dictionary["stationCode"] = platformStationId;
                    // The locally stored sync version goes in the request, so the server can limit
                    // the reply to changes after that version.
                    dictionary["syncVersion"] = CustGoodsInfoBLL.Instance.GetSyncVersion();

                    var ret = Post(url, Token, dictionary, false);
                    if (string.IsNullOrEmpty(ret))
                        return;

                    processLogger.Trace("下载客户商品信息:" + ret);
                    var pd = Json.ToObject<CustGoodsPriceResult>(ret);
                    if (pd.code == 0)
                    {
                        if (!(pd.data.list.Count > 0))
                        {
                            errorLogger.Trace("未查询到客户商品信息");
                            return;
                        }

                        foreach (var info in pd.data.list)
                        {
                            var customInfo = CustGoodsInfoBLL.Instance.Get(c => c.Field1 == info.consigneeId && c.Field3 == info.varietyId && c.Field9 == info.effectTime);
                            if (customInfo == null)
                            {
                                customInfo = new CustGoodsInfoEntity();
                                customInfo.ID = 0;
                            }

                            var region = string.Empty;
                            var areaname = string.Empty;
                            decimal lossRate = 0;
                            // Customers are looked up by EnumCode only. An unknown code leaves the
                            // region empty and the item is skipped below.
                            var custInfo = customerBll.GetModel("EnumCode", info.consigneeId);
                            if (custInfo != null)
                            {
                                region = custInfo.Field2;
                            }

                            var stockInfo = varietyBll.GetModel("EnumCode", info.varietyId);
                            if (stockInfo != null)
                            {
                                areaname = stockInfo.Field2;
                                lossRate = stockInfo.Field4.ToDecimal();
                            }

                            if (region.IsEmpty())
                            {
                                LogHelper.Debug("客户代码:{0},客户名称不存在", info.consigneeId);
                                continue;
                            }

                            if (areaname.IsEmpty())
                            {
                                LogHelper.Debug("货物代码:{0},货物名称不存在", info.varietyId);
                                continue;
                            }

                            customInfo.Field1 = info.consigneeId;
                            customInfo.Field2 = region;
                            customInfo.Field3 = info.varietyId;
                            customInfo.Field4 = areaname;
                            customInfo.Field5 = "在线";

                            customInfo.Field6 = string.Empty;
                            customInfo.Field7 = info.price;

                            //换成了商品损耗
                            customInfo.Field8 = lossRate.ToString();
                            customInfo.Field9 = info.effectTime;
                            customInfo.Field10 = "手机端";
                            customInfo.Field11 = "下载手机";
                            customInfo.Field12 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            if (customInfo.ID > 0)
                            {
                                customInfo.Field13 = "云端更新";
                                customInfo.Field14 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            customInfo.SyncVersion = info.syncVersion;
                            // The save result is ignored because nothing is acknowledged in this
                            // variant.
                            CustGoodsInfoBLL.Instance.Save(customInfo, customInfo.ID);
                        }

                        custGoodsQueryBusy = false;
                    }
                    else
                    {
                        RefreshTokenV1();
                        errorLogger.Trace("下载客户商品信息失败:" + pd.msg);
                    }
                }
                catch (Exception ex)
                {
                    RefreshTokenV1();
                    errorLogger.Trace("下载客户商品信息异常:" + ex.Message);
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.Error("销售下载客户商品单价信息异常:" + ex.ToString());
            }
            finally
            {
                custGoodsQueryBusy = false;
            }
        }


        /*定时下载客户商品单价信息*/
        private void TimerDownloadCustGoods()
        {
            try
            {
                // Skips this tick while a previous download is still marked busy. The flag is set
                // by the worker thread itself.
                if (custGoodsQueryBusy) return;
                // A background thread doesn't keep the process alive at exit, and it keeps the
                // timer callback from blocking on the HTTP call.
                new Thread(CustGoodsForQueryNew) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error("销售查询客户商品异常啦:" + ex.ToString());
            }
        }

        /*
         * 下载单据
         */
        private void ConsigneeTransRecordDown(string opType)
        {
            try
            {
                // Fetches a token first when none is held. The request below is still sent if that
                // refresh fails.
                if (Weighing.Comm.Extensions.IsEmpty(Token))
                {
                    errorLogger.Trace("token为空，去获取一次token");
                    RefreshTokenV1();
                }

                var url = string.Format("{0}{1}", platformUrl.TrimEnd('/'), consigneeTransRecordPath);

                var dictionary = new Dictionary<string, object>();
                // opType tells the server which kind of record to return. It is passed through
                // unchanged from the caller.
                dictionary["opType"] = opType;
                dictionary["stationCode"] = platformStationId;

                var ret = Post(url, Token, dictionary, false);
                LogHelper.Debug($"请求单据接口：{url}\n参数：{Json.ToJson(dictionary, "yyyy-MM-dd HH:mm:ss")}\n结果:{ret}");

                // An empty response is only logged and does not trigger a token refresh, unlike a
                // non-zero code or an exception.
                if (string.IsNullOrEmpty(ret))
                {
                    errorLogger.Trace("请求单据接口结果为空：" + ret);
                    return;
                }

                var recordReply = Newtonsoft.Json.JsonConvert.DeserializeObject<ConsigneeTransRecordDownLoad>(ret);
                // A non-zero code refreshes the token and ends the call without processing any
                // records.
                if (recordReply.code != 0)
                {
                    RefreshTokenV1();
                    errorLogger.Trace("请求单据接口结果:" + ret);
                    return;
                }

                // Only a non-empty record list is logged and passed to ConsigneeTransRecord for
                // processing.
                if (recordReply.data.Count > 0)
                {
                    LogHelper.Download("下载单据，类型:" + opType + "，工位:" + platformStationId + "，结果:" + ret);
                    LogHelper.Trace($"收到包件:{recordReply.data.Count}");
                    ConsigneeTransRecord(recordReply);
                }
            }
            catch (Exception ex)
            {
                RefreshTokenV1();
                errorLogger.Trace("请求单据接口异常:" + ex.ToString());
            }
        }

        private void downloadPicByRecordCode(string recordcode)
        {
            // Finds the weighing row by serial number, then the car plan whose id equals that
            // row's car_serial. The picture download runs only when both are found.
            var car_seral = weight_informationBLL.Instance.Get(c => c.serial_number == recordcode);
            if (car_seral != null)
            {
                var car_plans = car_planBLL.Instance.Get(a => a.id == car_seral.car_serial);
                if (car_plans != null)
                {
                    downloadPic(car_seral.serial_number, car_plans.id);
                }
            }
        }


        /// <summary>获取token</summary>
        private string GetToken(string AccountId, string stationCode, string AccountName, decimal Longitude, decimal Dimension)
        {
            try
            {
                // CheckTokenV1 runs before the token request is built.
                CheckTokenV1();
                if (string.IsNullOrEmpty(stationCode))
                {
                    stationCode = Options.DordadorStationId;
                }

                // The URL is joined without trimming a trailing slash, unlike the other requests
                // in this class.
                var getTokenUrl = platformUrl + GetToken_V1;

                var dictionary = new Dictionary<string, object>();
                dictionary["deviceId"] = AccountId;
                dictionary["stationCode"] = Options.DordadorStationId;
                dictionary["userName"] = AccountName;
                dictionary["longitude"] = Longitude.ToString();
                dictionary["latitude"] = Dimension.ToString();
                dictionary["authorizeKey"] = AuthorizeKey;
                LogHelper.Trace($"请求获取token:{getTokenUrl}\n参数：{Json.ToJson(dictionary, "yyyy-MM-dd HH:mm:ss")}");
                // This call goes through HttpHelper.Post directly, not the class's own Post
                // method.
                var ret = HttpHelper.Post(getTokenUrl, Token, dictionary);
                LogHelper.Trace($"获取token返回：{getTokenUrl}");
                if (!ret.IsEmpty())
                {
                    var tokenReply = Json.ToJObject(ret);
                    LogHelper.Trace(string.Format("请求{0}返回值：response{1}", getTokenUrl, tokenReply["code"]));

                    // A missing code or msg key yields null, and ToString then throws. The catch
                    // logs it and the method returns an empty string.
                    var code = tokenReply["code"].ToString();

                    var msg = tokenReply["msg"].ToString();

                    // There are three possible results: the token text, the no-token marker
                    // string, or an empty string for any other failure.
                    if (code == "0")
                    {
                        // A token that serializes to the text null is reported with the same
                        // no-token marker as error code 100001.
                        if (tokenReply["data"]["token"].ToString() == "null")
                        {
                            return "此账号没有token";
                        }

                        return tokenReply["data"]["token"].ToString();
                    }

                    if (code == "100001" && msg.Contains("此账号没有token"))
                    {
                        return "此账号没有token";
                    }

                    LogHelper.Error("获取token返回异常", ret);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("获取token异常", e);
            }

            return string.Empty;
        }

        private void RefreshTokenV1()
        {
            // Every token refresh in this class goes through here to GetTokenV1.
            GetTokenV1();
        }

        /// <summary>
        /// 云秤专用  获取磅单的地磅信息
        /// </summary>
        /// <param name="serial_number"></param>
        /// <returns></returns>
        private CloudWeighInfo GetCloudWeighing(string serial_number)
        {
            // Stays null unless the base URL and API path are set, the response is non-empty, the
            // code is 0 and data is present.
            CloudWeighInfo containerInfo = null;

            if (!string.IsNullOrWhiteSpace(Options.DordadorURL) && !string.IsNullOrWhiteSpace(ApiGetWeighInfo))
            {
                if (string.IsNullOrWhiteSpace(Token))
                {
                    RefreshTokenV1();
                }

                string url = Options.DordadorURL + ApiGetWeighInfo;
                var multipartForm = new Dictionary<string, object>();
                multipartForm["stationCode"] = Options.DordadorStationId;
                // The serial number is sent under the userName key. The station code comes from
                // Options.
                multipartForm["userName"] = serial_number;

                var response = Post(url, Token, multipartForm, false);

                if (!string.IsNullOrWhiteSpace(response))
                {
                    // The reply is parsed as a generic KdResponse wrapper, and only its data
                    // object is returned.
                    var weighReply = JsonExt.DeserializeObject<KdResponse<CloudWeighInfo>>(response, false);
                    if (weighReply.code == 0 && weighReply.data != null)
                    {
                        containerInfo = weighReply.data;
                        LogHelper.Download("云秤请求检车返回值" + response);
                    }
                }
            }

            return containerInfo;
        }

        /*从后台获取服务器检查信息*/
        private void GetSeverCheckInfo()
        {
            try
            {
                CheckTokenV1();
                if (string.IsNullOrEmpty(platformStationId))
                {
                    // Thrown on purpose so the catch below logs a missing station code without
                    // sending a request.
                    throw new Exception("工位编码不能为空");
                }

                var url = string.Format("{0}{1}", platformUrl.TrimEnd('/'), serverCheckInfoPath);
                var dictionary = new Dictionary<string, object>();
                // opType carries the station id, stationIndex the lane number, and dealTime the
                // current local time as text.
                dictionary.Add("opType", platformStationId);
                dictionary.Add("stationIndex", Options.LaneNum);
                dictionary.Add("dealTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                var response = Post(url, Token, dictionary, false);
                LogHelper.Debug("请求单据检查接口URL：" + (dictionary != null ? JsonExt.SerializeObject(dictionary, false, "yyyy-MM-dd HH:mm:ss") : null) + " 结果：" + response);
                if (!string.IsNullOrEmpty(response))
                {
                    JObject reply = (JObject)JsonConvert.DeserializeObject(response);
                    var code = reply["code"].ToString();
                    // Code 100001 clears the Token only when the message reports an invalid token.
                    // The next request that checks for an empty token then fetches a new one.
                    if (code == "100001")
                    {
                        if (reply["msg"].ToString() == "token不正确")
                        {
                            this.Token = string.Empty;
                        }
                    }
                    else if (code != "0")
                    {
                        LogHelper.Debug("检查重量接口返回结果异常:" + response);
                    }
                }
                else
                {
                    LogHelper.Debug("请求单据检查接口" + url + "无返回结果！");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("检查重量接口发生异常：" + ex.Message);
            }
        }

        private bool GetRetryCheckInfo()
        {
            try
            {
                // A plain GET to the reboot-code path for this station id and lane number, with no
                // token attached.
                var sCheck = Weighing.Comm.HttpHelper.HttpGet(Options.DordadorURL.TrimEnd('/') + "/weigh/base/station/getRebootCode/" + Options.DordadorStationId + "/" + Options.LaneNum, null);

                if (!Weighing.Comm.Extensions.IsEmpty(sCheck))
                {
                    JObject reply = Json.ToJObject(sCheck);
                    if (reply["code"].ToString() == "0")
                    {
                        // Reads the first entry's rebootCode, and ?. yields null when those keys
                        // are missing. A missing data or rebootCodes value throws, the catch logs
                        // it, and the method returns false.
                        string sRebootCode = reply["data"]["rebootCodes"][0]?["rebootCode"]?.ToString();
                        // lastRebootCode persists between calls, so a code is logged only when it
                        // changes, not on every poll.
                        if (sRebootCode != lastRebootCode)
                        {
                            LogHelper.Trace("重启检查数据返回值：" + sRebootCode);
                            lastRebootCode = sRebootCode;
                        }
                        //返回 0000重启(以后可能会增加其他的状态)，上位机退出重新登录
                        if (sRebootCode == "0000")
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("重启上位机接口异常:", ex);
            }

            // Every outcome other than the code 0000 returns false, including an empty reply, a
            // non-zero code and an exception.
            return false;
        }

        /*从后台获取是否超载检测*/
        private void GetWeightMode()
        {
            // Busy flag for the overload-mode request. It is cleared in the finally block on
            // every path, including the early returns.
            weightModeBusy = true;

            try
            {
                var url = string.Format("{0}{1}", platformUrl.TrimEnd('/'), weightModePath);
                var dictionary = new Dictionary<string, object>();
                dictionary["authorizeKey"] = AuthorizeKey;

                var ret = Post(url, Token, dictionary, false);
                if (Weighing.Comm.Extensions.IsEmpty(ret))
                {
                    return;
                }

                // A non-zero code refreshes the token and leaves the current IsStandardAndOverload
                // value unchanged.
                var overloadReply = JsonConvert.DeserializeObject<IsOverloadDownLoad>(ret);

                if (overloadReply.code == 0)
                {
                    if (overloadReply.data == null)
                    {
                        errorLogger.Trace($"请求下载是否超载检测出错：未收到服务器数据");
                        return;
                    }

                    // isOverload 1 turns the option on. Any other value turns it off.
                    Options.IsStandardAndOverload = overloadReply.data.isOverload == 1 ? true : false;
                    weightModeBusy = false;
                }
                else
                {
                    // As in the download methods, a rejected request triggers a token refresh
                    // before logging the server message.
                    RefreshTokenV1();
                    errorLogger.Trace($"请求下载是否超载检测异常:{overloadReply.msg}");
                }
            }
            catch (Exception ex)
            {
                RefreshTokenV1();
                errorLogger.Trace($"请求下载是否超载检测异常:{ex.Message}");
            }
            finally
            {
                weightModeBusy = false;
            }
        }

        private void GetIsWeigh()
        {
            // GetIsCanWeigh runs on a background thread, so the caller returns at once and gets no
            // result from it.
            new Thread(() =>
            {
                GetIsCanWeigh();

            })
            { IsBackground = true }.Start();
        }
    }
}
