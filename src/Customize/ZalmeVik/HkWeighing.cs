/*
 * Prices a weighbridge visit by vehicle length and collects payment by scanned code before the
 * record may be saved. When vehicle info collection is enabled, the vehicle service fills the
 * length, width and height fields while the vehicle is coming on. PaymentAmount maps the length
 * field to a price rule read from PresetInfo15BLL, and AfterWeighing and BeforeSavingInProcess
 * write that price into the money field. Scanned codes either carry a vehicle plan that corrects
 * the plate and fills memo fields, or are charged through codePay, with a payment row inserted
 * first and updated with the result. The per-vehicle state in startTime, paymentInfo and
 * paymentStatus is cleared by Reset and shared by the save gate and the payment path.
 */
using FluentFTP;
using Alvimex.Pay;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.VIC;
using Weighing.Entity;
using Customize.香港公磅;

namespace Customize.ZalmeVik
{
    [CustomizeKey("26D6E271-4BB3-4A6B-8D0A-0431D0CA9DEC", "香港公磅")]
    public partial class HkWeighing : CustomizerBase
    {
        #region 属性


        /// <summary>
        /// 车辆信息采集
        /// </summary>
        public readonly AbstractVICService VicService;

        #region 业务流程

        /// <summary>
        /// 阈值。重量达到必须保持记录的阈值。单位：kg
        /// </summary>
        [Option("HkWeighing_RedetectWeight")]
        public double RedetectWeight { get; set; } = 100d;

        /// <summary>
        /// 必须保持记录的持续时间。单位：秒
        /// </summary>
        [Option("HkWeighing_DetectionDuration")]
        public int DetectionDuration { get; set; } = 15;

        /// <summary>
        /// 等待检测车长的时间。单位：秒
        /// </summary>
        [Option("HkWeighing_AutoSetCarLengthSeconds")]
        public int AutoSetCarLengthSeconds { get; set; } = 60;


        #endregion 业务流程


        #endregion 属性

        /// <summary>
        /// WeightPaymentBLL 实例
        /// </summary>
        private readonly WeightPaymentBLL paymentBLL = WeightPaymentBLL.Instance;

        /// <summary>
        /// Payment gateway used by PaymentProcess; each charge is made with a fresh client order
        /// number.
        /// </summary>
        private readonly ICodePay codePay = WoSaiPay.Instance;
        /// <summary>
        /// Set only after a successful charge; it holds the code, client order, gateway id and pay
        /// way that are later copied into the saved record and used to find the payment row after
        /// saving.
        /// </summary>
        private PaymentInfo paymentInfo = new PaymentInfo();
        /// <summary>
        /// Becomes Success only inside PaymentProcess and returns to NotPaid in Reset; both
        /// OnQRCodeReceived and BeforeSavingInProcess gate on it.
        /// </summary>
        private PaymentStatus paymentStatus;
        /// <summary>
        /// Receives the bridge weight each time vehicle dimensions are accepted; Reset sets it to 0
        /// rather than null.
        /// </summary>
        private double? weightBeforeWeighing;

        /// <summary>
        /// 重量单位
        /// </summary>
        private readonly string unit = WeighbridgeSettingBLL.Instance.FirstEnableBridge?.unit;

        /// <summary>
        /// Serializes OnQRCodeReceived, so two codes scanned close together are handled one after
        /// the other, and a second payment code sees the paymentInfo and paymentStatus left by the
        /// first.
        /// </summary>
        private readonly object payLock = new object();

