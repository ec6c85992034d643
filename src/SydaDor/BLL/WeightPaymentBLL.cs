/*
 * Takes payments for weighing orders with a dynamic code. CodePayment finds or creates the
 * WeightPayment row for the weighing serial number and returns at once if that row is already
 * paid. Otherwise it calls the WoSaiPayUtil gateway with the buyer's code and writes the mapped
 * status back by serial number. Each attempt on an unpaid row gets a fresh paySerialNumber, which
 * is sent as client_sn. QueryPaymentStatus checks the gateway by that number, and GetQRCode
 * requests a code image. Credentials come from opt.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using SydaDor.Common;
using SydaDor.Entity;
using Newtonsoft.Json.Linq;

namespace SydaDor.BLL
{
    public class WeightPaymentBLL : DataDB<WeightPayment>
    {
        #region 构造函数
        public WeightPaymentBLL()
        {
        }
        #endregion
        #region Instance 实例属性
        public static WeightPaymentBLL Instance => Instance<WeightPaymentBLL>.Create();
        #endregion
        /// <summary>
        /// 称重平台，动态码支付
        /// </summary>
        public ActionResult<WeightPayment> CodePayment(WeightPaymentDto model)
        {
            // Any exception from the lookup, save or pay steps is caught below and becomes a Faild
            // result carrying the exception message.
            ActionResult<WeightPayment> result = new ActionResult<WeightPayment>();
            try
            {
                var single = saveWightPaymentSingle(model);
                // A row that is already paid short-circuits with Success and no gateway call, so
                // the same weighing is never charged twice.
                if (single.PaidStatus == (int)PaymentStatus.Success)
                {
                    result.Code = ResultCode.Success;
                    result.Msg = "操作成功";
                    result.Data = single;
                    return result;
                }
                // Reached only for an unpaid row. The caller's paymentCode becomes the pay
                // request's dynamic_id.
                result = saveWightPaymentData(single, model.paymentCode);
            }
            catch(Exception ex)
            {
                LogHelper.Error("称重平台，动态码支付", ex);
                result.Code = ResultCode.Faild;
                result.Msg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 查询支付状态
        /// </summary>
        public PaymentStatus QueryPaymentStatus(string paymentSerialNumber)
        {
            JObject result = WoSaiPayUtil.Query(opt.PaymentApiSecret, opt.PaymentApiSN, string.Empty, paymentSerialNumber,  string.Empty);
            LogHelper.Debug($"支付查询返回:{result.ToJson()}");
            // Paying is the default, so a successful call whose data is missing, or whose
            // result_code matches none of the listed values, also reports Paying.
            PaymentStatus status = PaymentStatus.Paying;
            // Any return_code other than success, including a missing one, yields Faild.
            // result_code is read only when the call itself succeeded.
            if (result["return_code"]?.ToString() == "success")//接口调用成功
            {
                var data = result["data"];
                if(data != null)
                {
                    string code = data["result_code"]?.ToString();
                    if(code == "SUCCESS")//订单支付成功
                    {
                        status = PaymentStatus.Success;
                    }else if (code == "BUYERPAYING"   //等待用户输入密码付款
                        || code == "USERPAYING"      //等待用户输入密码付款
                        || code == "USERPWD_ERROR" //用户连续输错多次密码
                        || code == "INPUT_PWD")  //用户一直未输入密码
                    {
                        // A buyer who is still entering a password, or has entered it wrongly, is
                        // reported as Paying so that the order can be polled again.
                        status = PaymentStatus.Paying; 
                    }
                }
            }
            else
            {
                status = PaymentStatus.Faild; 
            }

            return status;
        }
        
        #region 私有方法


        /// <summary>
        /// 发起支付请求并保存支付状态
        /// </summary>
        private ActionResult<WeightPayment> saveWightPaymentData(WeightPayment entity, string paymentCode)
        {
            ActionResult<WeightPayment> result = new ActionResult<WeightPayment>();
            try
            {
                //发起支付请求
                var status = paymentRequest(entity, paymentCode);
                // The gateway outcome is stored as its int value and persisted before the result
                // is built. A Paying outcome still gives Code Success, so callers must read
                // Data.PaidStatus to know whether the payment completed.
                entity.PaidStatus = (int)status;
                UpdatePaymentStatus(entity);
                result.Code = ResultCode.Success;
                result.Msg = "操作成功";
                result.Data = entity;
            }
            catch(Exception ex)
            {
                LogHelper.Error("保存支付状态流水信息" + ex);
                result.Code = ResultCode.Faild;
                result.Msg = ex.Message;
            }

            return result;
        }
        /// <summary>
        /// 获取二维码图片
        /// </summary>
        public string GetQRCode(string client_sn,decimal amount)
        {
            // The amount is passed as amount.ToString() with no scaling, so the caller must supply
            // it in the gateway's unit; for example, 12.5m is sent as "12.5". notify_url is the
            // configured PaymentReturnUrl.
            return WoSaiPayUtil.QRCode(new PayRequest
            {
                terminal_key = opt.PaymentApiSecret,
                terminal_sn = opt.PaymentApiSN,
                client_sn = client_sn,
                total_amount = amount.ToString(),
                dynamic_id = "2222",
                subject = "附件称重支付服务",
                _operator = "aaaa",
                payWay = PayWay.Default,
                description = string.Empty,
                notify_url = opt.PaymentReturnUrl
            });
        }

        private PaymentStatus paymentRequest(WeightPayment entity, string paymentCode)
        {
            // Converts the amount to fen, so 12.34 becomes 1234. Any result below 1, including
            // zero or negative amounts, is raised to 1, so the gateway is never asked for zero.
            int amount = SydaDor.Common.Extensions.ToInt(entity.PayBusinessAmount * 100m);
            if(amount <1)
            {
                amount = 1;
            }
            PayRequest request = new PayRequest
            {
                terminal_key = opt.PaymentApiSecret,
                terminal_sn = opt.PaymentApiSN,
                client_sn = entity.paySerialNumber, //支付流水号
                total_amount = amount.ToString(), //以分为单位
                dynamic_id = paymentCode,//动态码
                subject = $"附件称重支付服务",//主题
                _operator = "操作员",
                payWay = PayWay.Default,
                description = string.Empty,
                notify_url = string.Empty//回调地址
            };
            JObject result = WoSaiPayUtil.Pay(request.terminal_key, request.terminal_sn, request.client_sn,
             request.total_amount, request.dynamic_id, request.subject, request._operator, string.Empty,
             request.description, request.notify_url);
            string returnCode = result["return_code"].ToString();
            // fail or error means the call itself failed. Any other return_code goes on to inspect
            // data.
            if (returnCode == "fail" || returnCode == "error")
            {
                return PaymentStatus.Faild;
            }
            var data = result["data"];
            if(data != null && data.HasValues)
            {
                string code = data["result_code"].ToString();
                if (code == "SUCCESS")//订单支付成功
                {
                    return PaymentStatus.Success;
                }
                else if (code == "BUYERPAYING"   //等待用户输入密码付款
                 || code == "USERPAYING"      //等待用户输入密码付款
                 || code == "USERPWD_ERROR" //用户连续输错多次密码
                 || code == "INPUT_PWD")  //用户一直未输入密码
                {
                    return PaymentStatus.Paying;
                }
            }
            // A response without data, or with an unlisted result_code, is treated as in progress
            // rather than failed.
            return PaymentStatus.Paying;
        }

        /// <summary>
        /// Writes only PaidStatus and a new OperateDate, matched by Serial_Number rather than Id.
        /// This flow inserts a row only when none exists for that serial number.
        /// </summary>
        public void UpdatePaymentStatus(WeightPayment payment)
        {
            Update.Set(m => m.PaidStatus == payment.PaidStatus)
                .Set(m => m.OperateDate == DateTime.Now)
                .Where(m => m.Serial_Number == payment.Serial_Number)
                .ExecuteAffrows();

        }
        #endregion
        #region 支付流水操作

        /// <summary>
        /// 保存支付流水数据.
        /// </summary>
        /// <param name="entity">支付流水</param>
        private bool saveWightPayment(WeightPayment entity)
        {
            // Sets a new Id and OperateDate, replacing those set in saveScaleOrderSingle. It
            // returns true only when a row is inserted, and false on null input or on any
            // exception.
            if (entity == null) return false;
            try
            {
                entity.Id = Guid.NewGuid();
                entity.OperateDate = System.DateTime.Now ;
                return this.Insert(entity) > 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存流水数据失败：" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 保存称重过磅详单，并返回对象.
        /// </summary>
        private WeightPayment saveWightPaymentSingle(WeightPaymentDto view)
        {
            // A new row is inserted as built. For an existing unpaid row, this request's price,
            // weight and amount replace the stored values.
            WeightPayment entity = saveScaleOrderSingle(view, out bool isNew);
            if (isNew)
            {
                if(saveWightPayment(entity))
                {
                    return entity;
                }
                else
                {
                    throw new Exception("保存称重过磅单据失败");
                }
            }
            if (entity.PaidStatus == (int)PaymentStatus.Success)
            {
                return entity;
            }
            entity.PayBusinessPrice = view.price;
            entity.Weight = view.weight;
            entity.PayBusinessAmount = view.amount;
            // Writes the entity's values back by Id. This also saves the PaidStatus 0, OperateDate
            // and paySerialNumber reset in saveScaleOrderSingle.
            this.Update.SetDto(entity).Where(m => m.Id == entity.Id).ExecuteAffrows();
            return entity;
        }
        /// <summary>
        /// 按称重流水号查找支付记录，不存在时新建.
        /// </summary>
        private WeightPayment saveScaleOrderSingle(WeightPaymentDto view, out bool isNew)
        {
            
            // ToOne gives null when no row matches, which selects the create branch.
            var data = this.Select.Where(m => m.Serial_Number == view.serial_number).ToOne();
            if (data == null)//不存在，添加
            {
                data = new WeightPayment();
                data.Id = Guid.NewGuid();
                data.Serial_Number = view.serial_number;//称重指示表序列号
                data.PayBusinessPrice = view.price;//金额单价
                data.Weight = view.weight;//重量
                data.PayBusinessAmount = view.amount;//金额总价
                data.PaymentType = "补偿称重";//支付类型
                data.OperateDate = System.DateTime.Now;//操作时间
                data.PaidStatus = 0;
                data.car_serial = view.car_serial;
                // The "N" format gives 32 hex digits with no hyphens. This value becomes client_sn
                // in the pay request.
                data.paySerialNumber = Guid.NewGuid().ToString("N");
                isNew = true;
            }
            else//存在，重置支付状态和支付流水号
            {
                // The out parameter isNew is assigned on every path. A paid row is returned before
                // any field changes.
                if (data.PaidStatus == (int)PaymentStatus.Success)
                {
                    isNew = false;
                    return data;
                }
                data.OperateDate = System.DateTime.Now;//操作时间
                // Retrying resets the status to 0 when no earlier attempt has
                // succeeded.
                data.PaidStatus = 0;
                // A new number on every retry means the gateway sees a new client_sn, and earlier
                // numbers no longer match this row.
                data.paySerialNumber = Guid.NewGuid().ToString("N");
                isNew = false;
            }
            return data;
        }
        #endregion
    }
}
