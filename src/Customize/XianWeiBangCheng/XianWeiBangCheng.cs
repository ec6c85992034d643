/*
 * Connects the weighing application to a remote work-order service through JSON POST requests. On
 * each timer tick it first pulls work orders into local preset records, then retries uploads of
 * saved weighings. After every local save it turns the captured weighing fields into one stock-in
 * record and posts it. BeforeSavingInProcess must run before ProcessAfterSaving, because the
 * second reads the field dictionary that the first stored in mmDataDic. Upload results are written
 * back per serial number through the weight_informationBLL instance, and ReUpload re-reads those
 * records to resend them or, for status "i" or "d", to request deletion.
 */
using Customize.纤维磅秤项目;
using LocalAppSettings = Weighing.Config;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using System.Text;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.XianWeiBangCheng
{
    [CustomizeKey("98AB0D0B-28D6-4E40-B45D-7113A90F3723", "纤维磅秤")]
    public class XianWeiBangCheng : CustomizerBase
    {
        private string serverAddress;
        private string comp;
       
        /// <summary>
        /// All reads and writes of synced work orders go through this instance, looked up by the
        /// Field1 column, which holds the work-order number.
        /// </summary>
        PresetInfoBLL presetInfoBLL = new PresetInfoBLL(PresetType.Preset_WorkOrders);
        #region 字段
        /// <summary>
        /// Reused buffer for the records that AddMm sends. ProcessAfterSaving and
        /// ManualRetransmitData each clear it first, so a send never carries records from an
        /// earlier call.
        /// </summary>
        private List<MmInfo> mmList = new List<MmInfo>();
        /// <summary>
        /// Field values of the weighing currently being saved. BeforeSavingInProcess replaces it
        /// and ProcessAfterSaving reads it. It starts empty, so a post-save call with nothing
        /// stored is logged and skipped.
        /// </summary>
        private Dictionary<string, object> mmDataDic = new Dictionary<string, object>();
        /// <summary>
        /// Created on first access to Instance; the constructor is public, so other instances with
        /// their own buffers can also exist.
        /// </summary>
        private static readonly Lazy<XianWeiBangCheng> _instance =
           new Lazy<XianWeiBangCheng>(() => new XianWeiBangCheng());
        private  weight_informationBLL _weightInfoBLL = weight_informationBLL.Instance;
        /// <summary>
        /// Start of the ten-minute window used by ResetErrorDataIfTimeout; counting begins when the
        /// instance is constructed, not at the first timer tick.
        /// </summary>
        private DateTime _lastResetTime = DateTime.Now;
        #endregion
        public static XianWeiBangCheng Instance => _instance.Value;
        /// <summary>
        /// Base that every request URL starts from; its trailing slashes are trimmed and the API
        /// path is appended as is, so "h/" plus "/p" becomes "h/p".
        /// </summary>
        [Option("XianWeiBCServerAddress")]
        public string ServerAddress
        {
            get { return serverAddress; }
            set { serverAddress = value; }
        }
        /// <summary>
        /// The defaults for the three API paths are read from local settings when the instance is
        /// created.
        /// </summary>
        [Option("XianWeiBCWorkOrderApiUrl")]
       
        public string WorkOrderApiUrl { get; set; } = LocalAppSettings.GetValue("XianWeiBCWorkOrderApiUrl");
        [Option("XianWeiBCStorageSubmissionApiUrl")]
       
        public string StorageSubmissionApiUrl { get; set; } = LocalAppSettings.GetValue("XianWeiBCStorageSubmissionApiUrl");
        [Option("XianWeiBCDeleteMmApiUrl")]
        public string DeleteMmApiUrl { get; set; } = LocalAppSettings.GetValue("XianWeiBCDeleteMmApiUrl");
       
        /// <summary>
        /// Company code sent with the work-order and delete requests; AddMm sends the fixed code
        /// "WH" instead.
        /// </summary>
        [Option("XianWeiBCComp")]
        public string Comp
        {
            get { return comp; }
            set { comp = value; }
        }

        private string workOrderApiToken;
        /// <summary>
        /// Sent by GetMoList and AddMm; GetMoList makes no request while this is empty.
        /// </summary>
        [Option("XianWeiBCWorkOrderApiToken")]
        public string WorkOrderApiToken
        {
            get { return workOrderApiToken; }
            set { workOrderApiToken = value; }
        }
        private string startTime;
        private string endTime;
        /// <summary>
        /// StartTime and EndTime are passed unchanged as startDd and endDd of the work-order query;
        /// their format is not checked here.
        /// </summary>
        [Option("XianWeiBCStartTime")]
        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        [Option("XianWeiBCEndTime")]
        public string EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
        public XianWeiBangCheng()
        {
            // Turns on the retry pass in OnTimer for every instance.
            ReuploadEnable = true;
        }

        /// <summary>
        /// Stores args.DataDic for ProcessAfterSaving and returns null without changing the save
        /// itself.
        /// </summary>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            mmDataDic.Clear();
            this.mmDataDic = args.DataDic;
            return null;
        }
        /// <summary>
        /// Builds one MmInfo from the stored fields and posts it through AddMm. AddMm's result is
        /// not passed on, because null is returned in every case.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            mmList.Clear();
            TraceLog("入库数据列表重置成功");
            // A count of 0 means no fields were captured for this save, so nothing is uploaded.
            if (mmDataDic.Count <= 0)
            {
                TraceLog("保存的称重数据为null");
                ErrorLog("保存的称重数据为null");
                return null;
            }
          
          

            // This entry is read through the indexer, so it must be present and non-null, unlike
            // the fields read with GetSafeString. If it does not parse, qty stays 0 and the record
            // is still uploaded; "12.5" gives 12.5.
            if (decimal.TryParse(mmDataDic["净重Decimal"].ToString(),out decimal qty))
            {
                TraceLog("数量为Decimal");
            }
            else
            {
                ErrorLog("数量为非小数");
            }
            //入库
            MmInfo mmInfo = new MmInfo
            {
                moNo = GetSafeString(mmDataDic, "Memo31"),//工单号
                mmDd = DateTime.Now.ToString("yyyyMMdd"),//入库单号
                prdNo = GetSafeString(mmDataDic, "Memo36"),//产品编号
                prdName = GetSafeString(mmDataDic, "Memo37"),//产品名称
                spc = GetSafeString(mmDataDic, "Memo38"),//产品规格
                ut = GetSafeString(mmDataDic, "Memo39"),//单位
                wh = GetSafeString(mmDataDic, "Memo40"),//仓库
                qty = qty,//数量
                serialNumber = GetSafeString(mmDataDic, "流水号"),//流水号
                grossWeight = GetSafeString(mmDataDic, "毛重"),//毛重
                tareWeight = GetSafeString(mmDataDic, "皮重"),//皮重
                memo28 = GetSafeString(mmDataDic, "Memo28"),//计划单号
                memo25 = GetSafeString(mmDataDic, "Memo25"),//二维码原始数据
            };
            // The list holds exactly this one record, because it was cleared at the start of this
            // method.
            mmList.Add(mmInfo); TraceLog("入库数据实体添加成功");
            AddMm(mmList);
            return null;
        }


        /// <summary>
        ///  定时器触发才调用的方法
        /// </summary>
        protected override void OnTimer()
        {
            // Work orders are synced before retries run, on every tick.
            GetMoList();
            if (ReuploadEnable)
            {
                ReUpload();
            }
        }

        /// <summary>
        /// Each serial number returned by GetZcUploadSerialNumbers(10) is handled on its own. A
        /// status of i or d, in any case, sends a delete request; anything else resends the
        /// weighing through ManualRetransmitData.
        /// </summary>
        public override void ReUpload()
        {
            // 10分钟复位一次错误数据
            ResetErrorDataIfTimeout();

            //绑定数据源
            IEnumerable<string> error2SerialNumbers = _weightInfoBLL.GetZcUploadSerialNumbers(10);
            if (error2SerialNumbers != null)
            {
                foreach (var number in error2SerialNumbers)
                {
                    // The try sits inside the loop, so a failing record, including one
                    // GetModelByNo returns null for, is logged and the next number is still
                    // processed.
                    try
                    {
                        weight_informationEntity model = _weightInfoBLL.GetModelByNo(number);
                        // The ?. keeps a null status from throwing, and a null status falls to the
                        // resend branch.
                        if (model.data_status?.ToLower()=="i" || model.data_status?.ToLower() == "d")
                        {
                            Weighing.LogHelper.Customize("称重数据："+number+"作废单：" + model.data_status?.ToLower()+"——");
                            // DeleteMm writes no upload state, unlike the resend path through
                            // AddMm.
                            DeleteMm(number);
                        }
                        else
                        {
                            Weighing.LogHelper.Customize("称重数据：" + number + "入库——");
                            // ManualRetransmitData clears and refills mmList, and AddMm then
                            // records state 1 or 2 for this number based on the response code.
                            ManualRetransmitData(number);

                        }
                      
                    }
                    catch(Exception e)
                    {
                        Weighing.LogHelper.Error("获取数据源为：" + number + "失败" + e.Message);
                    }
                }
            }
        }
        private void ResetErrorDataIfTimeout()
        {
            // Runs at most once per ten minutes. With the last reset at minute 0, ticks at minutes
            // 4 and 9 skip it, and a tick at minute 11 resets and restarts the window from then.
            if (DateTime.Now > _lastResetTime.AddMinutes(10))
            {
                int resetCount = _weightInfoBLL.ResetErrorZcUploadState2();
                _lastResetTime = DateTime.Now;
                LogHelper.Trace($"已复位 {resetCount} 条错误状态记录");
            }
        }
        /// <summary>
        /// 获取工单列表（调度工单）
        /// </summary>
        public void GetMoList()
        {
            try
            {
                // This is checked on every tick, so an unconfigured instance just logs and returns
                // without sending any request.
                if (string.IsNullOrEmpty(ServerAddress) || string.IsNullOrEmpty(WorkOrderApiUrl) || string.IsNullOrEmpty(WorkOrderApiToken))
                {
                    TraceLog("工单接口URL为空,无法获取工单列表");
                    return;
                }
                // 构建完整的请求URL
                string requestUrl = ServerAddress.TrimEnd('/') + WorkOrderApiUrl;
                TraceLog("开始获取工单列表" + "开始时间：" + StartTime + "结束时间：" + EndTime);
                // 构建POST请求参数
                string postData = Json.ToJson(new
                {
                    comp = Comp,
                    token = WorkOrderApiToken,
                    data = new
                    {
                        startDd = StartTime,
                        endDd = EndTime
                    }
                });

                TraceLog("请求数据：" + postData);

                // 发送POST请求
                string contentType = "application/json";
                Dictionary<string, string> headers = new Dictionary<string, string>();
                TraceLog("发送请求到：" + requestUrl);
                // The reply is handled as a raw string; a null or empty reply ends the sync with
                // no local change.
                string response = HttpHelper.PostText(requestUrl, postData, contentType, headers, Encoding.UTF8);
                if (string.IsNullOrEmpty(response))
                {
                    TraceLog("API返回空结果");
                    ErrorLog("API返回空结果");
                    return;
                }

                TraceLog("API响应：" + response);
                // 解析响应（使用Newtonsoft.Json）
                try
                {
                    // Only a parsed response with code 200 and a non-null data list drives
                    // syncing, and the orders are applied one by one in list order.
                    var moListResponse = Json.ToObject<MoListResponse>(response);
                    if (moListResponse != null)
                    {
                        TraceLog($"工单接口返回:code={moListResponse.code},msg={moListResponse.msg}");
                        if (moListResponse.code == 200 && moListResponse.data != null)
                        {
                            TraceLog($"成功获取到{moListResponse.data.Count}个工单");
                            for (int i = 0; i < moListResponse.data.Count; i++)
                            {
                                var moInfo = moListResponse.data[i];
                                SyncWorkOrderToLocal(moInfo);
                            }
                        }
                        else
                        {
                            TraceLog($"获取工单列表失败: code={moListResponse.code}, msg={moListResponse.msg}");
                            ErrorLog($"获取工单列表失败: code={moListResponse.code}, msg={moListResponse.msg}");
                        }
                    }
                }
                catch (JsonException ex)
                {
                    // A malformed body is caught here and only logged; other exceptions reach the
                    // outer handler.
                    ErrorLog("解析API响应JSON失败" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取工单列表异常：" + ex.Message);
                LogHelper.Error("获取工单列表异常：" + ex.ToString());
            }
        }



        /// <summary>
        /// 保存工单到本地PresetInfoBLL
        /// </summary>
        /// <param name="moInfo">工单信息</param>
        public void SyncWorkOrderToLocal(MoInfo moInfo)
        {
            // A null order is ignored.
            if (moInfo != null)
            {

                TraceLog($"工单信息:{moInfo.moNo}");
                // closeId "F" marks an order for removal. The local record whose Field1 matches
                // moNo is deleted, and nothing is saved even when no local record exists.
                if (moInfo.closeId == "F")
                {
                    var presetInfoEntity = presetInfoBLL.GetModel("Field1", moInfo.moNo);

                    if (presetInfoEntity != null)
                    {
                        TraceLog($"工单已经被删除，本地修改-修改前本地工单信息:{presetInfoEntity.ID}-{presetInfoEntity.Field1}");
                        // 删除现有记录
                        int result1 = presetInfoBLL.Delete(presetInfoEntity.ID);
                        TraceLog($"工单已经被删除，本地修改-工单号{moInfo.moNo}，本地工单信息:{result1}");
                    }
                    else
                    {
                        TraceLog($"查询本地工单信息失败:{moInfo.moNo},没有任何改动");
                    }
                    return;
                }
                // 先判断本地是否存在
                var presetInfoEntity2 = presetInfoBLL.GetModel("Field1", moInfo.moNo);

                if (presetInfoEntity2 != null)
                {
                    // 判断时间
                    var server = moInfo.modifyDd;
                    if (DateTime.TryParse(presetInfoEntity2.Field13, out DateTime local))
                    {
                        // Example: a stored 10:00 and a server 10:05 lead to a save; equal times
                        // or an earlier server time return without writing.
                        if (server <= local)
                        {
                            TraceLog($"工单{moInfo.moNo}服务器时间{local}，稍小于本地时间{server}，不进行修改");
                            return;
                        }
                        else
                        {
                            TraceLog($"工单{moInfo.moNo}服务器时间{local}，稍大于本地时间{server}，进行修改");

                        }

                    }
                    else
                    {
                        // If Field13 cannot be parsed as a date, no return happens here, so
                        // execution continues to the save below.
                        TraceLog($"查询本地工单信息失败:{moInfo.moNo},没有任何改动");
                    }
                }
                else
                {
                    TraceLog($"工单 {moInfo.moNo} 不存在，进行新增操作");
                }
                TraceLog($"开始保存工单 {moInfo.moNo} 到数据");
                // Field1 to Field15 take the MoInfo members in the order below. Field13 must hold
                // modifyDd for the time check above to work on the next sync.
                PresetInfoEntity entity = new PresetInfoEntity();
                entity.Field1 = moInfo.moNo;
                entity.Field2 = moInfo.cusNo;
                entity.Field3 = moInfo.cusName;
                entity.Field4 = moInfo.cusOsNo;
                entity.Field5 = moInfo.moDd.ToString();
                entity.Field6 = moInfo.prdNo;
                entity.Field7 = moInfo.prdName;
                entity.Field8 = moInfo.spc;
                entity.Field9 = moInfo.ut;
                entity.Field10 = moInfo.wh;
                entity.Field11 = moInfo.qty.ToString();
                entity.Field12 = moInfo.qtyFin.ToString();
                entity.Field13 = moInfo.modifyDd.ToString();
                entity.Field14 = moInfo.closeId;

                entity.Field15 = moInfo.soNo;

                // Save gets Field1 and the order number as its match column and value, for new and
                // existing orders alike.
                int result = presetInfoBLL.Save(entity, "Field1", moInfo.moNo, true);
                TraceLog($"保存工单 {moInfo.moNo} 结果: {result}");
            }
        }

        /// <summary>
        /// 添加入库单
        /// </summary>
        /// <param name="mmList">入库单列表</param>
        /// <returns>是否添加成功</returns>
        public bool AddMm(List<MmInfo> mmList)
        {
            // Null or empty input returns false before any request is built, so no upload state
            // changes.
            if (mmList == null || mmList.Count == 0)
            {
                TraceLog("入库单列表为空");
                return false;
            }
         
            try
            {
                // A null ServerAddress throws here and ends in the outer catch, which returns
                // false.
                string url = ServerAddress.TrimEnd('/') + StorageSubmissionApiUrl;
                TraceLog($"开始添加入库单，数量：{mmList.Count}");
                // 构建请求
                var request = new AddMmRequest
                {
                    comp = "WH",
                    token = WorkOrderApiToken,
                    data = mmList
                };

                // 序列化为JSON
                string requestJson = Json.ToJson(request);
                TraceLog("请求参数：" + requestJson);
                string contentType = "application/json";
                Dictionary<string, string> headers = new Dictionary<string, string>();
                TraceLog("发送请求到：" + url);
                string responseJson = HttpHelper.PostText(url, requestJson, contentType, headers, Encoding.UTF8);
                if (string.IsNullOrEmpty(responseJson))
                {
                    TraceLog("API返回空结果");
                    ErrorLog("API返回空结果");
                    return false;
                }
                TraceLog("API响应：" + responseJson);
                // 解析响应
                try
                {
                    var response = Json.ToObject<AddMmResponse>(responseJson);
                    if (response != null)
                    {
                        TraceLog($"添加入库单返回: code={response.code}, msg={response.msg}");
                        // Code 200 marks every sent serial number with upload state 1, and any
                        // other code marks them 2. A null parse result or a JSON error returns
                        // false and leaves the states unchanged.
                        if (response.code == 200)
                        {
                            TraceLog($"入库单列表添加成功，共{mmList.Count}条");
                            for (int i = 0; i < mmList.Count; i++)
                            {
                                _weightInfoBLL.SetZcUploadState(mmList[i].serialNumber, 1);
                            }
                            return true;
                        }
                        else
                        {
                            ErrorLog($"入库单列表添加失败: code={response.code}, msg={response.msg}");
                            for (int i = 0; i < mmList.Count; i++)
                            {
                                _weightInfoBLL.SetZcUploadState(mmList[i].serialNumber, 2);
                            }
                            return false;
                        }
                    }
                    return false;
                }
                catch (JsonException ex)
                {
                    TraceLog("解析添加入库单响应JSON失败：" + ex.Message);
                    ErrorLog("解析添加入库单响应JSON失败：" + ex.Message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Network and other failures also leave the upload state as it was, so this call
                // marks the record neither 1 nor 2.
                ErrorLog("添加入库单异常：" + ex.Message);
                ErrorLog("添加入库单异常：" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 安全获取字典值
        /// </summary>
        public string GetSafeString(Dictionary<string, object> dict, string key)
        {
            // A missing key and a null value both give an empty string rather than an exception.
            if (dict.TryGetValue(key, out object value) && value != null)
                return value.ToString();
            return string.Empty;
        }

        /// <summary>
        /// 手动重传数据
        /// </summary>
        /// <param name="serialNumber">数据表流水号</param>
        public bool ManualRetransmitData(string serialNumber)
        {
            // Rebuilds the same MmInfo as ProcessAfterSaving, but from the stored
            // weight_informationEntity instead of the save-time dictionary. mmDd again uses the
            // current date, not the weighing's.
            mmList.Clear();
            var result = _weightInfoBLL.GetModelByNo(serialNumber);
            TraceLog("根据流水号获取数据");
            if (result != null)
            {
                MmInfo mmInfo = new MmInfo();
                mmInfo.moNo = result.memo31 ?.ToString();//工单号
                mmInfo.mmDd = DateTime.Now.ToString("yyyyMMdd");//入库单号
                mmInfo.prdNo = result.memo36 ?.ToString();//产品编号
                mmInfo.prdName = result.memo37 ?.ToString(); //产品名称
                mmInfo.spc = result.memo38 ?.ToString();//产品规格
                mmInfo.ut = result.memo39 ?.ToString(); //单位
                mmInfo.wh = result.memo40 ?.ToString(); //仓库
                // A null net weight is sent as 0.
                mmInfo.qty = result.net_weight ?? 0;
                mmInfo.serialNumber = result.serial_number;//流水号
                mmInfo.grossWeight = result.gross_weight?.ToString();//毛重
                mmInfo.tareWeight = result.tare_weight?.ToString(); //皮重
                mmInfo.memo28 = result.memo28 ?.ToString(); //计划单号
                mmInfo.memo25 = result.memo25 ?.ToString();//二维码原始数据
                mmList.Add(mmInfo);
                TraceLog("手动重传数据到AddMm");
                return AddMm(mmList);
            }
            else
            {
                // A missing record is reported in a message box and returns false without sending
                // any request.
                System.Windows.Forms.MessageBox.Show("未找到该序列号" + serialNumber + "相关数据");
                return false;
            }
        }
        #region 删除工单功能
        /// <summary>
        /// 删除入库记录（支持批量删除）
        /// </summary>
        /// <param name="serialNumbers">入库记录的序列号列表</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteMm(List<string> serialNumbers)
        {
            // An empty list returns false without sending a request.
            if (serialNumbers == null || serialNumbers.Count == 0)
            {
                TraceLog("删除入库记录失败：入库记录序列号列表为空");
              
                return false;
            }

            try
            {
                // 构建完整的请求URL
                string url = ServerAddress.TrimEnd('/') + DeleteMmApiUrl;

                TraceLog("开始删除入库记录，数量：" + serialNumbers.Count);

                // 构建请求
                var dataList = new List<object>();
                // Each serial number becomes its own object with a single serialNumber member, so
                // two numbers produce a data array of two items.
                foreach (var serialNumber in serialNumbers)
                {
                    dataList.Add(new { serialNumber = serialNumber });
                }

                // This request uses Comp and a fixed token string, not WorkOrderApiToken.
                var request = new
                {
                    comp = Comp,
                    token = "YOUR_DELETE_API_TOKEN",
                    data = dataList
                };

                // 序列化为JSON（使用Newtonsoft.Json）
                string requestJson = Json.ToJson(request);
                TraceLog("请求参数：" + requestJson);

                // 发送POST请求
                string contentType = "application/json";
                var headers = new Dictionary<string, string>();
                TraceLog("发送请求到：" + url);
                string responseJson = HttpHelper.PostText(url, requestJson, contentType, headers, Encoding.UTF8);

                if (string.IsNullOrEmpty(responseJson))
                {
                    TraceLog("API返回空结果");
                    ErrorLog("API返回空结果");
                    return false;
                }

                TraceLog("API响应：" + responseJson);

                // 解析响应（使用Newtonsoft.Json）
                try
                {
                    var response = Json.ToObject<DeleteMmResponse>(responseJson);
                    if (response != null)
                    {
                        TraceLog($"删除入库记录返回: code={response.code}, msg={response.msg}");
                        // Only code 200 counts as success. The result goes back to the caller
                        // without recording any upload state.
                        if (response.code == 200)
                        {
                            TraceLog($"入库记录删除成功");
                            return true;
                        }
                        else
                        {
                            ErrorLog($"入库记录删除失败: code={response.code}, msg={response.msg}");
                            return false;
                        }
                    }
                    return false;
                }
                catch (JsonException ex)
                {
                    TraceLog("解析删除入库记录响应JSON失败：" + ex.Message);
                    ErrorLog("解析删除入库记录响应JSON失败：" + ex.Message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorLog("删除入库记录异常：" + ex.Message);
                ErrorLog("删除入库记录异常：" + ex.ToString());
             
                return false;
            }
        }

        /// <summary>
        /// 删除入库记录（单个）
        /// </summary>
        /// <param name="serialNumber">入库记录的序列号</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteMm(string serialNumber)
        {
            // An empty serial number is rejected here instead of being sent as a one-item list.
            if (string.IsNullOrEmpty(serialNumber))
            {
                TraceLog("删除入库记录失败：序列号为空");
               
                return false;
            }

            return DeleteMm(new List<string> { serialNumber });
        }
        #endregion

        /// <summary>
        /// 测试方法：获取工单列表
        /// </summary>
        public void Test_GetMoList()
        {
            // Runs the same work-order sync as the timer, without the retry pass.
            GetMoList();
        }
    }
}
