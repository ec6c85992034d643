/*
 * Links the weighing station to an external order service that speaks JSON over HTTP. When a plate
 * or card is read, or before a manual weighing, it posts the plate or card to the order endpoint,
 * copies the returned order into OrderInfo, and sets the LED, voice and notify messages. After a
 * record is saved, the last plate lookup's order state can put it back to waiting for upload.
 * ReUpload, enabled in the constructor, takes pending records, loads their pictures and posts
 * tare, gross and net weights, then marks each record's upload status. A timer started in the
 * constructor checks the paper count every minute and posts a print notice when no paper is left.
 */
using System;
using System.Linq;
using System.Timers;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using ALVIMEX.Device;

namespace Customize.MelsaVia
{
    /// <summary>
    /// 对订单信息进行采集
    /// </summary>
    public class OrderInformation
    {
        /// <summary>
        /// __sys__
        /// </summary>
        public ResultMsg __sys__ { get; set; }
        /// <summary>
        /// __version__
        /// </summary>
        public string __version__ { get; set; }
        /// <summary>
        /// __blocks_
        /// </summary>
        public object __blocks__ { get; set; }
        /// <summary>
        /// 对订单实体类赋值
        /// </summary>
        public Order order { get; set; }
    }
    /// <summary>
    /// 返回信息类
    /// </summary>
    public class Result
    {
        /// <summary>
        /// __sys__
        /// </summary>
        public ResultMsg __sys__ { get; set; }
        /// <summary>
        /// __version__
        /// </summary>
        public string __version__ { get; set; }
        /// <summary>
        /// __blocks__
        /// </summary>
        public object __blocks__ { get; set; }
    }
    /// <summary>
    /// 对同步皮重数据接口 进行采集
    /// </summary>
    public class ResultMsg
    {
        /// <summary>
        /// msg
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// traceId
        /// </summary>
        public string traceId { get; set; }
        /// <summary>
        /// detailMsg
        /// </summary>
        public string detailMsg { get; set; }
        /// <summary>
        /// msgKey
        /// </summary>
        public string msgKey { get; set; }
        /// <summary>
        /// status 
        /// 1为成功 0为失败 -1 为没有该车
        /// </summary>
        public int status { get; set; }
    }

    //皮重数据上传接口 4
    /// <summary>
    /// 对皮重进行采集
    /// </summary>
    public class WeightInformation
    {
        /// <summary>
        /// 存储订单编号
        /// </summary>
        public string orderNum { get; set; }
        /// <summary>
        /// 存储皮重信息
        /// </summary>
        public string tareWeight { get; set; }
        /// <summary>
        /// 存储毛重信息
        /// </summary>
        public string grossWeight { get; set; }
        /// <summary>
        /// 存储净重信息
        /// </summary>
        public string netWeight { get; set; }
        /// <summary>
        /// 存储前方图片
        /// </summary>
        public string front { get; set; }
        /// <summary>
        /// 存储后方图片
        /// </summary>
        public string behind { get; set; }
        /// <summary>
        /// 存储称重时间
        /// </summary>
        public string time { get; set; }
    }
    /// <summary>
    /// 皮重数据接口
    /// </summary>
    [CustomizeKey("0601E888-FAFA-4F32-BAB5-D91CD5E71884", "示例氨基酸LES项目")]
    public class MelsaVia : CustomizerBase
    {

        /// <summary>
        /// 定义本地静态对象,用于存储最近一次查询的车号
        /// </summary>
        private static string Instance_orderNum;
        /// <summary>
        /// Holds the orderState of the order most recently fetched by AfterNewPlate, and
        /// ProcessAfterSaving compares it with "RELOAD". It is static, so every instance shares it,
        /// and it keeps its value until the next plate lookup succeeds.
        /// </summary>
        private static string Instance_status;
        /// <summary>
        ///  定义对重量信息表 的静态实例
        /// </summary>
        private readonly weight_informationBLL weightInfo = weight_informationBLL.Instance;

        /// <summary>
        /// 获取当前系统时间
        /// </summary>
        private DateTime dt1 = DateTime.Now;

        /// <summary>
        /// 定义系统选项实例
        /// </summary>
        private SysOptions sysOptions = SysOptions.Instance;

