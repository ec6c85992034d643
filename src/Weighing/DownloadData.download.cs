using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using Weighing.Entity;
using NLog;
using Weighing.BLL;

namespace Weighing
{
    /// <summary>
    /// The part of DownloadData (the SyraLixBase version, the other DownloadData.*.cs parts) that no
    /// file holds: the fields those parts use and the entries that forward to the [Execution]
    /// bodies of DownloadData.TokensAndRequests.cs. Endpoint paths are hidden in the original code and
    /// are left unset here; the logger writes to the program's trace log.
    /// </summary>
    public partial class DownloadData
    {
        /// <summary>
        /// 平台地址: platformUrl and platformStationId stand where DorsaNexUpload (the other SyraLixBase class) uses
        /// Options.DordadorURL and Options.DordadorStationId; they are set here because the
        /// constructor is the one of DownloadData.cs.
        /// </summary>
        private string platformUrl = SysOptions.Instance.DordadorURL;
        /// <summary>磅站编号</summary>
        private string platformStationId = SysOptions.Instance.DordadorStationId;
        /// <summary>上次取到的重启码 (DownloadData.CustGoodsAndCloudChecks)</summary>
        private string lastRebootCode;
        private string sessionId;
        private string dju;
        private string mqttHost;
        private string carPlanPicturePath;

        // Endpoint paths and the request-address pattern: hidden strings of the original code.
        private string body_ReceiveUrl = Weighing.Comm.Extensions.JoinStr();
        private string serverCheckInfoPath = Weighing.Comm.Extensions.JoinStr(), weightInfoUploadPath = Weighing.Comm.Extensions.JoinStr(), balanceDownloadPath = Weighing.Comm.Extensions.JoinStr(),
            orderDeletePath = Weighing.Comm.Extensions.JoinStr(), orderDataDownloadPath = Weighing.Comm.Extensions.JoinStr(), orderListPath = Weighing.Comm.Extensions.JoinStr(),
            orderDownloadStatePath = Weighing.Comm.Extensions.JoinStr(), orderUsedStatePath = Weighing.Comm.Extensions.JoinStr(), orderStatusPath = Weighing.Comm.Extensions.JoinStr(),
            carPlanUploadPath = Weighing.Comm.Extensions.JoinStr(), planStatePath = Weighing.Comm.Extensions.JoinStr(), printAddressPath = Weighing.Comm.Extensions.JoinStr(),
            daySettlePath = Weighing.Comm.Extensions.JoinStr(), printAddressStatusPath = Weighing.Comm.Extensions.JoinStr(), rechargePictureUploadPath = Weighing.Comm.Extensions.JoinStr(),
            weightInfoDownloadPath = Weighing.Comm.Extensions.JoinStr(), downloadUploadMsgPath = Weighing.Comm.Extensions.JoinStr(), alarmUploadPath = Weighing.Comm.Extensions.JoinStr(),
            presetInfoDownloadPath = Weighing.Comm.Extensions.JoinStr(), downloadFeedbackPath = Weighing.Comm.Extensions.JoinStr(), presetCustomersPath = Weighing.Comm.Extensions.JoinStr(),
            presetDownloadStatePath = Weighing.Comm.Extensions.JoinStr(), consigneeTransRecordPath = Weighing.Comm.Extensions.JoinStr(), consumeRecordStatePath = Weighing.Comm.Extensions.JoinStr(),
            weChatBalancePath = Weighing.Comm.Extensions.JoinStr(), cameraDownloadPath = Weighing.Comm.Extensions.JoinStr(), cameraDownloadStatePath = Weighing.Comm.Extensions.JoinStr(),
            deliveryOrderPath = Weighing.Comm.Extensions.JoinStr(), specUploadPath = Weighing.Comm.Extensions.JoinStr(), consigneeDeductionsPath = Weighing.Comm.Extensions.JoinStr(),
            custMoneyUploadPath = Weighing.Comm.Extensions.JoinStr(), orderCarNumSyncPath = Weighing.Comm.Extensions.JoinStr(), weightModePath = Weighing.Comm.Extensions.JoinStr(),
            custGoodsQueryNewPath = Weighing.Comm.Extensions.JoinStr(), custGoodsQueryPath = Weighing.Comm.Extensions.JoinStr(), pushDataPath = Weighing.Comm.Extensions.JoinStr();
        private string Uploadordersummaryurl = Weighing.Comm.Extensions.JoinStr();
        private string GetToken_V1 = Weighing.Comm.Extensions.JoinStr();

