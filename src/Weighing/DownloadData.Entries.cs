/*
 * Bundles the class's thin forwarding members. Each method here passes its arguments straight to
 * one other member of DownloadData and returns that member's result when there is one, with no
 * checks or state of its own. Several private members form chains, such as
 * ThreadDownLoadCustomerRechargeRelay to ThreadDownLoadCustomerRechargeEntry to
 * ThreadDownLoadCustomerRechargeCore, so retargeting a middle link changes every caller above it.
 * The only state touched here is the pair of static fields set by the static constructor.
 */
using Aliyun.OSS;
using Newtonsoft.Json;
using SqlSugar;
using System.Collections.Generic;
using System.Net.Http;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    public partial class DownloadData : SyraLixBase
    {
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so djq
        /// starts as null and djr holds one new object shared by all instances.
        /// </summary>
        static DownloadData()
        {
            djq = null;
            djr = new object();
        }

        /// <summary>
        /// 异常信息发送接口
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool AlarmMessageUpload(AlarmTypeEnum type, string details, List<AlarmFileModel> files = null)
        {
            // Returns whatever UploadAlarm reports. When files is omitted it defaults to null, and
            // that null is passed on as is.
            return UploadAlarm(type, details, files);
        }

        /// <summary>
        /// 异常信息发送接口
        /// </summary>
        /// <param name="type"></param>
        public void AlarmMessageUpload(AlarmTypeEnum type, string details)
        {
            // A call with just type and details binds to this overload rather than the one above,
            // because C# prefers the candidate that needs no optional argument filled in. Any
            // result UploadAlarm gives is dropped here.
            UploadAlarm(type, details);
        }

        private void dky()
        {
            dny();
        }

        private void DownCamerasEntry()
        {
            DownCamerasCore();
        }

        private void UploadCameraDownloadStatusEntry(StationDownSignRequest b)
        {
            UploadCameraDownloadStatus(b);
        }

        private void GetIsWeighEntry()
        {
            GetIsWeighCore();
        }

        /// <summary>
        /// 下载客户指定商品单价数据（仅在客户商品单价属性开启后生效）
        /// </summary>
        public void DownloadCustGoodsPricesData()
        {
            DownloadCustGoodsPricesDataCore();
        }

        private void UpdatePlanDownloadSignEntry(string b)
        {
            UpdatePlanDownloadSignCore(b);
        }

        private void GetSeverCheckInfoEntry()
        {
            GetSeverCheckInfoCore();
        }

        private void ThreadDownLoadDeliveryOrderEntry()
        {
            ThreadDownLoadDeliveryOrderCore();
        }

        private void ThreadDownLoadCustomerRechargeEntry()
        {
            ThreadDownLoadCustomerRechargeCore();
        }

        private void ThreadDownLoadCustomerAttributeEntry()
        {
            ThreadDownLoadCustomerAttributeCore();
        }

        private void StartGetCustomerGoodsInfoEntry()
        {
            StartGetCustomerGoodsInfoCore();
        }

        private void dlg()
        {
            dof();
        }

        /// <summary>
        /// 汇总出磅记录数据上传
        /// </summary>
        public void UploadOrderSummaryData()
        {
            UploadOrderSummaryDataCore();
        }

        private OrderSummaryDto BuildOrderSummaryEntry(string b, int e, IEnumerable<WeightSummaryData> k)
        {
            // Passes b, e and k in the same order to BuildOrderSummary and returns its
            // OrderSummaryDto unchanged. The sequence k is handed on without being enumerated
            // here.
            return BuildOrderSummary(b, e, k);
        }

        private void UploadOrderSummaryEntry(OrderSummaryDto b)
        {
            UploadOrderSummary(b);
        }

        /// <summary>
        /// 出磅记录查询
        /// </summary>
        public void QueryWeighInfo()
        {
            QueryWeighInfoCore();
        }

        /// <summary>
        /// 获取出磅记录
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public CloudWeighInfo GetWeighInfo(string serialNumber)
        {
            // Passes serialNumber unchanged and returns GetCloudWeighing's result as is.
            return GetCloudWeighing(serialNumber);
        }

        /// <summary>
        /// 车辆安检审核
        /// </summary>
        /// <param name="cloudWeigh"></param>
        public void UpdateCheckStatus(CloudWeighInfo cloudWeigh)
        {
            UpdateCheckStatusCore(cloudWeigh);
        }

        /// <summary>
        /// 车辆装卸货审核
        /// </summary>
        /// <param name="cloudWeigh"></param>
        public void UpdateLoadingStatus(CloudWeighInfo cloudWeigh)
        {
            // The public name and its target differ: UpdateLoadingStatus forwards to
            // UploadLoadingStatus.
            UploadLoadingStatus(cloudWeigh);
        }

        /// <summary>
        /// 自定义数据可上传云服务器
        /// </summary>
        /// <returns>true上传成功,false上传失败</returns>
        public bool UploadData(Dictionary<string, object> dic)
        {
            // Returns true only if UploadDataCore reports success; the dictionary is passed through
            // unchanged.
            return UploadDataCore(dic);
        }

        private void dlh()
        {
            dke();
        }

        private void dli()
        {
            dkh();
        }

        private void dlj()
        {
            dkj();
        }

        private void StartBackgroundWork1Thread()
        {
            // Despite its name, this calls CarPlanDownLoadTest, not StartBackgroundWork1Core.
            // StartBackgroundWork1Entry below is the member that reaches that core.
            CarPlanDownLoadTest();
        }

        private void UploadEscapingRecordsEntry()
        {
            UploadEscapingRecordsCore();
        }

        private void StartFeedbackThread()
        {
            // Forwards to NoOperationCore, so whatever that member does is all this method does.
            NoOperationCore();
        }

        private void StartBackgroundWork3Thread()
        {
            DownloadCarPlanCore();
        }

        private void StartBackgroundWork1Entry()
        {
            StartBackgroundWork1Core();
        }

        private void DownLoadGoodsEntry()
        {
            // DownLoadGoods and downLoadGoods are distinct members because C# names are
            // case-sensitive. This goes through the public DownLoadGoods, which then calls
            // downLoadGoods.
            DownLoadGoods();
        }

        private void SyncRechargeRecordsEntry()
        {
            SyncRechargeRecordsCore();
        }

        private void StartBackgroundWork2Thread()
        {
            UpdateWeChatBalanceCore();
        }

        private void StartBackgroundDownloadThread()
        {
            // Two hops: StartBackgroundDownloadThread calls DownCamerasEntry, which in turn calls DownCamerasCore.
            DownCamerasEntry();
        }

        private void DownloadCustGoodsPricesDataEntry()
        {
            // Routes through the public DownloadCustGoodsPricesData, so it takes the same path as
            // an outside caller down to DownloadCustGoodsPricesDataCore.
            DownloadCustGoodsPricesData();
        }

        private void ThreadDownLoadCustomerRechargeRelay()
        {
            // Three hops: this Relay, then ThreadDownLoadCustomerRechargeEntry, then
            // ThreadDownLoadCustomerRechargeCore.
            ThreadDownLoadCustomerRechargeEntry();
        }

        private void StartGetCustomerGoodsInfoRelay()
        {
            // Same three-hop shape, ending in StartGetCustomerGoodsInfoCore.
            StartGetCustomerGoodsInfoEntry();
        }

        private void UploadOrderSummaryDataEntry()
        {
            // Goes via the public UploadOrderSummaryData to UploadOrderSummaryDataCore.
            UploadOrderSummaryData();
        }

        // Public entries of the download jobs (004 SydaDor/Upload/DorsaNex): each runs the same
        // work as the matching DownloadType step of _Execute (DownloadData.ExecuteAndOrderSync.cs).

        public void OrderDownLoad(bool b)
        {
            // The flag b goes through untouched to downLoadOrderData.
            downLoadOrderData(b);
        }

        public void OrderCarNumDownLoad()
        {
            downLoadOrderCarNumSync();
        }

        public void ConsignerDownLoad()
        {
            DownloadPresetInfo();
        }

        public void ConsigneeDownLoad()
        {
            DownloadPresetCustomers();
        }

        public void DownloadConsignerPriceData()
        {
            adminConsignerPrice();
        }

        public void DownloadCarNumberData()
        {
            downLoadCarNumbers();
        }

        public void DownLoadRechargeRecord()
        {
            // Calls startDownLoadCustomerRecharge, which is a separate route from the private
            // ThreadDownLoadCustomerRecharge members that end in
            // ThreadDownLoadCustomerRechargeCore.
            startDownLoadCustomerRecharge();
        }

        public void DownLoadGoods()
        {
            downLoadGoods();
        }

        public void DownLoadSpec()
        {
            // Despite the Spec name, this calls startDownLoadDeliveryOrder.
            startDownLoadDeliveryOrder();
        }
    }
}