        /// <summary>
        /// 定义换纸业务实例
        /// </summary>
        private readonly ChangePaperBLL changePaper = ChangePaperBLL.Instance;

        /// <summary>
        /// 定义系统设置实例
        /// </summary>
        protected DeviceKit.Device.WeighParams weighParams = DeviceKit.Device.WeighParams.MainParams;

        #region 静态
        /// <summary>
        /// 定义静态的new实例，用于初始化
        /// </summary>
        private static MelsaVia instance = new MelsaVia();
        /// <summary>
        /// 定义静态instance
        /// </summary>
        public static MelsaVia Instance => instance;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MelsaVia()
        {
            // ReuploadEnable lets the base class call ReUpload. InitTimer starts the paper check,
            // and every construction starts one more timer, including the construction of the
            // static instance.
            base.ReuploadEnable = true;
            InitTimer();
        }
        #endregion

        #region 配置项
        /// <summary>
        /// 对接口地址进行配置
        /// </summary>
        private string _ApiDomain = "http://203.0.113.10:8002";

        /// <summary>
        /// 对订单信息的接口地址进行配置
        /// </summary>
        private string _ApiOrderInformation = "/api/interface/customized/qlwb/xhcOrderDetails";

        /// <summary>
        /// 定义获取对象地址配置
        /// </summary>
        private string _ApiWeight = "/api/interface/customized/qlwb/xhcReceiveTareData";

        /// <summary>
        /// 定义获取对象地址配置
        /// </summary>
        private string _ApiPrint = "/api/interface/customized/qlwb/orderPrint";


        /// <summary>
        /// 接口域名
        /// </summary>
        [Option("XHCApiDomain")]
        public string ApiDomain
        {
            // The Option attribute binds this value to a configuration key. Each request URL is
            // this domain joined directly to a path such as ApiWeight, with no separator added, so
            // the two pieces must fit together as written.
            get => _ApiDomain;
            set => _ApiDomain = value;
        }

        /// <summary>
        /// 订单信息接口地址
        /// </summary>
        [Option("XHCApiOrderInformation")]
        public string ApiOrderInformation
        {
            // GetOrder posts to ApiDomain + ApiOrderInformation for both plate and card lookups.
            get => _ApiOrderInformation;
            set => _ApiOrderInformation = value;
        }


        /// <summary>
        /// 重量数据上传接口地址
        /// </summary>
        [Option("XHCApiWeight")]
        public string ApiWeight
        {
            // If this is empty, GetDataUpload returns before posting and leaves the record's
            // upload status unchanged.
            get => _ApiWeight;
            set => _ApiWeight = value;
        }


        /// <summary>
        /// 打印提醒接口地址
        /// </summary>
        [Option("XHCApiPrint")]
        public string ApiPrint
        {
            // If this is empty, PaperChangeReminder does nothing, which switches off the print
            // notice.
            get => _ApiPrint;
            set => _ApiPrint = value;
        }


        #endregion

        #region 补传数据

        /// <summary>
        /// 重写Reupload，用户重新上传
        /// 功能：每秒调用-》获取当前状态为0的记录，逐条上传并更新状态。
        /// </summary>
        public override void ReUpload()
        {
            // ClearExpired runs before the batch is read, so records it resets can be picked up in
            // this same pass.
            ClearExpired();  //超过10分钟后重置异常上传状态
            // Takes at most 100 serial numbers per call. A null result skips the loop entirely.
            var serialNumbers = weightInfo.GetZcUploadSerialNumbers(100); //从重量表中取100个待上传数据
            if (serialNumbers != null)
            {
                foreach (var sn in serialNumbers)
                {
                    // Each record has its own try, so one failing record does not stop the rest.
                    // GetDataUpload catches its own request errors, so this mainly logs failures
                    // from the record and picture lookups in UploadData, or anything thrown inside
                    // that method's catch block.
                    try
                    {
                        UploadData(sn);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error($"补传[{sn}]异常：" + ex.Message);
                    }
                }
            }

        }
        #endregion