        // Log messages: hidden strings of the original code.
        private static readonly string SALEWEIGHERROR = Weighing.Comm.Extensions.JoinStr(), CLOUDNOWEIGHT = Weighing.Comm.Extensions.JoinStr(),
            DOWNLOADSUCC = Weighing.Comm.Extensions.JoinStr(), CLOUDRECHARGEPICSUCC = Weighing.Comm.Extensions.JoinStr(),
            CLOUDRECHARGEPICFAIL = Weighing.Comm.Extensions.JoinStr(), CLOUDNETSUCC = Weighing.Comm.Extensions.JoinStr(),
            CLOUDNETFAIL = Weighing.Comm.Extensions.JoinStr();

        /// <summary>过程日志</summary>
        private Logger processLogger = LogManager.GetLogger("Trace_Nlog");
        /// <summary>错误日志</summary>
        private Logger errorLogger = LogManager.GetLogger("Trace_Nlog");

        private static object djq;
        private static object djr;

        /// <summary>各下载项是否开启 (SetDownloadState)</summary>
        private Dictionary<DownloadType, bool> downloadEnabled = new Dictionary<DownloadType, bool>();
        /// <summary>各设备最后一次报警上传成功的时间</summary>
        private Dictionary<string, DateTime> lastAlarmUploadTimes = new Dictionary<string, DateTime>();
        /// <summary>下载定时器 (StartTimer/StopTimer)</summary>
        private System.Windows.Forms.Timer downloadTimer = new System.Windows.Forms.Timer();

        /// <summary>下载进行中标志</summary>
        private bool balanceDownloadBusy, orderDownloadBusy, carPlanDownloadBusy, presetInfoDownloadBusy, presetCustomersDownloadBusy, consigneeDeductionDownloadBusy, cameraDownloadBusy, custGoodsQueryBusy, custGoodsInfoBusy, carNumberDownloadBusy, customerRechargeDownloadBusy, goodsDownloadBusy, specDownloadBusy, orderCarNumSyncBusy, weightModeBusy, offlineRechargeUploadBusy, weChatBalanceBusy, consigneeDeductionsUploadBusy, weighStatusRefreshBusy;
        /// <summary>_Execute 的计数与各下载的看门狗计数</summary>
        private int balanceDownloadWatchdog, orderDownloadWatchdog, carPlanDownloadWatchdog, presetInfoDownloadWatchdog, presetCustomersDownloadWatchdog, consigneeDeductionDownloadWatchdog, cameraDownloadWatchdog, orderCarNumSyncWatchdog, weightModeWatchdog, executeTicks;

        private PresetInfoBLL dgq = new PresetInfoBLL();
        private PresetInfoBLL customerBll = new PresetInfoBLL();
        private PresetInfoBLL varietyBll = new PresetInfoBLL();
        private PresetInfoBLL specBll = new PresetInfoBLL();
        private PresetInfo<PresetInfo10Entity> dka = new PresetInfo<PresetInfo10Entity>();

        /// <summary>V1 令牌（SyraLixBase.TokenV1）; DownloadData.CustomerDownloads/.CustGoodsAndCloudChecks read and clear it as Token.</summary>
        private string Token
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>V1 令牌，请求头用 (DownloadData.AlarmsPlansBalances/.PresetsAndSettlements/.OrdersAndCameras).</summary>
        private string GetTokenV1Code()
        {
            return _Code;
        }

        /// <summary>V1 令牌，请求头用 (DownloadData.WeightInfoAndUploads).</summary>
        private string GetTokenForHeader()
        {
            return _Code;
        }

        /// <summary>V1 令牌，请求头用 (DownloadData.ExecuteAndOrderSync).</summary>
        private string downloadOrderdata()
        {
            return _Code;
        }

        /// <summary>V2 令牌 (DownloadData.OrdersAndCameras).</summary>
        private string GetTokenV2Code()
        {
            return _CodeV2;
        }

        private void SetToken(string value)
        {
            _Code = value;
        }

