/*
 * Checks each plate read at the scale against an external HTTP API and sends pending entrance
 * records to the same API as approval work orders. When a plate arrives, AfterNewPlate calls
 * RequestApi.GetResult and turns the verdict into a cancel flag plus LED, voice and notify texts.
 * ReUpload walks the pending upload list, resolves three preset tables from the plate, calls
 * RequestApi.CreateApproval and records a status per record. Both API calls build their endpoint
 * from the singleton Instance's ApiUrl. They also write returned values into open
 * weight_information rows matched by plate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;
using Newtonsoft.Json;

namespace Customize.MellaVik
{
    [CustomizeKey("0DBBEDE8-941A-40AB-9A74-E6913AB172B4", "新禾一卡通")]
    public class MellaVik : CustomizerBase
    {
        /// <summary>
        /// A single client serves both endpoints; it has its own plate preset accessor and takes
        /// the base URL from Instance, not from this object.
        /// </summary>
        private RequestApi api = new RequestApi();
        /// <summary>
        /// These presets are chained in getUploadList: a plate preset (Field2 = plate) points
        /// through Field4 to an access-key preset and through Field6 to a user-name preset, each
        /// matched on its own Field2 and read from Field3.
        /// </summary>
        private PresetInfo<PresetInfo1Entity> _presetInfoAccessKey = new PresetInfo<PresetInfo1Entity>();
        private PresetInfo<PresetInfo3Entity> _presetInfoUserName = new PresetInfo<PresetInfo3Entity>();
        private PresetInfo<PresetInfo10Entity> _presetInfoPlate = new PresetInfo<PresetInfo10Entity>();

        #region 常量
        /// <summary>
        /// Callers trim a trailing slash before adding an endpoint path, so a value with or without
        /// one gives the same URL.
        /// </summary>
        private string apiUrl = "http://203.0.113.10:8000/";
        #endregion

        public MellaVik() : base()
        {
            // The settings form falls back to this same 20 when its text box does not parse.
            this.TimerInterval = 20;
        }

        private static MellaVik _current = null;
        private static readonly object _lock = new object();


        /// <summary>
        /// Each read builds a new form, and that form edits Instance, whichever object this
        /// property was read from.
        /// </summary>
        public override Form SettingForm => new MellaVikForm();

        public override void ReUpload()
        {
            getUploadList();
        }   

        /// <summary>
        /// For each pending record it sets status 4 when a preset is missing and status 1 when the
        /// work order is created; a failed API call leaves the status unchanged.
        /// </summary>
        public void getUploadList()
        {
            var uploadList = EntranceGuardInfoBLL.Instance.GetUploadList();
            LogHelper.Debug($"上传记录有{uploadList.Count}条记录");
            foreach (var uploadModel in uploadList)
            {
                try
                {
                    var serialNumber = uploadModel.serial_number;
                    // Everything depends on the plate preset: without it nothing else is looked up
                    // and the record is marked 4 at once.
                    var presetInfo = _presetInfoPlate.Get(t => t.Field2 == uploadModel.in_carnumber);
                    if (presetInfo != null)
                    {
                        string UserName = string.Empty;
                        string AccessKey = string.Empty;
                        var UserNamepresetInfo = _presetInfoUserName.Get(t => t.Field2 == presetInfo.Field6);
                        if (UserNamepresetInfo != null)
                        {
                            UserName = UserNamepresetInfo.Field3;
                        }
                        else
                        {
                            // The record is marked 4 here, but the access-key lookup still runs
                            // and the empty name then blocks the API call below.
                            LogHelper.Debug($"检查货名预设{presetInfo.Field2} 查找厂商对应的登录用户名为空，请检查预设。");
                            EntranceGuardInfoBLL.Instance.UpdateStatus(serialNumber, 4);
                        }
                        var AccessKeypresetInfo = _presetInfoAccessKey.Get(t => t.Field2 == presetInfo.Field4);
                        if (AccessKeypresetInfo != null)
                        {
                            AccessKey = AccessKeypresetInfo.Field3;
                        }
                        else
                        {
                            LogHelper.Debug($"检查货名预设{presetInfo.Field2} 查找上游厂商为空，请检查预设。");
                            EntranceGuardInfoBLL.Instance.UpdateStatus(serialNumber, 4);
                        }
                        // Both values must be non-empty; a preset that exists but has an empty
                        // Field3 also lands in the else branch, and that branch changes no status.
                        if (!UserName.IsEmpty() && !AccessKey.IsEmpty())
                        {

                            // The arguments map positionally to the varietyCode and vendorCode
                            // parameters, so UserName is sent as prodCode and AccessKey as
                            // vendorCode.
                            if (api.CreateApproval(serialNumber, uploadModel.in_carnumber, UserName, AccessKey).Type == ResultType.Success)
                            {
                                EntranceGuardInfoBLL.Instance.UpdateStatus(serialNumber, 1);
                            }
                        }
                        else
                        {
                            LogHelper.Debug($"厂商{AccessKey}对应的登录名为{UserName},检查厂商登录名的预设");
                        }                      
                    }
                    else
                    {
                        LogHelper.Debug($"获取不到车牌{uploadModel.in_carnumber}对应的车牌预设");
                        EntranceGuardInfoBLL.Instance.UpdateStatus(serialNumber, 4);
                    }                    
                }
                catch (Exception ex)
                {
                    // The catch sits inside the loop, so an exception on one record is logged and
                    // the next record is still processed.
                    LogHelper.Error("调用定时任务：", ex);
                }
            }
        }
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the object exists, and
        /// the inner test stops two threads that both passed the outer test from each creating one.
        /// </summary>
        public static MellaVik Instance
        {
            get
            {
                if (_current == null)
                {
                    lock (_lock)
                    {
                        if (_current == null)
                        {
                            _current = new MellaVik();
                        }
                    }
                }
                return _current;
            }
        }      

        [Weighing.OptionAttribute("ApiUrl")]
        public string ApiUrl
        {
            get { return apiUrl; }
            set
            {
                apiUrl = value;
            }
        }

        /// <summary>
        /// Starts from a cancelled response and clears the cancel flag only on an API success, so a
        /// failed or unreachable check blocks the entry unless weighing is manual.
        /// </summary>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
           
            var response = new CustomizePlateResponse();
            response.Cancel = true;
            string carNumber = info.Plate;
            // True when the plate has no incomplete order; it is passed to GetResult and shown in
            // the trace log.
            var isFirst = !weight_informationBLL.Instance.ExistsIncompletedOrder(carNumber);
            var resultModel = api.GetResult(carNumber, isFirst);
            if (resultModel.Type == ResultType.Success)
            {
                response.Cancel = false; ;
                response.LEDMessage = $"{carNumber}校验成功";
                response.VoiceMessage = $"{carNumber}请过磅";
                response.NotifyMessage = $"{carNumber}请过磅";
                // The check below is a substring match on the raw data text, not a parsed field. A
                // payload without "varietyCode" leaves the generic success messages, unless it is
                // the forbidden flow text.
                string msg = resultModel.Data?.ToString() ?? string.Empty;
                // On success GetResult puts the flow text in Data, so a state-1 verdict arrives as
                // exactly the text toWeightStateText gives for state 1; comparing against a fresh
                // DTO with state 1 turns that case back into a cancel and shows the text.
                if (resultModel.Data != null && msg == new GetDataDto { toWeightState = 1 }.toWeightStateText())
                {
                    response.Cancel = true;
                    response.LEDMessage = $"{carNumber}校验失败{msg}";
                    response.VoiceMessage = $"{carNumber}{msg}";
                    response.NotifyMessage = $"{carNumber}{msg}";
                }

                if (msg.Contains("varietyCode"))
                {
                    // A parse that yields null takes the else branch, which returns at once with
                    // the identity-failure texts and keeps whatever Cancel value was set above.
                    var provider = Weighing.Json.ToObject<GetDataDto>(msg);
                    if (provider != null)
                    {

                        TraceLog($"身份验证-是否首次={isFirst},地磅允许流向={provider.toWeightStateText()}");

                        var toWeightState = provider.toWeightStateText();
                        // Any flow text other than this literal sets the allowed-flow messages and
                        // returns at once, skipping the manual-mode step at the end; an equal text
                        // falls through with the earlier messages.
                        if (toWeightState != ")) )44")
                        {
                            response.LEDMessage = $"{carNumber}已通过，允许到{toWeightState}";
                            response.VoiceMessage = $"{carNumber}已通过，允许到{toWeightState}";
                            response.NotifyMessage = $"{carNumber}已通过，允许到{toWeightState}";
                            return response;
                        }
                    }
                    else {
                        response.LEDMessage = $"{carNumber}允许通过:身份核实失败！";
                        response.VoiceMessage = $"{carNumber}您请上磅";
                        response.NotifyMessage = $"{carNumber}您请上磅";
                        return response;                    
                    }                    
                }
            }
            else
            {
                // The API's own message is shown; for a missing plate preset it is the preset
                // error, and on an exception it is the generic network error.
                var msgResult = resultModel.Message;
                response.Cancel = true;
                response.LEDMessage = $"{carNumber}校验失败" + msgResult;
                response.VoiceMessage = $"{carNumber}{msgResult}";
                response.NotifyMessage = $"{carNumber}{msgResult}";
            }
            // In manual weighing, paths that reach here never block the entry; Cancel is cleared
            // and the failure texts set above still show.
            if (!IMain.IsAutoWeighing) { response.Cancel = false; }
            return response;
        }

        /// <summary>
        /// Wraps the two POST endpoints and returns results through BaseResult's Success and Error
        /// helpers.
        /// </summary>
        public class RequestApi : BaseResult
        {
            PresetInfo<PresetInfo10Entity> _presetInfoPlate = new PresetInfo<PresetInfo10Entity>();

            public RequestApi()
            {

            }

            /// <summary>
            /// Doubles single quotes for the SQL literals built below, for example O'Neil becomes
            /// O''Neil; null stays null and interpolates as empty text.
            /// </summary>
            private static string EscapeSql(string value)
            {
                return value?.Replace("'", "''");
            }

            //工单生成接口
            public ResultModel CreateApproval(string serial_number, string carNumber, string varietyCode, string vendorCode)
            {
                try
                {
                    // Only the serial number, product code and vendor code vary per call; the
                    // remaining values are fixed for every request.
                    CreateApprovalDto approvalDto = new CreateApprovalDto() {
                        sourceId = serial_number,
                        sourceTableId = serial_number,
                        sourceType = "T_BD_BILL_WH",
                        createStaffId = 3980924239728224,
                        tableType = "weight",
                        busiType = "ZD_WH_IN",
                        prodCode= varietyCode,
                        needLabCheck = true,
                        vendorCode = vendorCode,
                        sampleCount = 2,
                        psId = "39724446785774080"
                    };
                    Dictionary<string, object> customMapdata = new Dictionary<string, object>();
                    customMapdata.Add("WayBillNo", carNumber);
                    approvalDto.customMap = customMapdata;

                    // 将审批数据转换为 JSON 字符串
                    string jsonApprovalData = $"{{ \"data\": {JsonConvert.SerializeObject(approvalDto)} }}";
                    // 发送 POST 请求
                    var responseData = HttpHelper.PostText(
                        $"{MellaVik.Instance.ApiUrl.TrimEnd('/')}" + "/executeAdd_sap_warehouse_approval",
                        jsonApprovalData,
                        "application/json",null,null
                        );
                    LogHelper.Debug($"新建工单返回{carNumber}结果{responseData}请求:{jsonApprovalData}");
                    if (!responseData.IsEmpty()) {
                        var model = Weighing.Json.ToObject<ReturnModel>(responseData);
                        if (model?.code == 200)
                        {
                            // A reply with code 200 but null data throws here; the outer catch
                            // logs it and the generic error is returned.
                            var msg = model.data.ToString();
                            if (msg.Contains("varietyCode"))
                            {
                                List<CreateApprovalResult> resultlist = Weighing.Json.ToList<CreateApprovalResult>(msg);
                                foreach (var result in resultlist)
                                {
                                    // Every result updates the same open rows for the plate, so
                                    // with two returned ids the second one is what remains in
                                    // attribute3.
                                    var sql = $"update [dbo].[weight_information] set  attribute3 ='{EscapeSql(result.IdText())}'  where state1<1  and  carnumber= '{EscapeSql(carNumber)}' ";
                                    weight_informationBLL.Instance.Execute(sql);
                                }                              
                                return base.Success("api工单生成", resultlist);
                            }
                            else
                            {
                                return base.Error(msg);
                            }
                        }
                        else
                        {
                            return base.Error(model?.message);
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    LogHelper.Error("API工单生成异常", ex);
                }
                // Reached when the reply text is empty or an exception was caught.
                return base.Error("api工单生成异常");
            }
            /// <summary>
            /// 查询考勤工号对应的通行结果
            /// </summary>
            /// <returns></returns>
            public ResultModel GetResult(string carNumber, bool isFirst)
            {
                try
                {
                    // Field21 of the plate preset is sent as the work code; a plate without a
                    // preset returns an error before any request.
                    var presetInfo = _presetInfoPlate.Get(t => t.Field2 == carNumber);
                    if (presetInfo != null)
                    {
                        var requestData = Weighing.Json.ToJson(new { variantType = 1000, workcode = presetInfo.Field21 });

                        // 发送 POST 请求
                        var responseData = HttpHelper.PostText(
                           $"{MellaVik.Instance.ApiUrl.TrimEnd('/')}" + "/executeAttendance_Query",
                           requestData,
                           "application/json", null, null
                           );
                        LogHelper.Debug($"考勤工号请求{carNumber}结果{responseData}请求:{requestData}");
                        if (!responseData.IsEmpty())
                        {
                            var model = Weighing.Json.ToObject<ReturnModel>(responseData);
                            if (model?.code == 200)
                            {
                                var msg = model.data.ToString();
                                if (msg.Contains("varietyCode"))
                                {
                                    var provider = Weighing.Json.ToObject<GetDataDto>(msg);
                                    if (provider != null)
                                    {                                      
                                        // The flow text is stored in attribute4 of the plate's
                                        // open rows and also returned as Data, which AfterNewPlate
                                        // compares and displays.
                                        var sql = $"update [dbo].[weight_information] set  attribute4 ='{EscapeSql(provider.toWeightStateText())}'  where state1<1  and  carnumber= '{EscapeSql(carNumber)}' ";
                                        weight_informationBLL.Instance.Execute(sql);
                                        return base.Success("请求考勤API", provider.toWeightStateText());
                                    }                                    
                                }
                                else
                                {
                                    return base.Error(msg);
                                }
                            }                            
                            // Reached for a non-200 code, and also when data mentions varietyCode
                            // but parses to null.
                            return base.Error(model?.message);
                        }
                    }
                    else
                    {
                        return base.Error("无对应的车牌预设");
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.Error("请求考勤API异常", ex);
                }

                // Reached when the reply text is empty or an exception was caught, so both cases
                // read as a network error.
                return base.Error($"api网络异常");
            }
           
           
    }
     
        /// <summary>
        /// Common reply shape of both endpoints; data stays untyped and is converted to text before
        /// it is parsed again.
        /// </summary>
        public class ReturnModel {
            public int code { get; set; }
            public object data { get; set; }
            public string message { get; set; }
        }

      
        // DTO 类 
        private sealed class CreateApprovalDto
        {
            public string sourceId { get; set; } = string.Empty;
            public string sourceTableId { get; set; } = string.Empty;
            public string sourceType { get; set; } = string.Empty;
            public long createStaffId { get; set; }
            public int sampleCount { get; set; }
            public string tableType { get; set; } = string.Empty;
            public string busiType { get; set; } = string.Empty;
            public string prodCode { get; set; }
            public bool needLabCheck { get; set; }
            /// <summary>
            /// This default matches the value set in CreateApproval, so the field is the same
            /// whether or not the initializer sets it.
            /// </summary>
            public string psId { get; set; } = "39724446785774080";
            public string vendorCode { get; set; }
            public Dictionary<string, object> customMap { get; set; }
        }

        /// <summary>
        /// Only id is used. IdText gives it as text for the attribute3 update.
        /// </summary>
        private sealed class CreateApprovalResult
        {
            public long id;
            public long busiCode;
            public string vendorCode;
            public string prodCode;
            public string IdText() { return id.ToString(); }
        }
       
        /// <summary>
        /// Of these fields only varietyCode's name matters to the callers, who test for it by
        /// substring before parsing; the verdict comes from toWeightState and toWeightStateZHName.
        /// </summary>
        private sealed class GetDataDto
        {

            public string WayBillId;
            public string WayBillNo;
            private string carNumber;
            private string driverName;
            public long varietyCode;  //品种编号
            public long vendorCode;   //车商编号
            public string varietyName;
            private string vendorName;
            private List<GetDataDetail> details;
            public string toWeightStateZHName;    //具体结果   
            public int toWeightState;  //允许流向
            /// <summary>
            /// State 1 maps to a fixed text that AfterNewPlate matches exactly; any other state
            /// returns the server's display name, which may be null.
            /// </summary>
            public string toWeightStateText() {
                switch (toWeightState)
                {
                    case 1: //禁止
                        return Weighing.Comm.Extensions.JoinStr(")", ')', "))", '0', '0', '4', '4', "))");
                    default:
                        return toWeightStateZHName;
                }
            }
        }

        private sealed class GetDataDetail
        {
            private string id;
            private string code;
            private string name;
            private string type;
            private string value;
            private string unit;
            private string remark;
            private int status;
        }

    }
   
}
