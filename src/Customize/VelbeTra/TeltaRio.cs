/*
 * Customizes the weighing workflow around vehicle appointments fetched from a remote appointment
 * service. A timer hook downloads today's appointments page by page into local car_plan records,
 * one record per visitor, and uploads sign-offs for plans that have been used. When a plate is
 * recognized, AfterNewPlate looks the plate up in those records, can cancel the weighing, and
 * copies the plan's fields into OrderInfo. After a weighing is saved as complete,
 * ProcessAfterSaving marks the plan used and pushes its sign-off. Each remote call first gets a
 * new access token through GetAccessToken and checks it before posting.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.VelbeTra
{
    [CustomizeKey("F1E3D978-DD75-418E-AB06-28C646B490AE", "示例客户")]
    public class TeltaRio : CustomizerBase
    {
        /// <summary>
        /// The private constructor stops outside code from creating instances with new, so callers
        /// go through Instance.
        /// </summary>
        private TeltaRio() { }

        public static TeltaRio Instance
        {
            get { return Singleton<TeltaRio>.Instance; }
        }

        /// <summary>
        /// Shows the listed fields with custom captions and hides user_defined1; the result is true
        /// only when SetHidenFields reports at least one field hidden.
        /// </summary>
        public override bool InitUI()
        {
            // Keys are the fields to show and values are their captions; the same dictionary feeds
            // both SetDisplay and UpdateCustLang, so adding an entry here both shows a field and
            // renames it.
            var dicDisplay = new Dictionary<string, string>();
            dicDisplay[CommonField.order_serial] = "订单号";
            dicDisplay[CommonField.pound_type] = "业务类型";
            dicDisplay[CommonField.uni_plate] = "唯一车牌";
            dicDisplay[CommonField.memo4] = "访客编码";
            dicDisplay[CommonField.user_defined1] = "车辆预约编号";
            dicDisplay[CommonField.user_defined9] = "物料";
            dicDisplay[CommonField.memo10] = "预约单状态码";

            var fdb = FieldDefinitionBLL.Instance;
            fdb.SetDisplay(dicDisplay.Keys.ToArray());    // 显示指定字段

            // user_defined1 is in the display list above and is then hidden here, so it keeps its
            // caption but stays out of view.
            int num = 0;
            //设置隐藏字段
            num = fdb.SetHidenFields((new string[] { CommonField.user_defined1 }));  //隐藏用户定义字段

            MultiLanguage.Instance.UpdateCustLang(dicDisplay);  // 改自定义字段的显示

            // The null-conditional call skips the refresh when IMain is null, so InitUI can run
            // without a main window.
            IMain?.RefreshFieldBox();
            return num > 0;
        }

        public override Form SettingForm  // 自定义设置窗体
        {
            get
            {
                // A new form is built on every read of this property.
                return new FormSetting();
            }
        }

        //车辆进场预约核验
        public override CustomizePlateResponse AfterNewPlate(PlateInfo pi)
        {
            // With verification switched off, the method returns null without looking up the plate
            // or touching OrderInfo.
            if (!IsAppointmentVeryfy)
            {
                return null;
            }
            var resp = new CustomizePlateResponse();    // 生成返回值对象
            try
            {
                var plate = pi.Plate;
                // Only the first row of the returned table is used below; the out value is
                // discarded.
                var dt = car_planBLL.Instance.MathPlanCarNo(plate, out _, true);
                // A null or empty table cancels the weighing with the same plate message on the
                // LED, notice and voice, and returns before OrderInfo is filled.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    resp.LEDMessage = plate + "未预约！";
                    resp.NotifyMessage = plate + "非本车过磅！";
                    resp.VoiceMessage = plate + "非本车过磅！";
                    resp.Cancel = true;
                    return resp;
                }
                else
                {
                    // When the check is on, a row whose status differs from CommonStatus.VALID
                    // sets Cancel, but execution goes on, so the plate comparison and the
                    // OrderInfo copy below still run.
                    if (IsAppointmentChecked)   // 检查预约单是否已核验
                    {
                        if (dt.Rows[0]["status"].ToString() != CommonStatus.VALID)
                        {
                            resp.LEDMessage = plate + "未核验！";
                            resp.NotifyMessage = plate + "预约单还未核验，请联系相关工作人员！";
                            resp.VoiceMessage = plate + "预约单还未核验，请联系相关工作人员！";
                            resp.Cancel = true;
                        }
                    }
                    //验证车牌是否数据库里相同
                    if (Options.MatchOneWrongNum || Options.MatchTwoWrongNum)
                    {
                        // With either plate-matching option on, the matched row's uni_plate can
                        // differ from the recognized plate. The stored plate then replaces it
                        // through resp.CarPlate only if PresetInfo10BLL finds a car record for it;
                        // otherwise the weighing is cancelled.
                        var new_plate = dt.Rows[0][CommonField.uni_plate].ToString();   //与数据库匹配上的车牌
                        if (plate != new_plate)
                        {
                            var newPlateCar = PresetInfo10BLL.Instance.GetByCar(new_plate);   // 判断车档案中是否有此车信息
                            if (newPlateCar != null)
                            {
                                resp.CarPlate = new_plate;
                                LogHelper.Customize("车辆预约核验：" + plate + " 修改为 " + new_plate + " 已存在车档案");   // 如果系统已有该车牌车辆，则修改
                            }
                            else
                            {
                                resp.LEDMessage = plate + "未预约！";
                                resp.NotifyMessage = plate + "非本车过磅！";
                                resp.VoiceMessage = plate + "非本车过磅！";
                                resp.Cancel = true;
                            }
                        }
                    }
                }
                // OrderInfo is filled from the first matched row even when resp.Cancel was set
                // above. A missing column throws and lands in the catch.
                OrderInfo[CommonField.user_defined1] = dt.Rows[0]["user_defined1"].ToString();
                OrderInfo[CommonField.order_serial] = dt.Rows[0]["order_serial"].ToString();
                OrderInfo[CommonField.order_serial_1] = dt.Rows[0]["order_serial_1"].ToString();
                OrderInfo[CommonField.uni_plate] = dt.Rows[0]["uni_plate"].ToString();
                // The visitor id held in memo4 is written into memo4, and the driver is written
                // into memo1.
                OrderInfo[CommonField.memo4] = dt.Rows[0]["memo4"].ToString();  //访客编码
                OrderInfo[CommonField.pound_type] = dt.Rows[0][CommonField.pound_type].ToString();
                OrderInfo[CommonField.user_defined9] = dt.Rows[0][CommonField.user_defined9].ToString();
                OrderInfo[CommonField.memo1] = dt.Rows[0][CommonField.driver].ToString();
                OrderInfo[CommonField.memo10] = dt.Rows[0][CommonField.memo10].ToString();
            }
            catch (Exception ex)
            {
                // Any failure is logged and the partly filled response is still returned rather
                // than null.
                ErrorLog(ex.Message);
            }
            return resp;
        }

        // 业务业务处理完成后
        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            // Runs after a weighing record is saved: for a completed record it marks the linked
            // appointment used and sends its sign-off.
            try
            {
                // A null result from GetModelByNo would throw on data_status and be logged by the
                // catch.
                var weighResult = weight_informationBLL.Instance.GetModelByNo(sn);
                // Only records whose status converts to 完成 go on to the plan update; any other
                // status falls through to return null.
                if (weighResult.data_status.ToEnum<WeighDataStatus>() == WeighDataStatus.完成)
                {
                    string car_serial = weighResult.car_serial;
                    // The record's own car_serial takes priority; the order_serial that
                    // AfterNewPlate put into OrderInfo is used only when the record has none.
                    if (string.IsNullOrEmpty(car_serial) && OrderInfo.Keys.Contains(CommonField.order_serial))
                    {
                        car_serial = OrderInfo[CommonField.order_serial].ToString();
                    }
                    if (!string.IsNullOrWhiteSpace(car_serial))
                    {
                        int updNum = car_planBLL.Instance.UpdateUsedState(car_serial); //更新预约单  已使用状态
                        TraceLog($"称重记录完成：{sn}；车辆预约单[{car_serial}]使用状态更新：{updNum}个", false);
                        // The plan is looked up by id, which SyncAppointment builds as
                        // appointRecordId followed by visitorId.
                        var plan = car_planBLL.Instance.Get(p => p.id == car_serial);   // 查找预约单对象
                        if (plan != null)
                        {
                            // UploadCarPlanSignOff checks IsSignOffState itself, so nothing is
                            // sent remotely here when sign-off upload is off.
                            UploadCarPlanSignOff(plan);
                            TraceLog($"称重记录完成：{sn}；预约单[{car_serial}]签退推送！", false);
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                ErrorLog($"称重过磅成功后处理错误：{ex}");
            }
            // Null is returned on every path, including after an exception.
            return null;
        }

        #region 预约单同步
        /// <summary>
        /// Gates AfterNewPlate; when false, plate recognition does no appointment lookup at all.
        /// </summary>
        [Option("TeltarioIsAppointmentVeryfy")] public bool IsAppointmentVeryfy { get; set; }

        /// <summary>
        /// 车辆进场是否核验预约单预拉
        /// </summary>
        [Option("TeltarioIsAppointmentChecked")] public bool IsAppointmentChecked { get; set; }

        /// <summary>
        /// 是否上传签退
        /// </summary>
        [Option("TeltarioIsSignOffState")] public bool IsSignOffState { get; set; }

        /// <summary>
        /// 是否定时同步预约记录
        /// </summary>
        [Option("TeltarioIsSyncAppointment")] public bool IsSyncAppointment { get; set; } = true;

        /// <summary>
        /// 预约同步时间间隔
        /// </summary>
        [Option("AppointmentSyncInterval")] public int AppointmentSyncInterval { get; set; } = 5 * 60;

        /// <summary>
        /// 安全中心IP地址
        /// </summary>
        [Option("TeltarioSecureCenterIP")] public string SecureCenterIP { get; set; }

        /// <summary>
        /// 安全中心端口号
        /// </summary>
        [Option("TeltarioSecureCenterPort")] public int SecureCenterPort { get; set; } = 443;

        /// <summary>
        /// 安全中心使用Https
        /// </summary>
        [Option("TeltarioSecureCenterIsHttps")] public bool SecureCenterIsHttps { get; set; } = true;

        /// <summary>
        /// 海康APP KEY
        /// </summary>
        [Option("TeltarioHikAppKey")] public string HikAppKey { get; set; }

        /// <summary>
        /// 海康APP SECRET
        /// </summary>
        [Option("TeltarioHikAppSecret")] public string HikAppSecret { get; set; }

        /// <summary>
        /// 预约记录接口
        /// <remarks>/park/v1/parkManage/appointment/list</remarks>
        /// </summary>
        [Option("TeltarioApiAppointmentRecords")] public string ApiAppointmentRecords { get; set; } = "/park/v1/parkManage/appointment/list";

        /// <summary>
        /// 授权接口
        /// <remarks>/artemis/api/common/v1/oauth/token</remarks>
        /// </summary>
        [Option("TeltarioApiOauthToken")] public string ApiOauthToken { get; set; } = "/artemis/api/common/v1/oauth/token";

        /// <summary>
        /// 签退接口
        /// <remarks>/park/v1/parkManage/appointment/visitor/signOff</remarks>
        /// </summary>
        [Option("TeltarioApiSignOffPath")] public string ApiSignOffPath { get; set; } = "/park/v1/parkManage/appointment/visitor/signOff";

        /// <summary>
        /// 语言编码
        /// </summary>
        [Option("TeltarioApiLanguage")] public string ApiLanguage { get; set; } = "zh";

        /// <summary>
        /// 服务编码
        /// </summary>
        [Option("TeltarioApiService")] public string ApiService { get; set; } = "park plat service";

        /// <summary>
        /// 用户编码
        /// </summary>
        [Option("TeltarioApiUserCode")] public string ApiUserCode { get; set; } = "user";

        private DateTime lastSyncTime;

        /// <summary>
        /// Pulls today's appointments from the remote service, at most once per
        /// AppointmentSyncInterval, and saves one car_plan record for each visitor of each
        /// appointment.
        /// </summary>
        private void SyncAppointment()
        {
            // Without a server address, the method returns before the interval is checked.
            if (string.IsNullOrWhiteSpace(SecureCenterIP))
            {
                return;
            }

            // 预拉预约记录请求间隔
            if (DateTime.Now < lastSyncTime.AddSeconds(AppointmentSyncInterval))
            {
                // lastSyncTime starts at DateTime.MinValue, so the first call goes through; with
                // the default 300 seconds, a sync at 10:00:00 makes every call return here until
                // 10:05:00.
                return;
            }
            // The returns in this token check come before the try block, so lastSyncTime is not
            // stamped and the token is requested again on the next timer tick.
            var tokenResponse = GetAccessToken();
            // The null and empty-token checks come first, so the code comparison never reads
            // through a null response.
            if (tokenResponse == null || tokenResponse.data == null || string.IsNullOrEmpty(tokenResponse.data.access_token))
            {
                TraceLog($"预约单数据同步失败 - 授权信息为空", false);
                return;
            }
            else if (tokenResponse.code != ((int)StatusCode.Success).ToString())
            {
                TraceLog($"预约单数据同步失败 - 授权失败[{tokenResponse.code}/{tokenResponse.msg}]", false);
                return;
            }
            try
            {
                // The query asks for visits starting from midnight today, in pages of 1000.
                DateTimeOffset start = DateTimeOffset.Now.Date;
                var routePostfix = ApiAppointmentRecords;
                var query = new AppointmentQuery { visitStartTimeBegin = start.ToString(Const.fmt_ss), pageNo = 0, pageSize = 1000 };
                var totalpage = 1;
                //预约拉取的起始点
                query.pageNo = 0;
                var insertSum = 0;
                var helper = new HikHttpUtil(SecureCenterIP, SecureCenterPort, HikAppKey, HikAppSecret, SecureCenterIsHttps);
                // pageNo is compared and then incremented, so the first request asks for page 1.
                // With totalpage 3 the loop requests pages 1, 2 and 3, and stops when 3 < 3 fails.
                while (query.pageNo++ < totalpage)
                {
                    var postParams = query.SerializeObject();
                    var json = helper.Post(routePostfix, postParams, tokenResponse?.data?.access_token);
                    TraceLog(json, false);
                    var response = json.DeserializeObject<Response<PageData<AppointmentRecord>>>(false);
                    // A page with a non-success code is skipped, but the loop still moves on to
                    // the next page number.
                    if (response?.code == ((int)StatusCode.Success).ToString())
                    {
                        var pg = response?.data;
                        //本次查询信息
                        if (pg?.pageNo > 0)
                        {
                            TraceLog($"获取的预约记录共[{pg.total}],本次获取[{pg.pageNo}]", false);
                            // Page count is total divided by page size, rounded up: 2500 records
                            // at 1000 per page gives 2, plus 1 for the remainder 500, so 3 pages.
                            totalpage = pg.total / pg.pageSize;   //根据总数除以每页数量得到页数
                            if (pg.total % pg.pageSize != 0)    //有余数则总页数加一，无余数则不管
                            {
                                totalpage++;
                            }
                            var barId = pg.list;
                            if (barId != null && barId.Count() > 0)
                            {
                                foreach (var item in barId)
                                {
                                    if (item.visitorList != null)
                                    {
                                        foreach (var visitor in item.visitorList)
                                        {
                                            var model = new car_planEntity();
                                            // KeyId and id are appointRecordId followed by
                                            // visitorId, so an appointment with two visitors
                                            // yields two plans, and the plain appointment id is
                                            // kept in memo1.
                                            model.KeyId = item.appointRecordId + visitor.visitorId;   //预约Id为KEYID--预约单号+访客编码
                                            model.id = item.appointRecordId + visitor.visitorId;  //预约Id为Id--预约单号+访客编码
                                            model.memo1 = item.appointRecordId;   //预约单Id
                                            model.created_time = item.visitStartTime.ToString(Const.fmt_ss);
                                            model.entry_time = item.visitStartTime;
                                            model.expire_time = item.visitEndTime.ToString(Const.fmt_ss);
                                            model.download_time = DateTime.Now.ToString(Const.fmt_ss);
                                            model.update_time = DateTime.Now.ToString(Const.fmt_ss);
                                            model.order_serial = item.orderId;

                                            model.memo2 = item.visitPurpose;
                                            model.memo3 = item.visitPurposeName;

                                            // Only the exact purpose name 原料进厂 is treated as
                                            // inbound, with the fixed plant name as consignee and
                                            // extensions.field002 as consigner; every other
                                            // purpose is outbound with the two roles swapped.
                                            if (item.visitPurposeName == "原料进厂")  //业务类型进厂销厂
                                            {
                                                model.pound_type = Const.LoginOrderIn;
                                                model.consignee = "集团主厂";
                                                if (item.extensions != null)
                                                    model.consigner = item.extensions.field002;
                                            }
                                            else
                                            {
                                                model.pound_type = Const.LoginOrderOut;
                                                model.consigner = "集团主厂";
                                                if (item.extensions != null)
                                                    model.consignee = item.extensions.field002;
                                            }
                                            model.variety = item.extensions?.field001;
                                            model.memo4 = visitor.visitorId;
                                            // Maps visitor status codes 0, 1 and 2 to status text;
                                            // any other code becomes 未知状态.
                                            switch (visitor.visitorStatus)  //预约单状态
                                            {
                                                case 0: model.status = "等待核验"; break;
                                                case 1: model.status = "有效"; break;
                                                case 2: model.status = "作废"; break;
                                                default: model.status = "未知状态"; break;
                                            }
                                            // memo10 keeps the raw numeric code next to the text
                                            // status, and AfterNewPlate copies it into OrderInfo.
                                            model.memo10 = visitor.visitorStatus.ToString();
                                            model.car_number = visitor.plateNo;
                                            model.phone = visitor.phoneNo;
                                            model.driver = visitor.visitorName;
                                            model.icid = visitor.certificateNo;
                                            // Adds whatever count SaveCarPlan returns; the total
                                            // is logged only when it is above zero.
                                            insertSum += car_planBLL.Instance.SaveCarPlan(model);
                                        }
                                    }
                                    else
                                    {
                                        LogHelper.Customize("预约单记录中没有访客信息");
                                    }
                                }
                            }
                        }
                    }
                }
                if (insertSum > 0)
                {
                    TraceLog($"共同步入库预约记录[{insertSum}]", false);
                }
                return;
            }
            catch (Exception ex)
            {
                // The finally block still stamps lastSyncTime after an exception, so a failed sync
                // waits a full interval before the next attempt.
                ErrorLog($"预约单数据同步-失败：{ex}");
                return;
            }
            finally
            {
                // 同步预约操作后，将上一次预约记录同步信息更新为当前时间
                lastSyncTime = DateTime.Now;
            }
        }
        #endregion

        #region 授权
        /// <summary>
        /// 获取授权的token
        /// </summary>
        /// <returns></returns>
        private Response<TokenData> GetAccessToken()
        {
            try
            {
                // A new client is built on each call from the current option values, so changed
                // settings apply to the next request.
                var client = new HikHttpUtil(SecureCenterIP, SecureCenterPort, HikAppKey, HikAppSecret, SecureCenterIsHttps);
                var accessPoint = ApiOauthToken;
                // The token request posts to the path alone, with no body and no token.
                var resp = client.Post(accessPoint);
                var objB = resp.DeserializeObject<Response<TokenData>>(false); //将响应数据反序列化对象
                TraceLog($"授权接口[{accessPoint}] - 响应：{objB?.code}/{objB?.msg}", false);
                return objB;
            }
            catch (Exception ex)
            {
                TraceLog($"授权接口异常 - {ex.Message}", false);
            }
            // Returns null on any exception; callers treat null the same way as a response without
            // an access_token.
            return null;
        }
        #endregion

        #region 预约单签退
        /// <summary>
        /// 预约单签退
        /// </summary>
        /// <param name="plan">预约单</param>
        private void UploadCarPlanSignOff(car_planEntity plan)
        {
            // Checks run in order: feature switch, server address, plan, then order number. Only a
            // missing order number changes stored state, marking the plan DataInvalid without
            // contacting the server.
            if (!IsSignOffState)
            {
                LogHelper.Customize("无上传打卡的功能!");
                return;
            }
            //1、检查IP与端口配置是否为空
            if (string.IsNullOrWhiteSpace(SecureCenterIP))
            {
                LogHelper.Customize("上传远程服务器IP为空!");
                return;
            }
            if (plan == null)
            {
                LogHelper.Customize("上传远程服务器，预约编码为空!");
                return;
            }
            if (string.IsNullOrWhiteSpace(plan.order_serial))
            {
                LogHelper.Customize($"上传业务结束数据到远程服务器,业务订单为空！");
                car_planBLL.Instance.SetUploadStateByKeyId(plan.KeyId, (int)ThirdUploadState.DataInvalid);
                return;
            }

            // A new token is requested for each plan, so a batch from UploadSignOffData makes one
            // token call per plan.
            var tokenResponse = GetAccessToken();
            if (tokenResponse == null || tokenResponse.data == null || string.IsNullOrEmpty(tokenResponse.data.access_token))
            {
                TraceLog($"预约单签退数据同步失败 - 授权信息为空", false);
                return;
            }
            else if (tokenResponse.code != ((int)StatusCode.Success).ToString())
            {
                TraceLog($"预约单数据同步失败 - 授权失败[{tokenResponse.code}/{tokenResponse.msg}]", false);
                return;
            }
            try
            {
                var client = new HikHttpUtil(SecureCenterIP, SecureCenterPort, HikAppKey, HikAppSecret, SecureCenterIsHttps);
                var accessPoint = ApiSignOffPath;
                var bodysDic = new Dictionary<string, string>();
                // The request body is a JSON object with the single key appointRecordNo, set to
                // the plan's order_serial.
                bodysDic["appointRecordNo"] = plan.order_serial;
                var bodys = Json.ToJson(bodysDic, Const.fmt_ss);
                var resp = client.Post(accessPoint, bodys, tokenResponse?.data?.access_token);
                TraceLog(resp, false);
                // Only the code of the response is checked; its data is never read.
                var response = resp.DeserializeObject<Response<PageData<AppointmentRecord>>>(false); //将响应数据反序列化对象
                if (response?.code == ((int)StatusCode.Success).ToString())
                {
                    TraceLog($"云服务签退信息推送[{accessPoint}]-成功", false);
                    // A success code marks the plan Success, and any other code marks it Rejected.
                    int updNum = car_planBLL.Instance.SetUploadStateByKeyId(plan.KeyId, (int)ThirdUploadState.Success);
                    TraceLog($"签退上传本地预约单预约状态已上传[{updNum}条]为已上传!", false);
                    return;
                }
                else
                {
                    TraceLog($"云服务签退信息推送[{accessPoint}]-异常", false);
                    var n = car_planBLL.Instance.SetUploadStateByKeyId(plan.KeyId, (int)ThirdUploadState.Rejected);
                    TraceLog($"签退上传需修改本地预约单预约状态已上传[{n}条]为上传失败!!", false);
                    return;
                }
            }
            catch (Exception ex)
            {
                // An exception leaves the plan's upload state as it was.
                ErrorLog($"上传预约单签退数据异常:{ex}");
            }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so the first upload call is not throttled.
        /// </summary>
        DateTime lastUploadTime;

        /// <summary>
        /// 查询所有状态为已核验，且使用状态为已使用的预约数据并上传预约单签退信息
        /// </summary>
        public void UploadSignOffData()
        {
            var now = DateTime.Now;
            // Calls within 20 seconds of the last non-empty batch return early. The idle message
            // is logged only when the current second is a multiple of 10: at 10:00:30 it logs, at
            // 10:00:31 it does not.
            if (now < lastUploadTime.AddSeconds(20))
            {
                if (now.Second % 10 == 0)
                {
                    LogHelper.Customize($"签退记录上传空闲[{lastUploadTime}/{now}]");
                }
                return;
            }
            // lastUploadTime is set only after a non-empty batch, so while nothing is pending this
            // query runs on every tick.
            var plans = car_planBLL.Instance.GeIsUsedToUpload(100);
            if (plans?.Count() > 0)
            {
                foreach (var p in plans)
                {
                    UploadCarPlanSignOff(p);
                }
                lastUploadTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 按预约单KeyId上传签退
        /// </summary>
        /// <param name="keyId">预约单KeyId</param>
        public void UploadCarPlanSignOff(string keyId)
        {
            // Loads the plan by KeyId and reuses the entity overload; an unknown key is only
            // traced.
            var plan = car_planBLL.Instance.GetPlanByKeyId(keyId);
            if (plan != null)
            {
                UploadCarPlanSignOff(plan);
                return;
            }
            TraceLog("签退上传：预约单[" + keyId + "]不存在", false);
        }
        #endregion

        private void TeltaRio_ButtonClick(object sender, EventArgs e)
        {
            // Forwards the click to the base handler unchanged.
            OnMainButtonClick(sender, e);
        }

        /// <summary>
        /// On each tick the appointment sync runs before the sign-off upload, and each is skipped
        /// when its option is off.
        /// </summary>
        protected override void OnTimer()
        {
            if (IsSyncAppointment)
            {
                SyncAppointment();
            }
            if(IsSignOffState)
            {
                UploadSignOffData();
            }
        }
    }

    /// <summary>
    /// OAuth2.0令牌
    /// </summary>
    public class TokenData
    {
        /// <summary>
        /// Read by SyncAppointment and UploadCarPlanSignOff as the bearer value passed to
        /// HikHttpUtil.Post.
        /// </summary>
        public string access_token { get; set; }

        /// <summary>
        /// Kept as a string; no code here reads it, and each request fetches a new token anyway.
        /// </summary>
        public string expires_in { get; set; }
    }

    /// <summary>
    /// Describes one visitor on an appointment; its visitorId, plateNo, phoneNo, visitorName,
    /// certificateNo and visitorStatus are the same member names that SyncAppointment reads from
    /// each visitor.
    /// </summary>
    public class VisitorModel
    {
        /// <summary>
        /// 同行人标识
        /// </summary>
        public bool companion { get; set; }

        /// <summary>
        /// 访客Id
        /// </summary>
        public string visitorId { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string phoneNo { get; set; }

        /// <summary>
        /// 访客名
        /// </summary>
        public string visitorName { get; set; }

        /// <summary>
        /// 来访者性别：1：男；2：女
        /// </summary>
        public int gender { get; set; }

        /// <summary>
        /// 操作时使用的服务索引代码。
        /// </summary>
        public string svrIndexCode { get; set; }

        /// <summary>
        /// 来访者头像URI
        /// </summary>
        public string picUri { get; set; }

        /// <summary>
        /// 身份证图片URI
        /// </summary>
        public string identityUri { get; set; }

        /// <summary>
        /// 身份证图片对应的图片服务器资源编号
        /// </summary>
        public string identitySvrCode { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNo { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string certificateNo { get; set; }

        /// <summary>
        /// 访客单位
        /// </summary>
        public string visitorWorkUnit { get; set; }

        /// <summary>
        /// 访客状态
        /// </summary>
        public int visitorStatus { get; set; }

        /// <summary>
        /// 证件类型
        /// 0 - 其他
        /// 1 - 身份证
        /// 2 - 军官证
        /// 3 - 警官证
        /// 4 - 士兵证
        /// 5 - 驾驶证
        /// 6 - 护照
        /// 7 - 户口本
        /// 8 - 文官证
        /// 9 - 临时身份证
        /// 10 - 港澳通行证
        /// 11 - 台湾通行证
        /// 12 - 外国人永久居留证
        /// 13 - 港澳来往内地通行证
        /// </summary>
        public int certificateType { get; set; }

        /// <summary>
        /// 二维码内容
        /// </summary>
        public string QRCode { get; set; }

        public string appointmentCode { get; set; }
    }
}
