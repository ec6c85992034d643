/*
 * Adds a pay-before-save step to the weighbridge workflow and prices each vehicle by its length.
 * HkWeighing is one shared instance whose overridden hooks drive the flow. Vehicle measurement
 * events fill the length, width and height fields. Scanned QR codes either carry a JSON
 * reservation that fills the entry fields, or are payment codes charged during the second
 * weighing. Before an automatic save the price is recomputed, and saving is refused until the
 * recorded paid amount covers it; after saving, the payment row is linked to the weigh record.
 * Payment state lives in instance fields until Reset clears it for the next vehicle.
 */
using FluentFTP;
using Alvimex.AWS;
using Alvimex.Pay;
using Newtonsoft.Json;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.VIC;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Customize.香港公磅
{
    [CustomizeKey("26D6E271-4BB3-4A6B-8D0A-0431D0CA9DEC","香港公磅")]
    public partial class HkWeighing : CustomizerBase
    {
        /// <summary>
        /// The constructor is private, so this is the only instance.
        /// </summary>
        public static HkWeighing Instance = new HkWeighing();

        [Option("HkWeighing_RedetectWeight")]
        public double RedetectWeight { get; set; } = 100;

        [Option("HkWeighing_DetectionDuration")]
        public int DetectionDuration { get; set; } = 15;

        /// <summary>
        /// Seconds, counted from the first automatic save attempt, during which a missing car
        /// length blocks saving. With 60, attempts in the first minute are refused, and later ones
        /// fill in the cheapest rule's length.
        /// </summary>
        [Option("HkWeighing_AutoSetCarLengthSeconds")]
        public int AutoSetCarLengthSeconds { get; set; } = 60;

        public override IEnumerable<Button> MainButtons
        {
            get
            {
                Button btn = new Button() { Text = "計費系統" };
                btn.Click += new EventHandler(OpenPriceRule);
                return new Button[] { btn };
            }
        }

        private readonly WeightPaymentBLL WeightPaymentService = WeightPaymentBLL.Instance;
        private readonly ICodePay _payService = WoSaiPay.Instance;
        /// <summary>
        /// Proof of payment for the current vehicle: it starts empty, is replaced only after a
        /// successful charge and is set to null by Reset.
        /// </summary>
        private PaymentInfo paymentInfo = new PaymentInfo();


        /// <summary>
        /// Weight unit of the first enabled bridge, read once when the instance is created and used
        /// in the LED message after saving.
        /// </summary>
        private readonly string Unit = WeighbridgeSettingBLL.Instance.FirstEnableBridge?.unit;

        /// <summary>
        /// Serialises QR handling so two scans arriving together cannot both start a payment.
        /// </summary>
        private readonly object lock_obj = new object();
        /// <summary>
        /// Created only when vehicle info collection is enabled; otherwise it remains null and no
        /// measurement events are subscribed.
        /// </summary>
        public readonly Weighing.BLL.VIC.AbstractVICService VicService;

        private Alvimex.Pay.PaymentStatus PaymentStatus = Alvimex.Pay.PaymentStatus.NotPaid;

        /// <summary>
        /// Amount of the last successful charge; BeforeSavingInProcess compares it with the current
        /// price.
        /// </summary>
        private decimal? PaidAmount = null;

        private double? LastReWeight=null;
        /// <summary>
        /// Time of the first automatic save attempt for the current vehicle; it is kept until
        /// Reset, so the grace period is measured from that first try.
        /// </summary>
        private DateTime? LastClick=null;


        private HkWeighing()
        {
            if (Options.VehicleInfoCollectionEnable)
            {
                VicService = VICServiceFactory.Create(this.Options.VehicleProfileModel);
                VicService.OnReceiveVehicleInfo += RecvVehicleInfo;
            }
        }

        /// <summary>
        /// Clears every per-vehicle payment field after the base reset, so the next vehicle must
        /// pay again.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            paymentInfo = null;
            PaymentStatus = Alvimex.Pay.PaymentStatus.NotPaid;
            PaidAmount = null;
            LastReWeight = null;
            LastClick = null;
            TraceLog("計費系統重置");
        }

        public override CustomizePlateResponse AfterNewPlate(PlateInfo pi)
        {
            double weight = IMain.BridgeWeight;
            TraceLog($"摄像代码：{pi?.CameraIP}，车牌号码：{pi?.Plate}，当前磅重：{weight}");

            return null;
        }

        public override CustomizeResponse OnQRCodeReceived(string qrCode)
        {
            CustomizeResponse response = new CustomizeResponse();
            // Cancel stays true on every path, including the early return and caught exceptions.
            response.Cancel = true;
            lock (lock_obj)
            {
                try
                {
                    ProcessStep step = this.IMain.Step;

                    // A reservation is recognised only by its opening text, either compact JSON or
                    // JSON indented with CRLF and two spaces; anything else is treated as a
                    // payment code.
                    if (qrCode.StartsWith("{\"id\"") || qrCode.StartsWith("{\r\n  \"id\""))
                    {
                        TraceLog("接收小程序车牌信息：" + qrCode);
                        response.NotifyMessage = "接收到预约车牌。";
                        QrCarPlan qr = qrCode.DeserializeObject<QrCarPlan>();
                        if (qr != null)
                        {
                            string cn = qr.carNumber;
                            if (!string.IsNullOrWhiteSpace(cn))
                            {
                                // The plate is corrected only from plate entry through the second
                                // weighing, inclusive; outside that range the method returns
                                // before any field is written.
                                if (step >= ProcessStep.EnterWhCarNo && step <= ProcessStep.TwiceWeighing)
                                {
                                    string oldCarNumber = IMain.GetFieldText("车牌号码");
                                    IMain.CorrectPlate(cn);
                                    if (oldCarNumber != cn)
                                    {
                                        // 提示更改后的车牌。
                                        response.NotifyMessage = "車牌已自動矯正為：" + cn;
                                        string logStr = $"原車牌：{oldCarNumber}，已自動矯正為：{cn}";
                                        TraceLog(logStr);
                                        DayLogBLL.Instance.WriteLog(logStr);
                                    }
                                }
                                else
                                {
                                    ErrorLog($"当前步骤（{step}）不适宜更正车牌。");
                                    return response;
                                }
                            }

                            IMain.SetFieldText("备用字段1", qr.memo1); // 車牌
                            IMain.SetFieldText("装货公司", qr.memo2); // 公司
                            IMain.SetFieldText("運輸公司", qr.memo3); // 司機
                            IMain.SetFieldText("送貨單號", qr.memo16);// 送货单号

                            // A missing or unparsable amount leaves price at 0, so the collection
                            // amount field is left untouched.
                            decimal.TryParse(qr.memo5, out decimal price);
                            if(price>0)
                            {
                                IMain.SetFieldText("代收金额", price);
                            }

                            TraceLog("更新录入区字段成功。");

                            // Reads the plate back so the LED greeting shows the corrected value
                            // when a correction happened.
                            cn = IMain.GetFieldText("车牌号码");
                            response.LEDMessage = $"{cn}欢迎您！";
                        }
                        else
                        {
                            response.NotifyMessage = "接收到预约车牌，但不合规。";
                        }
                    }
                    else
                    {
                        string carNo = IMain.GetFieldText("车牌号码");
                        TraceLog($"接收到二维码：{qrCode}，关联车牌：{carNo}");
                        // Payment starts only during the second weighing and only while no
                        // successful payment is recorded; a code scanned after paying is logged
                        // and ignored.
                        if (step == ProcessStep.TwiceWeighing && PaymentStatus != PaymentStatus.Success)
                        {
                            IMain.ShowMsg("软件将发起缴费。");
                            QRCodePaying(qrCode);
                        }
                        else
                        {
                            string logText = "当前過磅步驟已過，忽略二维码。";
                            TraceLog(logText);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog("付款|异常：" + ex.Message);
                }
            }
            return response;
        }

        public override void AfterWeighing(double weight, Dictionary<string, string> dic)
        {
            // Leaves the collection amount as it was when no price can be computed.
            decimal? price = GetCarLengthPrice();
            if (price.HasValue)
            {
                IMain.SetFieldText("代收金额", price.Value);
            }
        }

        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            // Manual weighing is not gated; returning null lets the save go ahead unchanged.
            if (!IMain.IsAutoWeighing)
            {
                return null;
            }

            CustomizeResponse response = new CustomizeResponse();
            // The save is refused by default and allowed only in the paid branch, so an exception
            // also leaves it cancelled.
            response.Cancel = true;

            try
            {
                if (!LastClick.HasValue)
                {
                    LastClick = DateTime.Now;
                }

                string carNumber = IMain.GetFieldText("车牌号码");
                string len = IMain.GetFieldText("车长");
                DetectionLen();
                
                // With no length yet, saving is refused until AutoSetCarLengthSeconds have passed
                // since the first attempt; after that, SetCarLength fills in the cheapest rule's
                // length so pricing can proceed.
                if (string.IsNullOrWhiteSpace(len))
                {
                    if ((DateTime.Now - LastClick.Value).TotalSeconds < AutoSetCarLengthSeconds)
                    {
                        response.VoiceMessage = "未测量车长，请过磅后重试。";
                        response.NotifyMessage = "未测量车长，请过磅后重试。";
                        return response;
                    }

                    SetCarLength();
                }
                decimal? price = GetCarLengthPrice();

                if (price.HasValue)
                {
                    IMain.SetFieldText("代收金额", price.Value);
                    // Saving needs a successful payment whose amount is at least the current
                    // price; for example, 270 paid against a price of 700 after a longer length
                    // arrived is refused.
                    if (PaymentStatus != Alvimex.Pay.PaymentStatus.Success || !PaidAmount.HasValue || PaidAmount.Value < price.Value)
                    {
                        string logText = string.Format("车号：{0}，金额：{1}。车主未缴费，无法保存。", carNumber, price);
                        response.NotifyMessage = logText;
                        response.VoiceMessage = logText;
                        TraceLog("计费系统|保存前检查：" + logText);
                        response.Cancel = true;
                    }
                    else
                    {
                        var dataDic = args.DataDic;
                        // Payment details are copied into the saved record data only when a
                        // payment was made.
                        if (paymentInfo != null)
                        {
                            dataDic["PaymentWay"] = paymentInfo?.PayWay;
                            dataDic["PaymentCode"] = paymentInfo?.PaymentCode;
                            dataDic["PaymentId"] = paymentInfo?.PaymentId;
                        }

                        response.Cancel = false;
                    }
                }
                else
                {
                    response.VoiceMessage = "价格错误，无法保存。";
                    response.NotifyMessage = "价格错误，无法保存。";
                    response.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog("計費系統|保存前检查出现异常：" + ex.Message);
            }
            return response;
        }

        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            CustomizeSavedResponse response = new CustomizeSavedResponse();
            try
            {
                weight_informationEntity record = weight_informationBLL.Instance.GetModelByNo(sn);
                if (record != null)
                {
                    // When no record is found, the LED message stays unset and the log line prints
                    // blanks.
                    response.LEDMessage = $"计重{record.gross_weight}{Unit}，欢迎下次再来。";
                }
                TraceLog($"單號：{sn}，車牌：{record?.car_number}，{record?.gross_weight}噸送貨單號：{record?.memo13}支付金額：{record?.money}");

                // Links the payment row to this weigh record's serial number.
                UpdatePaymentRecord(sn);
            }
            catch (Exception ex)
            {
                ErrorLog("計費系統|保存后出现异常：" + ex.Message);
            }

            return response;
        }

        /// <summary>
        /// 重置车长字段。
        /// </summary>
        private void SetCarLength()
        {
            try
            {
                string len = IMain.GetFieldText("车长");
                // Checks the field again so that a length which arrived in the meantime is not
                // overwritten.
                if (string.IsNullOrWhiteSpace(len))
                {
                    // Rules are sorted by price ascending, so the first is the cheapest; with the
                    // seeded rows (length 10 at 270, 13 at 700) the length becomes 10.
                    var priceRule = PresetInfo15BLL.Instance.GetList()?.Select(record => new PriceRule()
                    {
                        Name = record.Field1,
                        CarLength = record.Field2.ToInt32(),
                        Price = record.Field3.ToDecimal()
                    }).OrderBy(item => item.Price)?.ToList();

                    var cl = priceRule?.FirstOrDefault()?.CarLength;
                    if (cl.HasValue)
                    {
                        IMain.SetFieldText("车长", cl.HasValue ? cl.ToString() : null);
                        TraceLog($"車長被重置為：{cl}");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("計費系統|重置車長：" + ex.Message);
            }
        }

        /// <summary>
        /// 收到车辆识别数据。
        /// 称重过程中录入采集到的车长、车宽、车高。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="v"></param>
        private void RecvVehicleInfo(object sender, Vehicle v)
        {
            try
            {
                double weight = IMain.BridgeWeight;
                ProcessStep step = this.IMain.Step;
                TraceLog($"收到车辆识别数据：称重（{weight}）当前步骤（{step}）。车辆型号：{(v != null ? v.SerializeObject() : null)}");

                // Measurements are written only when the step lies strictly between entering
                // weighing and bottom weighing; events outside that range are logged and dropped.
                if (step > ProcessStep.EnterWeighing && step < ProcessStep.BottomWeighing)
                {
                    IMain.SetFieldText("车长", v.Length.ToString());
                    IMain.SetFieldText("车宽", v.Width.ToString());
                    IMain.SetFieldText("车高", v.Height.ToString());
                    TraceLog($"车辆测量数据录入完成。");
                }
                else
                {
                    TraceLog($"称重数据已获取，放弃登记车辆识别数据。");
                }
            }
            catch (Exception ex)
            {
                ErrorLog("测量车辆：" + ex.Message);
            }
        }

        /// <summary>
        /// 计费系统发起缴费。
        /// </summary>
        private void QRCodePaying(string qrCode)
        {
            try
            {
                // Skips a code equal to the one that last paid successfully; a code whose payment
                // failed is not stored, so scanning it again retries.
                if (qrCode == paymentInfo?.PaymentCode)
                {
                    TraceLog("重複接受識別碼，已忽略。");
                    return;
                }

                decimal amount;
                // The rule price wins and is written to the field; only when there is no rule
                // price is the typed-in collection amount charged.
                decimal? rulePrice = GetCarLengthPrice();
                if (rulePrice.HasValue)
                {
                    amount = rulePrice.Value;
                    IMain.SetFieldText("代收金额", amount);
                }
                else
                {
                    amount = this.IMain.GetFieldText("代收金额").ToDecimal();
                }
                decimal curWeight = this.IMain.BridgeWeight.ToDecimal();
                string cn = this.IMain.GetFieldText("车牌号码");

                // A zero or negative amount starts nothing.
                if (amount > 0)
                {
                    // A 32-character hex order number without dashes, shared by the local row and
                    // the payment request so that the result can be matched back.
                    string clientOrder = Guid.NewGuid().ToString("N");
                    WeightPaymentEntity paymentRecord = new WeightPaymentEntity()
                    {
                        CarNo = cn,
                        PayAmount = amount, // 待收
                        paySerialNumber = clientOrder,
                        Weight = curWeight,
                        OperateDate = DateTime.Now,
                        PaymentType = Weighing.BLL.Payment.PayWay.Default.ToString()
                    };

                    paymentRecord.Create();

                    // The pending row is stored before charging; if the insert fails, no charge is
                    // attempted.
                    if (WeightPaymentService.InsertByList(new List<WeightPaymentEntity>() { paymentRecord }) > 0)
                    {
                        PaymentRequest pr = new PaymentRequest()
                        {
                            PaymentCode = qrCode,
                            Amount = amount,
                            ClientOrder = clientOrder,
                            Subject = "地磅计费"
                        };

                        PaymentResult payment = _payService.Pay(pr);
                        // Overwrites whatever order number the result carries, so
                        // UpdatePaymentRecord finds the row inserted above.
                        payment.ClientOrder = clientOrder; // 使用原來的訂單號
                        PaymentStatus payStatus = payment.Status;
                        if (payStatus == PaymentStatus.Success)
                        {
                            paymentInfo = new PaymentInfo()
                            {
                                PaymentCode = qrCode,
                                ClientOrder = pr.ClientOrder,
                                PaymentId = payment.PaymentId,
                                PayWay = payment.PaymentWay
                            };

                            // These two fields are what BeforeSavingInProcess checks before
                            // allowing a save.
                            PaymentStatus = payStatus;
                            PaidAmount = amount;

                            UpdatePaymentRecord(payment);

                            string log = $"車號：{cn}，付款金額：{amount}，付款成功。";
                            TraceLog(log);
                            DayLogBLL.Instance.WriteLog(log);
                            IMain.ShowMsg(log);
                            IMain.Speak(cn + @"为您服务!");
                        }
                        else
                        {
                            TraceLog("缴费时遇到问题：" + payment?.Message);
                            IMain.ShowMsg(payment?.Message);
                            // The failure status is still written to the row while the in-memory
                            // state stays unpaid, so another scan can try again.
                            UpdatePaymentRecord(payment);
                        }
                    }
                    else
                    {
                        ErrorLog("缴费数据无法正常记录：" + paymentRecord?.SerializeObject());
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("缴费时遇到问题：" + ex.Message);
            }
        }

        /// <summary>
        /// 更新支付信息
        /// </summary>
        /// <param name="result"></param>
        private void UpdatePaymentRecord(PaymentResult result)
        {
            if (result != null)
            {
                string out_trade_no = result.ClientOrder;
                PaymentStatus status = result.Status;
                string payway = result.PaymentWay;
                string tradeno = result.PaymentId;
                // PaidStatus is always set; payment type and trade id are added only when present,
                // so blank values never overwrite stored ones. With a payment way but no trade id,
                // the clause is "[PaidStatus]= @PaidStatus,[PaymentType] = @PaymentType".
                var sets = new List<string>
                {
                    "[PaidStatus]= @PaidStatus"
                };

                if (!string.IsNullOrWhiteSpace(payway))
                {
                    sets.Add("[PaymentType] = @PaymentType");
                }
                if (!string.IsNullOrWhiteSpace(tradeno))
                {
                    sets.Add("[BusinessCrId] = @BusinessCrId");
                }
                string setStr = string.Join(",", sets);

                // The row is found by paySerialNumber, the client order number from QRCodePaying;
                // the model's properties supply the named parameters.
                string sql = $@"update {WeightPaymentService.TableName} set {setStr} where paySerialNumber=@paySerialNumber";
                WeightPaymentEntity model = new WeightPaymentEntity()
                {
                    PaidStatus = (int)status,
                    BusinessCrId = tradeno,
                    PaymentType = payway,
                    paySerialNumber = out_trade_no
                };

                int res = WeightPaymentService.Dapper.ExecuteBySql(sql, model);

                TraceLog($"缴费订单：{out_trade_no}，状态：{status}，修改记录：{res} ");
            }
        }

        /// <summary>
        /// 記錄計費的過磅單子，用於設置後期的送貨單號。
        /// </summary>
        /// <param name="sn"></param>
        private void UpdatePaymentRecord(string sn)
        {
            try
            {
                // Runs only when a payment with a client order exists for this vehicle; errors are
                // logged and not rethrown, so saving is unaffected.
                if (!string.IsNullOrWhiteSpace(paymentInfo?.ClientOrder))
                {
                    string sql = $@"update {WeightPaymentService.TableName} set [OrderNumber] = @OrderNumber where paySerialNumber=@paySerialNumber and {WeightPaymentService.IsNull}";
                    WeightPaymentEntity model = new WeightPaymentEntity()
                    {
                        paySerialNumber = paymentInfo?.ClientOrder,
                        Serial_Number = sn
                    };

                    WeightPaymentService.Dapper.ExecuteBySql(sql, model);
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// 获取当前车长的价格。
        /// 规则从预设信息表中读取。
        /// </summary>
        /// <returns></returns>
        private decimal? GetCarLengthPrice()
        {
            decimal? price = null;
            try
            {
                IOrderedEnumerable<PriceRule> priceRule = null;
                string len = this.IMain.GetFieldText("车长");

                if (!string.IsNullOrWhiteSpace(len))
                {
                    int cl = len.ToInt32();
                    // Rules are sorted by length descending, so the first rule whose length does
                    // not exceed the car's is the longest one the car reaches.
                    priceRule = PresetInfo15BLL.Instance.GetList()?.Select(record => new PriceRule()
                    {
                        Name = record.Field1,
                        CarLength = record.Field2.ToInt32(),
                        Price = record.Field3.ToDecimal()
                    })?.OrderByDescending(item => item.CarLength);

                    if (priceRule != null && priceRule.Count() > 0)
                    {
                        // With rules at 13 (700) and 10 (270): length 15 gives 700, length 12
                        // gives 270, and length 8 matches none and falls back below.
                        PriceRule pr = priceRule.FirstOrDefault(item => cl >= item.CarLength);
                        // A car shorter than every rule is charged the price of the last rule,
                        // which has the shortest length.
                        if (pr == null)
                        {
                            pr = priceRule.LastOrDefault();
                        }
                        price = pr?.Price;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("计费系统|计算费用时遇到问题：" + ex.Message);
            }
            // Returns null for a blank length, an empty rule table or any exception.
            return price;
        }

        private void CreateData()
        {
            try
            {
                PresetInfo15BLL bll = PresetInfo15BLL.Instance;
                List<PresetInfo15Entity> entities = bll.GetList();
                // Seeds two default rules only when the table is empty, so existing rules are
                // kept.
                if (entities.Count < 1)
                {
                    entities.Add(new PresetInfo15Entity() { Field1 = "常规", Field2 = "10", Field3 = "270.00" });
                    entities.Add(new PresetInfo15Entity() { Field1 = "超长", Field2 = "13", Field3 = "700.00" });
                    bll.InsertByList(entities);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("初始化默认数据：" + ex.Message);
            }
        }

        /// <summary>
        /// 打开计费系统
        /// </summary>
        private void OpenPriceRule(object sender, EventArgs e)
        {
            try
            {
                FormHelper.Open<FormPriceRule>(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }

    /// <summary>
    /// 支付行为结果类。使用数据库存储。
    /// </summary>
    public class PaymentRecord:WeightPaymentEntity
    {
        public PaymentRecord()
        {
        }

        /// <summary>
        /// A PaidStatus of 2 reads as paid and 3 as paying; any other value gives null.
        /// </summary>
        public string StatusText { 
            get 
            {
                string ls_text = null;
                switch (PaidStatus)
                {
                    case 2:
                        ls_text = "缴费成功";
                        break;
                    case 3:
                        ls_text = "缴费中";
                        break;
                    default:
                        break;
                }

                return ls_text;
            } 
        }
    }

    /// <summary>
    /// 扣费规则，数据来源为预设信息表。
    /// </summary>
    public class PriceRule
    {
        private string name; // "付费名称";
        private int len; // "支持/支持的车长"
        private decimal price; // "单价"

        public PriceRule()
        {
        }

        /// <summary>
        /// Taken from Field1 of the preset table row.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Minimum car length for this rule, parsed from Field2; GetCarLengthPrice picks the
        /// longest one the car reaches.
        /// </summary>
        public int CarLength
        {
            get
            {
                return len;
            }
            set
            {
                len = value;
            }
        }

        /// <summary>
        /// Charge for the rule, parsed from Field3; SetCarLength uses the lowest one to pick a
        /// default length.
        /// </summary>
        public decimal Price
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }
    }

    /// <summary>
    /// 小程序预约车辆的二维码数据。
    /// </summary>
    public class QrCarPlan
    {
        private int m_id;

        private string m_carNumber;
        private DateTime m_expireTime;

        private string m_memo1;
        private string m_memo2;
        private string m_memo3;
        private string m_memo5;

        private string m_memo16;

        public QrCarPlan()
        {
        }

        /// <summary>
        /// 计费流水号
        /// </summary>
        public int id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// 车辆号码
        /// </summary>
        public string carNumber
        {
            // When this is blank, no plate correction or step check happens, but the other fields
            // are still written.
            get
            {
                return m_carNumber;
            }
            set
            {
                m_carNumber = value;
            }
        }

        /// <summary>
        /// 这个字段没有使用。
        /// </summary>
        public DateTime expireTime
        {
            get
            {
                return m_expireTime;
            }
            set
            {
                m_expireTime = value;
            }
        }

        /// <summary>
        /// 录入采集：记录車牌
        /// </summary>
        public string memo1
        {
            get
            {
                return m_memo1;
            }
            set
            {
                m_memo1 = value;
            }
        }

        /// <summary>
        /// 录入采集：記錄公司
        /// </summary>
        public string memo2
        {
            get
            {
                return m_memo2;
            }
            set
            {
                m_memo2 = value;
            }
        }

        /// <summary>
        /// 录入采集：記錄司機
        /// </summary>
        public string memo3
        {
            get
            {
                return m_memo3;
            }
            set
            {
                m_memo3 = value;
            }
        }

        /// <summary>
        /// 备用，记录金额
        /// </summary>
        public string memo5
        {
            // Parsed as a decimal in OnQRCodeReceived and used only when it is above zero.
            get
            {
                return m_memo5;
            }
            set
            {
                m_memo5 = value;
            }
        }

        /// <summary>
        /// 录入采集：記錄送貨單號
        /// </summary>
        public string memo16
        {
            get
            {
                return m_memo16;
            }
            set
            {
                m_memo16 = value;
            }
        }
    }

    /// <summary>
    /// 返回消息体
    /// </summary>
    public class Response
    {
        public Response()
        {
        }

        /// <summary>
        /// code stays at -1 until a value is assigned.
        /// </summary>
        private int m_code=-1;
        private string m_message;
        private object m_data;

        public int code
        {
            get
            {
                return m_code;
            }
            set
            {
                m_code = value;
            }
        }

        public string message
        {
            get
            {
                return m_message;
            }
            set
            {
                m_message = value;
            }
        }

        public object data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }
    }

}