        private string SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        /// <summary>The station's authorize key that the requests carry (see _Authorize).</summary>
        public string AuthorizeKey
        {
            get { return _Authorize(); }
        }

        /// <summary>
        /// Downloads one plan picture to fileName, then marks the plan the same way DownImage does
        /// for a picture that is already there.
        /// </summary>
        private void DownImage(string url, string fileName, string planId)
        {
            try
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                using (var wc = new System.Net.WebClient())
                {
                    wc.DownloadFile(url, fileName);
                }
                car_planBLL.Instance.Execute("是否启用:1是0否", planId);
            }
            catch (Exception ex)
            {
                LogHelper.Error("下载图片失败", url, ex);
            }
        }

        // ---- Steps and forwarders that the parts call under names no part declares. Where a part
        // holds the body (shown by its busy flag, endpoint, summary or overload pair), the name
        // forwards to it; the bodies of the rest are in no part and nothing shows what they do,
        // so they do nothing.

        /// <summary>计划下载 by URL (DownOrderList, 下载厂家单列表, shares orderDownloadBusy with downLoadOrderData).</summary>
        private void downLoadOrderUrlData()
        {
            DownOrderList();
        }

        /// <summary>订单下载状态回传 (UpdateOrderState with the download-state endpoint orderDownloadStatePath).</summary>
        private void ayscdownDataResult(string json)
        {
            UpdateOrderState(json, false);
        }

        /// <summary>货物下载 (startDownLoadCustomerGoodsInfoCustom, API.BasicData.product_list).</summary>
        private void downLoadGoods()
        {
            startDownLoadCustomerGoodsInfoCustom();
        }

        /// <summary>销售车次下载 (startDownLoadCarNumber, API.BasicData.car_number).</summary>
        private void downLoadCarNumbers()
        {
            startDownLoadCarNumber();
        }

        /// <summary>发货单位商品类型定价下载 (startCustGoodsInfoCustom, API.BasicData.consigner_price).</summary>
        private void adminConsignerPrice()
        {
            startCustGoodsInfoCustom();
        }

        /// <summary>客户商品类型定价下载 (TimerDownloadCustGoods, 定时下载客户商品单价信息).</summary>
        private void adminCustomerGoodsPrice()
        {
            TimerDownloadCustGoods();
        }

        /// <summary>下载客户指定商品单价数据 (DownloadCustGoodsPricesData).</summary>
        private void DownloadCustGoodsPricesDataCore()
        {
            TimerDownloadCustGoods();
        }

        /// <summary>车牌识别结果下载: DownCameras, the download that sets its busy flag cameraDownloadBusy.</summary>
        private void downLoadPlateResultData()
        {
            DownCameras();
        }

        /// <summary>后台下载 (StartBackgroundDownload, beside the camera download status upload).</summary>
        private void DownCamerasCore()
        {
            DownCameras();
        }

        /// <summary>汇总出磅记录数据上传 (PullAndSaveWeightInfoForThread: builds and uploads the order summaries).</summary>
        private void UploadOrderSummaryDataCore()
        {
            PullAndSaveWeightInfoForThread();
        }

        /// <summary>出磅记录查询 (DownloadWeightInfoForThread).</summary>
        private void QueryWeighInfoCore()
        {
            DownloadWeightInfoForThread();
        }

        /// <summary>车辆安检审核 (AnalyseFirstCheck stores the check status of the weighing).</summary>
        private void UpdateCheckStatusCore(CloudWeighInfo cloudWeigh)
        {
            AnalyseFirstCheck(cloudWeigh);
        }

        /// <summary>自定义数据上传 (UploadWeightInfo, 上传磅单).</summary>
        private bool UploadDataCore(Dictionary<string, object> dic)
        {
            return UploadWeightInfo(dic);
        }

        /// <summary>UploadEscapingRecords (DownloadData.AlarmsPlansBalances).</summary>
        private void UploadEscapingRecordsCore()
        {
            UploadEscapingRecords();
        }

        /// <summary>UpdatePlanDownloadSign (DownloadData.AlarmsPlansBalances).</summary>
        private void UpdatePlanDownloadSignCore(string b)
        {
            UpdatePlanDownloadSign(b);
        }