        /// <summary>
        /// Private so the single instance comes from Singleton; when collection is disabled
        /// VicService stays null and no vehicle events arrive.
        /// </summary>
        private HkWeighing()
        {
            if (Options.VehicleInfoCollectionEnable)
            {
                this.VicService = VICServiceFactory.Create(Options.VehicleProfileModel);
                VicService.OnReceiveVehicleInfo += VicService_OnReceiveVehicleInfo;
            }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime? startTime;

        /// <summary>
        /// 单例
        /// </summary>
        public static HkWeighing Instance { get { return Singleton<HkWeighing>.Instance; } }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <returns></returns>
        public override bool InitUI()
        {
            // Stays false unless every step completes, so any exception while building the field
            // setup makes InitUI report failure.
            var ret = false;
            try
            {
                // Keys are display labels and values are field names; the three size labels point
                // at the memo13 to memo15 fields filled from vehicle info.
                var display = new Dictionary<string, string>
                {
                    {"供应商","F_customer_id_supply"},
                    {"公司代码","F_customer_id_buy"},
                    {"客户名称","F_customer_id"},
                    {"原始重", "gross_weight" },
                    {"原始重时间", "gross_weight_date" },
                    {"车身重", "tare_weight" },
                    {"车身重时间", "tare_weight_date" },
                    {"车长", WEIGH_CHANGE_MEMO13 },
                    {"车宽", WEIGH_CHANGE_MEMO14 },
                    {"车高", WEIGH_CHANGE_MEMO15 },
                };
                // Only the ten labels present at this point are marked for display; the entries
                // added below reach the language table but not this list.
                FieldDefinitionBLL.Instance.SetDisplay(display.Keys.ToArray());

                // PaymentMethodKey is used as a label here, mapped to a caption, unlike the other
                // added entries.
                display[PaymentMethodKey] = "支付方式";
                display["所需金额"] = "money";
                display["支付流水"] = "Serial_Number";
                display["备注2"] = "Remarks2";
                display["备注3"] = "Remarks3";
                MultiLanguage.Instance.UpdateCustLang(display, null);
                // Seeds the price table before the field box is refreshed, so pricing has rules on
                // a fresh database.
                PresetInfo1();
                IMain?.RefreshFieldBox();
                ret = true;
            }
            catch (Exception ex)
            {
                base.ErrorLog("初始化界面出错：" + ex.Message);
            }
            return ret;
        }

        /// <summary>
        /// 设置
        /// </summary>
        public override Form SettingForm { get { return new FormSetting(); } }

        /// <summary>
        /// 主界面按钮
        /// </summary>
        public override IEnumerable<Button> MainButtons
        {
            // Every read builds a new button with its own Click subscription.
            get
            {
                var button = new Button()
                {
                    Text = "价格规则"
                };
                button.Click += button_Click;
                return new[] { button };
            }
        }


        /// <summary>
        /// 价格规则设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Click(object sender, EventArgs e)
        {
            try
            {
                FormHelper.ActivateOrCreateForm<FormPriceRule>();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The click handler expects the host to place the grid in the item's Tag; nothing here
        /// sets it.
        /// </summary>
        public override IEnumerable<ToolStripMenuItem> GridMenus
        {
            get
            {
                var list = new List<ToolStripMenuItem>();
                var toolStripMenuItem2 = new ToolStripMenuItem("明细");
                list.Add(toolStripMenuItem2);
                toolStripMenuItem2.Click += toolStripMenuItem2_Click;
                return list;
            }
        }

        /// <summary>
        /// Clears per-vehicle state so the length wait restarts, a previous payment code is no
        /// longer treated as a repeat, and the save gate again demands payment.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            startTime = null;

            paymentInfo = null;
            paymentStatus = PaymentStatus.NotPaid;
            weightBeforeWeighing = 0;
            base.TraceLog("保存客户端连接成功");
        }

        public override CustomizePlateResponse AfterNewPlate(PlateInfo pi)
        {
            // Only logs the plate; returning null leaves plate handling to the host.
            TraceLog(pi?.CameraIP + " 识别到车牌号：" + pi?.Plate);
            return null;
        }

        public override CustomizeResponse OnQRCodeReceived(string qrCode)
        {
            CustomizeResponse r = new CustomizeResponse();
            // Cancel is set before any branch, so every path, including errors, returns a
            // cancelled response.
            r.Cancel = true;
            lock (payLock)
            {
                try
                {
                    var status = IMain.GetCurrentStep(0);
                    // Codes starting with "{" or "QCP" are read as a vehicle plan; any other text
                    // is taken as a payment code.
                    if (qrCode.StartsWith("{") || qrCode.StartsWith("QCP"))
                    {
                        base.TraceLog("识别到二维码:" + qrCode);
                        r.NotifyMessage = "解析二维码";
                        var qp = JsonExt.DeserializeObject<QrCarPlan>(qrCode); ;
                        if (qp != null)
                        {
                            var plate = qp.carNumber;
                            if (!string.IsNullOrWhiteSpace(plate))
                            {
                                // Plate correction is allowed only up to AfterOnWeight; at a later
                                // step the method returns before any field is filled.
                                if (status <= ProcessStep.AfterOnWeight)
                                {
                                    var oldPlate = IMain?.GetFieldText(o => o.car_number);
                                    IMain.CorrectPlate(plate);
                                    if (oldPlate != plate)
                                    {
                                        r.NotifyMessage = "车牌已纠正为" + plate;
                                        var log = "重写车牌号，从【" + oldPlate + "】，到【" + plate + "】";
                                        base.TraceLog(log);
                                        DayLogBLL.Instance.WriteLog(log);
                                    }
                                }
                                else
                                {
                                    base.ErrorLog(string.Format("当前流程【{0}】不能纠正车牌", status));
                                    return r;
                                }
                            }
                            // These fields are copied even when the plan has no plate.
                            IMain.SetFieldText(o => o.remarks, qp.memo1);
                            IMain.SetFieldText(o => o.memo12, qp.memo2);
                            IMain.SetFieldText(o => o.memo11, qp.memo3);
                            IMain.SetFieldText(o => o.memo16, qp.memo16);
                            decimal tw;
                            // A failed parse leaves tw at 0, so tare weight is written only for a
                            // positive value.
                            decimal.TryParse(qp.memo5, out tw);
                            if (tw > 0)
                                IMain.SetFieldText(o => o.tare_weight, tw);
                            var car = IMain?.GetFieldText(o => o.car_number);
                            r.LEDMessage = car + "请开始称重";
                        }
                        else
                        {
                            r.NotifyMessage = "重写车牌号，解析二维码出错";
                        }

                    }
                    else
                    {
                        var car = IMain.GetFieldText(o => o.car_number);
                        base.TraceLog("收到付款码：" + qrCode + "，业务单号：" + car, true);
                        // Charges only at AfterOnWeight and only until a payment succeeds; after
                        // that, further codes are logged and ignored.
                        if (status == ProcessStep.AfterOnWeight && paymentStatus != PaymentStatus.Success)
                        {
                            IMain.ShowMsg("已收款码，尝试付款");
                            PaymentProcess(qrCode);
                        }
                        else
                        {
                            var msg = "未在称重界面或已付款，收款码忽略";
                            base.TraceLog(msg);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only logged; the caller still gets the cancelled response.
                    base.ErrorLog("处理付款码出错：" + ex.Message);
                }
            }
            return r;
        }

        /// <summary>
        /// When no price can be found, the money field keeps whatever it already holds.
        /// </summary>
        public override void AfterWeighing(double weight, Dictionary<string, string> dic)
        {
            var money = PaymentAmount();
            if (money.HasValue)
            {
                IMain.SetFieldText(o => o.money, money.Value);
            }
        }

        public override decimal? GetPaymentAmount()
        {
            return PaymentAmount();
        }

        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            // Manual weighing is not gated; returning null lets the host save normally.
            if (!IMain.IsAutoWeighing)
                return null;
            var response = new CustomizeResponse();
            // Saving stays blocked unless the paid branch below clears Cancel, which also holds
            // when an exception is caught.
            response.Cancel = true;
            try
            {
                // Set on the first call after Reset, so the length wait is measured from the first
                // save attempt for this vehicle.
                if (startTime == null)
                {
                    startTime = DateTime.Now;
                }
                var carNumber = IMain.GetFieldText(o => o.car_number);
                var memo13 = IMain.GetFieldText(o => o.memo13).ToInt32();
                // Runs on every pass, before the length check.
                PaymentProcess();
                // With the default 60 seconds, an attempt 30 seconds after startTime with no
                // length is cancelled with a wait prompt; at 61 seconds StopLight is called and
                // pricing goes on.
                if (memo13 <= 0)
                {
                    if ((DateTime.Now - startTime.Value).TotalSeconds < AutoSetCarLengthSeconds)
                    {
                        response.VoiceMessage = "请稍等，正在检查车辆";
                        response.NotifyMessage = "请稍等，正在检查车辆";
                        return response;
                    }
                    // StopLight fills only a blank field, so a field holding 0 stays 0 and
                    // PaymentAmount then yields null, which cancels with the no-amount message.
                    StopLight();
                }
                decimal? money = PaymentAmount();
                if (money.HasValue)
                {
                    IMain.SetFieldText(o => o.money, money.Value);
                    // Unpaid saves are cancelled each pass with a spoken prompt stating the
                    // amount.
                    if (paymentStatus != PaymentStatus.Success)
                    {
                        var msg = string.Format("【{0}】当前应付金额为【{1}】，【{1}】元请扫码付款后再点打包", carNumber, money);
                        response.NotifyMessage = msg;
                        response.VoiceMessage = msg;
                        response.Cancel = true;
                    }
                    else
                    {
                        // 写入付款码等支付信息到 dataDic
                        var dataDic = args.DataDic;
                        // paymentInfo is normally set whenever status is Success, so the payment
                        // way, code and gateway id go into the saved record.
                        if (paymentInfo != null)
                        {
                            dataDic[PaymentMethodKey] = paymentInfo?.PayWay;
                            dataDic[XPaymentCodeKey] = paymentInfo?.PaymentCode;
                            dataDic[BusinessCrIdKey] = paymentInfo?.PaymentId;
                        }
                        // Only this path lets the automatic save proceed.
                        response.Cancel = false;
                    }
                }
                else
                {
                    response.VoiceMessage = "未找到应付金额，无法打包";
                    response.NotifyMessage = "未找到应付金额，无法打包";
                    response.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog("打包前处理出错：" + ex.Message);
            }
            return response;
        }
        public override CustomizeSavedResponse ProcessAfterSaving(string sn)
        {
            var r = new CustomizeSavedResponse();
            try
            {
                // Reads the record back by serial number to build the LED text; if none is found
                // the LED message stays empty.
                var model = weight_informationBLL.Instance.GetModelByNo(sn);
                if (model != null)
                {
                    r.LEDMessage = $"重量：{model.gross_weight}{unit}。请开车过公正";
                }
                TraceLog($"保存流水号：{sn}，车牌：{model?.car_number}，重量：{model?.gross_weight}公斤，车辆尺寸：{model?.memo13}，费用：{model?.money}");
                // Runs after the log so the payment row is updated even when the record lookup
                // returned null.
                RemovePaySerialNumber(sn);
            }
            catch (Exception ex)
            {
                ErrorLog("保存后处理出错：" + ex.Message);
            }
            return r;
        }

        private void StopLight()
        {
            try
            {
                var memo13 = IMain.GetFieldText(o => o.memo13);
                if (string.IsNullOrWhiteSpace(memo13))
                {
                    // Picks the rule with the lowest SalesPrice and writes its CarLength as the
                    // default length; nothing is written if there are no rules or that rule has no
                    // length.
                    var modelinfo = PresetInfo15BLL.Instance.GetList().Select(x =>
                    new PriceRule(x.Field1, x.Field2, x.Field3)).OrderBy(x => x.SalesPrice)
                    .FirstOrDefault();
                    if (modelinfo?.CarLength != null)
                    {
                        IMain.SetFieldText(o => o.memo13, modelinfo.CarLength.HasValue ? modelinfo.CarLength.GetValueOrDefault().ToString() : null);
                        TraceLog($"当前红绿灯设置为{modelinfo.CarLength}或者更多");
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog("设置红绿灯出错：" + ex.Message);
            }
        }

        /// <summary>
        /// 称重过程监视车辆属性变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VicService_OnReceiveVehicleInfo(object sender, Vehicle e)
        {
            try
            {
                var weight = IMain.BridgeWeight;
                var status = IMain.GetCurrentStep(0);
                TraceLog($"重量:{weight},流程:{status},车辆数据:{e?.SerializeObject()}");
                // Only between Start, exclusive, and AfterOnWeight, inclusive, are dimensions
                // written; each new message overwrites the previous values.
                if (status > ProcessStep.Start && status <= ProcessStep.AfterOnWeight)
                {
                    //记录称重前重量
                    weightBeforeWeighing = weight;
                    // A null vehicle reaches this line and throws, which the catch below logs.
                    IMain.SetFieldText(o => o.memo13, e.Length.ToString());
                    IMain.SetFieldText(o => o.memo14, e.Width.ToString());
                    IMain.SetFieldText(o => o.memo15, e.Height.ToString());
                }
                else
                {
                    TraceLog("未在上磅前，忽略车辆数据变化");
                }
            }
            catch (Exception ex)
            {
                ErrorLog("处理车辆信息出错：" + ex.Message);
            }
        }

        /// <summary>
        /// 付款过程
        /// </summary>
        /// <param name="paymentCode">付款码</param>
        private void PaymentProcess(string paymentCode)
        {
            try
            {
                // Only a code that already paid is treated as a repeat, since paymentInfo is set
                // only on success; a code whose charge failed is charged again if rescanned.
                if (paymentCode == paymentInfo?.PaymentCode)
                {
                    base.TraceLog("已收款码，重复收取不再扫码付款");
                    return;
                }
                // Amount comes from the money field; zero or less does nothing and shows no
                // message.
                decimal amount = IMain.GetFieldText(o => o.money).ToDecimal();
                if (amount > 0)
                {
                    // A new 32-digit hex order number per attempt links the local payment row to
                    // the gateway charge.
                    string clientOrder = Guid.NewGuid().ToString("N"); // 生成一个业务单号
                    decimal weight = IMain.BridgeWeight.ToDecimal();
                    var carNumber = IMain.GetFieldText(o => o.car_number);
                    WeightPaymentEntity model = new WeightPaymentEntity()
                    {
                        CarNo = carNumber,
                        PayAmount = amount,
                        paySerialNumber = clientOrder,
                        Weight = weight,
                        OperateDate = DateTime.Now,
                        PaymentType = "聚合码付款"
                    };
                    model.Create();
                    // The row is inserted before charging, so every charge has a local record; if
                    // the insert adds no row the code is not charged.
                    if (paymentBLL.InsertByList(new List<WeightPaymentEntity>() { model }) > 0)
                    {
                        var paymentRequest = new PaymentRequest()
                        {
                            PaymentCode = paymentCode,
                            Amount = amount,
                            ClientOrder = clientOrder,
                            Subject = "称重支付"
                        };
                        var paymentResult = codePay.Pay(paymentRequest);//将此次付款的结果写入数据库表
                        // The order number is set on the result so UpdatePaymentStatus can find
                        // the row by paySerialNumber.
                        paymentResult.ClientOrder = clientOrder;
                        var status = paymentResult.Status;
                        if (status == PaymentStatus.Success)
                        {
                            paymentInfo = new PaymentInfo()
                            {
                                PaymentCode = paymentCode,
                                ClientOrder = paymentRequest.ClientOrder,
                                PaymentId = paymentResult.PaymentId,
                                PayWay = paymentResult.PaymentWay
                            };
                            // Only this line marks the vehicle paid, which unlocks the save gate.
                            paymentStatus = status;
                            UpdatePaymentStatus(paymentResult);
                            var msg = string.Format("【{0}】扫码付款成功，【{1}】元", carNumber, amount);
                            base.TraceLog(msg);
                            DayLogBLL.Instance.WriteLog(msg);

                            IMain.ShowMsg(msg);
                            IMain.Speak($"{carNumber}支付成功");
                        }
                        else
                        {
                            base.TraceLog("扫码付款失败，" + paymentResult?.Message);
                            IMain.ShowMsg(paymentResult?.Message);
                            // A failed charge still records its status on the row, but
                            // paymentStatus is left as it was.
                            UpdatePaymentStatus(paymentResult);
                        }
                    }
                    else
                    {
                        base.ErrorLog("扫码付款，写入支付流水失败:" + model?.SerializeObject());
                    }
                }
            }
            catch (Exception ex)
            {
                base.ErrorLog("扫码付款出错：" + ex.Message);
            }
        }
        /// <summary>
        /// 付款后，更新付款状态到数据库
        /// </summary>
        /// <param name="result"></param>
        private void UpdatePaymentStatus(PaymentResult result)
        {
            if (result != null)
            {
                string clientOrder = result.ClientOrder;
                PaymentStatus status = result.Status;
                string paymentWay = result.PaymentWay;
                string paymentId = result.PaymentId;

                // PaidStatus is always updated; payment type and gateway id are added only when
                // non-blank, so an existing type such as the initial "聚合码付款" is kept otherwise.
                List<string> sqlSetStrings = new List<string>();
                sqlSetStrings.Add("PaidStatus = @PaidStatus"); // 更新支付状态
                if (!string.IsNullOrWhiteSpace(paymentWay))
                {
                    sqlSetStrings.Add("PaymentType = @PaymentType");
                }
                if (!string.IsNullOrWhiteSpace(paymentId))
                {
                    sqlSetStrings.Add("BusinessCrId = @BusinessCrId");
                }
                // For a result with a pay way but no id this gives "PaidStatus = @PaidStatus,
                // PaymentType = @PaymentType".
                var sqlSet = string.Join(", ", sqlSetStrings);
                var sqlString = $"UPDATE {paymentBLL.TableName} SET {sqlSet} WHERE paySerialNumber = @paySerialNumber";
                var model = new WeightPaymentEntity()
                {
                    PaidStatus = (int)status,
                    BusinessCrId = paymentId,
                    PaymentType = paymentWay,
                    paySerialNumber = clientOrder
                };
                // The @ parameters are bound by name from the model's properties.
                var rows = paymentBLL.Dapper.ExecuteBySql(sqlString, model);
                TraceLog($"更新支付状态，支付流水号：{clientOrder}，支付结果：{status}，SQL执行结果：{rows}行受影响");
            }
        }

        /// <summary>
        /// 保存后，将本次称重的流水号写入支付记录
        /// </summary>
        /// <param name="sn">流水号</param>
        private void RemovePaySerialNumber(string sn)
        {
            try
            {
                // Runs only when a successful payment is still held, so unpaid saves leave the
                // payment table untouched.
                if (!string.IsNullOrWhiteSpace(paymentInfo?.ClientOrder))
                {
                    // The SET clause comes from paymentBLL.IsNull; the model supplies
                    // paySerialNumber for the WHERE and the weighing serial as Serial_Number.
                    string sqlString =
                        $"UPDATE {paymentBLL.TableName} SET {paymentBLL.IsNull} WHERE paySerialNumber = @paySerialNumber";
                    var model = new WeightPaymentEntity()
                    {
                        paySerialNumber = paymentInfo?.ClientOrder,
                        Serial_Number = sn
                    };
                    paymentBLL.Dapper.ExecuteBySql(sqlString, model);
                }
            }
            catch (Exception e)
            {
                // Errors are logged only, so saving is never undone by this step.
                ErrorLog(e.Message);
            }
        }

        /// <summary>
        /// 应付金额
        /// </summary>
        /// <returns></returns>
        private decimal? PaymentAmount()
        {
            decimal? amount = null;
            try
            {
                var memo13 = IMain.GetFieldText(o => o.memo13).ToInt32();
                // Zero or less yields no price, and callers treat that as a missing amount.
                if (memo13 > 0)
                {
                    // Rules are ordered by SalesPrice, highest first, and the lookup below takes
                    // the first rule in that order whose CarLength covers the vehicle.
                    var modelinfo = PresetInfo15BLL.Instance.GetList().Select(x =>
                    new PriceRule(x.Field1, x.Field2, x.Field3)).OrderByDescending(x => x.SalesPrice);

                    if (modelinfo != null && modelinfo.Count() > 0)
                    {
                        // With ordered lengths 15 then 8 and a vehicle of 10, the 15 rule matches;
                        // a vehicle of 5 also matches 15 first, because the order follows
                        // SalesPrice rather than length.
                        var model = modelinfo.FirstOrDefault(x => x.CarLength >= memo13);
                        if (model == null)
                            model = modelinfo.LastOrDefault();
                        amount = model?.Price;
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLog("获取应付金额出错：" + ex.Message);
            }
            return amount;
        }


        /// <summary>
        /// 初始化价格表
        /// </summary>
        private void PresetInfo1()
        {
            try
            {
                var bll = PresetInfo15BLL.Instance;
                var list = bll.GetList();
                // Seeds two default rows only when the table is empty; existing rules are never
                // changed.
                if (list.Count < 1)
                {
                    list.Add(new PresetInfo15Entity()
                    {
                        Field1 = "8",
                        Field2 = "800",
                        Field3 = "130"
                    });
                    list.Add(new PresetInfo15Entity()
                    {
                        Field1 = "15",
                        Field2 = "1500",
                        Field3 = "120"
                    });
                    bll.InsertByList(list);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("创建价格表出错" + ex.Message);
            }
        }

        /// <summary>
        /// 明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem menuItem)
                {
                    var dgv = menuItem.Tag as DataGridView;
                    if (dgv != null)
                    {
                        // The serial number comes from the Weighnum cell of the selected row; with
                        // no row or an empty cell the user is asked to choose a record.
                        var sn = dgv.CurrentRow?.Cells[weight_informationBLL.Field.Weighnum]?.Value?.ToString();
                        if (!string.IsNullOrWhiteSpace(sn))
                        {
                            // The payment list is shown modally for that weighing serial and
                            // disposed when closed.
                            using (FormViewPayments form1 = new FormViewPayments())
                            {
                                form1.WeightSerialNumber = sn;
                                form1.ShowDialog();
                            }
                            return;
                        }
                        MessageBox.Show("请先选择记录");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }

}
