/*
 * Links weighbridge events to a remote web service. When a plate is read or a card is swiped, it
 * fetches weigh tickets for that key. It then picks the first ticket whose weigh type fits whether
 * a local incomplete order exists, and copies that ticket's fields into the shared OrderInfo
 * dictionary. Before a record is saved, the order serial from OrderInfo goes into the save data,
 * and saving can be blocked for a missing card or blank remark. After saving, the stored record is
 * reloaded and uploaded to the service, and the local upload status is set to 1 on success or 2
 * otherwise.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Customize.eldelix;
using Weighing.Common;
using IService = Customize.eldelix.IService;

namespace Customize.TalteDor
{
    [CustomizeKey("68B7A338-1BEC-42C6-9A5B-C7CBBD87CC0F", "中控一卡通")]
    public sealed class TalteDor : CustomizerBase
    {
        /// <summary>
        /// Local weight data access, used to find incomplete orders by plate or card, reload saved
        /// records and write the upload status.
        /// </summary>
        weight_informationBLL bll = weight_informationBLL.Instance;

        /// <summary>
        /// Cleared by Dispose, so the next read of Instance constructs a fresh object and service
        /// client.
        /// </summary>
        private static TalteDor instance;
        /// <summary>
        /// 初始化TalteDor实例
        /// </summary>
        private TalteDor()
        {
            // The client is built once here, from whatever WebServiceWSDLUrl holds at that moment;
            // assigning the option later does not rebuild it.
            InitServiceClient();
        }

        /// <summary>
        /// 接口调用类
        /// </summary>
        private ServiceClient serviceClient;

        /// <summary>
        /// Guards creation in Instance; the outer null check skips the lock once built, and the
        /// inner check stops two threads that both passed the outer one from each constructing an
        /// instance.
        /// </summary>
        private static readonly object lockObject = new object();

        /// <summary>
        /// 实例
        /// </summary>
        public static TalteDor Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            instance = new TalteDor();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 卡配置消息
        /// </summary>
        private string cardMsg = string.Empty;
        /// <summary>
        /// Appended to the LED, voice and notify texts after a card lookup finds a matching ticket.
        /// </summary>
        [Option("SDTYCardMsg")]
        public string CardMsg
        {
            get { return cardMsg; }
            set { cardMsg = value; }
        }

        /// <summary>
        /// 设置是否需要必填备注
        /// </summary>
        private bool needRemark;
        /// <summary>
        /// When true, BeforeSavingInProcess cancels the save if the save data holds a remark entry
        /// that is blank.
        /// </summary>
        [Option("SDTYNeedRemark")]
        public bool NeedRemark
        {
            get { return needRemark; }
            set { needRemark = value; }
        }

        /// <summary>
        /// 设置是否通过车牌调用接口
        /// </summary>
        private bool noApiAccessByPlate;
        /// <summary>
        /// When true, AfterNewPlate makes no service call and releases the vehicle at once.
        /// </summary>
        [Option("SDTYNoApiAccessByPlate")]
        public bool NoApiAccessByPlate
        {
            get { return noApiAccessByPlate; }
            set { noApiAccessByPlate = value; }
        }

        /// <summary>
        /// 设置是否需要刷卡
        /// </summary>
        private bool needCardId;
        /// <summary>
        /// When true and OrderInfo holds no order serial, BeforeSavingInProcess cancels the save
        /// and asks for a card swipe.
        /// </summary>
        [Option("SDTYNeedCardId")]
        public bool NeedCardId
        {
            get { return needCardId; }
            set { needCardId = value; }
        }


        /// <summary>
        /// WebServiceWSDL地址
        /// </summary>
        private string webServiceWSDLUrl = string.Empty;
        /// <summary>
        /// Base address; InitServiceClient appends ApiIService to it to form the endpoint.
        /// </summary>
        [Option("SDTYWebServiceWSDL")]
        public string WebServiceWSDLUrl
        {
            get { return webServiceWSDLUrl; }
            set { webServiceWSDLUrl = value; }
        }

        /// <summary>
        /// 服务地址
        /// </summary>
        public string ApiIService
        {
            get
            {
                // Fixed suffix concatenated after WebServiceWSDLUrl when the endpoint is created.
                return "(Service)";
            }
        }

        /// <summary>
        /// 车牌扫描为称重完成后
        /// </summary>
        /// <param name="info">称重车辆信息</param>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            var plate = info.Plate;

            var result = new CustomizePlateResponse() { Cancel = true };
            // Recorded before any early return, so the plate is kept even when the service is
            // skipped.
            CurrentCarInfo.Plate = plate;
            if (NoApiAccessByPlate)
            {
                result.Cancel = false;
                return result;
            }
            // An incomplete local order means this is the second weighing, so type 2 tickets are
            // wanted below; otherwise type 1.
            var hasExistsOrder = bll.GetIncompletedOrderByCarNumber(plate) != null; //是否已有未完结订单
            // Cancel stays true, holding the vehicle, unless the lookup succeeds or automatic
            // weighing is off.
            result = new CustomizePlateResponse() { Cancel = true, LEDMessage = plate + "正在请求订单信息...", VoiceMessage = plate + "欢迎光临", NotifyMessage = plate + "欢迎光临" };
            var list = GetTicketList(plate, !hasExistsOrder);//调接口获取磅单，多张磅单
            // Code 1 is success; a null list, returned when the service call threw, falls to the
            // failure branch with an empty Info.
            if (list?.Code == 1)//调接口成功,处理磅单，筛选
            {
                // The vehicle is released on any successful call, even if no ticket of the wanted
                // type is found below; then CarPlate stays unset and OrderInfo is not written.
                result.Cancel = false;//放行
                result.LEDMessage = plate + "订单获取成功,本地已保存";
                result.VoiceMessage = plate + "订单获取成功";
                result.NotifyMessage = plate + "订单获取成功";
                AutoTicket ticket = null;

                // Only the first matching ticket in the service's order is used; further matches
                // are ignored.
                if (hasExistsOrder)
                {
                    //二次称重时筛选,限定二次磅单(称重类型：1、一次称重 2、二次称重)
                    ticket = list.Data?.FirstOrDefault(l => l.WeighType == 2);
                }
                else
                {
                    //一次称重时筛选,一次称重磅单(称重类型：1、一次称重 2、二次称重)
                    ticket = list.Data?.FirstOrDefault(l => l.WeighType == 1);
                }
                TraceLog($"二次称重检查:{!hasExistsOrder},筛选后的磅单:{ticket?.SerializeObject(false)}",false);
                if (ticket != null)//筛选出唯一磅单
                {
                    // The plate from the ticket is passed back through CarPlate and may differ
                    // from the recognised one.
                    result.CarPlate = ticket?.Lisence;
                    ProcessingTicket(ticket);
                }
            }
            else
            {
                result.LEDMessage = plate + "订单获取失败：" + list?.Info + ",请重试";
                result.VoiceMessage = plate + "订单获取失败：" + list?.Info + "，请重试";
                result.NotifyMessage = plate + "订单获取失败：" + list?.Info + "，请重试";
            }
            // In manual mode the vehicle is never held, even after a failed lookup.
            if (!IMain.IsAutoWeighing)
            {
                result.Cancel = false;
            }
            return result;
        }

        /// <summary>
        /// 刷卡完成后
        /// </summary>
        /// <param name="cardId">卡ID</param>
        /// <returns></returns>
        public override CustomizePlateResponse ProcessAfterNewCard(string cardId)
        {
            CustomizePlateResponse result = new CustomizePlateResponse();
            // The incomplete-order lookup runs before the format check below, so it happens even
            // for rejected card numbers.
            var hasExistsOrder = bll.GetIncompletedOrderByCardId(cardId) != null; //是否已有未完结订单
            CurrentCarInfo.CardId = cardId;
            result = new CustomizePlateResponse() { Cancel = true, LEDMessage = cardId + "请上磅", VoiceMessage = cardId + "请上磅", NotifyMessage = cardId + "请上磅" };
            // Accepts only digits with no leading zero: "1024" passes, while "0124" and "12A4"
            // return here with the vehicle held and no service call.
            if (!Regex.IsMatch(cardId, @"^[1-9]\d*$"))
            {
                result.LEDMessage = "卡号格式不正确";
                result.VoiceMessage = "卡号格式不正确";
                result.NotifyMessage = "卡号格式不正确";
                return result;
            }

            // The card number is sent in the plate argument, so the service is queried by card
            // instead of plate.
            var list = GetTicketList(cardId, !hasExistsOrder);//调接口获取磅单，多张磅单
            if (list?.Code == 1)
            {
                AutoTicket ticket = null;
                if (hasExistsOrder)
                {
                    //二次称重时筛选,限定二次磅单(称重类型：1、一次称重 2、二次称重)
                    ticket = list.Data?.FirstOrDefault(l => l.WeighType == 2);
                }
                else
                {
                    //一次称重时筛选,一次称重磅单(称重类型：1、一次称重 2、二次称重)
                    ticket = list.Data?.FirstOrDefault(l => l.WeighType == 1);
                }
                TraceLog($"二次称重检查:{!hasExistsOrder}",false);
                // Unlike the plate path, the vehicle is released only when a ticket matches. A
                // successful call with no match keeps Cancel true and the "please get on the
                // scale" text.
                if (ticket != null)//筛选出唯一磅单
                {
                    var plate = ticket?.Lisence;
                    result.CarPlate = plate;
                    result.Cancel = false;//放行
                    result.LEDMessage = plate + "订单获取成功," + CardMsg;
                    result.VoiceMessage = plate + "欢迎光临" + CardMsg;
                    result.NotifyMessage = plate + "欢迎光临" + CardMsg;
                    ProcessingTicket(ticket);
                }
            }
            else
            {
                result.LEDMessage = cardId + "订单获取失败：" + list?.Info + ",请重试";
                result.VoiceMessage = cardId + "订单获取失败：" + list?.Info + "，请重试";
                result.NotifyMessage = cardId + "订单获取失败：" + list?.Info + "，请重试";
            }
            return result;
        }

        /// <summary>
        /// 保存数据之前
        /// </summary>
        /// <param name="args">数据集</param>
        /// <returns></returns>
        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var dataDic = args.DataDic;
            var result = new CustomizeResponse();
            // OrderInfo is filled by ProcessingTicket; its serial is copied into the save data so
            // the record carries the ticket number.
            if (OrderInfo.ContainsKey(WeighingConst.OrderSerial))
            {
                dataDic[WeighingConst.OrderSerial] = OrderInfo[WeighingConst.OrderSerial];
            }
            else if (NeedCardId)
            {
                result.Cancel = true;
                result.NotifyMessage = "请刷卡称重";
                result.VoiceMessage = "请刷卡称重";
                result.LEDMessage = "请刷卡称重";
            }

            // Runs independently of the check above, so both can cancel the same save.
            if (dataDic.ContainsKey(WeighingConst.OrderRemark) && NeedRemark)
            {
                dataDic.TryGetValue(WeighingConst.OrderRemark, out object remark);
                if (string.IsNullOrWhiteSpace(remark?.ToString()))
                {
                    result.Cancel = true;
                    // Appended with +=, so after the card message the notify text is "请刷卡称重"
                    // directly followed by the translated remark label and "必填", with no
                    // separator.
                    result.NotifyMessage += MultiLanguage.Instance.Trans(WeighingConst.OrderRemark) + "必填";
                }
            }
            return result;
        }

        /// <summary>
        /// 保存数据之后
        /// </summary>
        /// <param name="serialNumber">记录流水号</param>
        /// <returns></returns>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            //更新状态为 1
            //如果保存异常，则表示上传失败(更新状态为2 记录失败原因)
            CustomizeSavedResponse result = new CustomizeSavedResponse();
            try
            {
                // A blank serial returns an empty response without uploading or changing status.
                if (!string.IsNullOrWhiteSpace(serialNumber))
                {
                    var ret = UploadWeightInfo(serialNumber);
                    // Any Code other than 1, including the exception code UploadWeightInfo
                    // substitutes, marks the record as failed (status 2).
                    if (ret?.Code == 1)
                    {
                        bll.UpdateZCStatus(serialNumber, 1);
                        TraceLog($"「{serialNumber}」推送 成功", false);
                    }
                    else
                    {
                        bll.UpdateZCStatus(serialNumber, 2);
                        TraceLog($"「{serialNumber}」推送 失败:{ret?.Info}", false);
                        result.NotifyMessage = serialNumber + "推送失败" + ret?.Info;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the status updates land here, and the response then carries no
                // message.
                ErrorLog($"保存后 异常：{ex.Message}");
            }
            return result;
        }


        /// <summary>
        /// 重新上传
        /// </summary>
        public override void ReUpload()
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            instance = null;
            base.Dispose();
        }

        #region 通用方法

        /// <summary>
        /// 获取磅单列表
        /// </summary>
        /// <param name="plate">车牌</param>
        /// <param name="isFirstWeigh">是否一次称重</param>
        /// <returns></returns>
        public DataAutoTickets GetTicketList(string plate, bool isFirstWeigh)
        {
            DataAutoTickets ret = null;
            try
            {
                string groupType = string.Empty;
                string groupValue = string.Empty;
                // If InitServiceClient failed, serviceClient is null and the resulting exception
                // is caught below, so null is returned.
                ret = serviceClient.GetWeighTickets(plate, groupType, groupValue);
                TraceLog($"「车牌获取磅单」 Lisence：{plate},GroupType：{groupType},GroupValue：{groupValue}。返回：" + ret?.SerializeObject(false),false);
            }
            catch (Exception ex)
            {
                TraceLog($"「{base.CustomizerName}」 获取磅单异常：{ex.Message}",false);
            }
            // Null after an exception; both callers treat that as a failed lookup.
            return ret;
        }


        /// <summary>
        /// 获取订单信息包括上传称重数据（一次称重）
        /// </summary>
        /// <param name="serialNumber">称重流水号</param>
        /// <returns></returns>
        public DataResult UploadWeightInfo(string serialNumber)
        {
            DataResult ret = null;
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                try
                {
                    //1.获取当前数据（保存后）
                    var weightInfoEntity = bll.GetModelByNo(serialNumber);
                    var plate = weightInfoEntity?.car_number;

                    //2.将当前数据上传
                    ModWeight model = null;
                    // A record with no second reading is a first weighing, sent as position 1 with
                    // the gross fields. A missing record throws here and becomes a failed
                    // DataResult in the catch below.
                    if (weightInfoEntity.second_weight_value is null)
                    {
                        //一次称重
                        model = new ModWeight()
                        {
                            Loader = weightInfoEntity.gross_pound_number,
                            Position = 1,
                            Weight = weightInfoEntity.gross_weight.Value,
                            Man = weightInfoEntity.gross_weighman,
                            Time = weightInfoEntity.first_weighing_time,
                            Valid = true,
                            Unitcode = string.Empty
                        };
                    }
                    else
                    {
                        // The lighter reading is the second weighing's value. For example, first
                        // 30000 and second 12000 give true, so tare fields are sent. First 12000
                        // and second 30000 send gross fields, and equal readings also send gross
                        // fields.
                        bool isGrossTime = weightInfoEntity.first_weight_value.Value > weightInfoEntity.second_weight_value.Value;
                        //二次称重
                        model = new ModWeight()
                        {
                            Loader = isGrossTime ? weightInfoEntity.tare_pound_number : weightInfoEntity.gross_pound_number,
                            Position = 2,
                            Weight = isGrossTime ? weightInfoEntity.tare_weight.Value : weightInfoEntity.gross_weight.Value,
                            Man = isGrossTime ? weightInfoEntity.tare_weighman : weightInfoEntity.gross_weighman,
                            Time = isGrossTime ? weightInfoEntity.weighing_time : weightInfoEntity.weighing_time,
                            Valid = true,
                            Unitcode = string.Empty
                        };
                    }
                    //卡Id
                    string cardId = weightInfoEntity.card_id;
                    // The ticket is addressed by the record's card id.
                    ret = serviceClient.AddWeighToTicket(model, cardId);
                    TraceLog($"「{base.CustomizerName}」订单信息包括上传称重数据（一次称重）LoaderNum：{model?.SerializeObject(false)},CardOrLisence：{cardId}。返回：" + ret?.SerializeObject(false),false);
                }
                catch (Exception ex)
                {
                    // The exception's HResult and message replace the service reply, so the caller
                    // still gets a non-null result.
                    ret = new DataResult() { Code = ex.HResult, Info = "「上传订单信息」 异常：" + ex.Message };
                    TraceLog($"「{base.CustomizerName}」订单信息包括上传称重数据（一次称重） 异常：{ex.Message}",false);
                }
            }
            return ret;
        }

        /// <summary>
        /// 重新上传称重信息
        /// </summary>
        /// <param name="serialNumber">称重流水号</param>
        /// <returns></returns>
        public DataResult ReUploadWeightInfo(string serialNumber)
        {
            DataResult ret = null;
            try
            {
                //1.获取当前数据（保存后）
                var weightInfoEntity = bll.GetModelByNo(serialNumber);
                // A missing record returns null without calling the service.
                if (!(weightInfoEntity is null))
                {
                    var plate = weightInfoEntity?.car_number;
                    //2.传毛重
                    ModWeight model1 = new ModWeight()
                    {
                        Loader = weightInfoEntity.gross_pound_number,
                        Position = 1,
                        Weight = weightInfoEntity.gross_weight.Value,
                        Man = weightInfoEntity.gross_weighman,
                        Time = weightInfoEntity.first_weighing_time,
                        Valid = true,
                        Unitcode = string.Empty
                    };
                    //卡Id
                    string cardId = weightInfoEntity.card_id;
                    // The gross reading is always sent first as position 1.
                    ret = serviceClient.AddWeighToTicket(model1, cardId);
                    TraceLog($"「{base.CustomizerName}」重新上传称重信息 毛重LoaderNum：{model1?.SerializeObject(false)},CardOrLisence：{cardId}。返回：" + ret?.SerializeObject(false), false);
                    // The tare reading goes as position 2 only when one exists. ret then holds
                    // only this second reply, and the first reply survives only in the trace log.
                    if (weightInfoEntity.tare_weight != null)//毛皮都传
                    {
                        // Waits 100 ms between the two service calls.
                        System.Threading.Thread.Sleep(100);
                        //2.传皮重
                        ModWeight model2 = new ModWeight()
                        {
                            Loader = weightInfoEntity.tare_pound_number,
                            Position = 2,
                            Weight = weightInfoEntity.tare_weight.Value,
                            Man = weightInfoEntity.tare_weighman,
                            Time = weightInfoEntity.weighing_time,
                            Valid = true,
                            Unitcode = string.Empty
                        };
                        ret = serviceClient.AddWeighToTicket(model2, cardId);
                        TraceLog($"「{base.CustomizerName}」重新上传称重信息皮重 LoaderNum：{model2?.SerializeObject(false)},CardOrLisence：{cardId}。返回：" + ret?.SerializeObject(false), false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from reading a null weight's Value, becomes a
                // result carrying its HResult and message.
                ret = new DataResult { Code = ex.HResult, Info = "「重新上传称重信息」 异常：" + ex.Message };

                TraceLog($"「{base.CustomizerName}」重新上传称重信息异常：{ex.Message}",false);
            }
            return ret;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化接口调用对象
        /// </summary>
        private void InitServiceClient()
        {
            try
            {
                // The endpoint is the base URL followed directly by the ApiIService suffix, with
                // no separator added.
                var address = this.WebServiceWSDLUrl + this.ApiIService;
                // Creates an endpoint for the IService contract over a basic HTTP binding.
                var endpoint = WebServiceHelper.CreateServiceEndpoint(typeof(IService), address, WebServiceHelper.BindingTypes.BasicHttpBinding);
                serviceClient = new ServiceClient(endpoint);
            }
            catch (Exception ex)
            {
                // On failure serviceClient stays null; later service calls then throw inside their
                // own try blocks and are logged there.
                this.TraceLog($"「{base.CustomizerName}」 创建AscendingCall实例失败：{ex.Message}",false);
            }
        }

        private void ProcessingTicket(AutoTicket ticket)
        {
            if (ticket != null)
            {
                // CardNum becomes the order serial that BeforeSavingInProcess later copies into
                // the save data.
                OrderInfo[WeighingConst.OrderSerial] = ticket.CardNum;
                // Business type 2 is labelled sales. Any other value is labelled purchase, with
                // the settlement and client parties swapped between the two keys.
                if (ticket.BusinessType == 2)
                {
                    OrderInfo["BusinessName"] = "销售";
                    OrderInfo[WeighingConst.OrderSettleCompany] = ticket.SettlePart;
                    OrderInfo[WeighingConst.OrderClientName] = ticket.ClientPart;
                }
                else
                {
                    OrderInfo["BusinessName"] = "采购";
                    OrderInfo[WeighingConst.OrderSettleCompany] = ticket.ClientPart;
                    OrderInfo[WeighingConst.OrderClientName] = ticket.SettlePart;
                }
                // The ticket's product name is stored under the OrderSuppliers key.
                OrderInfo[WeighingConst.OrderSuppliers] = ticket.ProductName;
                OrderInfo[WeighingConst.OrderRemark] = ticket.Remark;
                TraceLog($"订单获取后，业务相关信息:" + OrderInfo.SerializeObject(false), false);
            }
        }

        #endregion
    }
}
