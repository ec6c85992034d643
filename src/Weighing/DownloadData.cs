/*
 * Connects the weighing station to a remote cloud API through one lazily created shared instance.
 * Heartbeat and DeviceInfo post status to the base address configured as webDotNetUrl, and four
 * public methods pass weighing and payment calls straight to wesignControl. UploadCarInfoList runs
 * only when a chain of login, activation, storage, authorization and API flags are all set. It
 * pages through car plans with a cursor (beginId, serial_number) and re-posts the returned cars
 * through UploadCarInfo, which then fetches pictures. The downloadPic overloads merge pictures by
 * PicId into the single preset returned by _presetQueue.QueryPreset, and the unique key and access
 * token are cached in fields and persisted to the "System" section of _logFile.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Weighing.Entity;
using Weighing.BLL;
using NLog;
using System.IO;
using System.Windows.Forms;

namespace Weighing
{
    // Weighing.DownloadType is built from dordador.user.cs (the version DownloadData.ExecuteAndOrderSync.cs uses):
    //public enum DownloadType
    //{
    //    CarPlan = 0,//计划单
    //    Weigh = 1,//称重
    //    WithdrowQrcode = 2//提货单
    //}

    [Aop]
    public partial class DownloadData : SyraLixBase
    {
        private Weighing.BLL.PresetInfoBLL presetBll;
        private Weighing.BLL.PresetInfoBLL weighBll;
        private Weighing.BLL.PresetInfoBLL withdrowBll;

        /// <summary>
        /// Static copy of the token that Heartbeat and DeviceInfo actually send. The constructor
        /// fills it from AccessToken, and Heartbeat clears it on a rejected response. Assigning the
        /// AccessToken property does not update this copy.
        /// </summary>
        private static string accessToken;

        /// <summary>
        /// 获取车辆详情
        /// </summary>
        private string _queryCarDetailUrl = "/api/cloud/carinfo";

        /// <summary>
        /// 获取称重详情
        /// </summary>
        private string _queryWeighInfDetailUrl = "/api/cloud/weighinfo";

        /// <summary>
        /// 获取免费车辆清单
        /// </summary>
        private string _queryFreeCarsUrl = "/api/cloud/freecars";

        /// <summary>
        /// 上传称重记录
        /// </summary>
        private string _sendWeighResultUrl = "/api/cloud/sendweighresult";

        /// <summary>
        /// 上传记录
        /// </summary>
        private string _sendRecordUrl = "/api/cloud/sendrecord";

        /// <summary>
        /// 创建称重订单，返回订单签名参数（微信小程序支付流程）
        /// </summary>
        private string _createOrderUrl = "/api/cloud/createorder";

        /// <summary>
        /// 查询称重订单信息，返回是否支付
        /// </summary>
        private string _queryOrderUrl = "/api/cloud/queryorder";


        /// <summary>
        /// 通知后台上传图片文件
        /// </summary>
        private string _sendFileUrl = "/api/cloud/sendfile";

        /// <summary>
        /// 上传设置信息
        /// </summary>

        private string _sendSetInfoUrl = "/api/cloud/setting";




        private string _statusInfoUrl = "/api/cloud/status";

        /// <summary>
        /// 货单下载
        /// </summary>
        public string CarPlanUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 请求的API地址
        /// </summary>
        private string ApiUrl
        {
            get
            {
                // Read through ConfigHelper on each access rather than stored in a field. The plan
                // and picture requests append paths such as /carplan/queryCars to it.
                return ConfigHelper.GetAppConfig("ApiUrl");
            }

        }
        /// <summary>
        /// 激活钥匙
        /// </summary>
        private string _activeUrl = "/api/cloud/activekey";

        /// <summary>
        /// app授权
        /// </summary>
        private string _authorizeUrl = "/api/cloud/hardwareauthorize";

        /// <summary>
        /// 获取信息发送地址
        /// </summary>
        private string _getSendUrl = "/api/cloud/getsenduniqueid";

        /// <summary>
        /// 数据上传地址
        /// </summary>
        public string ApiGetWeighInfo
        {
            get;
            set;
        }

        /// <summary>
        /// 授权码
        /// </summary>
        private string _uniqueKey;


        /// <summary>
        /// 授权码
        /// </summary>
        private string UniqueKey
        {
            get
            {
                // The first get loads the value from the "System" section. Once it is non-null it
                // is never re-read. If the stored value is missing the field stays null, so each
                // later get tries the file again.
                _uniqueKey = _uniqueKey ?? _logFile.GetSectionValue("System", "UniqueKey");
                return _uniqueKey;
            }
            set
            {
                // The setter persists to the file before updating the cached field, so the next
                // get returns the new value without reading the file.
                _logFile.SetSectionValue("System", "UniqueKey", value);
                _uniqueKey = value;
            }

        }

        /// <summary>
        /// 授权码字段
        /// </summary>
        private string _accessToken;
        /// <summary>
        /// 授权码字段
        /// </summary>
        private string AccessToken
        {
            get
            {
                // Unlike UniqueKey, a missing value is turned into "" on the next line. After the
                // first get the field is never null, so the file is read at most once.
                _accessToken = _accessToken ?? _logFile.GetSectionValue("System", "AccessToken");
                _accessToken = _accessToken ?? "";
                return _accessToken;
            }
            set
            {
                // Updates only the instance field and the file. The static accessToken used in
                // requests keeps its old value.
                _accessToken = value;
                _logFile.SetSectionValue("System", "AccessToken", value);
            }
        }

        /// <summary>
        /// 过期时间
        /// </summary>
        private string _expireAt;

        /// <summary>
        /// 是否下载数据 (此数据由系统设置更改，web端仅作为查询使用)
        /// </summary>
        public bool WeighInfoSyncEnabled
        {
            // A get-only auto property can only be assigned in a constructor or initializer. The
            // constructor shown leaves it at false.
            get;
        }

        private static DownloadData _instance;
        public static DownloadData Instance
        {
            get
            {
                // Builds the instance on first access and stores it, so every later read returns
                // the same object and its flags, cursor and preset queue are shared.
                return _instance = _instance ?? new DownloadData();
            }
        }

        private DownloadData()
        {
            // Starting with isLoginStatus false means UploadCarInfoList returns immediately until
            // login state is set elsewhere.
            isLoginStatus = false;

            // Loads the persisted token, or "" if none, into the static field the status requests
            // send.
            accessToken = AccessToken;
        }


        /// <summary>
        /// 发送状态调用
        /// </summary>
        public void Heartbeat()
        {
            // Without a unique key the server can't identify the station, so no heartbeat is sent
            // at all.
            if (string.IsNullOrEmpty(UniqueKey))
            {
                return;
            }
            StringBuilder parms = new StringBuilder();
            // Form-style body with the fields unique_id, status=1 and access_token, in that order.
            parms.Append($"unique_id={UniqueKey}");
            parms.Append($"&status=1");
            parms.Append($"&access_token={accessToken}");
            ResopnseInfo result = new ResopnseInfo();
            // The heartbeat goes to the hardwareauthorize path on the webDotNetUrl base, not on
            // ApiUrl.
            string addr = ConfigHelper.GetAppConfig("webDotNetUrl") + _authorizeUrl;
            string postData = parms.ToString();

            try
            {
                result = ServerWebClient.UploadString(addr, postData, "post");
                if (result != null)
                {
                    // Any nonzero code clears the static token, so later heartbeats and DeviceInfo
                    // calls send an empty access_token. The persisted AccessToken is left as it
                    // was. A null result changes nothing, and exceptions are only logged.
                    if (result.code != 0)
                    {
                        accessToken = "";
                    }
                }
            }
            catch (Exception ep)
            {

                LogHelper.Error("haert:" + ep);
            }
        }

        /// <summary>
        /// 检查地磅状态
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool DeviceInfo(string deviceName, int status, WeighBridge model = null)
        {
            // JSON body for the device-state endpoint. video_state and weigh_state use three
            // values: 0 when there is no model or the error state has no value, 2 when the error
            // state is true, and 1 when it is false. For example, DeviceErrorState = false gives
            // weigh_state 1. A null Remark is sent as "".
            object postModel = new
            {
                unique_id = UniqueKey,
                device_name = deviceName,
                time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                status = status,
                access_token = accessToken,
                remark = (model == null || model.Remark == null) ? "" : model.Remark,
                video_state = (model == null || model.VideoErrorState == null || !model.VideoErrorState.HasValue) ? 0 : model.VideoErrorState == true ? 2 : 1,
                weigh_state = (model == null || model.DeviceErrorState == null || !model.DeviceErrorState.HasValue) ? 0 : model.DeviceErrorState == true ? 2 : 1,
            };


            ResopnseInfo result = new ResopnseInfo();
            string addr = ConfigHelper.GetAppConfig("webDotNetUrl") +"/api/cloud/fresh_device_state";
            string postData = JsonConvert.SerializeObject(postModel);

            try
            {
                result = ServerWebClient.UploadString(addr, postData, "post");
                if (result != null)
                {
                    // Returns true only for a non-null response with code 0. A null response, a
                    // nonzero code or a caught exception all end in the false below.
                    if (result.code == 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ep)
            {

                LogHelper.Error("devInfo:" + ep);
            }
            return false;
        }




        /// <summary>
        /// 是否允许称重
        /// </summary>
        /// <returns></returns>
        public bool IsAllowWeighing()
        {
            // This method and the three after it pass their arguments unchanged to wesignControl
            // and return its result. No checks are added here.
            return wesignControl.IsAllowWeighing();
        }

        /// <summary>
        /// 称重信息
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="weight"></param>
        /// <param name="enter"></param>
        /// <param name="leave"></param>
        /// <param name="contentList"></param>
        public void WeighingInfo(string carNumber, decimal weight, int enter, int leave, List<string> contentList)
        {
            wesignControl.WeighingInfo(carNumber, weight, enter, leave, contentList);
        }

        /// <summary>
        /// 查询付款状态
        /// </summary>
        /// <param name="client_sn"></param>
        /// <returns></returns>
        public PaymentModel QueryPayment(string client_sn)
        {
            return wesignControl.QueryPayment(client_sn);
        }

        /// <summary>
        /// 生成支付码
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="stationId"></param>
        /// <param name="serialNumber"></param>
        /// <param name="weight"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        public string GetClientSN(string carNumber, string stationId, string serialNumber, decimal weight, decimal amount)
        {
            return wesignControl.GetClientSN(carNumber, stationId, serialNumber, weight, amount);
        }


        Dictionary<DownloadType, bool> _downloadConfig = new Dictionary<DownloadType, bool>();

        /// <summary>
        /// 获取系统配置
        /// </summary>
        private void InitDownloadConfig()
        {

        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="downloadType"></param>
        /// <param name="isDownload"></param>
        public void SetDownloadConfig(DownloadType downloadType, bool isDownload)
        {
        }

        /// <summary>
        /// Windows Forms timer, so its Tick events run on the thread that owns its message loop.
        /// Stop halts and disposes it.
        /// </summary>
        private System.Windows.Forms.Timer _dataTimer;

        /// <summary>
        /// 检查激活状态
        /// </summary>
        bool isActived = false;

        /// <summary>
        /// 检查授权状态
        /// </summary>
        bool isAuthroized = false;

        /// <summary>
        /// Api服务
        /// </summary>
        bool isApiVerify = false;

        /// <summary>
        /// 登录中标识
        /// </summary>
        bool isLogining = false;

        /// <summary>
        /// 发送状态的时间记录
        /// </summary>
        bool isSendStatus = false;

        /// <summary>
        /// Separate from isAuthroized, which is the authorization flag UploadCarInfoList actually
        /// checks.
        /// </summary>
        bool isAuthorize = false;

        /// <summary>
        /// 无游标的获取计划单
        /// </summary>
        bool noCursorPlan = false;

        /// <summary>
        /// 无游标的获取计划单
        /// </summary>
        bool noCursorPlanAll = false;

        /// <summary>
        /// 更新计划单是否成功
        /// </summary>
        private bool isSendPlanRaw = true;

        bool isSetInfo = false;
        bool isSetOss = false;
        /// <summary>
        /// One of the gates UploadCarInfoList requires. It starts false, so plan download stays
        /// idle until it is set.
        /// </summary>
        bool isSetOssServer = false;

        /// <summary>
        /// 发送运行中状态
        /// </summary>
        bool isSendRunStatus = false;

        /// <summary>
        /// 记录数据
        /// </summary>
        int _rowCount = 0;

        /// <summary>
        /// 数据同步：(计划单/称重信息)
        /// </summary>
        bool isSendRaw = true;

        bool isSendDeviceInfo = true;

        /// <summary>
        /// NLog logger that the file-downloading downloadPic overload uses to trace downloads and
        /// picture-list changes.
        /// </summary>
        Logger _syncLog;

        Logger _errorLog;

        /// <summary>
        /// Paging cursor: the id of the last car from the previous page, sent as beginId on the
        /// next query.
        /// </summary>
        private int beginId = 0;
        /// <summary>
        /// Set from the last car's rfid the first time a non-empty page arrives. Later pages don't
        /// overwrite it while it holds a value.
        /// </summary>
        private string serial_number = null;

        /// <summary>
        /// Holds presets. QueryPreset returns the current one, which the picture methods compare
        /// against and add pictures to.
        /// </summary>
        private Weighing.BLL.PresetInfo<PresetInfo10Entity> _presetQueue;

        /// <summary>
        /// Set after DownloadCarPlanPic queues a new preset, marking that the queue's contents
        /// changed.
        /// </summary>
        private bool _isPresetChanged;

        /// <summary>
        /// 获取计划单
        /// </summary>
        public void UploadCarInfoList()
        {
            // Each guard below returns without logging, so a pass is skipped silently whenever
            // listening, login, activation, storage, authorization or API verification is off, or
            // while a login is in progress.
            if (IsListening == false)
                return;
            if (isLoginStatus == false)
            {
                return;
            }
            if (isLogining)
            {
                return;
            }
            if (isSendPlanRaw == false)
            {
                return;
            }
            if (isActived == false)
            {
                return;
            }
            if (isSetOssServer == false)
            {
                return;
            }
            if (isAuthroized == false)
            {
                return;
            }
            if (isApiVerify == false)
            {
                return;
            }
            // Default query is state "1" with state_weighed false. When isStart4Config is false
            // the query asks for state "3" with state_weighed true. state_more is false in both
            // cases.
            string state = "1";
            bool state_more = false;
            bool state_weighed = false;
            if (isStart4Config == false)
            {
                state = "3";
                state_more = false;
                state_weighed = true;
            }
            // The current preset's RFID goes to the server as planIdList, which therefore holds
            // zero or one entry.
            PresetInfo10Entity valueEntity = _presetQueue.QueryPreset();
            List<PresetInfo10Entity> presetInfo10EntityList = new List<PresetInfo10Entity>();
            if (valueEntity != null)
            {
                presetInfo10EntityList.Add(valueEntity);
            }
            var response = _httpManager.SendPost(ApiUrl + "/carplan/queryCars", new
            {
                beginId = beginId,
                serialNumber = serial_number,
                state = state,
                state_more = state_more,
                state_weighed = state_weighed,
                planIdList = presetInfo10EntityList.Select(p => p.piRFID).ToList()
            });
            // On a null response the cursor is not moved, so the next call asks for the same page
            // again.
            if (response == null)
                return;
            // If result is null, data is null and deserialization fails inside the try, ending in
            // the catch log below.
            var data = response.result?.ToString();
            if (response.code == 0)
            {
                try
                {
                    Raldano.Biz.Car.GetCarListResponse carListResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Raldano.Biz.Car.GetCarListResponse>(data);

                    if (carListResponse == null)
                        return;
                    if (carListResponse.list == null)
                        return;

                    if (carListResponse.list.Count <= 0)
                        return;
                    // Read once before the loop. Cars are uploaded in order until one whose rfid
                    // equals this key is reached, and that car and all after it are skipped.
                    var startRFID = NEWCONTROLCLASS.GetPresetRFIDKey();
                    if (valueEntity != null)
                    {
                        // Drops the car that matches the current preset, so it is neither
                        // re-posted nor used for the cursor. Only the first match is removed.
                        if (carListResponse.list.Find(o => o.rfid == valueEntity.piRFID) != null)
                        {
                            var removeIndex = carListResponse.list.FindIndex(o => o.rfid == valueEntity.piRFID);
                            if (removeIndex >= 0)
                            {
                                carListResponse.list.RemoveAt(removeIndex);
                            }

                        }
                    }


                    // The cursor comes from the last car left after the removal. For example, with
                    // ids 10, 11, 12 where 12 is the current preset, beginId becomes 11. If the
                    // removal empties the page, last is null and the cursor stays put.
                    var last = carListResponse.list.LastOrDefault();
                    if (last != null && string.IsNullOrEmpty(serial_number))
                    {
                        serial_number = last.rfid;
                    }
                    if (last != null)
                    {
                        beginId = last.id;
                    }
                    // The cursor has already advanced. If UploadCarInfo throws, the remaining cars
                    // on this page are not uploaded, and the next call starts from the new
                    // beginId.
                    foreach (var item in carListResponse.list)
                    {
                        if (item.rfid == startRFID)
                            break;
                        UploadCarInfo(item);

                    }
                }
                catch (Exception ep)
                {
                    LogHelper.Error("plan_download_01 中：" + ep);
                }
            }
            else
            {
                // A nonzero code logs the server message and leaves the cursor unchanged.
                LogHelper.Error("plan_download_01:" + response.message);
            }
        }

        /// <summary>
        /// 上传车辆信息
        /// </summary>
        /// <param name="model"></param>
        public void UploadCarInfo(PresetInfo10Entity model)
        {
            // A null model is ignored without any request.
            if (model == null)
                return;

            // Posts one plan. sn joins RFID and car number, so "R7" and "X100" give "R7_X100".
            // Weights are divided by 1000, so a tare of 25000 is sent as 25. stationSn comes from
            // the "PresetInfo" setting and weighBridgeSn from "station", and planLocked and
            // planState are fixed at 1.
            var response = _httpManager.SendPost(ApiUrl + "/carplan/simple", new
            {
                sn = model.piRFID + "_" + model.piCarNumber,
                stationSn = ConfigHelper.GetAppConfig("PresetInfo"),
                weighBridgeSn = ConfigHelper.GetAppConfig("station"),
                ownerId = NEWCONTROLCLASS.GetOwnerId(),
                planNo = model.piOrderNumber,
                contractNumber = model.piContractNumber,
                licenseNumber = model.piCarNumber,
                preTareWeight = model.piTareWeight / 1000,
                preTareTime = model.piTareDateTime,
                putInWeight = model.piGoodsWeight / 1000,
                putTime = model.OrderDate,
                goodsName = model.piGoodsName,
                clientName = model.piCustomerContact,
                targetName = model.piShippingUnitsContact,
                preTareMemo = "",
                putMemo = "",
                attach1644 = model.pi1644,
                attach1644Memo = model.pi1644ButtonContent,
                attach2256 = model.pi2256,
                attach2256Memo = "",
                planLocked = 1,
                planState = 1,
            });
            if (response == null)
                return;
            if (response.code == 0)
            {
                // Uses the one-argument downloadPic overload, which does nothing unless this RFID
                // belongs to the current preset.
                downloadPic(model.piRFID);
            }
            else
            {
                LogHelper.Error("plan_download_02:" + response.message);
            }
        }

        /// <summary>
        /// 获取计划单
        /// </summary>
        /// 
        public void GetCarPlanPic(string serial_number)
        {
            // Proceeds only when serial_number is the RFID of the current preset. Otherwise no
            // request is made.
            PresetInfo10Entity valueEntity = _presetQueue.QueryPreset();
            if (valueEntity == null)
                return;
            if (valueEntity.piRFID != serial_number)
                return;

            Raldano.Biz.Car.GetCarPlanRequest request = new Raldano.Biz.Car.GetCarPlanRequest();
            Raldano.Biz.Car.GetCarPlanCommand command = new Raldano.Biz.Car.GetCarPlanCommand();

            command.serialNumber = serial_number;
            request.command = command;
            string RequestUrl = ApiUrl + "/carplan/querycars";
            // Posts the typed request to the querycars path, the same path downloadPic(planId)
            // uses with a different request type.
            var result = WeighingComm.HttpHelper.PostResponse<Raldano.Biz.Car.GetCarPlanResponse>(RequestUrl, request);
            string downPic = "downPics";
            if (result != null)
            {
                // Only a non-null list with code 0 counts as success. It reports a Plan download
                // tagged "downPics" through SendResultLog and then fetches the pictures.
                // downloadPic repeats the current-preset check.
                if (result.list != null && result.code == 0)
                {
                    SendResultLog(CommonHead, "download", View.SocketClient.ReceiveType.Plan, 1, downPic);

                    downloadPic(serial_number);
                }

            }


        }


        /// <summary>
        /// Converts a car_planEntity into a PresetInfo10Entity and queues it as a preset, with no
        /// server request.
        /// </summary>
        public void DownloadCarPlanPic(Weighing.Entity.car_planEntity model)
        {
            if (model == null)
                return;

            PresetInfo10Entity presetInfo10Entity = new PresetInfo10Entity();
            presetInfo10Entity.piOrderNumber = model.serial_no;
            presetInfo10Entity.piCarNumber = model.license_number;
            presetInfo10Entity.piContractNumber = model.contract;
            presetInfo10Entity.piRFID = model.serial_number;
            // Convert.ToDateTime parses weigh_in_date, and an unparseable value throws a
            // FormatException, which this method doesn't catch. The date is stored as "yyyy-MM-dd
            // HH:mm:ss" in both OrderDate and piAddTime.
            presetInfo10Entity.OrderDate = Convert.ToDateTime(model.weigh_in_date).ToString("yyyy-MM-dd HH:mm:ss");
            presetInfo10Entity.piGoodsName = model.goods_name;
            // Missing predicted weights, and the bulk rate further down, become 0 instead of
            // leaving the nullable unread.
            presetInfo10Entity.piGoodsWeight = model.predict_put_weight == null ? 0 : model.predict_put_weight.Value;
            presetInfo10Entity.piShippingUnits = model.client_name;
            presetInfo10Entity.piTareWeight = model.predict_tare_weight == null ? 0 : model.predict_tare_weight.Value;
            presetInfo10Entity.piReceitUnits = model.target_name;
            presetInfo10Entity.piReceitUnits = model.target_name;
            presetInfo10Entity.piAddTime = Convert.ToDateTime(model.weigh_in_date).ToString("yyyy-MM-dd HH:mm:ss");
            presetInfo10Entity.FreightLeft = "";

            presetInfo10Entity.piShippingUnitsContact = model.target_name;
            presetInfo10Entity.piCustomerContact = model.client_name;
            presetInfo10Entity.pi1644 = model.attach1644;
            presetInfo10Entity.pi2256 = model.attach2256;
            // Attachment flags become display text: 0 gives "否" (no) and any other value gives "是"
            // (yes). The same rule applies to attach2256 and Consignor below.
            if (model.attach1644 == 0)
            {
                presetInfo10Entity.DeliveryType = "否";
            }
            else
            {
                presetInfo10Entity.DeliveryType = "是";
            }
            if (model.attach2256 == 0)
            {
                presetInfo10Entity.Consignor = "否";
            }
            else
            {
                presetInfo10Entity.Consignor = "是";
            }
            presetInfo10Entity.oldMaterialVolume = model.predict_bulk_rate == null ? 0 : model.predict_bulk_rate.Value;

            // The entity was just created and this field was not set above, so it normally becomes
            // "". UploadCarInfo later sends it as attach1644Memo.
            if (string.IsNullOrEmpty(presetInfo10Entity.pi1644ButtonContent))

                presetInfo10Entity.pi1644ButtonContent = "";
            // Attaches the first WeighBridge the query returns. An empty or null list leaves
            // BridgeModel unset.
            List<WeighBridge> modelList = dma.QueryList_();
            if (modelList != null && modelList.Count > 0)
            {
                presetInfo10Entity.BridgeModel = modelList[0];
            }
            // The entity is queued first, then the changed flag is raised and the RFID is logged.
            _presetQueue.Add(presetInfo10Entity);
            _isPresetChanged = true;
            _logFile.WriteLog($"DownloadCarPlanPic In:{presetInfo10Entity.piRFID}");
        }

        /// <summary>
        /// Fetches the picture set for planId, but only when planId is the current preset's RFID.
        /// </summary>
        public void downloadPic(string planId)//RFID
        {
            PresetInfo10Entity valueEntity = _presetQueue.QueryPreset();
            if (valueEntity == null)
                return;
            if (valueEntity.piRFID != planId)
                return;
            Raldano.Biz.DownLoadPic.GetPicSetRequest request = new Raldano.Biz.DownLoadPic.GetPicSetRequest();
            Raldano.Biz.DownLoadPic.GetPicSetCommand command = new Raldano.Biz.DownLoadPic.GetPicSetCommand();
            command.RFID = planId;
            request.command = command;
            string RequestUrl = ApiUrl + "/carplan/querycars";
            var result = WeighingComm.HttpHelper.PostResponse<Raldano.Biz.DownLoadPic.GetPicSetResponse>(RequestUrl, request);
            if (result != null)
            {
                if (result.list != null && result.code == 0)
                {
                    // The folder name comes from the response's RFID and is relative to the
                    // working directory. It is created if absent, although the pictures here go
                    // through SavePic.
                    string workDir = ".\\Images\\" + result.RFID + "\\";
                    if (!Directory.Exists(workDir))
                    {
                        Directory.CreateDirectory(workDir);
                    }
                    foreach (var item in result.list)
                    {
                        // Each picture has its own try, so one failing picture is logged and the
                        // others are still processed.
                        try
                        {
                            PresetInfoPic exist = NEWCONTROLCLASS.SavePic(item.jpg);
                            // PicId 0 and 1 are always appended, so several can build up. For any
                            // other id, the last existing entry with that id is removed before the
                            // new one is appended. For example, an existing PicId 3 is replaced by
                            // the new PicId 3.
                            if (exist.PicId == 1 || exist.PicId == 0)
                            {
                                valueEntity.piPicList.Add(exist);
                            }
                            else
                            {
                                PresetInfoPic mod = valueEntity.piPicList.LastOrDefault(pic => pic.PicId == exist.PicId);
                                if (mod != null)
                                {
                                    valueEntity.piPicList.Remove(mod);
                                }

                                valueEntity.piPicList.Add(exist);
                            }
                        }
                        catch (Exception ep)
                        {
                            LogHelper.Error("DownloadData.AddPreSetInfo Download_Pic", ep);
                        }
                    }
                }

            }


        }

        /// <summary>
        /// Single-picture variant using the /carplan/downpic3 path. It gates on serial_number
        /// against the current preset and applies the same PicId merge rule.
        /// </summary>
        public void downloadPic(string serial_number,string planId)//RFID
        {
            PresetInfo10Entity valueEntity = _presetQueue.QueryPreset();
            if (valueEntity == null)
                return;
            if (valueEntity.piRFID != serial_number)
                return;
            Raldano.Biz.Car.GetPicRequest request = new Raldano.Biz.Car.GetPicRequest();
            Raldano.Biz.Car.GetPicCommand command = new Raldano.Biz.Car.GetPicCommand();

            command.serialNumber = serial_number;
            request.command = command;
            string RequestUrl = ApiUrl + "/carplan/downpic3";
            var result = WeighingComm.HttpHelper.PostResponse<Raldano.Biz.Car.GetPicResponse>(RequestUrl, request);
            if (result != null)
            {
                if (result.jpg != null && result.code == 0)
                {
                    // Not wrapped in a try, so a SavePic failure leaves this method as an
                    // exception.
                    PresetInfoPic exist = NEWCONTROLCLASS.SavePic(result.jpg);
                    if (exist.PicId == 1 || exist.PicId == 0)
                    {
                        valueEntity.piPicList.Add(exist);
                    }
                    else
                    {
                        PresetInfoPic mod = valueEntity.piPicList.LastOrDefault(pic => pic.PicId == exist.PicId);
                        if (mod != null)
                        {
                            valueEntity.piPicList.Remove(mod);
                        }

                        valueEntity.piPicList.Add(exist);
                    }
                }

            }


        }






        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="url"></param>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        private void downloadPic(string url, string fileName, string path)
        {
            try
            {
                // Files go to .\Images\<path>\<fileName>, relative to the working directory. The
                // folder is created on demand.
                string workDir = ".\\Images\\" + path + "\\";
                string picPath = workDir + fileName;
                if (!Directory.Exists(workDir))
                {
                    Directory.CreateDirectory(workDir);
                }
                bool isFileExist = File.Exists(picPath);
                // An existing file means no download and also no change to the preset's picture
                // list.
                if (isFileExist == false)
                {
                    _syncLog.Info("start download " + url);
                    using (WebClient wc = new WebClient())
                    {
                        // DownloadFile blocks until the file is written. The Pic result is
                        // reported only after a successful download.
                        wc.DownloadFile(url, picPath);
                        SendResultLog(CommonHead, "download", View.SocketClient.ReceiveType.Pic, 1);
                    }


                    // Checked after the download, so with no current preset the file stays on disk
                    // but is not listed. Unlike the public overloads, the preset's RFID is not
                    // compared with path.
                    PresetInfo10Entity valueEntity = _presetQueue.QueryPreset();
                    if (valueEntity == null)
                        return;
                    try
                    {
                        PresetInfoPic exist = NEWCONTROLCLASS.SavePic(workDir + fileName);
                        if (exist.PicId == 1 || exist.PicId == 0)
                        {
                            valueEntity.piPicList.Add(exist);
                            _syncLog.Info("add pic id=" + exist.PicId);
                        }
                        else
                        {
                            // Uses FirstOrDefault, so when an id appears more than once the
                            // earliest entry is the one replaced, whereas the other overloads
                            // replace the latest.
                            PresetInfoPic mod = valueEntity.piPicList.FirstOrDefault(pic => pic.PicId == exist.PicId);
                            if (mod != null)
                            {
                                valueEntity.piPicList.Remove(mod);
                                _syncLog.Info("remove pic id=" + exist.PicId);
                            }
                            valueEntity.piPicList.Add(exist);
                            _syncLog.Info("add pic id=" + exist.PicId);
                        }
                    }
                    catch (Exception ep)
                    {
                        // The inner catch covers only SavePic and the list update. Directory and
                        // download failures reach the outer catch below.
                        LogHelper.Error("DownloadData.downloadPic Download_Pic", ep);
                        LogHelper.Info("从图片子线程中抛出" + ep.Message);
                    }
                }
            }
            catch (Exception ep)
            {
                LogHelper.Error("plan_download_05 中：" + ep);
            }
        }


        /// <summary>
        /// 程序终止
        /// </summary>
        public void Stop()
        {
            // Stops ticks before disposing the timer, which releases the underlying resources.
            _dataTimer.Stop();
            _dataTimer.Dispose();
        }
    }


}
