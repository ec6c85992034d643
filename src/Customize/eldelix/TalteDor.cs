/*
 * Connects weighbridge events to a remote SOAP order service. When a plate or RF card is read, it
 * fetches tickets, picks the one that fits a first or second weighing, and copies that ticket's
 * fields into OrderInfo. Before a save it moves the ticket's card number into serial_no, or
 * cancels the save if required data is missing. After the save it uploads the weight and records
 * success or failure with UpdateZCStatus. The SOAP client is built once in the constructor from
 * WebServiceWSDLUrl, so changing that property later does not rebuild it here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Weighing;
using Weighing.Entity;

namespace Customize.eldelix
{
    /// <summary>
    /// 定制开发-eldelix
    /// </summary>
    [CustomizeKey("68B7A338-1BEC-42C6-9A5B-C7CBBD87CC0F", "中控一卡通")]
    public sealed class TalteDor : CustomizerBase
    {
        //--------------------------------//

        /// <summary>
        /// 实例
        /// </summary>
        private static TalteDor _instance;

        /// <summary>
        /// 同步锁对象
        /// </summary>
        private static readonly object LockObj = new object();

        /// <summary>
        /// 实例化对象
        /// </summary>
        public static TalteDor Instance
        {
            get
            {
                // The instance is built on first access, and again after Dispose has reset
                // _instance to null, so each rebuild also creates a new SOAP client.
                if (_instance == null)
                {
                    lock (LockObj)
                    {
                        _instance = new TalteDor();
                    }
                }
                return _instance;
            }
        }

        //--------------------------------//

        /// <summary>
        /// 数据库操作接口
        /// </summary>
        private Weighing.BLL.weight_informationBLL bll = Weighing.BLL.weight_informationBLL.Instance;

        /// <summary>
        /// 系统参数:过磅成功后等待刷卡的提示语
        /// </summary>
        private String _cardMsg = "请在智能终端刷卡出门";

        /// <summary>
        /// 系统参数:是否要求填写备注
        /// </summary>
        private bool _RQuireRemark = false;

        /// <summary>
        /// 系统参数:是否允许通过车牌获取订单
        /// </summary>
        private bool _NoApiAccessByPlate = false;

        /// <summary>
        /// 系统参数:是否必须绑定射频卡
        /// </summary>
        private bool _RQuireCardId = false;

        /// <summary>
        /// 系统参数:获取WebServices要调用的WSDL地址
        /// </summary>
        private String _WSDLUrl = "http://192.168.28.254:4115";

        /// <summary>
        /// 系统参数:过磅成功后所刷卡的提示语
        /// </summary>
        [Option("SDTYCardMsg")]
        public string CardMsg { get => _cardMsg; set => _cardMsg = value; }

        /// <summary>
        /// 系统参数:是否要求填写备注
        /// </summary>
        [Option("SDTYNeedRemark")]
        public bool NeedRemark { get => _RQuireRemark; set => _RQuireRemark = value; }

        /// <summary>
        /// 系统参数:是否允许通过车牌获取订单
        /// </summary>
        [Option("SDTYNoApiAccessByPlate")]
        public bool NoApiAccessByPlate { get => _NoApiAccessByPlate; set => _NoApiAccessByPlate = value; }

        /// <summary>
        /// 系统参数:是否必须绑定射频卡
        /// </summary>
        [Option("SDTYNeedCardId")]
        public bool NeedCardId { get => _RQuireCardId; set => _RQuireCardId = value; }

        /// <summary>
        /// 系统参数:获取WebServices要调用的WSDL地址
        /// </summary>
        [Option("SDTYWebServiceWSDL")]
        public String WebServiceWSDLUrl { get => _WSDLUrl; set => _WSDLUrl = value; }

        /// <summary>
        /// WebServices调用的网络服务
        /// </summary>
        public string ApiIService { get => "/WeighbridgeWebService.svc"; }

        /// <summary>
        /// WebService客户端
        /// </summary>
        private ServiceClient client;

        /// <summary>
        /// 构造函数
        /// </summary>
        private TalteDor()
        {
            // If init fails, the error is logged and client stays null. Every later service call
            // then throws inside its own try block, and GetTicketList returns null while the
            // upload methods return an error DataResult.
            init();
        }

        //--------------------------------//

        /// <summary>
        /// 方法:更新完成(抓拍或输入车牌),判断是否允许过磅
        /// </summary>
        /// <returns></returns>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            string plate = info.Plate;
            var response = new CustomizePlateResponse() { Cancel = true };
            // The plate is recorded before any check, so it is kept even when the response below
            // cancels weighing.
            CurrentCarInfo.Plate = plate;

            //是否查询车牌
            if (NoApiAccessByPlate)
            {
                // When plate lookup is disabled, the car passes with no service call, and no order
                // data is loaded into OrderInfo.
                response.Cancel = false;
                return response;
            }

            //状态 - 未完成
            bool isFirstWeigh = bll.GetIncompletedOrderByCarNumber(plate) == null;
            // The response starts as a denial and is changed to a pass only when the service
            // answers with Code 1.
            response = new CustomizePlateResponse()
            {
                Cancel = true,
                LEDMessage = plate + "未找到订单",
                VoiceMessage = plate + "无通行权限",
                NotifyMessage = plate + "无通行权限"
            };

            //根据车牌获取订单列表
            var dataTicket = GetTicketList(plate, isFirstWeigh);
            // A null result from GetTicketList, which happens when the service call threw, falls
            // into the else branch, where the null Info adds nothing to the messages.
            if (dataTicket?.Code == 1)
            {
                response.Cancel = false;
                response.LEDMessage = plate + "欢迎光临";
                response.VoiceMessage = plate + "允许通行";
                response.NotifyMessage = plate + "允许通行";

                //是否首次过磅
                AutoTicket sTicket = null;
                // A first weighing means the database has no incomplete record for this plate, so
                // the first ticket with neither First_Flag nor First_State is taken. Otherwise the
                // first ticket with First_Flag set and Second_Flag clear is taken, e.g. flags
                // (true, false) match only a second weighing.
                if (isFirstWeigh) sTicket = dataTicket.Data?.FirstOrDefault(o => !o.Ticket.First_Flag && !o.Ticket.First_State);
                else sTicket = dataTicket.Data?.FirstOrDefault(o => o.Ticket.First_Flag && !o.Ticket.Second_Flag);
                TraceLog($"【是否首次过磅】{isFirstWeigh} 【订单数据】{sTicket?.SerializeObject()}",true);
                // If no ticket matches, the car is still allowed through but nothing is copied
                // into OrderInfo. BeforeSavingInProcess will then cancel the save when NeedCardId
                // is on.
                if (sTicket != null)
                {
                    response.CarPlate = sTicket?.Lisence;
                    FillOrderInfo(sTicket);
                }
            }
            else
            {
                response.LEDMessage = plate + " " + dataTicket?.Info + "请联系司机退出";
                response.VoiceMessage = plate + "无通行权限" + dataTicket?.Info + "请联系司机退出";
                response.NotifyMessage = plate + "无通行权限" + dataTicket?.Info + "请联系司机退出";
            }
            // In manual weighing mode the plate is never blocked, but the LED, voice and notify
            // texts still report the lookup result.
            if (!IMain.IsAutoWeighing) 
            {
                response.Cancel = false;
            }
            return response;
        }

        /// <summary>
        /// 方法:获取到射频卡信息
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            CustomizePlateResponse response = new CustomizePlateResponse();

            //状态 - 未完成
            bool isFirstWeigh = bll.GetIncompletedOrderByCardId(cardId) == null;
            // The card is recorded before the format check, so CurrentCarInfo keeps even a
            // rejected card id.
            CurrentCarInfo.CardId = cardId;

            // The response starts as a denial. Unlike the plate path, it stays denied when Code is
            // 1 but no ticket matches.
            response = new CustomizePlateResponse()
            {
                Cancel = true,
                LEDMessage = cardId + " 查询无订单",
                VoiceMessage = cardId + "没有订单",
                NotifyMessage = cardId + "没有订单"
            };

            //验证卡号格式 - 例如正则:
            if (!Regex.IsMatch(cardId, "^[A-Z]{2}[0-9]{2}-[0-9]{8}$"))
            {
                // The format is two uppercase letters, two digits, a hyphen and eight digits. For
                // example, "AB12-34567890" passes, while "ab12-34567890" or a card with seven
                // trailing digits is rejected here without calling the service.
                response.LEDMessage = "卡号错误!";
                response.VoiceMessage = "卡号错误!";
                response.NotifyMessage = "卡号错误!";
                return response;
            }

            //根据卡号(车牌号)获取订单列表
            var dataTicket = GetTicketList(cardId, isFirstWeigh);
            // The card id is sent in the plate argument of GetTicketList, so the service looks it
            // up as its first key.
            if (dataTicket?.Code == 1)
            {
                //是否首次过磅
                AutoTicket sTicket = null;
                // The ticket is chosen by the same first-weighing and second-weighing rules as in
                // AfterNewPlate, but isFirstWeigh comes from the card lookup.
                if (isFirstWeigh) sTicket = dataTicket.Data?.FirstOrDefault(o => !o.Ticket.First_Flag && !o.Ticket.First_State);
                else sTicket = dataTicket.Data?.FirstOrDefault(o => o.Ticket.First_Flag && !o.Ticket.Second_Flag);
                TraceLog($"【是否首次过磅】{isFirstWeigh}");
                if (sTicket != null)
                {
                    var plate = sTicket?.Lisence;
                    response.CarPlate = plate;
                    response.Cancel = false;
                    // CardMsg is appended so the driver is told where to swipe the card after
                    // weighing.
                    response.LEDMessage = plate + " 欢迎光临" + CardMsg;
                    response.VoiceMessage = plate + "允许通行" + CardMsg;
                    response.NotifyMessage = plate + "允许通行" + CardMsg;
                    FillOrderInfo(sTicket);
                }
            }
            else
            {
                // A null dataTicket gives messages with no service text between the card id and
                // the closing instruction.
                response.LEDMessage = cardId + " " + dataTicket?.Info + "请刷卡出门";
                response.VoiceMessage = cardId + "无权进入" + dataTicket?.Info + "请刷卡出门";
                response.NotifyMessage = cardId + "无权进入" + dataTicket?.Info + "请刷卡出门";
            }
            return response;
        }

        /// <summary>
        /// 方法:过磅保存前(处理业务)
        /// </summary>
        /// <returns></returns>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            // Writes go into args.DataDic itself, so the caller saves the changed values.
            Dictionary<string, object> dataNew = args.DataDic;
            //保存订单网络信息
            var response = new CustomizeResponse();

            // serial_no exists in OrderInfo only after FillOrderInfo has run for a matched ticket.
            if (OrderInfo.ContainsKey("serial_no"))
            {
                dataNew["serial_no"] = OrderInfo["serial_no"];
            }
            else
            {
                //如果不是插件抓取获得,则需要验证,将错误取消保存
                if (NeedCardId)
                {
                    // A save without an order serial is blocked only when NeedCardId is on;
                    // otherwise the record is saved without serial_no.
                    response.Cancel = true;
                    response.NotifyMessage = "请绑定射频卡!";
                    response.VoiceMessage = "请绑定射频卡!";
                    response.LEDMessage = "请绑定射频卡!";
                }
            }

            //强制要求输入备注信息
            if (dataNew.ContainsKey("remark")&& NeedRemark)
            {
                dataNew.TryGetValue("remark", out object remark);
                // A null, empty or whitespace remark fails the check. The check runs only when the
                // record has a remark key and NeedRemark is on.
                if (string.IsNullOrWhiteSpace(remark?.ToString()))
                {
                    response.Cancel = true;
                    // The message is appended with += so that, if the card check also failed, both
                    // texts appear in NotifyMessage.
                    response.NotifyMessage += MultiLanguage.Instance.Trans("remark") + "不能为空!";
                }
            }
            return response;
        }

        /// <summary>
        /// 方法:过磅完成
        /// </summary>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            var response = new CustomizeSavedResponse();
            try
            {
                // A blank serial number returns an empty response and uploads nothing.
                if (!string.IsNullOrWhiteSpace(serialNumber))
                {
                    var result = UploadWeightInfo(serialNumber);
                    // Status 1 marks a successful upload and status 2 a failed one. A null result
                    // or any code other than 1 counts as a failure.
                    if (result?.Code == 1)
                    {
                        bll.UpdateZCStatus(serialNumber, 1);
                        TraceLog($"【{serialNumber}】上传成功!");
                    }
                    else
                    {
                        bll.UpdateZCStatus(serialNumber, 2);
                        TraceLog($"【{serialNumber}】上传失败!" + result?.Info);
                        response.NotifyMessage = serialNumber + " " + result?.Info;
                    }
                }
            }
            catch (Exception err)
            {
                // Errors thrown here, including errors from UpdateZCStatus, are only logged, and
                // the response goes back with no message.
                ErrorLog($"【上传出错】{err.Message}");
            }
            return response;
        }

        /// <summary>
        /// 方法:上传失败,主动调用
        /// </summary>
        /// <returns></returns>
        public override void ReUpload()
        {

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            // Resetting the static field makes the next Instance access build a new object instead
            // of returning this disposed one.
            _instance = null;
            base.Dispose();
        }

        //--------------------------------//

        /// <summary>
        /// 获取订单数据
        /// </summary>
        /// <param name="plate">车牌/卡号</param>
        /// <returns></returns>
        public DataAutoTickets GetTicketList(string plate, bool isFirstWeigh)
        {
            DataAutoTickets info = null;
            try
            {
                // Both values are always sent as empty strings, so the service filters only by
                // plate or card id.
                string couponnumber = string.Empty; //理货业务约车号
                string processdomain = string.Empty; //工序

                //调用WebService获取数据
                info = client.GetWeighTickets(plate, couponnumber, processdomain);
                TraceLog($"【请求参数】{nameof(plate)}:{plate} {nameof(couponnumber)}:{couponnumber} {nameof(processdomain)}:{processdomain} 【响应数据】{info?.SerializeObject()}", true);
            }
            catch (Exception err)
            {
                // Errors are logged and swallowed, and null is returned. Callers treat null as "no
                // tickets".
                TraceLog($"【出错】{CustomizerName}:{err?.Message}", true);
            }
            return info;
        }

        /// <summary>
        /// 上传称重信息
        /// </summary>
        /// <param name="data"></param>
        public DataResult UploadWeightInfo(string serialNumber)
        {
            DataResult result = null;
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                try
                {
                    var model = bll.GetModelByNo(serialNumber);
                    var carno = model?.car_number;
                    //-----------------------------------
                    ModWeight data = new ModWeight();
                    bool isPrimary;
                    // No second weight means only one weighing exists, so the gross record is sent
                    // as position 1.
                    if (model.second_weight_value == null)
                    {
                        isPrimary = true;
                        data.Loader = model.gross_pound_number;
                        data.Position = 1;
                        // If gross_weight is null, .Value throws, and the catch below turns that
                        // into an error DataResult.
                        data.Weight = model.gross_weight.Value;
                        data.Man = model.gross_weighman;
                        data.Time = model.first_weighing_time;
                        data.Valid = true;
                        data.Unitcode = string.Empty;
                    }
                    else
                    {
                        // The heavier first weight marks the second weighing as the tare. For
                        // example, first 30000 and second 12000 sends the tare data, while first
                        // 12000 and second 30000 sends the gross data. Equal weights, or a null
                        // first weight, also send the gross data.
                        isPrimary = model.first_weight_value > model.second_weight_value;
                        data.Loader = isPrimary ? model.tare_pound_number : model.gross_pound_number;
                        data.Position = 2;
                        data.Weight = isPrimary ? model.tare_weight.Value : model.gross_weight.Value;
                        data.Man = isPrimary ? model.tare_weighman : model.gross_weighman;
                        data.Time = model.weighing_time;
                        data.Valid = true;
                        data.Unitcode = string.Empty;
                    }
                    //调用WebService传递称重数据
                    var cardid = model.card_id;
                    // The ticket is identified by the record's card_id, not by its serial number.
                    result = client.AddWeighToTicket(data, cardid);
                    TraceLog($"【订单称重】{data?.SerializeObject()} {nameof(cardid)}:{cardid} 【响应数据】{result?.SerializeObject()}");
                }
                catch (Exception err)
                {
                    // Errors become a DataResult whose code is the exception's HResult.
                    // ProcessAfterSaving then marks the record as failed and shows this message.
                    result = new DataResult() { Code = err.HResult, Info = $"{nameof(UploadWeightInfo)}:{err.Message}" };
                    TraceLog($"【出错】{CustomizerName}:{err?.Message}");
                }
            }
            // null is returned only when the serial number is blank.
            return result;
        }

        /// <summary>
        /// 上传称重信息
        /// </summary>
        /// <param name="data"></param>
        public DataResult ReUploadWeightInfo(string serialNumber)
        {
            DataResult result = null;
            try
            {
                var model = bll.GetModelByNo(serialNumber);
                // An unknown serial number returns null without calling the service.
                if (model != null)
                {
                    var carno = model.car_number;
                    //-----------------------------------
                    ModWeight data = new ModWeight();
                    //目前前端定义,第一位必定是毛重(car_in),第二位必定是(car_out)
                    data.Loader = model.gross_pound_number;
                    // Resending always sends gross as position 1, whichever weighing came first.
                    data.Position = 1;
                    data.Weight = model.gross_weight.Value;
                    data.Man = model.gross_weighman;
                    data.Time = model.first_weighing_time;
                    data.Valid = true;
                    data.Unitcode = string.Empty;
                    //调用WebService传递称重数据
                    var cardid = model.card_id;
                    result = client.AddWeighToTicket(data, cardid);
                    TraceLog($"【重传订单称重1】{data?.SerializeObject()} {nameof(cardid)}:{cardid} 【响应数据】{result?.SerializeObject()}");
                    //传递第2次数据
                    if (model.tare_weight != null)
                    {
                        System.Threading.Thread.Sleep(100);
                        // result is replaced by the second call, so the caller sees only the tare
                        // upload result. The first call's outcome is kept only in the trace log.
                        data = new ModWeight();
                        data.Loader = model.tare_pound_number;
                        data.Position = 2;
                        data.Weight = model.tare_weight.Value;
                        data.Man = model.tare_weighman;
                        data.Time = model.weighing_time;
                        data.Valid = true;
                        data.Unitcode = string.Empty;
                        //调用WebService传递称重数据
                        result = client.AddWeighToTicket(data, cardid);
                        TraceLog($"【重传订单称重2】{data?.SerializeObject()} {nameof(cardid)}:{cardid} 【响应数据】{result?.SerializeObject()}");
                    }
                }
            }
            catch (Exception err)
            {
                // The error message goes back in Info, and the exception's HResult is used as the
                // code.
                result = new DataResult() { Code = err.HResult, Info = "【上传出错】" + err.Message };
                TraceLog($"【出错】{CustomizerName}:{err?.Message}");
            }
            return result;
        }

        //--------------------------------//

        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            try
            {
                //对象实例化(解决权限) - 要求有权限才能创建SOAP连接!
                var url = WebServiceWSDLUrl + ApiIService;
                // The endpoint address is WebServiceWSDLUrl followed by the service path, using a
                // basic HTTP binding for the IService contract.
                var endpoint = WebServiceHelper.CreateServiceEndpoint(typeof(IService), url,
                    WebServiceHelper.BindingTypes.BasicHttpBinding);
                this.client = new ServiceClient(endpoint);
            }
            catch (Exception err)
            {
                // Only the message is logged, and client stays unset.
                TraceLog($"【出错】{CustomizerName}:{err.Message}");
            }
        }

        /// <summary>
        /// 填充订单信息
        /// </summary>
        /// <param name="sTicket"></param>
        private void FillOrderInfo(AutoTicket sTicket)
        {
            if (sTicket != null)
            {
                // CardNum becomes the serial_no that BeforeSavingInProcess copies into the saved
                // record.
                OrderInfo["serial_no"] = sTicket.CardNum;
                // BusinessType 2 is marked 进厂 (entering the plant), with SettlePart as the gross
                // unit and ClientPart as the tare unit. Every other value is marked 出厂 (leaving
                // the plant), with the two units swapped.
                if (sTicket.BusinessType == 2)
                {
                    OrderInfo["inOut_flag"] = "进厂";
                    OrderInfo["gross_unit"] = sTicket.SettlePart;
                    OrderInfo["tare_unit"] = sTicket.ClientPart;
                }
                else
                {
                    OrderInfo["inOut_flag"] = "出厂";
                    OrderInfo["gross_unit"] = sTicket.ClientPart;
                    OrderInfo["tare_unit"] = sTicket.SettlePart;
                }
                OrderInfo["product_name"] = sTicket.ProductName;
                // The ticket remark overwrites any remark already held in OrderInfo, and a null
                // remark is stored as null.
                OrderInfo["remark"] = sTicket.Remark;
                TraceLog("【插件抓取数据】" + OrderInfo?.SerializeObject());
            }
        }

        //--------------------------------//
    }
}
