/*
 * Keeps a weighing station in step with a cloud platform. DownLoadOtherData is the inbound path:
 * it reads a starting time, fetches every base-data and display table changed since then, converts
 * each list to a local entity type and hands it to that table's business class, and finally stores
 * the download start time in AppConfig. The other methods are outbound or local: they push
 * order-used state, car-plan callbacks, real-time weight events, print images and alarm records,
 * and build a payment ticket from local package, assignment and product rows. Most of them read
 * shared settings through ConfigData, AppParamData and apiPath, and many log and swallow their own
 * errors.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Net.Http;
using System.Runtime.Caching;
using System.Threading;
using HslCommunication.ModBus;
using Newtonsoft.Json;
using NLog;
using SqlSugar;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    public partial class DownloadData : SyraLixBase
    {
        /// <summary>
        /// 更新时间 "DownLoadOtherData"
        /// </summary>
        [SQLName("更新的基础数据")]
        private void DownLoadOtherData(string LastDate, bool isAgain)
        {
            try
            {
                isAgain = false;
                // The time is taken before anything is fetched, and this value (not the end time)
                // is what gets saved. Rows changed on the cloud while the download runs are
                // therefore newer than the saved time and come down again on the next run.
                var downloadStart = DateTime.Now;
                // Called ahead of every Get call below, so whatever it prepares is in place before
                // the first fetch.
                UpdateDownLoadAPI();
                string paramDate = LastDate;
                DateTime curDate;
                // A blank or unparseable LastDate (for example "abc") falls back to
                // ToolUtils.constDateTime, so the fetches start from that fixed time instead of
                // failing.
                if (string.IsNullOrWhiteSpace(paramDate) || !DateTime.TryParse(paramDate, out curDate))
                    curDate = ToolUtils.constDateTime;
                // In a .NET custom format string, '/' and ':' stand for the current culture's date
                // and time separators rather than literal characters, so the text sent to each Get
                // call follows the culture this process runs under.
                var dateBagin = curDate.ToString("yyyy/MM/dd HH:mm:ss");
                #region 下载基础数据
                // Every list is fetched before any table is written. If a fetch throws, control
                // goes straight to the catch and the local database has not been touched yet.
                var categoryList = GetCategory(dateBagin);
                var authorityList = GetAuthority(dateBagin);
                var customerList = GetCustomer(dateBagin);
                var customerUseTicketList = GetCustomerUseTicket(dateBagin);
                var consigneeList = GetConsignee(dateBagin);
                var goodsList = GetGoodsContent(dateBagin);
                var specList = GetSpec(dateBagin);
                var printModelList = GetPrintModel(dateBagin);
                var printModelGoodsList = GetPrintModelGoods(dateBagin);
                var printModelCustomerList = GetPrintModelCustomer(dateBagin);
                var printModelConsigneeList = GetPrintModelConsignee(dateBagin);
                var printModelImageList = GetPrintModelImage(dateBagin);
                var printModelAreaList = GetPrintModelArea(dateBagin);
                var printModelAreaFieldList = GetPrintModelAreaField(dateBagin);
                var printModelAreaDataList = GetPrintModelAreaData(dateBagin);
                var pmHeadFootConfigList = GetPmHeadFootConfig(dateBagin);
                var textToSpeechTemplateList = GetTextToSpeechTemplate(dateBagin);
                var printModelIfTableList = GetPrintModelIfTable(dateBagin);
                var printModelIFFieldList = GetPrintModelIfField(dateBagin);
                var IfFieldMergeDetailList = GetIfFieldMergeDetail(dateBagin);
                var backgroundDisplayModelList = GetBackgroundDisplayModel(dateBagin);
                var backgroundDisplayRegionList = GetBackgroundDisplayRegion(dateBagin);
                var backgroundDisplayRegionTextList = GetBackgroundDisplayRegionText(dateBagin);
                var modelAdvertisingList = GetModelAdvertising(dateBagin);
                var packageSpecList = GetPackageSpec(dateBagin);
                var deviceTypeList = GetDeviceType(dateBagin);
                var measuringToolList = GetMeasuringTool(dateBagin);
                var weighingScaleList = GetWeighingScale(dateBagin);
                var storeList = GetStore(dateBagin);
                var printFileList = GetPrintFile(dateBagin);
                var textBroadcastList = GetTextBroadcast(dateBagin);
                var pmAreaFileList = GetPmAreaFile(dateBagin);
                var pmAreaFileDataList = GetPmAreaFileData(dateBagin);
                var displayModelAreasList = GetDisplayModelAreas(dateBagin);
                var pushStatusModelList = GetPushStatusModel(dateBagin);
                var advertisingRelationList = GetAdvertisingRelation(dateBagin);
                var alarmRecordConfigList = GetAlarmRecordConfig(dateBagin);
                var alarmRecordConfigSecurityList = GetAlarmRecordConfigSecurity(dateBagin);
                var customerConsigneeGoodsList = GetCustomerConsigneeGoods(dateBagin);
                #endregion

                #region 更新基础数据
                // These counts are written to the log only; they do not decide which tables are
                // updated below.
                LogHelper.Info($"下载的基础数据：客户：{customerList.Count} 收货人：{consigneeList.Count} 物品：{goodsList.Count}");
                LogHelper.Info($"下载的打印数据：直接打印模板：{printModelList.Count} 纸箱：{specList.Count} 客户使用小票：{customerUseTicketList.Count}");
                LogHelper.Info($"下载的HTML小票：{printFileList.Count}");
                LogHelper.Info($"走表单【标签编辑器】制作的模板数据：{printModelIfTableList.Count}");
                LogHelper.Info($"语音播报模板：{textToSpeechTemplateList.Count} 文字播报模板数据：{textBroadcastList.Count}");
                LogHelper.Info($"系统首尾配置数据：{pmHeadFootConfigList.Count}");
                LogHelper.Info($"下载的大屏数据：屏播放主模板：{displayModelAreasList.Count} 广告图片数据：{printModelImageList.Count}");
                LogHelper.Info($"下载的大屏数据：实时称重数据：{pushStatusModelList.Count} 2主动广告文字等数据：{backgroundDisplayRegionTextList.Count}");
                LogHelper.Info($"下载的大屏数据：背景图模板布局：{backgroundDisplayModelList.Count}");

                // Each section from here on runs only when its list is non-null and non-empty, so
                // a table with nothing new since the start time is left as it is. The sections run
                // one after another in this fixed order, and none of them depends on a value
                // produced by another.
                if (customerList != null && customerList.Count > 0)
                {
                    List<customer> customerDataList = customerList.ConvertListType<customer>();
                    // Duplicate customer_no values are reduced to one entry: grouping keeps the
                    // first row of each group. If two downloaded rows share customer_no "C1", only
                    // the one that came first reaches CustomerUpdate.
                    Dictionary<string, customer> customerDict = (from a in customerDataList
                                                                   group a by a.customer_no into t
                                                                   select t).ToDictionary(p => p.Key, p => p.First());
                    // Customer-use-ticket rows are applied only through this call. When the
                    // customer list is empty, the ticket list is ignored even if it has rows.
                    List<customer> customerUtiList = customerUseTicketList.ConvertListType<customer>();
                    new customerBLL().CustomerUpdate(customerDict, customerUtiList);
                }

                if (authorityList != null && authorityList.Count > 0)
                {
                    List<authority> data = authorityList.ConvertListType<authority>();
                    new authorityBLL().Update(data);
                }

                if (categoryList != null && categoryList.Count > 0)
                {
                    List<category> dataList = categoryList.ConvertListType<category>();
                    new categoryBLL().CategoryUpdate(dataList);
                }

                if (consigneeList != null && consigneeList.Count > 0)
                {
                    List<consignee> consigneeDataList = consigneeList.ConvertListType<consignee>();
                    new consigneeBLL().ConsigneeUpdate(consigneeDataList);
                }

                if (goodsList != null && goodsList.Count > 0)
                {
                    List<goods> goodsListData = goodsList.ConvertListType<goods>();
                    new goodsBLL().GoodsUpdate(goodsListData);
                }

                if (specList != null && specList.Count > 0)
                {
                    List<spec> specListData = specList.ConvertListType<spec>();
                    new specBLL().UpdateSpec(specListData);
                }

                if (printModelList != null && printModelList.Count > 0)
                {
                    List<printModel> printModelListData = printModelList.ConvertListType<printModel>();
                    new printModelBLL().PrintModelUpdate(printModelListData);
                }

                if (printModelGoodsList != null && printModelGoodsList.Count > 0)
                {
                    List<printModelGoods> printModelGoodsListData = printModelGoodsList.ConvertListType<printModelGoods>();
                    new printModelGoodsBLL().InsertList(printModelGoodsListData);
                }

                if (printModelCustomerList != null && printModelCustomerList.Count > 0)
                {
                    List<printModelCustomer> printModelCustomerListData = printModelCustomerList.ConvertListType<printModelCustomer>();
                    new printModelCustomerBLL().InsertList(printModelCustomerListData);
                }

                if (printModelConsigneeList != null && printModelConsigneeList.Count > 0)
                {
                    List<printModelConsignee> printModelConsigneeListData = printModelConsigneeList.ConvertListType<printModelConsignee>();
                    new printModelConsigneeBLL().InsertList(printModelConsigneeListData);
                }

                if (printModelImageList != null && printModelImageList.Count > 0)
                {
                    List<printModelImage> printModelImageListData = printModelImageList.ConvertListType<printModelImage>();
                    new printModelImageBLL().InsertListForCloud(printModelImageListData);
                }

                if (printModelAreaList != null && printModelAreaList.Count > 0)
                {
                    List<printModelArea> printModelAreaListData = printModelAreaList.ConvertListType<printModelArea>();
                    new printModelAreaBLL().InsertList(printModelAreaListData);
                }

                if (printModelAreaFieldList != null && printModelAreaFieldList.Count > 0)
                {
                    List<printModelAreaField> printModelAreaFieldListData = printModelAreaFieldList.ConvertListType<printModelAreaField>();
                    new printModelAreaFieldBLL().InsertList(printModelAreaFieldListData);
                }

                if (printModelAreaDataList != null && printModelAreaDataList.Count > 0)
                {
                    List<printModelAreaData> printModelAreaDataListData = printModelAreaDataList.ConvertListType<printModelAreaData>();
                    new printModelAreaDataBLL().InsertList(printModelAreaDataListData);
                }

                if (pmHeadFootConfigList != null && pmHeadFootConfigList.Count > 0)
                {
                    List<pmHeadFootConfig> pmHeadFootConfigListData = pmHeadFootConfigList.ConvertListType<pmHeadFootConfig>();
                    new pmHeadFootConfigBLL().PmHeadFootConfigUpData(pmHeadFootConfigListData);
                }

                if (textToSpeechTemplateList != null && textToSpeechTemplateList.Count > 0)
                {
                    List<TextToSpeechTemplate> textToSpeechTemplateListData = textToSpeechTemplateList.ConvertListType<TextToSpeechTemplate>();
                    new TextToSpeechTemplateBLL().TextToSpeechTemplateUpData(textToSpeechTemplateListData);
                }

                if (printModelIfTableList != null && printModelIfTableList.Count > 0)
                {
                    List<printModelIfTable> printModelIfTableListData = printModelIfTableList.ConvertListType<printModelIfTable>();
                    new printModelIfTableBLL().PrintModelIfTableUpData(printModelIfTableListData);
                }

                if (printModelIFFieldList != null && printModelIFFieldList.Count > 0)
                {
                    List<printModelIfField> printModelIFFieldListData = printModelIFFieldList.ConvertListType<printModelIfField>();
                    new printModelIfFieldBLL().PrintModelIfFieldUpData(printModelIFFieldListData);
                }

                if (IfFieldMergeDetailList != null && IfFieldMergeDetailList.Count > 0)
                {
                    List<IfFieldMergeDetail> IfFieldMergeDetailListData = IfFieldMergeDetailList.ConvertListType<IfFieldMergeDetail>();
                    new IfFieldMergeDetailBLL().IfFieldMergeDetailUpData(IfFieldMergeDetailListData);
                }

                if (backgroundDisplayModelList != null && backgroundDisplayModelList.Count > 0)
                {
                    List<backgroundDisplayModel> backgroundDisplayModelListData = backgroundDisplayModelList.ConvertListType<backgroundDisplayModel>();
                    new backgroundDisplayModelBLL().InsertList(backgroundDisplayModelListData);
                }

                if (backgroundDisplayRegionList != null && backgroundDisplayRegionList.Count > 0)
                {
                    List<backgroundDisplayRegion> backgroundDisplayRegionListData = backgroundDisplayRegionList.ConvertListType<backgroundDisplayRegion>();
                    new backgroundDisplayRegionBLL().InsertList(backgroundDisplayRegionListData);
                }

                if (backgroundDisplayRegionTextList != null && backgroundDisplayRegionTextList.Count > 0)
                {
                    List<backgroundDisplayRegionText> backgroundDisplayRegionTextListData = backgroundDisplayRegionTextList.ConvertListType<backgroundDisplayRegionText>();
                    new backgroundDisplayRegionTextBLL().InsertList(backgroundDisplayRegionTextListData);
                }

                if (modelAdvertisingList != null && modelAdvertisingList.Count > 0)
                {
                    List<modelAdvertising> modelAdvertisingListData = modelAdvertisingList.ConvertListType<modelAdvertising>();
                    new modelAdvertisingBLL().InsertList(modelAdvertisingListData);
                }

                if (packageSpecList != null && packageSpecList.Count > 0)
                {
                    List<packageSpec> packageSpecListData = packageSpecList.ConvertListType<packageSpec>();
                    new packageSpecBLL().UpdateSpec(packageSpecListData);
                }
                if (deviceTypeList != null && deviceTypeList.Count > 0)
                {
                    List<deviceType> deviceTypeListData = deviceTypeList.ConvertListType<deviceType>();
                    new deviceTypeBLL().Update(deviceTypeListData);
                }
                if (measuringToolList != null && measuringToolList.Count > 0)
                {
                    List<measuringTool> measuringToolListData = measuringToolList.ConvertListType<measuringTool>();
                    new measuringToolBLL().Update(measuringToolListData);
                }
                if (weighingScaleList != null && weighingScaleList.Count > 0)
                {
                    List<weighingScale> weighingScaleListData = weighingScaleList.ConvertListType<weighingScale>();
                    new weighingScaleBLL().Update(weighingScaleListData);
                }

                if (storeList != null && storeList.Count > 0)
                {
                    List<store> storeListData = storeList.ConvertListType<store>();
                    new storeBLL().Insert(storeListData);
                }

                if (printFileList != null && printFileList.Count > 0)
                {
                    List<PrintFile> printFileListData = printFileList.ConvertListType<PrintFile>();
                    new PrintFileBLL().PrintFileUpData(printFileListData);
                }

                if (textBroadcastList != null && textBroadcastList.Count > 0)
                {
                    List<TextBroadcast> textBroadcastListData = textBroadcastList.ConvertListType<TextBroadcast>();
                    new TextBroadcastBLL().TextBroadcastListUpData(textBroadcastListData);
                }

                if (pmAreaFileList != null && pmAreaFileList.Count > 0)
                {
                    List<pmAreaFile> pmAreaFileListData = pmAreaFileList.ConvertListType<pmAreaFile>();
                    new pmAreaFileBLL().PmAreaFileUpDataNew(pmAreaFileListData);
                }
                if (pmAreaFileDataList != null && pmAreaFileDataList.Count > 0)
                {
                    List<pmAreaFileData> pmAreaFileDataListData = pmAreaFileDataList.ConvertListType<pmAreaFileData>();
                    new pmAreaFileDataBLL().PmAreaFileDataUpData(pmAreaFileDataListData);
                }
                if (displayModelAreasList != null && displayModelAreasList.Count > 0)
                {
                    List<displayModelAreas> displayModelAreasListData = displayModelAreasList.ConvertListType<displayModelAreas>();
                    new displayModelAreasBLL().InsertUpdateMailModelList(displayModelAreasListData);
                }
                if (advertisingRelationList != null && advertisingRelationList.Count > 0)
                {
                    List<advertisingRelation> advertisingRelationListData = advertisingRelationList.ConvertListType<advertisingRelation>();
                    new advertisingRelationBLL().Update(advertisingRelationListData);
                }
                if (pushStatusModelList != null && pushStatusModelList.Count > 0)
                {
                    List<pushStatusModel> pushStatusModelListData = pushStatusModelList.ConvertListType<pushStatusModel>();
                    new pushStatusModelBLL().InsertList(pushStatusModelListData);
                }

                // Each alarm config is written first, and then its security rows are brought in
                // line with it. All of this is done one item at a time, in download order.
                if (alarmRecordConfigList != null && alarmRecordConfigList.Count > 0)
                {
                    List<alarmRecordConfig> alarmRecordConfigListData = alarmRecordConfigList.ConvertListType<alarmRecordConfig>();

                    {
                        //  白名单更新模式
                        foreach (var item in alarmRecordConfigListData)
                        {
                            alarmRecordConfigBLL.UpSert(item, x => new { x.last_update_time });

                            // This existence check matches on both config_id and rule_type. The
                            // update in the next branch filters on config_id alone, so it touches
                            // every security row of this config, whatever its rule_type.
                            var exist = alarmRecordConfigSecurity.CreateHandle().Exist(a => a.config_id == item.id && a.rule_type == item.rule_type);
                            if (exist)
                            {
                                alarmRecordConfigSecurity.CreateHandle().UpdateColumns(a => new { a.last_update_time, a.is_enable_AR, a.is_enable_sensor, a.is_enable_person_stay, a.is_enable_person_leave, a.is_enable_disable, a.is_enable_enable }, a => a.config_id == item.id, "");
                            }
                            else
                            {
                                // A new security row gets a fresh GUID id and the local creation
                                // time. Its type, rule and enable flags are copied from the
                                // config. last_update_time is also copied, so the comparisons in
                                // the cleanup below line up with the config's own time.
                                var added = new alarmRecordConfigSecurity
                                {
                                    id = Guid.NewGuid().ToString(),
                                    type_id = item.type_id,
                                    rule_type = item.rule_type,
                                    is_enable_AR = item.is_enable_AR,
                                    is_enable_sensor = item.is_enable_sensor,
                                    is_enable_person_stay = item.is_enable_person_stay,
                                    is_enable_person_leave = item.is_enable_person_leave,
                                    is_enable_disable = item.is_enable_disable,
                                    is_enable_enable = item.is_enable_enable,
                                    create_time = System.DateTime.Now,
                                    config_id = item.id,
                                    last_update_time = item.last_update_time,
                                };
                                alarmRecordConfigSecurity.CreateHandle().InsertOrUpdate(added);
                            }

                            {
                                // Cleanup runs only when no security row of this config is newer
                                // than the config itself. It then deletes the rows that are
                                // strictly older and keeps the ones with an equal time. Example:
                                // with config time T, rows at T-1 and T leave only the T row. If
                                // any row is at T+1, nothing is deleted.
                                var exist3 = alarmRecordConfigSecurity.CreateHandle().Exist(a => a.last_update_time > item.last_update_time && a.config_id == item.id);
                                if (!exist3)
                                {
                                    alarmRecordConfigSecurity.CreateHandle().Delete(a => a.config_id == item.id && a.last_update_time < item.last_update_time);
                                }
                            }

                        }
                    }
                }


                if (customerConsigneeGoodsList != null && customerConsigneeGoodsList.Count > 0)
                {
                    List<customerConsigneeGoodsModel> customerConsigneeGoodsListData = customerConsigneeGoodsList.ConvertListType<customerConsigneeGoodsModel>();
                    BLLFactory<customerConsigneeGoods>.Instance.UpdateListNew(customerConsigneeGoodsListData);
                }
                #endregion

                #region 更新时间
                // The config file is read again just before saving and only ApiDownLoadTime is
                // changed, so its other settings are written back as read. This point is reached
                // only when every fetch and update above finished without throwing. After a
                // failure, ApiDownLoadTime keeps its old value.
                AppConfig config = ConfigData.GetObjData<AppConfig>(ConfigFileName.AppConfig);
                config.ApiDownLoadTime = downloadStart.ToString(CSTR.loc_long_date_format);
                ConfigData.save_appConfig(config);
                #endregion
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown, so the caller still sees it. A bare
                // throw keeps the original stack trace.
                LogHelper.Error("从接口下载的基础数据进行更新操作失败：" + ex.Message, ex);
                throw;
            }
        }

        //上传车号订单被使用状态
        public void UploadOrderUsed()
        {
            try
            {
                // When there is no AppConfig, or PlatformIDs is blank, nothing is read or sent.
                var existPlatformIDs = ConfigData.GetObjData<AppConfig>(ConfigFileName.AppConfig)?.PlatformIDs;
                if (string.IsNullOrWhiteSpace(existPlatformIDs))
                    return;

                // The query picks orders whose modifyTime is later than uploadUsedTime and whose
                // id is not blank. The leading 1 == 1 is always true and does not narrow the
                // query. Only the listed fields are projected into the JSON.
                var usedDatas = new ordersBLL().QueryList(e => 1 == 1 && e.modifyTime > e.uploadUsedTime && !string.IsNullOrWhiteSpace(e.id), o => o.modifyTime, false).Select(e => new
                {
                    id = e.id,
                    platformID = e.platformID,
                    vehicleState = e.vehicleState,
                    unloadingWeight = e.unloadingWeight,
                    addWeight = e.addWeight,
                    addTimes = e.addTimes,
                    confRetQty = e.confRetQty,
                    dailyQty = e.dailyQty,
                    vehicleNo = e.vehicleNo
                });
                var json = JsonConvert.SerializeObject(usedDatas);
                // The body is the PlatformIDs text, one space, then the JSON array. For example,
                // "P1" with one order gives "P1 [{\"id\":...}]".
                var payload = existPlatformIDs + " " + json;
                var returnStr = PostOrderUsed(payload);
                LogHelper.Info($"{payload},{returnStr}");
                // HttpHelper.Post answers a failed post with the error text instead of JSON; parsing
                // it throws to the catch below, so the used time is set only after a post that succeeded.
                JsonConvert.DeserializeObject(returnStr);
                new ordersBLL().UpdateUseTime();
            }
            catch (Exception e)
            {

                // The error is logged and swallowed. When this happens, UpdateUseTime has not run,
                // so the same orders still match the query above and are sent again on the next
                // call.
                LogHelper.Error(e);
                return;
            }
        }

        //订单使用状态改成已使用
        public void OrderUsed(string id)
        {
            try
            {
                // Only the bare id is posted, with no PlatformIDs prefix. Errors are logged and
                // not rethrown.
                var returnStr = PostOrderUsed(id);
                LogHelper.Info($"{id},{returnStr}");
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// 车辆计划下载到本地
        /// </summary>
        public void CarPlanDownLoadTest()
        {
            // Nothing is loaded or written while HaveLimitDatas returns true.
            if (HaveLimitDatas()) return;
            var loadedList = this.LoadCarPlanFromCloud();
            dbWriteToTable(loadedList);
        }

        /// <summary>
        /// 车辆计划下载回调【同时执行】
        /// </summary>
        [SQLName("置入订单花名册")]
        public void CarPlanCallback(string planId)
        {
            try
            {
                // Any exception is logged twice, once as an info message and once with the full
                // exception, and is not passed to the caller.
                CarPlanCallbackFromAPI(planId);
                return;
            }
            catch (Exception ex)
            {

                LogHelper.Info($"获取云平台数据失败：{ex.Message}");
                LogHelper.Error(ex);

            }
        }

        /// <summary>
        /// 车辆计划已使用量回调
        /// </summary>
        [SQLName("车辆计划已使用量回调")]
        public void CarPlanUsed(string id, int used_qty)
        {
            try
            {
                // The returned text is logged as it comes. Exceptions are logged the same way as
                // in CarPlanCallback and are then dropped.
                var returnStr = UploadCarPlanUsedFromAPI(id, used_qty);
                LogHelper.Info(returnStr);
            }
            catch (Exception ex)
            {
                LogHelper.Info($"获取云平台数据失败：{ex.Message}");
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 下载小票信息
        /// </summary>
        /// <returns></returns>
        public PaymentPrintModel PaymentPrintDownLoad()
        {
            try
            {
                PaymentPrintModel model = new PaymentPrintModel();
                var prefix = AppParamData.ksPrefix;
                // Single quotes are doubled before the prefix is placed inside the SQL string
                // literals below. For example, A'B becomes A''B.
                var sqlPrefix = prefix?.Replace("'", "''");
                // Only the newest package for this prefix with stepStatus 6 is used. If there is
                // none, the check below returns null.
                var packageData = new packageBLL().QueryListByClauseToSQL($"select * from package where ksNumber='{sqlPrefix}' and stepStatus=6 order by createTime desc limit 1").FirstOrDefault();
                var assignmentData = new assignmentBLL().QueryListByClauseToSQL($"select * from assignment where ksNumber='{sqlPrefix}'").FirstOrDefault();

                //判断是否签收完成
                if (packageData == null || assignmentData == null || string.IsNullOrWhiteSpace(assignmentData.assignId) || string.IsNullOrWhiteSpace(assignmentData.relationId))
                    return null;

                DateTime startTime, endTime;
                // The time window depends on assignType. For type 1 it runs from one day before
                // the assignment was created up to the package time. For any other type it runs
                // from the package time to one day before the assignment time.
                if (assignmentData.assignType == 1)
                {
                    startTime = ((DateTime)assignmentData.createTime).AddDays(-1);
                    endTime = packageData.createTime;
                }
                else
                {
                    startTime = packageData.createTime;
                    endTime = ((DateTime)assignmentData.createTime).AddDays(-1);
                }

                var btnPrint = "";
                // startTime and endTime are put into the SQL through the default
                // DateTime.ToString, so their text follows the current culture. Rows with
                // typeStatus 3, 4 or 6 come back newest first.
                var procSQL = $"select * from product_data where prefix='{sqlPrefix}' and createTime>='{startTime}' and createTime<='{endTime}' and typeStatus in (3, 4,6) order by createTime desc ";
                var recordBLL = new productRecordBLL();
                var productDataList = recordBLL.QueryListByClauseToSQL(procSQL);
                // At least two product records are needed, because the ticket takes the newest and
                // the oldest as separate parties.
                if (productDataList.Count < 2)
                    return null;

                // Because the rows are ordered by createTime descending, first is the newest
                // record in the window and end is the oldest.
                var first = productDataList[0];
                var end = productDataList[productDataList.Count - 1];

                // kind is 3 when the oldest record has typeStatus 3, and 2 otherwise. The same
                // kind also chooses the print path below.
                var kind = 2;
                if (end.typeStatus == 3)
                    kind = 3;

                // With assignType 1, customer details come from the newest record and stock
                // figures from the oldest. With assignType 2 it is the other way round. With any
                // other value, both come from the oldest record. The "买家：" label is used only for
                // type 2; every other type gets "卖家：".
                var customerInfo = assignmentData.assignType == 1 ? first : end;
                var stockInfo = assignmentData.assignType == 2 ? first : end;
                var btnBuy = assignmentData.assignType == 2 ? "买家：" : "卖家：";
                var marketID = SettingsHelper.GetMarketId();
                btnPrint = GetPrintPath(marketID, kind, prefix);

                var goodBLL = new goodsBLL();
                var goodsData = goodBLL.QueryEntity(goodBLL.Query(assignmentData.goodsId));
                var uintType = goodsData?.packageUnit ?? "件";
                var kg = goodsData?.allUnit ?? "公斤";
                // The commission digits are placed after "0." to form a rate. For example,
                // commission 3 gives "0.3", and an amount of 200 then gives a fee of 60.
                // Commission 15 gives "0.15".
                var fy = $"0.{assignmentData.commission}";

                float fee = stockInfo.amount * (float.Parse(fy));
                model.PaymentKind = kind;
                model.VehicleNo = stockInfo.truckNo;
                model.PaymentSerial = stockInfo.prefix;
                model.PaymentDate = stockInfo.createTime;
                model.VAmount = stockInfo.amount;
                model.Luogg = stockInfo.addWei;
                // The ratio is written as "1:" plus multiple with three decimals. For example, a
                // multiple of 1.25 gives "1:1.250".
                model.Jzbilie = $"1:{stockInfo.multiple.ToString("0.000")}";
                model.Hsl = stockInfo.contenWeight;
                model.ChangShen = stockInfo.fillWeight;
                model.CarTare = stockInfo.soilwWeight;
                model.VTare = stockInfo.packageWeight;
                model.LuoNum = stockInfo.numberBag;
                model.CompanyName = customerInfo.acceptName;
                model.PerName = customerInfo.acceptPeople;
                model.GoodsName = customerInfo.goodsName;
                model.Price = stockInfo.unitPrice;
                model.UintType = uintType;
                model.Buyer = btnBuy;
                model.Fee = fee;
                model.Fy = fy;
                model.Newm = null;
                model.Kg = kg;

                // The package row is deleted only after the model is fully built. A later call
                // then takes the next-newest stepStatus 6 package, or returns null. Every early
                // return and every exception leaves the package in place.
                new packageBLL().DeleteEntity(packageData.packageId);
                return model;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad commission value or a null createTime cast, comes
                // back to the caller as null after being logged.
                LogHelper.Info($"下载小票信息失败：" + ex.Message);
                LogHelper.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 重量信息 上传
        /// </summary>
        /// <param name="weight">重量</param>
        /// <returns></returns>
        public void CurrentWeighingThread(float weight)
        {
            // The weight push runs first, on the calling thread. client_weighing rethrows its
            // errors, so if the push fails the background step is never queued. The empty catch
            // then drops the error without logging it.
            try
            {
                //1. 获取当前重量,并推送
                client_weighing(weight);

                // WeightInfoThread runs before WeighingInfoThread on the background callback. An
                // exception from either one ends the callback quietly.
                this.ThreadPool((s, e) =>
                {
                    try
                    {
                        //2. 获取客户信息，并推送到相关的客户端
                        this.WeightInfoThread();

                        //3. 获取当前物品和收货人信息
                        this.WeighingInfoThread();
                    }
                    catch (Exception ex)
                    {
                    }
                });
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 重量信息 上传
        /// </summary>
        /// <param name="weight">重量</param>
        /// <returns></returns>
        private void client_weighing(float weight)
        {
            try
            {
                // The event name "client_realTimeWeight" and a JSON body holding LoadCapacity and
                // marketId are wrapped by eventNameHelper into a single message string, which
                // EventHub.Post sends.
                string message = eventNameHelper.GetPostData("client_realTimeWeight", JsonConvert.SerializeObject(new
                {
                    LoadCapacity = weight,
                    marketId = SettingsHelper.GetMarketId()
                }));

                //发布事件
                EventHub.Post(message);
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, which is what stops CurrentWeighingThread from
                // starting its background work.
                LogHelper.Error("重量信息 上传失败：" + ex.Message, ex);
                throw;
            }
        }

        //1. 发送打印状态给取单程序
        public void PrintStatusUpload(string id, bool isPrinted)
        {
            try
            {
                // The request goes to this fixed relative path with an empty body. The reply is
                // expected as JSON for ReturnObject<string>. A reply that cannot be parsed throws,
                // and is only logged.
                var url = $"/api/block/place/statePush";
                var param = "";
                var returnStr = HttpHelper.Post(url, param);
                var model = JsonConvert.DeserializeObject<ReturnObject<string>>(returnStr);
                LogHelper.Info($"返回解密前数据{returnStr},解密后{model?.data}");
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }

        #region 重量信息入库
        //编写图片上传的接口代码
        public void WeightInfoThread()
        {
            // An image is uploaded only when IsUploadPrintImgToSyraLix is on and
            // customerYunPassword is set. Errors from the upload are dropped without logging.
            if (AppParamData.Instance.IsUploadPrintImgToSyraLix)
            {
                try
                {
                    var customerYunPassword = ConfigData.customerYunPassword;
                    if (string.IsNullOrWhiteSpace(customerYunPassword))
                        return;
                    UploadPrintImg();
                }
                catch (Exception e)
                {
                }
            }
        }

        #region PrintHTML的回调方法
        [SQLName("上传打印图片")]
        private void UploadPrintImg()
        {
            // The upload runs inside the callback that GetImageBase64 invokes with the image data.
            // "jpeg" is the format passed to it.
            PrintHTML.GetInstance().GetImageBase64(base64Data =>
            {
                //1. 编写调用后端入库的函数
                var client = new HttpClient();
                // Each request is limited to five seconds. The form carries three fields: the
                // image as base64 text, customerYunPassword as Jym, and the current print prefix
                // as RelaNum.
                client.Timeout = TimeSpan.FromSeconds(5);
                var formData = new MultipartFormDataContent();
                formData.Add(new StringContent(base64Data), "Image");
                formData.Add(new StringContent(ConfigData.customerYunPassword), "Jym");
                formData.Add(new StringContent(orginalPrintData.Instance.currentPrefix), "RelaNum");
                var hostUrl = ConfigData.remoteAccessAdress;
                // Without a remote address, the callback throws before anything is sent.
                if (string.IsNullOrWhiteSpace(hostUrl))
                    throw new Exception("未配置磅单远程接收地址");
                var api = "UploadPackingList";
                // A trailing '/' on the configured host is trimmed, so an address with or without
                // one yields exactly one '/' before UploadPackingList.
                var apiPath = $"{hostUrl.TrimEnd('/')}/{api}";
                // Blocking on .Result holds the callback's thread until the response body has been
                // read.
                var res = client.PostAsync(apiPath, formData).Result;
                var jsonStr = res.Content.ReadAsStringAsync().Result;
                LogHelper.Info($"上传打印返回的参数:{jsonStr}");
            }, "jpeg");
        }
        #endregion

        [SQLName("重量信息入图片入库")]
        public void WeightInfoImageUpload(byte[] file, string id, string fileName)
        {
            // When no cloud upload address is configured, the method returns without reading the
            // config or sending anything.
            var url = apiPath.CloudUploadFile;
            if (string.IsNullOrWhiteSpace(url))
                return;

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // ksKindNumber is read from AppConfig on every call, so a changed setting applies to
            // the next upload without a restart.
            var ksKindNumber = ConfigData.GetObjData<AppConfig>(ConfigFileName.AppConfig).ksKindNumber;

            dic.Add("ksKindNumber", ksKindNumber);
            dic.Add("kind", "5");//传入 5 代表过磅单
            dic.Add("infoId", id);
            dic.Add("bakFileName", fileName);

            // The outcome is reported only through this callback, which logs it. The method itself
            // neither returns nor throws a result.
            HttpHelper.Upload(url, file, fileName, dic, (success, tips) =>
            {
                if (success) LogHelper.Info($"上传成功：{tips}");
                else LogHelper.Info($"上传失败：{tips}");
            });
        }
        #endregion

        #region 报警数据信息上传
        /// <summary>
        /// 报警数据信息上传【同时执行】
        /// </summary>
        [SQLName("报警数据信息上传")]
        public void AlarmRecord()
        {
            try
            {
                // SetApiInfo supplies the address that the alarm batch is posted to.
                var status = apiPath.SetApiInfo();
                // Take runs before the sort. So these are the first ten rows in the order
                // GetListWaitInsertToCloud returns them, sorted newest first, and not the ten
                // newest rows overall. With 25 waiting rows, each call sends at most ten.
                var dataList = new weightInfoWaringBLL().GetListWaitInsertToCloud()
                    .Take(10).OrderByDescending(c => c.startAlarmTime).ToList();
                if (dataList.Count == 0) return;
                var taskList = dataList.ConvertListType<TS_EXP_ILLEGAL_RECORD>()?.ToList();
                // The converted list is passed through GetReportTaskDatasWithB before it is
                // serialized, so any changes that call makes to the items are included in the
                // post.
                GetReportTaskDatasWithB(taskList);
                // The reply is parsed as cloudDownMessage, and its errorContent is logged under
                // the success message. A reply that cannot be parsed throws into the catch.
                var reqModel = JsonConvert.DeserializeObject<cloudDownMessage>(HttpHelper.Post(status, JsonConvert.SerializeObject(taskList)));
                LogHelper.Info("报警数据上传成功：" + reqModel?.errorContent);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                LogHelper.Info("报警数据上传失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Sends one record for a single warning, with empty image paths and a fixed voice tip.
        /// There is no try/catch here, so HTTP or JSON errors reach the caller.
        /// </summary>
        public void UploadEscapingRecord(weight_information_waring item)
        {
            List<TS_EXP_ILLEGAL_RECORD> taskList = new List<TS_EXP_ILLEGAL_RECORD> { };

            // Alarm start and end times are sent as yyyyMMddHHmmss, so a time of 14:05:09 ends in
            // "140509". deviceCode is sent as text.
            taskList.Add(new TS_EXP_ILLEGAL_RECORD
            {
                IMAGE_PATH = "",
                IMAGE_PATH1 = "",
                IMAGE_PATH2 = "",
                START_ALARM_TIME = item.startAlarmTime.ToString("yyyyMMddHHmmss"),
                END_ALARM_TIME = item.endAlarmTime.ToString("yyyyMMddHHmmss"),

                EXP_ILLEGAL_CATEGORY = item.category,
                ILLEGAL_STATUS = item.alarmType,
                DEVICE_CODE = item.deviceCode.ToString(),
                VOICE_TIPS = "检测到作弊行为，请尽快处理。",
            });

            GetReportTaskDatasWithB(taskList);

            // DataCloudApi is joined to the path directly with no separator, so it must end with
            // '/' for the address to be well formed.
            var status = $"{apiPath.DataCloudApi}ExpIllegal/ExpIllegal/insert";

            var reqModel = JsonConvert.DeserializeObject<cloudDownMessage>(HttpHelper.Post(status, JsonConvert.SerializeObject(taskList)));

        }

        /// <summary>
        /// Builds one AlarmFileModel per row that readRelatedPath returns for taskId, keeping the
        /// row order. An empty table gives an empty list.
        /// </summary>
        List<AlarmFileModel> readPicName(string taskId)
        {

            DataTable dataTable = this.readRelatedPath(taskId);

            List<AlarmFileModel> strLists = new List<AlarmFileModel>();

            foreach (DataRow row in dataTable.Rows)
            {

                string fileJson = row["related_file_path"].ToString();

                // related_file_path holds the JSON for the model. dataSource and weight are then
                // taken from their own columns, overriding any values the JSON carried.
                AlarmFileModel imageModel = JsonConvert.DeserializeObject<AlarmFileModel>(fileJson);

                //判断是什么数据源的图片

                imageModel.dataSource = ConvertStrToDecimal(row["data_source"].ToString());

                imageModel.weight = ConvertStrToDecimal(row["weight"].ToString());
                strLists.Add(imageModel);
            }

            return strLists;

        }

        #endregion
    }
}