        /// <summary>UpdateWeChatBalance, the work that StartBackgroundWork2 starts (StartBackgroundWork2Thread).</summary>
        private void UpdateWeChatBalanceCore()
        {
            UpdateWeChatBalance();
        }

        /// <summary>扣杂信息下载: its body (the one that sets consigneeDeductionDownloadBusy) is in no part.</summary>
        private void downLoadConsigneeDeductionData()
        {
        }

        /// <summary>排队汇总下载: its body is in no part.</summary>
        private void downLoadOrderSummary()
        {
        }

        /// <summary>车次下载结果回传: its body is in no part.</summary>
        private void execOrderCarNumResult()
        {
        }

        // The obfuscator named the bodies in the order they are declared, which ties these
        // forwarders to their bodies: NoOperationCore to SyncRechargeRecordsCore go to the four no-argument bodies of DownloadData.AlarmsPlansBalances between
        // UpdatePlanDownloadSign and UpdateWeChatBalance; StartGetCustomerGoodsInfoCore to ThreadDownLoadDeliveryOrderCore to the four thread starters
        // of DownloadData.CustomerDownloads that nothing else calls, in order; GetSeverCheckInfoCore and GetIsWeighCore to the two of
        // DownloadData.CustGoodsAndCloudChecks after TimerDownloadCustGoods (DownloadCustGoodsPricesDataCore).
        private void NoOperationCore()
        {
            NoOperation();
        }

        private void DownloadCarPlanCore()
        {
            DownloadCarPlan();
        }

        private void StartBackgroundWork1Core()
        {
            StartBackgroundWork1();
        }

        private void SyncRechargeRecordsCore()
        {
            SyncRechargeRecords();
        }

        private void StartGetCustomerGoodsInfoCore()
        {
            StartGetCustomerGoodsInfo();
        }

        private void ThreadDownLoadCustomerAttributeCore()
        {
            ThreadDownLoadCustomerAttribute();
        }

        private void ThreadDownLoadCustomerRechargeCore()
        {
            ThreadDownLoadCustomerRecharge();
        }

        private void ThreadDownLoadDeliveryOrderCore()
        {
            ThreadDownLoadDeliveryOrder();
        }

        private void GetSeverCheckInfoCore()
        {
            GetSeverCheckInfo();
        }

        private void GetIsWeighCore()
        {
            GetIsWeigh();
        }

        // Bodies in no part that nothing shows: they do nothing.
        private void dny() { }
        private void dof() { }
        private void dke() { }
        private void dkh() { }
        private void dkj() { }

        /// <summary>请求参数名 (the key that the sibling requests write as "authorizeKey").</summary>
        private static class syralix
        {
            public static class ReqKey
            {
                public const string authorizeKey = "authorizeKey";
            }
        }

        /// <summary>基础数据接口路径 (hidden strings of the original code).</summary>
        private static class API
        {
            public static class BasicData
            {
                public static readonly string product_list = Weighing.Comm.Extensions.JoinStr();
                public static readonly string car_number = Weighing.Comm.Extensions.JoinStr();
                public static readonly string consigner_price = Weighing.Comm.Extensions.JoinStr();
            }
        }

        /// <summary>订单下载/使用状态 (SetDownloadSign).</summary>
        private sealed class DownLoadSign
        {
            public string authorizeKey { get; set; }
            public int id { get; set; }
            public string stationId { get; set; }
            public string status { get; set; }
        }

        /// <summary>下载到的订单的下载标记 (SetDownloadSign reports its first entry).</summary>
        private StationDownSignRequest downloadInfo = new StationDownSignRequest();

        /// <summary>The state of UpdatePlanDownloadSign's background report.</summary>
        private sealed class PlanDownloadSignReport
        {
            public DownloadData owner;
            public StationDownSignRequest request;

            /// <summary>Reports the download mark (UploadCameraDownloadStatusEntry).</summary>
            public void Report()
            {
                owner.UploadCameraDownloadStatusEntry(request);
            }
        }

        /// <summary>The state of DownloadPresetCustomers' background report.</summary>
        private sealed class PresetDownloadStateReport
        {
            public DownloadData owner;
            public string data;

            /// <summary>Reports the download marks (更新预设客户已下载状态).</summary>
            public void Report()
            {
                owner.UpdatePresetDownloadState(data);
            }
        }