        #region 提醒功能
        /// <summary>
        /// 如果剩余纸张数量&lt;=0 ，则通知打印接口
        /// </summary>
        public void PaperChangeReminder(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(ApiPrint))
                    return;
                // The check is zero or below, so the notice is posted again on every one-minute
                // tick until the remaining count rises above zero.
                if (changePaper.PaperSettings.RemainPaperCnt <= 0)
                {
                    //上传 
                    var url = ApiDomain + ApiPrint;
                    //Post           
                    var data = Json.ToJson(new System.Collections.Generic.Dictionary<string, string> { { "poundId", sysOptions.LaneNum + "-ETC" } });
                    // The body is a single pair, poundId = LaneNum + "-ETC"; for lane 3 that is
                    // "3-ETC". The parsed response is only logged and does not change any state.
                    var res = JsonExt.DeserializeObject<Result>(HttpHelper.PostText(url, data, @"application/json"));
                    LogHelper.Customize("print:" + Json.ToJson(res));
                    if (res != null)
                    {
                        var rs = res.__sys__.status;
                    }
                }
            }
            catch (Exception e1)
            {
                // Errors are only logged. Because the timer auto-resets, the next tick tries
                // again.
                LogHelper.Error("print:" + e1.Message);
            }

        }
        #endregion

        #region 上传重量数据
        /// <summary>
        /// 根据称重记录和图片上传重量数据
        /// 功能：从图片中取出前方和后方图片，连同重量信息发送到服务器。
        /// </summary>
        /// <param name="wi"></param>
        /// <param name="imgList"></param>
        public void GetDataUpload(weight_informationEntity wi, string[] imgList)
        {
            try
            {
                // Returning here skips the status update, so the record stays in its current
                // upload state.
                if (string.IsNullOrEmpty(ApiWeight))
                    return;

                var front = string.Empty;
                var behind = string.Empty;
                // Sorts the picture paths by their text. A path containing "_f" becomes front;
                // otherwise a path containing "_b" becomes behind. A later match overwrites an
                // earlier one, and a path containing both counts as front. For example,
                // ["a_f.jpg", "a_b.jpg"] gives front a_f.jpg and behind a_b.jpg, while with no
                // match both stay empty strings.
                foreach (var img in imgList)
                {
                    if (img.Contains("_f"))
                    {
                        front = img;
                    }
                    else
                    {
                        if (img.Contains("_b"))
                        {
                            behind = img;
                        }
                    }
                }


                // The weight URL is built the same way as the other endpoints: the domain followed
                // directly by the path.
                var url = ApiDomain + ApiWeight;

                //Post
                var WeightObj = new WeightInformation
                {
                    orderNum = wi.memo10,
                    tareWeight = wi.tare_weight.ToInt32().ToString(),
                    grossWeight = wi.gross_weight.ToInt32().ToString(),
                    netWeight = wi.net_weight.ToInt32().ToString(),
                    front = front,
                    behind = behind,
                    time = wi.weighing_time
                };

                // The order number sent is the record's memo10 value. Each weight goes through
                // ToInt32 and then ToString, so the service receives whole-number strings.
                var data = JsonExt.SerializeObject(WeightObj);
                LogHelper.Customize("WeightUpload post to:" + url + "data is:" + data);
                var res = JsonExt.DeserializeObject<Result>(HttpHelper.PostText(url, data, @"application/json"));
                LogHelper.Customize("print:" + Json.ToJson(res));
                if (res != null)
                {
                    var rs = res.__sys__.status;
                    // Only status -1 counts as a rejection. Any other value, including 0, sets the
                    // upload status to 1 and logs the serial number as uploaded.
                    if (rs != -1)
                    {
                        weightInfo.UpdateZCStatus(wi.serial_number, 1);
                        LogHelper.Customize("上传当前数据成功：" + wi.serial_number);
                    }
                    else
                    {
                        // On -1, data_status becomes '修改' through a parameterized update, and the
                        // upload status is not touched. The change is logged only if at least one
                        // row was updated.
                        if (weight_informationBLL.Instance.Execute("UPDATE `weight_information` SET `data_status`='修改' WHERE `serial_number`= @0", wi.serial_number) > 0)
                        {
                                LogHelper.Customize($"当前序列号【 { wi.serial_number}】数据发生变更");
                        }

                    }
                }
            }
            catch (Exception e1)
            {
                // Any exception in the request, the parsing or the status update marks the record
                // with upload status 2 and logs the failure, so it can be treated again later.
                LogHelper.Error("MELSAVIA_GetWeightData:" + e1.Message);
                weightInfo.UpdateZCStatus(wi.serial_number, 2);
                LogHelper.Customize("本次上传数据【失败！】：" + wi.serial_number);
            }
        }
        #endregion

        #region 保存程序之后，发送给服务器信息（下载上报）

        /// <summary>
        /// 每称一次重，保存之后完成：订单状态为RELOAD时，将该记录重置为等待上传
        /// </summary>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The method always returns this default value. Its only real effect is the
            // conditional status update below.
            CustomizeSavedResponse nullResult = default(CustomizeSavedResponse);
            try
            {
                // Instance_status is set only by AfterNewPlate, so card and manual lookups leave
                // it unchanged. A "RELOAD" from an earlier plate read still applies to every later
                // save until another plate lookup succeeds.
                if (Instance_status == "RELOAD")
                {
                    var sql = "UPDATE `weight_information` SET `data_status`= '等待上传' WHERE `serial_number`= @0;";
                    // Sets data_status back to '等待上传' for the record just saved, using the serial
                    // number as a bound parameter.
                    weight_informationBLL.Instance.Execute(sql, serialNumber);
                }
            }
            catch (Exception ex)
            {
                // A failing update is logged, and saving still completes with the default
                // response.
                ErrorLog($"[{CustomizerName}]AfterSaved时异常：" + ex.Message);
            }
            return nullResult;
        }


        /// <summary>
        /// 根据序列号查询记录及图片并上传
        /// </summary>
        /// <param name="sn"></param>
        public void UploadData(string sn)

        {
            // Loads the record and its pictures by the same serial number, then hands both to
            // GetDataUpload, which does the post and the status update.
            var wi1 = weight_informationBLL.Instance.Get(wi => wi.serial_number == sn);
            var pictures = PictureManager.GetPicturesBySerialNumber(sn);
            GetDataUpload(wi1, pictures);
        }

        #endregion

        #region 对订单车号或者卡号驱动进行装配


        /// <summary>
        /// 对第三方接口进行获取订单信息
        /// </summary>
        /// <returns></returns>
        public OrderInformation  GetOrder(string carNum, string driverIdentityCard = "")
        {
            try
            {
                // A request is made when either the plate or the card is non-empty. Both keys are
                // always sent, and the missing one goes as an empty string. If both are empty, the
                // method falls through and returns null.
                if (!string.IsNullOrEmpty(carNum) || !string.IsNullOrEmpty(driverIdentityCard))
                {
                    var url = ApiDomain + ApiOrderInformation;
                    var Stricts = new System.Collections.Generic.Dictionary<string, string>
                {
                    { "driverIdentityCard", driverIdentityCard },
                    { "carNum",carNum}
                };
                    //Post
                    var data = JsonExt.SerializeObject(Stricts);
                    LogHelper.Customize("MelsaViaTest:" + data);
                    // The response is parsed as OrderInformation, so the order fields arrive under
                    // the order property and the status under __sys__.
                    var res = JsonExt.DeserializeObject<OrderInformation>(HttpHelper.PostText(url, data, @"application/json"));

                    LogHelper.Customize("MelsaViaTest:" + Json.ToJson(res));
                    // Any status other than -1 is taken as a found order.
                    if (res?.__sys__.status != -1)
                    {
                        // Looks up a record for the same wagon number that is still in weighing
                        // status ('过磅中'). If that record's memo10 differs from the returned
                        // orderNum, it is saved with data_status '删除', so the stale record is
                        // invalidated before the new order is used.
                        var sqldata = "SELECT * FROM `weight_Information` where `wagon_num`= @0 AND `weighing_status` = '过磅中';";
                        var weightInformation = weight_informationBLL.Instance.Get(sqldata, res.order.wagonNum);
                        if (weightInformation != null)
                        {
                            if (weightInformation.memo10 != res.order.orderNum)
                            {
                                weightInformation.data_status = "删除";
                                weight_informationBLL.Instance.Save(weightInformation, weightInformation.id);
                                LogHelper.Customize("因为获取到{订单号：" + res.order.orderNum + "}订单号发生了变化,故使当前记录无效");

                            }
                        }
                        // The order is returned even when no in-progress record was found.
                        return res;
                    }

                }

            }
            catch (Exception e1)
            {
                // Exceptions are logged and end in null, which callers show as a communication
                // failure or as no order found.
                LogHelper.Error("MelsaVia_GetOrder:" +e1.Message);
            }
            return null;
        }

        #endregion

        #region 车牌变动事件

        /// <summary>
        /// 识车牌之后，过磅和呼叫之前
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            var result = new CustomizePlateResponse();
            var plate = info.Plate;
            // If the same plate is read again and OrderInfo already holds entries, no lookup is
            // made and an empty response goes back. The plate is stored before the lookup, so a
            // plate whose lookup fails still counts as the current one.
            if (plate == CurrentCarInfo.Plate && OrderInfo.Any())
            {
                TraceLog("饼盖车牌变化时不在重复更新订单信息");
                return result;
            }
            CurrentCarInfo.Plate = plate;

            // A blank or whitespace plate skips the lookup and cancels the step with "no plate
            // read" messages.
            if (!string.IsNullOrWhiteSpace(plate))
            {
                try
                {
                    //单独对订单车号驱动卡号进行装配
                    var res = GetOrder(plate);
                    // A null order, whether from a communication error, a -1 status or both keys
                    // empty, cancels the step.
                    if (res != null)
                    {
                        //OrderInfo 为从第三方接口中获取到的信息
                        if (res.order.serviceType == 0)
                        {
                            // serviceType 0 writes "订单收料" to memo4; any other value writes "订单发料".
                            OrderInfo[FieldIndex.memo4] = "订单收料";
                        }
                        else
                        { OrderInfo[FieldIndex.memo4] = "订单发料"; }
                        //订单状态
                        if (res.order.orderState == "完成")
                        {
                            // orderState "完成" maps to "订单换补" and "锁定" maps to "订单部分收料" in memo5;
                            // any other state maps to "订单正常".
                            OrderInfo[FieldIndex.memo5] = "订单换补";
                        }
                        else if (res.order.orderState == "锁定")
                        {
                            OrderInfo[FieldIndex.memo5] = "订单部分收料";
                        }
                        else
                        {
                            OrderInfo[FieldIndex.memo5] = "订单正常";
                        }

                        // Stored only on this plate path, for ProcessAfterSaving to check for
                        // "RELOAD" after the record is saved.
                        Instance_status = res.order.orderState;

                        // Copies the order into the display fields. This plate path does not set
                        // wagon_num, because the plate read is already the car number; the card
                        // and manual paths set it from the order.
                        OrderInfo[FieldIndex.memo2] = res.order.orderNum;
                        OrderInfo[FieldIndex.driver_name] = res.order.driverName;
                        OrderInfo[FieldIndex.memo7] = res.order.productCode;
                        OrderInfo[FieldIndex.memo6] = res.order.productName;
                        OrderInfo[FieldIndex.unit_weight] = res.order.planWeight;

                        OrderInfo[FieldIndex.supplier_name] = res.order.owner;
                        OrderInfo[FieldIndex.stock_keeper] = res.order.receivingUnit;
                        OrderInfo[FieldIndex.memo10] = res.order.forwardingUnit;



                        // A successful lookup lets weighing go on and fills every message target
                        // with the welcome text.
                        result.Cancel = false;
                        result.SmallLedMessage = $"订单正常";

                        result.VoiceMessage = plate + "欢迎入厂！";
                        result.LEDMessage = plate + "订单信息获取成功";
                        result.NotifyMessage = plate + "欢迎入厂！";

                    }
                    else
                    {
                        result.LEDMessage = "接口通讯错误";
                        result.VoiceMessage = plate + "接口通讯错误";
                        result.NotifyMessage = plate + "接口通讯错误";
                        result.SmallLedMessage = "接口通讯错误";
                        result.Cancel = true;
                    }
                }
                catch (Exception ex)
                {
                    //显示某次查询失败
                    result.NotifyMessage = "查询订单[" + plate + "]错误!" + ex.Message;
                    // On an exception only NotifyMessage and the error log are set, and Cancel
                    // keeps whatever value the new response started with.
                    ErrorLog(ex.Message);

                }
            }
            else
            {
                result.LEDMessage = "没有读到车牌";
                result.VoiceMessage = "没有读到车牌，请重新读牌";
                result.NotifyMessage = "没有读到车牌，请重新读牌";
                result.SmallLedMessage = "没有读到车牌";
                result.Cancel = true;
            }

            return result;
        }
        #endregion

        #region 卡号变动事件
        /// <summary>
        /// 读到卡片之后，过磅和呼叫之前
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            var result = new CustomizePlateResponse();
            // Cancel starts as true, so the early return for a repeated card and the exception
            // path both leave the step cancelled. Only a successful lookup sets it back to false.
            result.Cancel = true;
            if (cardId == CurrentCarInfo.CardId && OrderInfo.Any())
            {
                TraceLog("饼盖卡号变化时不在重复更新订单信息");
                return result;
            }
            // The card is stored before the lookup, so a repeated read of a card whose lookup
            // failed is skipped only if OrderInfo still has entries.
            CurrentCarInfo.CardId = cardId;

            if (!string.IsNullOrWhiteSpace(cardId))
            {
                try
                {

                    // The card id goes in the driverIdentityCard slot, and the plate is sent
                    // empty.
                    var res = GetOrder(string.Empty, cardId);
                    if (res != null)
                    {
                        if (res.order.serviceType == 0)
                        {
                            OrderInfo[FieldIndex.memo4] = "订单收料";
                        }
                        else
                        { OrderInfo[FieldIndex.memo4] = "订单发料"; }
                        //订单状态
                        if (res.order.orderState == "完成")
                        {
                            OrderInfo[FieldIndex.memo5] = "订单换补";
                        }
                        else if (res.order.orderState == "锁定")
                        {
                            OrderInfo[FieldIndex.memo5] = "订单部分收料";
                        }
                        else
                        {
                            OrderInfo[FieldIndex.memo5] = "订单正常";
                        }

                        // The order supplies the wagon number here, because a card read gives no
                        // plate.
                        OrderInfo[FieldIndex.wagon_num] = res.order.wagonNum;
                        OrderInfo[FieldIndex.memo2] = res.order.orderNum;
                        OrderInfo[FieldIndex.driver_name] = res.order.driverName;
                        OrderInfo[FieldIndex.memo7] = res.order.productCode;
                        OrderInfo[FieldIndex.memo6] = res.order.productName;
                        OrderInfo[FieldIndex.unit_weight] = res.order.planWeight;

                        OrderInfo[FieldIndex.supplier_name] = res.order.owner;
                        OrderInfo[FieldIndex.stock_keeper] = res.order.receivingUnit;
                        OrderInfo[FieldIndex.memo10] = res.order.forwardingUnit;

                        // Returns the card and the order's plate so the caller can fill the
                        // current car from the order.
                        result.CardNumber = cardId;
                        result.CarPlate = res.order.wagonNum;

                        result.LEDMessage = "订单信息获取成功";
                        result.SmallLedMessage = "订单正常";

                        result.VoiceMessage = "欢迎入厂！";
                        result.NotifyMessage = "欢迎入厂！";

                        result.Cancel = false;

                    }

                    else
                    {
                        result.LEDMessage = "订单信息获取失败";
                        result.VoiceMessage = "卡片未匹配到相关订单，请联系现场管理员进行查询";
                        result.NotifyMessage = "卡片未匹配到相关订单，请联系现场管理员进行查询";
                        result.SmallLedMessage = "没有订单";
                        result.Cancel = true;
                    }
                }
                catch (Exception ex)
                {
                    //显示某次查询失败
                    result.NotifyMessage = "查询订单[" + cardId + "]错误!" + ex.Message;
                    ErrorLog(ex.Message);

                }
            }
            else
            {
                result.LEDMessage = "没有读到卡片";
                result.VoiceMessage = "没有读到卡片，请重新感应";
                result.NotifyMessage = "没有读到卡片，请重新感应";
                result.SmallLedMessage = "没有读到卡片";
                result.Cancel = true;
            }

            return result;
        }

        #endregion

        #region 点击称重执行函数
        /// <summary>
        /// 称重前根据界面上的车号重新获取订单信息并更新界面
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            // Automatic weighing skips this refresh, and null means no response.
            if (IMain.IsAutoWeighing)
                return null;

            var result = new CustomizeResponse();

            // The text in the wagon_num field is sent to GetOrder as the driverIdentityCard value,
            // not as carNum.
            string cid = IMain.GetFieldText(FieldIndex.wagon_num);

            // Instance_orderNum holds the last text looked up, so clicking again with the same
            // text returns null without a request. It is set before the request and cleared only
            // on success, so after a failure the same text is skipped until it changes.
            if (!string.IsNullOrEmpty(cid) && cid != Instance_orderNum)
            {
                try
                {
                    Instance_orderNum = cid.ToString();

                    //单独对订单车号驱动卡号进行装配
                    var res =  GetOrder(string.Empty, cid.ToString());

                    if (res != null)
                    {
                        if (res.order.serviceType == 0)
                        {
                            OrderInfo[FieldIndex.memo4] = "订单收料";
                        }
                        else
                        { OrderInfo[FieldIndex.memo4] = "订单发料"; }
                        //订单状态
                        if (res.order.orderState == "完成")
                        {
                            OrderInfo[FieldIndex.memo5] = "订单换补";
                        }
                        else if (res.order.orderState == "锁定")
                        {
                            OrderInfo[FieldIndex.memo5] = "订单部分收料";
                        }
                        else
                        {
                            OrderInfo[FieldIndex.memo5] = "订单正常";
                        }

                        OrderInfo[FieldIndex.wagon_num] = res.order.wagonNum;
                        OrderInfo[FieldIndex.memo2] = res.order.orderNum;
                        OrderInfo[FieldIndex.driver_name] = res.order.driverName;
                        OrderInfo[FieldIndex.memo7] = res.order.productCode;
                        OrderInfo[FieldIndex.memo6] = res.order.productName;
                        OrderInfo[FieldIndex.unit_weight] = res.order.planWeight;     
                        OrderInfo[FieldIndex.supplier_name] = res.order.owner;
                        OrderInfo[FieldIndex.stock_keeper] = res.order.receivingUnit;
                        OrderInfo[FieldIndex.memo10] = res.order.forwardingUnit;

                        // Pushes every OrderInfo pair into the form fields at once, so the
                        // refreshed order shows before weighing.
                        IMain.SetFieldText(OrderInfo.ToKeyValuePairs(k => k.Key, v => v.Value), true);

                        // Clearing the remembered text lets the next click with the same wagon
                        // text look it up again.
                        Instance_orderNum = "";
                        result.NotifyMessage = "订单已更新";
                        return result;

                    }
                    else
                    {
                        result.NotifyMessage = "接口通讯错误[" + cid + "]";
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog(ex.Message);
                    result.NotifyMessage = ex.Message;
                    return result;
                }
            }
            // Reached when the field is empty or equals the remembered text, so no message is
            // shown.
            return null;
        }
        #endregion

        #region 对连续十分钟的异常数据进行处理
        /// <summary>
        /// 定义了一个方法 ，目的是对错误状态的数据进行重置
        /// </summary>
        private void ClearExpired()
        {
            // dt1 is set only when the instance is created, so this condition holds on every call
            // once ten minutes have passed since then. ResetErrorZcUploadState is then called on
            // each ReUpload.
            if (DateTime.Now > dt1.AddMinutes(10))
            {
                var ExpiredCount = weightInfo.ResetErrorZcUploadState();
                // Logs the number of records reset by the upload-state reset.
                LogHelper.Customize(string.Format("因清理{0}个未过期的异常数据补录！", ExpiredCount));
            }
        }
        #endregion

        #region 定时器运行Paper事件
        /// <summary>
        /// 建立定时器模块，输入对应的时间间隔，此部分用于定时检测打印纸余量
        /// </summary>
        private void InitTimer()
        {
            // A System.Timers timer raises Elapsed on a thread-pool thread, so PaperChangeReminder
            // can run at the same time as the weighing events. The interval is 60000 ms, one
            // minute; AutoReset repeats it, and Enabled starts it at once.
            System.Timers.Timer t1 = new System.Timers.Timer();
            t1.Elapsed += new System.Timers.ElapsedEventHandler(PaperChangeReminder);
            t1.Interval = 60000; // 每一分钟检测一次
            t1.AutoReset = true;  // 表示多次执行，如果是一次的话可以改为false
            t1.Enabled = true;  // 表示开始执行函数
        }

        #endregion

    }
}
