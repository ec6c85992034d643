/*
 * Pulls basic data (goods, QR codes, recharge records, specifications, vehicles and contract
 * prices) from the platform and writes it into local tables, each job on a background thread. Each
 * job pairs a launcher that starts a background Thread with a worker method, and a per-job busy
 * flag shared by the pair keeps a job from overlapping itself. Most workers send deptId and/or
 * joinId values with the current Token to a URL built from platformUrl, deserialize the JSON reply
 * and, on code 0, update, insert or delete local rows matched on the platform id. In the goods,
 * specification, vehicle and price jobs, a non-zero code or an exception calls RefreshTokenV1 and
 * then logs. StartDownLoadPic instead runs on the caller's thread and looks up a local weighing
 * record for one car plan.
 */
using ArxOne.MrAdvice.Advice;
using ArxOne.MrAdvice.Annotation;
using Weighing.BLL;
using Weighing.Entity;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Threading;
using Weighing.BLL.Weighing;

namespace Weighing
{
    public partial class DownloadData : SyraLixBase
    {
        /// <summary>
        /// 下载客户的合约品种
        /// </summary>
        [ExecutionPoint]
        private void startDownLoadCustomerGoodsInfoCustom()
        {
            // The outer catch sees an exception only when something outside the inner try throws,
            // or when RefreshTokenV1 or logging inside the inner catch throws; errors from the
            // download itself stop at the inner catch.
            try
            {
                // goodsDownloadBusy is a re-entry guard: a second thread started while a goods download is
                // running returns here, so only one goods download writes at a time. The check and
                // the set are separate steps, so two threads starting together can both pass.
                if (goodsDownloadBusy)
                {
                    return;
                }
                goodsDownloadBusy = true;
                try
                {
                    // An empty Token is refreshed before the request, so the first post of a run
                    // already carries a token.
                    if (Weighing.Comm.Extensions.IsEmpty(Token))
                    {
                        RefreshTokenV1();
                    }
                    // TrimEnd strips trailing slashes from the base before one separator is added,
                    // so a base "x/" and path "p" give "x/p" rather than "x//p".
                    string url = string.Format(@"{0}/{1}", platformUrl.TrimEnd('/'), API.BasicData.product_list);
                    Dictionary<string, object> datas = new Dictionary<string, object>();
                    datas["deptId"] = platformStationId;
                    datas["joinId"] = AuthorizeKey;
                    string ret = Post(url, Token, datas, false);
                    // A null or empty reply ends the job quietly: no token refresh and no log
                    // happen on this path, unlike a non-zero code.
                    if (string.IsNullOrEmpty(ret))
                    {
                        return;
                    }
                    CloudGoodsListModel re = Newtonsoft.Json.JsonConvert.DeserializeObject<CloudGoodsListModel>(ret);
                    // Only code 0 counts as success; any other code goes to the else branch, which
                    // refreshes the token before logging the platform's msg.
                    if (re.code == 0)
                    {
                        // An empty list returns before loadData is called; a null data makes Any
                        // throw, and the inner catch handles that with a token refresh.
                        if (!re.data.Any())
                        {
                            errorLogger.Trace("下载客户插入的商品信息完成");
                            return;
                        }
                        PresetInfoBLL bllPresetInfo = new PresetInfoBLL(PresetType.NumberPlate);
                        List<CloudGoodsModel> cloudGoodsModels = new List<CloudGoodsModel>();

                        foreach (var car in re.data)
                        {

                            // Local rows are matched on Field1, which holds the platform id;
                            // Field9 receives the same id on both the update and the insert path.
                            var saleGoodsEntity = bllPresetInfo.GetModel("Field1", car.id);
                            if (saleGoodsEntity != null)
                            {
                                // The delete flag is honoured only for rows that already exist: a
                                // deleted record with no local row falls to the else branch and is
                                // saved like any other. For an existing row, the old values go to
                                // the preset log first, and then every row with that Field1 is
                                // removed.
                                if (car.isDelete != 0)
                                {
                                    //已删除
                                    PresetInfoLogBLL.Instance.Write(saleGoodsEntity, PresetType.NumberPlate);
                                    bllPresetInfo.Delete(w => w.Field1 == car.id);
                                    // Deleted records are still handed on to loadData together
                                    // with the saved ones.
                                    cloudGoodsModels.Add(car);
                                    continue;
                                }
                                saleGoodsEntity.Field2 = car.variety;
                                saleGoodsEntity.Field3 = car.varietyNo;
                                saleGoodsEntity.Field4 = car.price;
                                saleGoodsEntity.Field9 = car.id;

                            }
                            else
                            {
                                saleGoodsEntity = new PresetInfoEntity();
                                saleGoodsEntity.Field1 = car.id;
                                saleGoodsEntity.Field2 = car.variety;
                                saleGoodsEntity.Field3 = car.varietyNo;
                                saleGoodsEntity.Field4 = car.price;
                                saleGoodsEntity.Field9 = car.id;
                            }
                            // One Save call serves both branches, passing the same Field1/id pair
                            // that the lookup used.
                            bllPresetInfo.Save(saleGoodsEntity, "Field1", car.id, true);
                            cloudGoodsModels.Add(car);
                        }
                        // loadData receives every record handled in this run, in the order the
                        // platform returned them, deleted ones included.
                        loadData(cloudGoodsModels);
                        goodsDownloadBusy = false;
                    }
                    else
                    {
                        RefreshTokenV1();
                        errorLogger.Trace("下载客户插入的商品信息数据错误：" + re.msg);
                    }
                }
                catch (Exception ex)
                {
                    RefreshTokenV1();
                    errorLogger.Trace($@"下载客户插入的商品信息数据错误：{ex.Message}");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(@"down商品信息线程出错：" + ex.ToString());
            }
            finally
            {
                goodsDownloadBusy = false;
            }
        }

        [ExecutionPoint]
        private void StartGetCustomerGoodsInfo()
        {
            try
            {
                // This launcher does not test goodsDownloadBusy; the worker does. The try covers
                // only creating and starting the thread, because worker errors are caught inside
                // the worker. IsBackground lets the process exit without waiting for the thread.
                Thread t = new Thread(startDownLoadCustomerGoodsInfoCustom); t.IsBackground = true; t.Start();
            }
            catch (Exception ex)
            {

                LogHelper.Error(@"down商品信息线程出错：" + ex.ToString());
            }
        }


        /// <summary>
        /// 下载客户二维码
        /// </summary>
        [ExecutionPoint]
        private void startDownLoadBalance()
        {
            // balanceDownloadBusy is set on entry but never checked here, so this method does not block re-entry
            // itself. It is cleared only at the end; the early returns for an empty response or
            // null data leave it true.
            balanceDownloadBusy = true;
            try
            {
                // Unlike the goods job, this one does not refresh an empty Token before posting,
                // and it sends only joinId, without deptId.
                string api_url = string.Format(@"{0}/{1}", platformUrl.TrimEnd('/'), balanceDownloadPath);
                Dictionary<string, object> datas = new Dictionary<string, object>();
                datas["joinId"] = AuthorizeKey;
                string ret = Post(api_url, Token, datas, false);
                if (string.IsNullOrEmpty(ret))
                {
                    return;
                }
                QrcodeDownLoad re = Newtonsoft.Json.JsonConvert.DeserializeObject<QrcodeDownLoad>(ret);
                // The null-conditional makes a null re compare unequal to 0, so a null
                // deserialization result reaches the error branch instead of throwing.
                if (re?.code == 0)
                {
                    //正常
                    if (re.data == null)
                    {
                        errorLogger.Trace("接收到客户二维码为空");
                        return;
                    }
                    PresetInfoBLL bllCustomer = new PresetInfoBLL(PresetType.Qrcode);
                    // A null list inside data throws here and ends in the catch below, which only
                    // logs the message.
                    foreach (QrcodeModel item in re.data.list)
                    {
                        // Each QR entry is built as a fresh entity and saved with Field1 (the
                        // platform id) passed as the match value. No existing row is read first,
                        // and nothing is deleted by this job.
                        PresetInfoEntity model = new PresetInfoEntity();
                        model.Field1 = item.id;
                        model.Field2 = item.code;
                        model.Field3 = item.expireDate;
                        model.Field4 = item.orderId;
                        bllCustomer.Save(model, "PresetInfo", "Field1", model.Field1, false);
                    }

                }
                else
                {
                    HandleResponseMessage(re?.msg, false);
                    errorLogger.Trace("接收到客户二维码错误:" + re?.msg);
                }
            }
            catch (Exception ex)
            {
                errorLogger.Trace("接收到客户二维码错误:" + ex.Message);
            }
            // The catch above takes every exception, so any path that does not return early
            // reaches this reset.
            balanceDownloadBusy = false;
        }

        [ExecutionPoint]
        private void ThreadDownLoadCustomerAttribute()
        {
            // No try/catch wraps this launcher, so a failure to create or start the thread
            // propagates to the caller. balanceDownloadBusy is not tested before starting.
            Thread t = new Thread(startDownLoadBalance);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 开始下载充值记录
        /// </summary>
        [ExecutionPoint]
        private void startDownLoadCustomerRecharge()
        {
            try
            {
                // customerRechargeDownloadBusy stops a second recharge download from starting while one is running; finally
                // clears it even after an error.
                if (customerRechargeDownloadBusy)
                {
                    // A second call logs and returns at once; it does not wait for the running
                    // download.
                    LogHelper.Trace("客户充值记录线程已开启");
                    return;
                }
                customerRechargeDownloadBusy = true;
                // With the option on, recharge records are requested once per local customer;
                // otherwise a single request uses code "0", a value the per-customer filter below
                // never sends.
                if (Options.DownloadRechargeRecordSingle)
                {

                    foreach (var item in customerBll.GetList())
                    {
                        // Field9 is the preferred customer code, and Field1 is the fallback when
                        // Field9 is null or empty.
                        string code = item.Field9;
                        if (string.IsNullOrEmpty(code))
                        {
                            code = item.Field1;
                        }
                        // Only codes that parse to a positive integer are requested; for example
                        // "0", "" or "solmeren" give 0 through StrToInt and are skipped.
                        if (Utils.StrToInt(code, 0) > 0)
                        {
                            // Requests are made one after another, in the order
                            // customerBll.GetList() returns the customers.
                            DownloadCustomerRecharge(code);
                        }

                    }
                }
                else
                {
                    DownloadCustomerRecharge("0");
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(@"StartDownLoadCustomerAttribute线程出错", ex);
            }
            finally
            {
                customerRechargeDownloadBusy = false;
            }
        }
        /// <summary>
        /// 启动下载充值记录线程
        /// </summary>
        [ExecutionPoint]
        private void ThreadDownLoadCustomerRecharge()
        {
            try
            {
                // Like the goods launcher, this one leaves the busy check to the worker.
                Thread t = new Thread(startDownLoadCustomerRecharge); t.IsBackground = true; t.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error(@"ThreadDownLoadCustomerAttribute线程出错", ex);
            }
        }

        /// <summary>
        /// 下载规格信息
        /// </summary>
        [ExecutionPoint]
        private void startDownLoadDeliveryOrder()
        {
            try
            {
                // specDownloadBusy keeps specification downloads from overlapping; the finally clears it on all
                // paths.
                if (specDownloadBusy)
                {
                    return;
                }
                specDownloadBusy = true;
                try
                {
                    // This job posts with whatever Token is current; it does not refresh an empty
                    // Token first.
                    string url = string.Format(@"{0}/{1}", platformUrl.TrimEnd('/'), deliveryOrderPath);
                    Dictionary<string, object> datas = new Dictionary<string, object>();
                    datas["deptId"] = platformStationId;
                    datas["joinId"] = AuthorizeKey;
                    string ret = Post(url, Token, datas, false);
                    if (string.IsNullOrEmpty(ret))
                    {
                        return;
                    }
                    CloudSpecListModel re = Newtonsoft.Json.JsonConvert.DeserializeObject<CloudSpecListModel>(ret);
                    if (re.code == 0)
                    {
                        // An empty list ends the download here: loadSpecData is not called.
                        if (!re.data.Any())
                        {
                            errorLogger.Trace("下载合约品种完成");
                            return;
                        }
                        List<CloudSpecModel> cloudSpecModels = new List<CloudSpecModel>();
                        foreach (var item in re.data)
                        {
                            // Matching and deletion follow the same rules as the goods job: match
                            // on Field1, honour isDelete only for rows that exist, and log the old
                            // row before deleting.
                            var car = specBll.GetModel("Field1", item.id);
                            if (car != null)
                            {
                                if (item.isDelete != 0)
                                {
                                    PresetInfoLogBLL.Instance.Write(car, PresetType.Specification);
                                    specBll.Delete(w => w.Field1 == item.id);
                                    cloudSpecModels.Add(item);
                                    continue;
                                }
                                car.Field2 = item.specification;
                                car.Field9 = item.id;
                                // Field10 keeps the platform's updateTime and is overwritten on
                                // every run for existing rows.
                                car.Field10 = item.updateTime;
                            }
                            else
                            {
                                car = new PresetInfoEntity();
                                car.Field1 = item.id;
                                car.Field2 = item.specification;
                                car.Field9 = item.id;
                                car.Field10 = item.updateTime;
                            }
                            specBll.Save(car, "Field1", item.id, true);
                            cloudSpecModels.Add(item);
                        }

                        // loadSpecData gets every handled record, deleted ones included, and is
                        // reached only when the list was not empty.
                        loadSpecData(cloudSpecModels);
                        specDownloadBusy = false;

                    }
                    else
                    {
                        RefreshTokenV1();
                        errorLogger.Error("下载客户提货单错误：" + re.msg);
                    }
                }
                catch (Exception ex)
                {
                    RefreshTokenV1();
                    errorLogger.Error("下载客户提货单错误：" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                errorLogger.Error("下载客户提货单错误：" + ex.Message);
            }
            finally
            {
                specDownloadBusy = false;
            }
        }

        /// <summary>
        /// 开始下载规格信息
        /// </summary>
        [ExecutionPoint]
        private void ThreadDownLoadDeliveryOrder()
        {
            try
            {
                Thread t = new Thread(startDownLoadDeliveryOrder); t.IsBackground = true; t.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error(@"ThreadDownLoadDeliveryOrder线程出错：" + ex.ToString());
            }
        }

        /// <summary>
        /// 下载客户的车辆档案
        /// </summary>
        [ExecutionPoint]
        private void startDownLoadCarNumber()
        {
            try
            {
                // carNumberDownloadBusy is set inside the worker but tested in ThreadDownLoadCarNumber before the
                // thread starts, so two quick calls can both start a thread before either sets it.
                carNumberDownloadBusy = true;
                try
                {
                    // This check compares only with string.Empty, so a null Token does not trigger
                    // a refresh here.
                    if (Token == string.Empty)
                    {
                        RefreshTokenV1();
                    }
                    string api_url = string.Format(@"{0}/{1}", platformUrl.TrimEnd('/'), API.BasicData.car_number);
                    Dictionary<string, object> datas = new Dictionary<string, object>();
                    datas["deptId"] = platformStationId;
                    datas["joinId"] = AuthorizeKey;
                    datas["syncVersion"] = dgq.GetSyncVersion();
                    // Only this job uses Get instead of Post, and only this job adds the
                    // syncVersion value to its parameters.
                    string ret = Get(api_url, Token, datas);
                    if (Weighing.Comm.Extensions.IsEmpty(ret))
                    {
                        return;
                    }
                    CarNumberResult re = Json.ToObject<CarNumberResult>(ret);
                    if (re.code == 0)
                    {
                        // The whole parsed reply is logged at Debug level, with dates formatted as
                        // yyyy-MM-dd HH:mm:ss.
                        LogHelper.Debug("车辆信息接口返回：" + Json.ToJson(re, "yyyy-MM-dd HH:mm:ss"), new object[] { });
                        // A null data block skips saving without any log, and the finally still
                        // clears the flag; a null list inside data throws at Any and leads to a
                        // token refresh.
                        if (re.data != null)
                        {
                            if (!re.data.list.Any())
                            {
                                LogHelper.Trace("下载车辆信息完成");
                                return;
                            }
                            // Vehicles are saved newest first: records with updateTime 10:05,
                            // 09:00 and 11:30 reach SaveCarInfo as 11:30, 10:05 and 09:00, one
                            // call each.
                            foreach (CarNumberModel car in re.data.list.OrderByDescending(a => a.updateTime))
                            {
                                dgq.SaveCarInfo(car);
                            }
                            carNumberDownloadBusy = false;
                        }

                    }
                    else
                    {
                        RefreshTokenV1();
                        errorLogger.Trace("下载客户车辆档案错误：" + re.msg);
                    }
                }
                catch (Exception ex)
                {
                    RefreshTokenV1();
                    errorLogger.Trace("下载客户车辆档案错误：" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(@"下载车辆档案线程出错：" + ex.ToString());
            }
            finally
            {
                carNumberDownloadBusy = false;
            }
        }

        /// <summary>
        /// 开始下载客户的车辆档案
        /// </summary>
        [ExecutionPoint]
        private void ThreadDownLoadCarNumber()
        {
            try
            {
                if (carNumberDownloadBusy)
                {
                    return;
                }
                // The try guards only thread creation; the worker catches its own errors.
                Thread t = new Thread(startDownLoadCarNumber); t.IsBackground = true; t.Start();
            }
            catch (Exception ex)
            {
                LogHelper.Error(@"DownloadData线程出错：" + ex.ToString());
            }
        }

        [ExecutionPoint]
        private void StartDownLoadPic(car_planEntity carNumber)
        {
        
            try
            {
                // car_serial is compared with the plan id's ToString form, so id 42 matches
                // car_serial "42".
                var carEntity=weight_informationBLL.Instance.Get(w => w.car_serial == carNumber.id.ToString());
                if (carEntity!=null)
                {
                    // When a weighing record is found, the photo download gets that record's
                    // serial_number together with the plan id.
                    downloadPic(carEntity.serial_number,carNumber.id);
                }
                else
                {
                    car_planBLL.Instance.Execute(@"UPDATE car_plan SET Field1='{0}' WHERE id='{1}'", carNumber.id);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the plan serialized and are not rethrown, so the caller
                // continues.
                LogHelper.Error(@"下载照片出错，{0}", Json.ToJson(carNumber, "yyyy-MM-dd HH:mm:ss"), ex);
            }
        }

        /// <summary>
        /// 下载客户的买家信息，如果客户的该买家不存在，则新增
        /// </summary>
        [ExecutionPoint]
        private void startCustGoodsInfoCustom()
        {
            try
            {
                // custGoodsInfoBusy guards against overlap together with the check in
                // StartDownLoadCustGoodsInfo; like carNumberDownloadBusy, it is set only after the thread starts.
                custGoodsInfoBusy = true;

                try
                {
                    if (Weighing.Comm.Extensions.IsEmpty(Token))
                    {
                        RefreshTokenV1();
                    }
                    // The price request sends only deptId, with no joinId.
                    string url = string.Format(@"{0}/{1}", platformUrl.TrimEnd('/'), API.BasicData.consigner_price);


                    Dictionary<string, object> datas = new Dictionary<string, object>();
                    datas["deptId"] = platformStationId;
                    string ret = Post(url, Token, datas, false);

                    if (string.IsNullOrEmpty(ret))
                    {
                        return;
                    }
                    ConsignerPriceResult re = Newtonsoft.Json.JsonConvert.DeserializeObject<ConsignerPriceResult>(ret);
                    

                    if (re.code == 0)
                    {

                        // An empty list returns; a null data or null list throws and goes to the
                        // inner catch, which refreshes the token.
                        if (!re.data.list.Any())
                        {
                            errorLogger.Trace("下载客户插入的买家信息完成");
                            return;
                        }

                        foreach (var item in re.data.list)
                        {
                            // A price row is identified by consigner, variety and effectTime
                            // together. The same consigner and variety with two different
                            // effectTimes give two separate rows, while a repeat of all three only
                            // updates the existing row.
                            CustGoodsInfoEntity entity = CustGoodsInfoBLL.Instance.Get(w => w.Field1 == item.consignerId && w.Field3 == item.varietyId && w.Field9 == item.effectTime);

                            if (entity != null)
                            {
                                entity.Field7 = item.price;
                                // For an existing row only the price changes; names, credit and
                                // the delete flag stay as stored.
                                CustGoodsInfoBLL.Instance.Save(entity, entity.ID);
                            }
                            else
                            {
                                // A missing consigner or variety does not block the insert; the
                                // matching name then stays an empty string.
                                var consigner = customerBll.Get(w => w.Field1 == item.consignerId);

                                // varietyId is converted with ToInt32 so that it can be compared
                                // with the integer ID column.
                                var varietybrand = varietyBll.Get(w => w.ID == item.varietyId.ToInt32());

                                string consignerName = string.Empty;
                                string varietyName = string.Empty;
                                decimal consignerCredit = default;
                                if (consigner != null)
                                {
                                    consignerName = consigner.Field2;
                                }
                                if (varietybrand != null)
                                {
                                    varietyName = varietybrand.Field2;
                                    // consignerCredit comes from the variety row's Field4; when no
                                    // variety row is found it stays at its default, so Field8 is
                                    // stored as "0".
                                    consignerCredit = varietybrand.Field4.ToDecimal();

                                }
                                entity = new CustGoodsInfoEntity();
                                entity.Field1 = item.consignerId; entity.Field2 = consignerName; entity.Field3 = item.varietyId;entity.Field4 = varietyName;
                                entity.Field5 = PresetType.GoodsInfo.ToString(); entity.Field6 = string.Empty;
                                entity.Field7 = item.price;     //价格
                                entity.Field8 = consignerCredit.ToString();
                                entity.Field9 = item.effectTime;   // 有效期
                                entity.Field10 = "0";                  //是否删除
                                entity.Field11 = "管理员";          //创建人
                                // The creation time is the local clock at download time, formatted
                                // to the second.
                                entity.Field12 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                
                                CustGoodsInfoBLL.Instance.Save(entity);
                            }
                         
                        }

                        custGoodsInfoBusy = false;
                    }
                    else
                    {
                        RefreshTokenV1();
                        errorLogger.Trace("下载客户插入的商品信息数据错误：" + re.msg);
                    }
                }
                catch (Exception ex)
                {
                    RefreshTokenV1();
                    errorLogger.Trace($@"下载客户插入的商品信息数据错误：{ex.Message}");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(@"down商品信息线程出错：" + ex.ToString());
            }
            finally
            {
                custGoodsInfoBusy = false;
            }
        }

        /// <summary>
        /// 拉取合约价格
        /// </summary>
        [ExecutionPoint]
        private void StartDownLoadCustGoodsInfo()
        {
            try
            {
                if (custGoodsInfoBusy)
                {
                    return;
                }
                // The try guards only thread creation; the worker catches its own errors and
                // clears custGoodsInfoBusy in its finally.
                Thread t = new Thread(startCustGoodsInfoCustom); t.IsBackground = true; t.Start();
            }
            catch (Exception ex)
            {

                LogHelper.Error(@"下载买家信息线程出错：" + ex.ToString());
            }
        }
    }
}