        /// <summary>GET with the parameters in the query string and the token in the Authorization header.</summary>
        private string Get(string url, string token, Dictionary<string, object> pars)
        {
            Dictionary<string, string> header = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(token))
            {
                header["Authorization"] = token;
            }
            return global::Customize.HttpHelper.Get(url, pars ?? new Dictionary<string, object>(), header);
        }

        /// <summary>Posts a prepared JSON text with the token (UploadOrderSummary).</summary>
        private string PostData(string url, string data, string token)
        {
            return Post(url, token, data, true);
        }

        /// <summary>货物下载后 (UploadStockStatus, the part that takes the downloaded goods).</summary>
        private void loadData(List<CloudGoodsModel> goods)
        {
            UploadStockStatus(goods);
        }

        /// <summary>规格下载后 (UploadSpecToCloud, 上传规格监控信息).</summary>
        private void loadSpecData(List<CloudSpecModel> specs)
        {
            UploadSpecToCloud(specs);
        }

        /// <summary>保存下载的单据 (SaveConsigneeTransRecords).</summary>
        private void ConsigneeTransRecord(ConsigneeTransRecordDownLoad model)
        {
            SaveConsigneeTransRecords(model);
        }

        /// <summary>回传已处理的客户交易记录 (UpdateConsumeRecordState).</summary>
        private void ConsigneeUpdateContent(List<ConsigneeTransRecordModel> records)
        {
            UpdateConsumeRecordState(records);
        }

        /// <summary>充值记录上传 (UploadOfflineRecharge, 充值).</summary>
        private void RechargeAmount()
        {
            UploadOfflineRecharge();
        }

        /// <summary>抵扣记录上传 (UploadConsigneeDeductions, 上传客户扣减余额数据).</summary>
        private void ConsigneeDeductionAmount()
        {
            UploadConsigneeDeductions();
        }

        /// <summary>退收记录上传: its body is in no part.</summary>
        private void CustRefundAmount()
        {
        }

        /// <summary>是否允许称重: its body is in no part.</summary>
        private void GetIsCanWeigh()
        {
        }

        /// <summary>客户充值记录下载地址 (hidden string of the original code).</summary>
        private string customerRechargeUrl = Weighing.Comm.Extensions.JoinStr();
        /// <summary>单据下载回执地址 (hidden string of the original code).</summary>
        private string transRecordDoneUrl = Weighing.Comm.Extensions.JoinStr();

        /// <summary>
        /// 下载一个客户的充值记录 ("0": every customer) and saves them as SaveConsigneeTransRecords
        /// saves the downloaded documents.
        /// </summary>
        private void DownloadCustomerRecharge(string code)
        {
            try
            {
                if (Weighing.Comm.Extensions.IsEmpty(Token))
                {
                    RefreshTokenV1();
                }
                var url = string.Format("{0}{1}", platformUrl.TrimEnd('/'), customerRechargeUrl);
                var dictionary = new Dictionary<string, object>();
                dictionary["consigneeId"] = code;
                dictionary["stationCode"] = platformStationId;
                var ret = Post(url, Token, dictionary, false);
                if (string.IsNullOrEmpty(ret))
                {
                    return;
                }
                var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<ConsigneeTransRecordDownLoad>(ret);
                if (obj.code != 0)
                {
                    RefreshTokenV1();
                    errorLogger.Trace("下载充值记录结果:" + ret);
                    return;
                }
                if (obj.data != null && obj.data.Count > 0)
                {
                    SaveConsigneeTransRecords(obj);
                }
            }
            catch (Exception ex)
            {
                RefreshTokenV1();
                errorLogger.Trace("下载充值记录异常:" + ex.Message);
            }
        }

        /// <summary>单据已下载回执 (posts the prepared JSON, as FeedbackDownloaded does).</summary>
        private void ConsigneeTransRecordDone(string json)
        {
            try
            {
                var url = string.Format("{0}{1}", platformUrl.TrimEnd('/'), transRecordDoneUrl);
                var result = Post(url, GetTokenV1Code(), json, true);
                LogHelper.Trace("单据已下载回执：" + json + "Result" + result);
            }
            catch (Exception ex)
            {
                RefreshTokenV1();
                errorLogger.Trace("单据已下载回执出错:" + ex.Message);
            }
        }

        // ---- Members that DownloadData.cs (the cloud plan version) uses and no part declares.

        /// <summary>登录状态 (set false by the constructor).</summary>
        private bool isLoginStatus;
        /// <summary>服务监听中</summary>
        private bool IsListening;
        /// <summary>配置4已启动</summary>
        private bool isStart4Config;

        /// <summary>System 节的设置（UniqueKey、AccessToken）与下载日志</summary>
        private readonly SectionLogFile _logFile = new SectionLogFile();
        /// <summary>云平台称重控制（是否允许称重、支付）</summary>
        private readonly WesignControl wesignControl = new WesignControl();
        /// <summary>云平台 API 请求</summary>
        private readonly HttpManager _httpManager = new HttpManager();
        /// <summary>地磅仪表信息</summary>
        private readonly WeighBridgeQuery dma = new WeighBridgeQuery();

        /// <summary>结果日志的报头 (hidden string of the original code).</summary>
        private static readonly string CommonHead = Weighing.Comm.Extensions.JoinStr();

        /// <summary>记录一次下载结果 (head, action, what was received, result, detail).</summary>
        private void SendResultLog(string head, string action, View.SocketClient.ReceiveType type, int result, string detail = null)
        {
            LogHelper.Download(head + action + " " + type + " " + result + " " + detail);
        }

        /// <summary>
        /// The settings file that holds the System section (UniqueKey, AccessToken) and the
        /// download log. Its file name is a hidden string of the original code.
        /// </summary>
        private sealed class SectionLogFile
        {
            private readonly IniFile ini = new IniFile(Weighing.Comm.Extensions.JoinStr());

            public string GetSectionValue(string section, string key)
            {
                return ini.Read(section, key);
            }

            public void SetSectionValue(string section, string key, string value)
            {
                ini.Write(section, key, value);
            }

            public void WriteLog(string message)
            {
                LogHelper.Download(message);
            }
        }

        /// <summary>
        /// The cloud weighing control with its payments (a platform and billing; plain stand-in): it
        /// answers as unpaid, so it allows no weighing, keeps no weighing information and knows no payment.
        /// </summary>
        private sealed class WesignControl
        {
            public bool IsAllowWeighing()
            {
                return false;
            }

            public void WeighingInfo(string carNumber, decimal weight, int enter, int leave, List<string> contentList)
            {
            }

            public PaymentModel QueryPayment(string client_sn)
            {
                return null;
            }

            public string GetClientSN(string carNumber, string stationId, string serialNumber, decimal weight, decimal amount)
            {
                return string.Empty;
            }
        }

        /// <summary>Posts a request object as JSON and reads the cloud reply (code, message, result).</summary>
        private sealed class HttpManager
        {
            public ResopnseInfo SendPost(string url, object body)
            {
                return WeighingComm.HttpHelper.PostResponse<ResopnseInfo>(url, body);
            }
        }

        /// <summary>地磅仪表 (the weighbridges that a queued plan is bound to; none are known here).</summary>
        private sealed class WeighBridgeQuery
        {
            public List<WeighBridge> QueryList_()
            {
                return new List<WeighBridge>();
            }
        }

        // ---- Members that DownloadData.CloudPriceScale.cs (the cloud price-scale version) uses and no part
        // declares. Its cloud paths are hidden strings of the original code.

        /// <summary>
        /// 基础数据下载: asks the cloud for the rows of one base-data set changed since dateBegin
        /// and gives them as they come (each is read into its table type by ConvertListType).
        /// </summary>
        private List<object> GetCloudBaseData(string path, string dateBegin)
        {
            string url = apiPath.DataCloudApi + path;
            string reply = Weighing.Comm.HttpHelper.Post(url, JsonConvert.SerializeObject(new { updateTime = dateBegin }));
            if (string.IsNullOrEmpty(reply))
            {
                return new List<object>();
            }
            return JsonConvert.DeserializeObject<ReturnObject<List<object>>>(reply)?.data ?? new List<object>();
        }

        private List<object> GetCategory(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetAuthority(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetCustomer(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetCustomerUseTicket(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetConsignee(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetGoodsContent(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetSpec(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModel(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelGoods(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelCustomer(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelConsignee(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelImage(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelArea(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelAreaField(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelAreaData(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPmHeadFootConfig(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetTextToSpeechTemplate(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelIfTable(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintModelIfField(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetIfFieldMergeDetail(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetBackgroundDisplayModel(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetBackgroundDisplayRegion(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetBackgroundDisplayRegionText(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetModelAdvertising(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPackageSpec(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetDeviceType(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetMeasuringTool(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetWeighingScale(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetStore(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPrintFile(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetTextBroadcast(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPmAreaFile(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPmAreaFileData(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetDisplayModelAreas(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetPushStatusModel(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetAdvertisingRelation(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetAlarmRecordConfig(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetAlarmRecordConfigSecurity(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        private List<object> GetCustomerConsigneeGoods(string dateBegin)
        {
            return GetCloudBaseData(Weighing.Comm.Extensions.JoinStr(), dateBegin);
        }

        /// <summary>更新接口地址 (the cloud addresses of apiPath).</summary>
        private void UpdateDownLoadAPI()
        {
            apiPath.SetApiInfo();
        }

        /// <summary>订单使用状态上传: posts the ids and returns the reply.</summary>
        private string PostOrderUsed(string id)
        {
            return Weighing.Comm.HttpHelper.Post(apiPath.DataCloudApi + Weighing.Comm.Extensions.JoinStr(), id);
        }

        /// <summary>车辆计划回调: tells the platform the plan was taken.</summary>
        private void CarPlanCallbackFromAPI(string planId)
        {
            string reply = Weighing.Comm.HttpHelper.Post(apiPath.DataCloudApi + Weighing.Comm.Extensions.JoinStr(), JsonConvert.SerializeObject(new { planId }));
            LogHelper.Info("车辆计划回调：" + planId + "," + reply);
        }

        /// <summary>车辆计划已使用量回调: posts the used quantity and returns the reply.</summary>
        private string UploadCarPlanUsedFromAPI(string id, int used_qty)
        {
            return Weighing.Comm.HttpHelper.Post(apiPath.DataCloudApi + Weighing.Comm.Extensions.JoinStr(), JsonConvert.SerializeObject(new { id, used_qty }));
        }

        /// <summary>
        /// 车辆计划数量已达上限: the limit of the local plans is not shown by any part, so nothing
        /// limits the download.
        /// </summary>
        private bool HaveLimitDatas()
        {
            return false;
        }

        /// <summary>从云平台读取车辆计划.</summary>
        private List<car_planEntity> LoadCarPlanFromCloud()
        {
            string reply = Weighing.Comm.HttpHelper.Post(apiPath.DataCloudApi + Weighing.Comm.Extensions.JoinStr(), JsonConvert.SerializeObject(new { stationId = platformStationId }));
            if (string.IsNullOrEmpty(reply))
            {
                return new List<car_planEntity>();
            }
            return JsonConvert.DeserializeObject<ReturnObject<List<car_planEntity>>>(reply)?.data ?? new List<car_planEntity>();
        }

        /// <summary>车辆计划写入本地 car_plan 表 (a plan with the same KeyId is replaced).</summary>
        private void dbWriteToTable(List<car_planEntity> plans)
        {
            foreach (car_planEntity plan in plans ?? new List<car_planEntity>())
            {
                car_planBLL.Instance.Save(plan, plan.KeyId);
            }
        }

        /// <summary>小票模板路径 (hidden string of the original code).</summary>
        private string GetPrintPath(string marketID, int kind, string prefix)
        {
            return Weighing.Comm.Extensions.JoinStr(marketID, kind, prefix);
        }

        /// <summary>当前物品和收货人信息推送: its body is in no part.</summary>
        private void WeighingInfoThread()
        {
        }

        /// <summary>违规记录的图片: its body is in no part.</summary>
        private void GetReportTaskDatasWithB(List<TS_EXP_ILLEGAL_RECORD> taskList)
        {
        }

        /// <summary>报警任务的关联文件 (the SQL is a hidden string of the original code).</summary>
        private System.Data.DataTable readRelatedPath(string taskId)
        {
            return WaringBll.Instance.GetDataTable(Weighing.Comm.Extensions.JoinStr(), taskId);
        }

        private decimal ConvertStrToDecimal(string value)
        {
            decimal result;
            decimal.TryParse(value, out result);
            return result;
        }
    }
}
