/*
 * Links local weighing to an external appointment platform and to an MES. A timer pulls today's
 * appointments from the platform into local car plans and periodically sends sign-off for plans
 * queued for upload. Both platform calls first fetch an access token. When a plate is read,
 * AfterNewPlate matches it to a downloaded plan, can cancel the vehicle, and copies plan fields
 * into OrderInfo, where ProcessAfterSaving later reads car_serial. After a ticket is saved, status
 * "100" triggers sign-off of its plan and the other handled status sends arrival data to the MES;
 * results are stored as upload state 1 or 2, which the batch and manual resend paths read back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Customize.VelbeTra;

namespace Customize.velvinex
{
    /// <summary>
    /// 定制化：预约单同步、签离回传及MES回传
    /// </summary>
    [CustomizeKey("F1E3D978-DD75-418E-AB06-28C646B490AE", "velvinex")]
    public class TeltaRio : CustomizerBase
    {
        /// <summary>
        /// Starts at DateTime.MinValue, so the first DownloadAppointments call passes the interval
        /// check. Both DownloadAppointments overloads set it in their finally blocks.
        /// </summary>
        private DateTime m_LastGetApppointmentTime;                                     // 最后下载预约记录时间
        /// <summary>
        /// Also starts at DateTime.MinValue. UploadSignOffData updates it only after a batch that
        /// contained plans, so while nothing is queued the 20-second wait never restarts and the
        /// queue is checked on every tick.
        /// </summary>
        private DateTime m_LastSignOffTime;                                             // 最后发送签离流水信息时间
        /// <summary>
        /// Used by the MES upload, batch resend and manual resend paths to load tickets and to
        /// write or reset their MES upload state.
        /// </summary>
        private readonly weight_informationBLL BLL = weight_informationBLL.Instance;    // BLL父层对象

        /// <summary>
        /// Private, so the static Instance below is the only object; the throttle timestamps it
        /// holds are shared by the timer and the weighing callbacks.
        /// </summary>
        private TeltaRio()
        {
        }

        /// <summary>
        /// 数据存储对象
        /// </summary>
        public static TeltaRio Instance = new TeltaRio();

        #region 高级选项

        /// <summary>
        /// 是否审验预约单
        /// </summary>
        [Option("TeltarioIsAppointmentVeryfy")]
        public bool IsAppointmentVeryfy { get; set; } = false;

        /// <summary>
        /// 是否检验预约单审核状态
        /// </summary>
        [Option("TeltarioIsAppointmentChecked")]
        public bool IsAppointmentChecked { get; set; } = false;

        /// <summary>
        ///  是否签离回传
        /// </summary>
        [Option("TeltarioIsSignOffState")]
        public bool IsSignOffState { get; set; } = false;

        /// <summary>
        /// 是否同步预约通知单
        /// </summary>
        [Option("TeltarioIsSyncAppointment")]
        public bool IsSyncAppointment { get; set; } = true;

        /// <summary>
        /// MES是否回传过磅数据
        /// </summary>
        [Option("TeltarioIsMESBackTransmit")]
        public bool IsMESBackTransmit { get; set; } = true;

        /// <summary>
        /// 运输智能系统。预约单下载时间间隔(秒)
        /// </summary>
        [Option("AppointmentSyncInterval")]
        public int AppointmentSyncInterval { get; set; } = 300;

        /// <summary>
        /// 运输智能系统地址
        /// IP地址
        /// </summary>
        [Option("TeltarioSecureCenterIP")]
        public string SecureCenterIP { get; set; }

        /// <summary>
        /// 运输智能系统地地址
        /// 端口
        /// </summary>
        [Option("TeltarioSecureCenterPort")]
        public int SecureCenterPort { get; set; } = 443;

        /// <summary>
        /// 运输智能系统地地址
        /// 是否https
        /// </summary>
        [Option("TeltarioSecureCenterIsHttps")]
        public bool SecureCenterIsHttps { get; set; } = true;

        /// <summary>
        /// 海康聚合服务平台AppKey
        /// </summary>
        [Option("TeltarioHikAppKey")]
        public string HikAppKey { get; set; }

        /// <summary>
        /// 海康聚合服务平台AppSecret
        /// </summary>
        [Option("TeltarioHikAppSecret")]
        public string HikAppSecret { get; set; }

        /// <summary>
        /// 海康聚合服务平台接口：预约列表
        /// </summary>
        [Option("TeltarioApiAppointmentRecords")]
        public string ApiAppointmentRecords { get; set; } = "/appointment/v1/records/query";

        /// <summary>
        /// 海康聚合服务平台接口：获取access_token
        /// </summary>
        [Option("TeltarioApiOauthToken")]
        public string ApiOauthToken { get; set; } = "/app/oauth/token";

        /// <summary>
        /// 海康聚合服务平台接口：签离回传
        /// </summary>
        [Option("TeltarioApiSignOffPath")]
        public string ApiSignOffPath { get; set; } = "/app/v1/visits/check-out";

        /// <summary>
        /// MES系统地址
        /// </summary>
        [Option("TeltarioApiMesUrl")]
        public string ApiMesUrl { get; set; } = "http://mes.example";

        /// <summary>
        /// MES系统到厂数据回传地址
        /// </summary>
        [Option("TeltarioApiArrivalData")]
        public string ApiArrivalData { get; set; } = "/api/openapi/kongbaifei/arrivalData";

        /// <summary>
        /// MES系统语言
        /// </summary>
        [Option("TeltarioApiLanguage")]
        public string ApiLanguage { get; set; } = "zh-CN";

        /// <summary>
        /// MES系统服务
        /// </summary>
        [Option("TeltarioApiService")]
        public string ApiService { get; set; } = "KongBaiFei";

        /// <summary>
        /// MES系统用户名
        /// </summary>
        [Option("TeltarioApiUserCode")]
        public string ApiUserCode { get; set; } = "YOUR_USER_CODE";

        #endregion

        #region 新(采/发/装)车

        /// <summary>
        /// 自定义新车处理(采购/发货/装车 业务)
        /// </summary>
        /// <param name="pi">车辆信息实体</param>
        /// <returns>回复结果</returns>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo pi)
        {
            TraceLog(@"AfterNewPlate:唐山三友自定义新车处理(采购/发货/装车 业务)");
            // With verification off the method returns null instead of a response object, so no
            // message is set and nothing is cancelled.
            if (!IsAppointmentVeryfy)
            {
                TraceLog(@"未启用门岗预约单审验");
                return null;
            }

            // 进行特殊验证，生成回应对象
            var response = new CustomizePlateResponse();

            // Exceptions are logged and the partly filled response is returned rather than
            // rethrown, so a Cancel set before the failure still reaches the caller.
            try
            {
                // 车牌
                var plateText = pi.Plate;
                TraceLog("开始匹配车牌：" + plateText + " 的预约单");

                // 绑定计划车辆
                var dt = car_planBLL.Instance.MathPlanCarNo(plateText, out var totalRecords, true);

                // 查询到成功绑定
                if (dt == null || dt.Rows.Count <= 0)
                {
                    // No plan row for the plate: all three messages are set and Cancel is returned
                    // at once, before any OrderInfo field is written.
                    response.LEDMessage = plateText + (" 车辆未下预约单!");
                    response.NotifyMessage = plateText + (@"未获取到预约单！");
                    response.VoiceMessage = plateText + (@"未获取到预约单！");

                    // 验证失败终断此车业务
                    response.Cancel = true;
                    return response;
                }
                // The approval check reads memo21, which DownloadAppointments fills from the
                // record's invoicesStatus; only the text "1" passes.
                if (IsAppointmentChecked && dt.Rows[0]["memo21"].ToString() != "1")
                {
                    response.LEDMessage = plateText + (" 预约单未通过审核!");
                    response.NotifyMessage = plateText + (" 预约单未通过审核！");
                    response.VoiceMessage = plateText + (" 预约单未通过审核！");
                    response.Cancel = true;
                }

                // 如果开启绑定未刷卡的计划车辆
                if (Options.MatchOneWrongNum || Options.MatchTwoWrongNum)
                {
                    // With either fuzzy plate option on, the matched plan row may carry a car_no
                    // that differs from the recognised plate. Equal plates skip this block
                    // entirely.
                    var oldCarNo = dt.Rows[0]["car_no"].ToString();
                    if (plateText != oldCarNo)
                    {
                        #region 匹配成功
                        // A non-null GetByCar result for the plan's plate is the only condition
                        // for accepting a mismatch; CarPlate then carries the plan's plate so the
                        // vehicle continues under it, otherwise the vehicle is cancelled.
                        if (PresetInfo10BLL.Instance.GetByCar(oldCarNo) != null)
                        {
                            // 找到其他计划车辆，输出前车牌为绑定上的原来的系统的车牌
                            response.CarPlate = oldCarNo;
                            LogHelper.Customize($"车牌合并：{plateText} 替换为 {oldCarNo}。");
                        }
                        else
                        {
                            response.LEDMessage = plateText + " 车辆未下预约单!";
                            response.NotifyMessage = plateText + " 此车辆未绑定计划！";
                            response.VoiceMessage = plateText + " 此车辆未绑定计划！";

                            // 验证失败终断此车业务
                            response.Cancel = true;
                        }
                        #endregion
                    }
                }

                // 回写信息到本地订单
                OrderInfo["keyid"] = dt.Rows[0]["keyid"].ToString();
                // All copied values come from the first matched row only. car_serial in particular
                // is read back by ProcessAfterSaving when the saved ticket has no car_serial of
                // its own, so these keys must stay lowercase.
                OrderInfo["order_serial"] = dt.Rows[0]["order_serial"].ToString();
                OrderInfo["jingdu"] = dt.Rows[0]["jingdu"].ToString();
                OrderInfo["car_no"] = dt.Rows[0]["car_no"].ToString();
                OrderInfo["remark"] = dt.Rows[0]["remark"].ToString();
                OrderInfo["after_weight"] = dt.Rows[0]["after_weight"].ToString();
                OrderInfo["update_time"] = dt.Rows[0]["update_time"].ToString();
                OrderInfo["expirey_time"] = dt.Rows[0]["expirey_time"].ToString();
                OrderInfo["car_serial"] = dt.Rows[0]["car_serial"].ToString();
                OrderInfo["software"] = dt.Rows[0]["software"].ToString();
            }
            catch (Exception e)
            {
                // Only the exception message is logged here, without the stack trace.
                ErrorLog(e.Message);
            }

            return response;
        }

        #endregion

        #region 称重后

        /// <summary>
        /// 称重后
        /// </summary>
        /// <param name="sn">称重单号</param>
        /// <returns>披露信息</returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            // Lookup, sign-off and MES failures are all caught and logged here and never thrown to
            // the caller; the method returns null on every path.
            try
            {
                // 开始保存流程
                TraceLog("开始处理称重单信息");

                // 获取称重单实体
                var entity = weight_informationBLL.Instance.GetModelByNo(sn);
                if (entity != null)
                    TraceLog($"找到称重单业务 sn:{entity.serial_number}, 业务代码:{entity.data_status}");
                else
                {
                    TraceLog("PoundBLL.Instance.GetModelByNo(sn) is null");
                    return null;
                }

                // 过磅完成(称重单业务代码为"100")
                if (entity.data_status == "100")
                {
                    #region 磅单完成

                    // Status "100" is the completed-ticket case and the only one that signs off.
                    // The MES branch below handles a different status, so one saved ticket never
                    // triggers both.
                    TraceLog($"开始回传签离信息");

                    // 获取海康聚合服务平台中到厂计划单的关联码，先从称重单信息中取
                    var carSerial = entity.car_serial;

                    // 如果称重单信息没有，就从业务件中取  临时数据在OrderInfo都是小写
                    if (string.IsNullOrEmpty(carSerial)
                        && OrderInfo.Keys.Contains("car_serial"))
                        carSerial = OrderInfo["car_serial"].ToString();

                    // car_serial is taken from the ticket first and from OrderInfo second. If both
                    // are blank, the used-state update and the sign-off are both skipped.
                    TraceLog("称重单关联计划单主键car_serial：" + carSerial);
                    if (!string.IsNullOrWhiteSpace(carSerial))
                    {
                        // 更新计划单状态：“1|已处理”
                        var x = car_planBLL.Instance.UpdateUsedState(carSerial);
                        // UpdateUsedState runs before the plan is read again. Its return value x
                        // is only logged as the number of updated records and does not gate the
                        // sign-off.
                        TraceLog(string.Format(@"称重单：{0}使用关联码：'{1}'更新车辆计划单“使用状态”为'已处理'，更新记录数：'{2}'",
                            sn, carSerial, x));

                        // 获取关联的计划单
                        var m = car_planBLL.Instance.Get(it => it.id == carSerial);
                        // The plan is matched by id, which DownloadAppointments sets to invoiceId
                        // + visitorId (the same value as KeyId), so car_serial must hold that
                        // concatenated value for the lookup to succeed.
                        if (m != null)
                        {
                            TraceLog("找到有效计划单");

                            // 签离
                            SignOff(m);
                            TraceLog("回传签离信息完成");
                        }
                    }

                    #endregion
                }
                // 回传MES
                else if (entity.data_status == TeltaRioValues.ztfpch)
                {
                    // The ticket is passed on without further checks here; SendMES applies the
                    // option flag, the plan lookup and the purchase and sampling filters itself.
                    TraceLog($"开始回传MES信息");

                    SendMES(entity);
                }
            }
            catch (Exception e)
            {
                ErrorLog($"唐山三友称重流程发生异常：{e}");
            }

            return null;
        }

        #endregion

        #region 定时器

        /// <summary>
        /// 定时器
        /// </summary>
        protected override void OnTimer()
        {
            // 获取预约单
            if (IsSyncAppointment)
                DownloadAppointments();

            // 发送签离信息
            if (IsSignOffState)
                UploadSignOffData();
        }

        #endregion

        #region 获取海康聚合服务平台相关

        /// <summary>
        /// 获取Token用于授权
        /// </summary>
        /// <returns>Token结果</returns>
        private Response<TokenData> GetToken()
        {
            // A new HikHttpUtil is built on each call from the current option values, so changed
            // IP, port, key, secret or scheme settings are used on the next token request.
            try
            {
                LogHelper.Trace("开始获取海康聚合服务平台Token");

                var http = new HikHttpUtil(SecureCenterIP, SecureCenterPort, HikAppKey, HikAppSecret, SecureCenterIsHttps);
                LogHelper.Trace("HikHttp地址：" + SecureCenterIP + ":" + SecureCenterPort);

                string path = ApiOauthToken;
                LogHelper.Trace("获取TokenPath格式：" + path);

                // The token request is a POST with only the path: no body and no access token.
                var result = http.Post(path);                                               // 获取Token
                TraceLog($@"获取海康聚合服务平台：{path}，结果：{result}");

                // Callers treat the result as usable only when it is non-null, has data, carries a
                // non-empty access_token and has code "0".
                return JsonExt.DeserializeObject<Response<TokenData>>(result);              // 返回Token
            }
            catch (Exception e) { TraceLog("海康聚合服务平台获取Token失败：" + e.Message); }

            // Any exception gives null, which callers handle the same way as a rejected token.
            return null;
        }

        /// <summary>
        /// 下载预约单
        /// </summary>
        public void DownloadAppointments()
        {
            TraceLog("开始传预约单");
            // Without an IP nothing is attempted and the timestamp is not touched, so this check
            // runs again on every timer tick.
            if (string.IsNullOrWhiteSpace(SecureCenterIP))
            {
                TraceLog("未配置运输智能系统IP地址");
                return;
            }

            TraceLog("读取运输智能系统IP地址：" + SecureCenterIP);
            // With the default of 300 seconds, a download runs at most once every five minutes.
            // Because the time is stamped in finally, a failed download also waits a full
            // interval.
            if (DateTime.Now < m_LastGetApppointmentTime.AddSeconds(AppointmentSyncInterval))
                return;

            //获取Token
            var token_result = GetToken();
            // Token failures return before the try block, so the finally that stamps the time does
            // not run and the next tick retries straight away.
            if (token_result == null || token_result.data == null || string.IsNullOrEmpty(token_result.data.access_token))
            {
                TraceLog("获取Token失败");
                return;
            }
            if (token_result.code != "0")
            {
                TraceLog("获取Token失败：result:" + token_result.code + ";msg:" + token_result.msg);
                return;
            }

            TraceLog("获取Token成功");

            try
            {
                var path = ApiAppointmentRecords;
                // DateTime.Today is midnight, so this string is today's date with 00:00:00 and the
                // query asks for visits from the start of the current day.
                var currentDate = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss");
                TraceLog($"预约单查询起止时间：{currentDate}");
                var gq = new AppointmentQuery
                {
                    visitStartTimeBegin = currentDate,
                    pageNo = 0,
                    pageSize = 1000         // 此页面最大只能1000。超限会导致访问错误
                };
                // p is the last page to request and is not changed inside the loop. Starting from
                // pageNo 0, the first pass increments it to 1 before sending, so page 1 is
                // requested with up to 1000 records.
                var p = 1;
                gq.pageNo = 0;
                var sum = 0;                // 计划记录数

                // 循环查询所有预约单信息
                var http = new HikHttpUtil(SecureCenterIP, SecureCenterPort, HikAppKey, HikAppSecret, SecureCenterIsHttps);
                while (gq.pageNo < p)
                {
                    gq.pageNo++;
                    // Date values in the query are serialised as yyyy-MM-dd HH:mm:ss, the same
                    // format used for the query start.
                    var jsonString = JsonExt.SerializeObject(gq, false, "yyyy-MM-dd HH:mm:ss");
                    TraceLog("查询清单：" + jsonString);

                    // 请求结果集
                    var readText = http.Post(path, jsonString, token_result?.data?.access_token);
                    TraceLog("查询结果：" + readText);

                    // 反序列化结果集
                    var list_result = JsonExt.DeserializeObject<Response<PageData<AppointmentRecord>>>(readText);

                    // 判断结果
                    if (list_result?.code == "0")
                    {
                        var list_data = list_result?.data;
                        if (list_data != null)
                        {
                            TraceLog($"{list_data.total}条记录 当前第{list_data.pageNo}页");

                            // 更新预约单到本地数据

                            var list = list_data.list;
                            if (list != null && list.Count() > 0)
                            {
                                // KeyId and id are both invoiceId + visitorId; for example invoice
                                // "A1" with visitor "V7" gives "A1V7", so each visitor on an
                                // invoice becomes a separate plan.
                                foreach (var item in list)
                                {
                                    // 保存预约单信息到本地
                                    var pn = new car_planEntity
                                    {
                                        KeyId = item.invoiceId + item.visitorId,
                                        id = item.invoiceId + item.visitorId,
                                        memo1 = item.invoiceId,

                                        // 系统创建和下载时间
                                        created_time = item.beginTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                                        entry_time = item.beginTime,
                                        expire_time = item.finishTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                                        download_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                        update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),

                                        // 序列号与业务类型ID及业务类型名称
                                        order_serial = item.invoiceNo,
                                        memo2 = item.visitPurposeId,
                                        memo3 = item.visitPurpose
                                    };

                                    // 采购业务
                                    if (item.visitPurpose == "新建采购订单送货")
                                    {
                                        // Only the purpose text "新建采购订单送货" counts as a purchase:
                                        // pound_type becomes TeltaRioValues.kc_chzc and field002
                                        // fills the consigner. Every other purpose is stored with
                                        // pound_type "1" and field002 as consignee. SignOff and
                                        // SendMES act only on the purchase value.
                                        pn.pound_type = TeltaRioValues.kc_chzc;
                                        pn.consignee = "";
                                        if (item.extensions != null)
                                            pn.consigner = item.extensions.field002;
                                    }
                                    else // 发货业务
                                    {
                                        pn.pound_type = "1";
                                        pn.consigner = "";
                                        if (item.extensions != null)
                                            pn.consignee = item.extensions.field002;
                                    }

                                    pn.variety = item.extensions?.field001;
                                    // memo11 and memo12 keep only the text after the last '-'; for
                                    // example "Name-M01" gives "M01" and "A-B-C" gives "C". Values
                                    // without '-' or that are null are kept as they are. memo18
                                    // and memo19 below keep the full original strings for the MES
                                    // upload.
                                    pn.memo11 = !string.IsNullOrEmpty(item.extensions?.hwmcjbh) && item.extensions.hwmcjbh.Contains("-")
                                        ? item.extensions.hwmcjbh.Split('-').LastOrDefault()
                                        : item.extensions?.hwmcjbh;
                                    pn.memo12 = !string.IsNullOrEmpty(item.extensions?.ghgsmcjbh) && item.extensions.ghgsmcjbh.Contains("-")
                                        ? item.extensions.ghgsmcjbh.Split('-').LastOrDefault()
                                        : item.extensions?.ghgsmcjbh;
                                    pn.memo13 = item.extensions?.gysscrq;   // 供应商生产日期
                                    pn.memo14 = item.extensions?.shsl;
                                    // memo15 comes from the sfsccgdhd extension. SignOff and
                                    // SendMES both decide from this field whether the plan is a
                                    // sampling plan.
                                    pn.memo15 = item.extensions?.sfsccgdhd;
                                    pn.memo16 = item.extensions?.shr;
                                    pn.memo17 = item.extensions?.gysph;
                                    pn.memo18 = item.extensions?.hwmcjbh;
                                    pn.memo19 = item.extensions?.ghgsmcjbh;

                                    // memo20 is the visit time as text, or null when visitTime is
                                    // null. memo21 is invoicesStatus as text. Both the
                                    // rejected-visitor case below and AfterNewPlate's approval
                                    // check read these values.
                                    pn.memo20 = item.visitTime?.ToString();

                                    pn.memo21 = item.invoicesStatus.ToString();

                                    //访问人状态：-1 默认状态 0 待审核 1 已通过 2 未通过
                                    pn.memo4 = item.visitorId;//访问人Id

                                    // Status 0 and 1 are copied as "0" and "1". Any value other
                                    // than 0, 1 or 2 is stored as "-1".
                                    switch (item.visitorStatus)
                                    {
                                        case 0:
                                            pn.status = "0";//等待审核
                                            break;
                                        case 1:
                                            pn.status = "1";//审核通过
                                            break;
                                        // A rejected visitor with a visit time and a memo21 equal
                                        // to TeltaRioValues.kc_chzc only gets trace lines here. pn.status is
                                        // not assigned in that branch; every other rejected
                                        // visitor gets "2".
                                        case 2:
                                            if (!string.IsNullOrWhiteSpace(pn.memo20) && pn.memo21 == TeltaRioValues.kc_chzc)
                                            {
                                                TraceLog($"抽检预约单，KeyId={pn.memo1}");
                                                TraceLog($"预约单【送货时间】【抽检状态】{pn.memo20}, {pn.memo21}");
                                                TraceLog("开始创建返厂业务的装车计划单到磅");
                                            }
                                            else
                                                pn.status = "2";
                                            break;
                                        default:
                                            // 对于其它情况，统一分配他这个值
                                            pn.status = "-1";
                                            break;
                                    }

                                    #region 增加备注信息
                                    // memo10 keeps the raw visitorStatus number whatever status
                                    // was assigned above.
                                    pn.memo10 = item.visitorStatus.ToString();//访闲状态

                                    #endregion

                                    // 通行证(车牌及法人)
                                    pn.car_number = item.plateNo;//车牌号
                                    pn.phone = item.phoneNo;//司机联系方式
                                    pn.driver = item.visitorName;//司机姓名
                                    pn.icid = item.certificateNo;//身份证号

                                    // 添加预约单
                                    sum += car_planBLL.Instance.SaveCarPlan(pn);
                                }
                            }
                            else
                            {
                                TraceLog("没有查询到记录");
                            }
                        }
                        else
                        {
                            TraceLog("未找到result.data");
                        }
                    }
                    else
                    {
                        TraceLog($"未知错误code:{list_result?.code};msg:{list_result?.msg}");
                    }
                }

                // sum adds up the values SaveCarPlan returned, so it reports what the BLL counted
                // as saved rather than how many records arrived.
                if (sum > 0)
                    TraceLog($"获取到预约单：{sum}张");
                else
                    TraceLog("没有获取到预约单");
            }
            catch (Exception e)
            {
                // The full exception is logged once, then its message and stack separately. The
                // finally still stamps the attempt time.
                ErrorLog($"处理预约单发生错误：{e}");
                TraceLog($"错误信息：{e.Message}");
                TraceLog($"错误堆栈：{e.StackTrace}");
            }
            finally
            {
                m_LastGetApppointmentTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 抽检采购计划单签离回传
        /// </summary>
        /// <param name="m">计划单</param>
        private void SignOff(car_planEntity m)
        {
            // Constant true. A sign-off counts as successful only when the response code is "0"
            // and its data equals true.
            bool success = true;

            TraceLog("开始签离回传");
            if (m == null)
            {
                TraceLog("签离计划单为空");
                return;
            }

            TraceLog("计划单磅别：" + m.pound_type);
            // Only purchase plans, whose trimmed pound_type equals TeltaRioValues.kc_chzc as set
            // at download, are signed off. Every early return before the request leaves the plan's
            // upload state unchanged.
            if (m.pound_type?.Trim() != TeltaRioValues.kc_chzc)
            {
                TraceLog("不是采购计划单，不签离回传：" + m.KeyId);
                return;
            }

            TraceLog("计划单是否抽检：" + m.memo15);
            // memo15 is translated through MultiLanguage before it is compared with "是", whereas
            // SendMES compares the trimmed raw value. A null memo15 stays null and fails the
            // check.
            var sampling = m.memo15 == null ? null : MultiLanguage.Instance.Trans(m.memo15);
            if (sampling != "是")
            {
                TraceLog("不是抽检计划单，不签离回传：" + m.KeyId);
                return;
            }

            // memo4 holds the visitorId saved at download; without it there is nothing to send.
            if (string.IsNullOrEmpty(m.memo4))
            {
                TraceLog("计划单没有访问人Id，不签离回传：" + m.KeyId);
                return;
            }

            TraceLog("开始获取签离Token");

            //获取Token
            var token_result = GetToken();
            // Token failures return without writing an upload state, so a queued plan stays queued
            // for the next UploadSignOffData pass.
            if (token_result == null || token_result.data == null || string.IsNullOrEmpty(token_result.data.access_token))
            {
                TraceLog("获取Token失败");
                return;
            }
            if (token_result.code != "0")
            {
                TraceLog("获取Token失败 result:" + token_result.code + ";msg:" + token_result.msg);
                return;
            }

            try
            {
                // The visitorId field is filled from memo4, which holds the visitor id checked
                // above.
                var body = new { visitorId = m.memo4 };
                SignOffResponse rsObj;
                string path = ApiSignOffPath;
                string jsonString = Json.ToJson(body, "yyyy-MM-dd HH:mm:ss");
                string rs;
                // url is built only for the trace log; the request itself goes through HikHttpUtil
                // with the same IP, port, scheme and path.
                string scheme = SecureCenterIsHttps ? "https" : "http";
                string url = string.Format("{0}://{1}:{2}{3}", scheme, SecureCenterIP, SecureCenterPort, path);
                TraceLog("签离回传地址：" + url);
                TraceLog("签离回传数据：" + jsonString);
                // The token is masked in the trace; only the body, path and plan keys are logged.
                TraceLog("签离回传Token：******");
                TraceLog("签离回传预约单：" + m.memo1);
                TraceLog("签离回传Path：" + path + "，Body：" + jsonString);

                // 签离回传
                rs = new HikHttpUtil(SecureCenterIP, SecureCenterPort, HikAppKey, HikAppSecret, SecureCenterIsHttps).Post(path, jsonString, token_result.data.access_token);
                TraceLog("签离结果【" + m.KeyId + "】：" + rs);

                rsObj = Json.ToObject<SignOffResponse>(rs);
                // State 1 on success. State 2 when the code is not "0", when data is false, or
                // when the reply does not parse, and also in the catch below.
                if (rsObj?.code == "0" && rsObj.data == success)
                {
                    car_planBLL.Instance.SetUploadStateByKeyId(m.KeyId, 1);        //设置汽车计划上传状态 =1
                    TraceLog("回传签离成功：" + m.KeyId);
                }
                else
                {
                    car_planBLL.Instance.SetUploadStateByKeyId(m.KeyId, 2);        //设置汽车计划上传状态 =2
                    ErrorLog("回传签离失败：" + m.KeyId + "，" + rsObj?.msg);
                }
            }
            catch (Exception e)
            {
                car_planBLL.Instance.SetUploadStateByKeyId(m.KeyId, 2);
                ErrorLog(string.Format("海康聚合平台的签离回传出现异常：{0}，{1}", m.KeyId, e));
            }
        }

        /// <summary>
        /// 发送签离数据
        /// </summary>
        public void UploadSignOffData()
        {
            //过几秒回传一次
            DateTime now = DateTime.Now;
            // A sign-off batch runs at most every 20 seconds, measured from the end of the last
            // batch that contained plans.
            if (now < m_LastSignOffTime.AddSeconds(20))
            {
                // While waiting, the message is logged only on ticks whose seconds value is a
                // multiple of 10, such as :00, :10 or :20.
                if (now.Second % 10 == 0)
                    TraceLog($"时间不到，最后发送时间:{m_LastSignOffTime}|当前时间:{now}");
                return;
            }

            // Each returned item is passed on as a KeyId to UploadCarPlanSignOff, one sign-off
            // request per plan.
            var plans = car_planBLL.Instance.GeIsUsedToUpload(100);
            int? count = plans?.Count();
            // count is null when plans is null, and null > 0 is false in C#, so a null result is
            // skipped without an exception.
            if (count > 0)
            {
                TraceLog($"开始汇总回传签离信息 数量：{count}");

                foreach (var item in plans)
                    UploadCarPlanSignOff(item);

                // Stamped after the whole batch has been sent, so the next 20-second gap starts
                // when sending ends, not when it began.
                m_LastSignOffTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 上传计划单信息(单个)
        /// </summary>
        /// <param name="keyId">计划单键</param>
        public void UploadCarPlanSignOff(string keyId)
        {
            // Looks the plan up by KeyId, while ProcessAfterSaving matches car_serial against id;
            // at download both are invoiceId + visitorId, so the two lookups reach the same plan.
            TraceLog("开始回传签离信息");

            // 获取计划单
            var m = car_planBLL.Instance.GetPlanByKeyId(keyId);
            if (m != null)
            {
                TraceLog("找到有效计划单");

                // 签离
                SignOff(m);

                TraceLog("回传签离信息完成");
            }
            else
                TraceLog("没有根据(" + keyId + ")找到计划单。");
        }

        #endregion

        #region 回传到MES

        /// <summary>
        /// 发送MES不同业务不同单据回MES
        /// </summary>
        /// <param name="weightinginformation"></param>
        private void SendMES(weight_informationEntity weightinginformation)
        {
            // Shared by the after-save path, BatchUpload and ManualResendPurchaseDelivery. Each
            // guard below returns without writing an upload state, so a skipped ticket keeps
            // whatever state it had.
            TraceLog(@"SendMES ,serial_number:" + (weightinginformation?.serial_number ?? "null"));

            if (!IsMESBackTransmit)
            {
                TraceLog("未开启汇总回传扫尾信息");
                return;
            }

            //过磅单
            if (weightinginformation == null)
            {
                LogHelper.Error("未找到业务件信息");
                return;
            }

            TraceLog("检测到过磅单完成：" + weightinginformation.serial_number);

            // car_serial links the ticket to its plan and is matched against plan id through
            // GetPlanById; without it the business type cannot be told apart.
            if (string.IsNullOrWhiteSpace(weightinginformation.car_serial))
            {
                TraceLog($"缺少计划单号，不能判断是采购、发货、装车，不回传作业件：{weightinginformation.serial_number}");
                return;
            }

            TraceLog($"称重单关联计划单主键car_serial：{weightinginformation.car_serial}-{weightinginformation.serial_number}");

            var entity = car_planBLL.Instance.GetPlanById(weightinginformation.car_serial);
            if (entity == null)
            {
                LogHelper.Error($"SendMES,没有找到称重单关联的计划单:{weightinginformation.car_serial}-{weightinginformation.serial_number}");
                return;
            }

            TraceLog($"找到称重单对应计划单 car_serial:{entity.id}, 磅别:{entity.pound_type}, 抽检状态:{entity.memo15}-{weightinginformation.serial_number}");

            // 只回传采购业务
            if (entity.pound_type?.Trim() != TeltaRioValues.kc_chzc)
            {
                TraceLog(
                    $"当前是【{entity.pound_type?.Trim()}】单，不是采购业务，不回传MES。称重单号:{weightinginformation.serial_number}");
                return;
            }

            // 是否抽检
            if (entity.memo15?.Trim() == "是")
            {
                // Only purchase plans whose trimmed memo15 is exactly "是" reach the MES upload.
                // Anything else, including null, is logged and skipped.
                TraceLog($"开始回传称重单信息[{weightinginformation.serial_number}]_MES");
                SendMESWeightingDel(weightinginformation, entity);
                TraceLog($"回传称重单信息完成[{weightinginformation.serial_number}]_MES");
                return;
            }

            TraceLog($"当前是[{entity.memo15?.Trim()}],不是抽检计划单，不回传MES。称重单号:{weightinginformation.serial_number}");
        }

        /// <summary>
        /// 称重单
        /// </summary>
        /// <param name="b">磅单实体</param>
        /// <param name="e">计划单实体</param>
        private void SendMESWeightingDel(weight_informationEntity b, car_planEntity e)
        {
            // Builds one arrival record from ticket b and plan e, posts it as JSON to ApiMesUrl +
            // ApiArrivalData, and writes upload state 1 or 2 for b.serial_number.
            TraceLog("SendMESWeightingDel,serial_number:" + b.serial_number);

            // 货物编码及供货公司编码：取“名称-编码”中的编码
            var materialCode = e.memo18;
            var supplierCode = e.memo19;
            // Unlike memo11 and memo12, a code is taken only when splitting on '-' gives exactly
            // two parts: "Name-M01" sends "M01", but "A-B-C" and values without '-' are sent
            // whole.
            if (!string.IsNullOrEmpty(e.memo18))
            {
                var materialParts = e.memo18.Split('-');
                if (materialParts.Length == 2)
                    materialCode = materialParts[1];
            }
            if (!string.IsNullOrEmpty(e.memo19))
            {
                var supplierParts = e.memo19.Split('-');
                if (supplierParts.Length == 2)
                    supplierCode = supplierParts[1];
            }

            // 供应商生产日期格式化
            if (DateTime.TryParseExact(e.memo13, "yyyyMMdd", null, DateTimeStyles.None, out var productionDate))
                e.memo13 = productionDate.ToString("yyyy-MM-dd");

            // Just before this, memo13 on the in-memory plan e is rewritten only when it parses as
            // yyyyMMdd, turning eight digits into yyyy-MM-dd. Any other text, or null, is sent
            // unchanged.
            try
            {
                #region MES通知

                // 计量结果通知报
                var strData = new
                {
                    systemCode = "WEIGHING",
                    interfaceCode = "ARRIVAL_DATA",
                    dataType = "ARRIVAL",
                    operateType = "1",
                    batchNo = e.memo17,
                    userCode = ApiUserCode,
                    dataStatus = "0",
                    arrivalTime = b.first_weighing_time,
                    supplierCode = supplierCode,
                    details = new[]
                    {
                        new
                        {
                            // businessType reuses the purchase pound_type constant that SendMES
                            // filters on. quantity is memo14 and batchNo is memo17, both from the
                            // download extensions.
                            businessType = TeltaRioValues.kc_chzc,
                            quantity = e.memo14,
                            materialCode = materialCode,
                            productionDate = e.memo13,
                            carNo = b.car_number
                        }
                    }
                };

                // ojbect 转 string
                var data = Json.ToJson(strData, "yyyy-MM-dd HH:mm:ss");

                // 正式地址
                var urlA = ApiMesUrl + ApiArrivalData;

                TraceLog("【" + b.serial_number + "】回传计量车票，url：" + urlA);
                TraceLog("【" + b.serial_number + "】回传计量车票数据：" + data);

                // 通知
                var r = HttpHelper.PostText(urlA, data, "application/json", null, null);

                // The raw reply is logged before parsing, so failed parses can still be read in
                // the trace.
                TraceLog("【" + b.serial_number + "】MES回传响应：" + r);

                // An empty reply, an unparsable reply, a code other than 200 and an exception all
                // write state 2. Only code 200 writes 1, which ManualResendPurchaseDelivery treats
                // as already sent.
                if (string.IsNullOrEmpty(r))
                {
                    BLL.SetZcUploadState(b.serial_number, 2, string.Empty, string.Empty);
                    ErrorLog("过磅库称重单回传MES无结果返回：" + b.serial_number);
                    return;
                }

                // MES返回Json形式(返回格式{ code： 200, message： success, data：})
                var result = Json.ToObject<MesResponse>(r);
                if (result == null)
                {
                    BLL.SetZcUploadState(b.serial_number, 2, string.Empty, string.Empty);
                    ErrorLog("过磅库称重单回传MES出现错误：" + b.serial_number + "，返回内容：" + r);
                    return;
                }

                TraceLog($"请求结果，PoundInformation[{b.serial_number}],result.code:{result.code},result.message:{result.message}");
                // The MES code is compared as the number 200, unlike the appointment platform's
                // string "0".
                if (result.code == 200)
                {
                    BLL.SetZcUploadState(b.serial_number, 1, string.Empty, string.Empty);
                    TraceLog("过磅库称重单回传MES完成：" + b.serial_number + "，" + result.message);
                }
                else
                {
                    BLL.SetZcUploadState(b.serial_number, 2, string.Empty, string.Empty);
                    ErrorLog(string.Format("过磅库称重单回传MES出现错误：{0},code:{1},message:{2}", b.serial_number, result.code, result.message));
                }

                #endregion
            }
            catch (Exception e2)
            {
                BLL.SetZcUploadState(b.serial_number, 2, string.Empty, string.Empty);

                ErrorLog("过磅库称重单回传MES出现错误：" + b.serial_number + "，" + e2.Message + "，" + e2.StackTrace);
            }
        }

        /// <summary>
        /// 批量回传称重数据到MES
        /// </summary>
        public void BatchUpload()
        {
            // 重置错误的MES回传状态
            ResetErrorZcUploadState();

            // Each serial number returned is loaded and passed to SendMES. A ticket that no longer
            // loads arrives as null and is logged there, and every purchase and sampling filter is
            // applied again.
            var sns = BLL.GetUploadSerialsByZcState2(5, false);
            if (sns != null && sns.Count() > 0)
            {
                TraceLog($"检查需补发到MES的过磅库称重数据共{sns.Count()}条");

                foreach (var item in sns)
                {
                    // 补发信息
                    var entity = weight_informationBLL.Instance.GetModelByNo(item);

                    // 发送到MES
                    SendMES(entity);
                }
            }
        }

        /// <summary>
        /// 重置错误的MES回传状态
        /// </summary>
        private void ResetErrorZcUploadState()
        {
            // 每10分钟重置一次错误
            if (DateTime.Now > LastReUploadTime.AddMinutes(10))
            {
                // Runs only once LastReUploadTime plus 10 minutes has passed. The number of rows
                // reset is logged only when it is positive.
                int c = BLL.ResetErrorZcUploadState2();
                if (c > 0)
                    TraceLog($"已回滚{c}条错误的MES回传状态({nameof(BatchUpload)})");
            }
        }

        /// <summary>
        /// 手工补发称重单到MES
        /// </summary>
        /// <param name="sn">称重单号</param>
        public void ManualResendPurchaseDelivery(string sn)
        {
            var entity = BLL.GetModelByNo(sn);
            if (entity != null)
            {
                // State 1, written by SendMESWeightingDel on success, blocks a resend and only
                // shows the state. Any other value resends, and the result appears only in the
                // logs.
                if (entity.uploadZcState2 != 1)
                {
                    SendMES(entity);
                    return;
                }
            }
            // Reached either when the ticket is missing or when it already has state 1; each case
            // shows its own message box.
            if (entity == null)
            {
                MessageBox.Show("未找到称重单信息");
                return;
            }

            MessageBox.Show($"当前回传状态({sn})：{entity.uploadZcState2}");
        }

        #endregion

        /// <summary>
        /// Parses an appointment page supplied as JSON text instead of querying the platform, using
        /// the same field mapping as the timer download. Returns true only when the code is "0" and
        /// the list has at least one record; an empty list, missing data, another code or an
        /// exception returns false. The finally also stamps m_LastGetApppointmentTime, which makes
        /// the next timer download wait a full interval.
        /// </summary>
        public bool DownloadAppointments(string jsonData)
        {
            TraceLog("开始传预约单");

            try
            {
                // 反序列化结果集
                var list_result = JsonExt.DeserializeObject<Response<PageData<AppointmentRecord>>>(jsonData);

                // 判断结果
                if (list_result?.code == "0")
                {
                    var list_data = list_result?.data;
                    if (list_data != null)
                    {
                        TraceLog($"开始处理预约单结果");
                        TraceLog($"{list_data.total}条记录 当前第{list_data.pageNo}页");

                        var list = list_data.list;
                        var sum = 0;
                        if (list != null && list.Count() > 0)
                        {
                            foreach (var item in list)
                            {
                                var pn = new car_planEntity
                                {
                                    KeyId = item.invoiceId + item.visitorId,
                                    id = item.invoiceId + item.visitorId,
                                    memo1 = item.invoiceId,

                                    // 系统创建和下载时间
                                    created_time = item.beginTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                                    entry_time = item.beginTime,
                                    expire_time = item.finishTime?.ToString("yyyy-MM-dd HH:mm:ss"),
                                    download_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                    update_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),

                                    // 序列号与业务类型ID及业务类型名称
                                    order_serial = item.invoiceNo,
                                    memo2 = item.visitPurposeId,
                                    memo3 = item.visitPurpose
                                };

                                // 采购业务
                                if (item.visitPurpose == "新建采购订单送货")
                                {
                                    pn.pound_type = TeltaRioValues.kc_chzc;
                                    pn.consignee = "";
                                    if (item.extensions != null)
                                        pn.consigner = item.extensions.field002;
                                }
                                else // 发货业务
                                {
                                    pn.pound_type = "1";
                                    pn.consigner = "";
                                    if (item.extensions != null)
                                        pn.consignee = item.extensions.field002;
                                }

                                pn.variety = item.extensions?.field001;
                                pn.memo11 = !string.IsNullOrEmpty(item.extensions?.hwmcjbh) && item.extensions.hwmcjbh.Contains("-")
                                    ? item.extensions.hwmcjbh.Split('-').LastOrDefault()
                                    : item.extensions?.hwmcjbh;
                                pn.memo12 = !string.IsNullOrEmpty(item.extensions?.ghgsmcjbh) && item.extensions.ghgsmcjbh.Contains("-")
                                    ? item.extensions.ghgsmcjbh.Split('-').LastOrDefault()
                                    : item.extensions?.ghgsmcjbh;
                                pn.memo13 = item.extensions?.gysscrq;   // 供应商生产日期
                                pn.memo14 = item.extensions?.shsl;
                                pn.memo15 = item.extensions?.sfsccgdhd;
                                pn.memo16 = item.extensions?.shr;
                                pn.memo17 = item.extensions?.gysph;
                                pn.memo18 = item.extensions?.hwmcjbh;
                                pn.memo19 = item.extensions?.ghgsmcjbh;

                                pn.memo20 = item.visitTime.ToString();

                                pn.memo21 = item.invoicesStatus.ToString();

                                // Logs the visit time and invoicesStatus for each record, the two
                                // values behind memo20 and memo21.
                                TraceLog($"送货日期{item.visitTime}，抽检状态：{item.invoicesStatus}");

                                //访问人状态：-1 默认状态 0 待审核 1 已通过 2 未通过
                                pn.memo4 = item.visitorId;//访问人Id

                                switch (item.visitorStatus)
                                {
                                    case 0:
                                        pn.status = "0";//等待审核
                                        break;
                                    case 1:
                                        pn.status = "1";//审核通过
                                        break;
                                    case 2:
                                        if (!string.IsNullOrWhiteSpace(pn.memo20) && pn.memo21 == TeltaRioValues.kc_chzc)
                                        {
                                            TraceLog("抽检预约单，准备下载");
                                        }
                                        else
                                            pn.status = "2";
                                        break;
                                    default:
                                        // 对于其它情况，统一分配他这个值
                                        pn.status = "-1";
                                        break;
                                }

                                #region 增加备注信息
                                pn.memo10 = item.visitorStatus.ToString();//访闲状态

                                #endregion

                                // 通行证(车牌及法人)
                                pn.car_number = item.plateNo;//车牌号
                                pn.phone = item.phoneNo;//司机联系方式
                                pn.driver = item.visitorName;//司机姓名
                                pn.icid = item.certificateNo;//身份证号

                                // Here sum counts parsed records, one per list item, rather than
                                // BLL save results.
                                sum++;
                            }

                            TraceLog($"共获取到预约单：{sum}张");

                            return true;
                        }
                        else
                        {
                            TraceLog("没有查询到记录");
                        }
                    }
                    else
                    {
                        TraceLog("未找到result.data");
                    }
                }
                else
                {
                    TraceLog($"未知错误code:{list_result?.code};msg:{list_result?.msg}");
                }
            }
            catch (Exception e)
            {
                ErrorLog($"处理预约单发生错误：{e}");
                TraceLog($"错误信息：{e.Message}");
                TraceLog($"错误堆栈：{e.StackTrace}");

                return false;
            }
            finally
            {
                m_LastGetApppointmentTime = DateTime.Now;
            }

            return false;
        }
    }
}
