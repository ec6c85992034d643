/*
 * Records scan-code payments for weighing serial numbers and sends them to a remote pay API
 * through WoSaiPayUtil. CodePayment first saves or refreshes the payment row for the serial number
 * through the two Save overloads, and each attempt gets a fresh transaction code. Then, unless
 * opt.MqttPaymentStatus is set, it calls Pay and writes the mapped status back with
 * UpdatePayStatus. QueryPaymentStatus polls the same API by transaction serial number and maps its
 * reply to PaymentStatusEnum. The other public methods read records by id or serial number, or
 * update status by id with parameterized SQL, and one shared instance is handed out through
 * Instance.
 */
using NLog;
using NLog.Fluent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Weighing.BLL.Payment;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 重量支付业务类
    /// </summary>
    public class WeightPaymentBLL : DataDB<WeightPaymentEntity>
    {
        /// <summary>
        /// Created lazily by Instance; the private constructor keeps this class from being built
        /// anywhere else.
        /// </summary>
        private static WeightPaymentBLL _instance = null;
        private static readonly object lockHelper = new object();
        private WeightPaymentBLL() { }

        public static WeightPaymentBLL Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test under lockHelper stops two threads that both saw null from
                // each building one.
                if (_instance == null)
                {
                    lock (lockHelper)
                    {
                        if (_instance == null)
                        { _instance = new WeightPaymentBLL(); }
                    }
                }
                return _instance;
            }
        }


        /// <summary>
        /// 付款码支付
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ActionResult<WeightPaymentEntity> CodePayment(WeightPaymentModel model)
        {
            var result = new ActionResult<WeightPaymentEntity>();
            try
            {
                // The record is written before any pay call, so a row for the serial number exists
                // even if the payment later fails. An already paid serial number makes Save throw,
                // which lands in the catch below.
                WeightPaymentEntity weightPayment = Save(model.serial_number, model.price.ToDecimal(), model.weight.ToDecimal(), model.amount.ToDecimal());
                // With MqttPaymentStatus set, only the record is saved, and the result is returned
                // as first constructed, with no Code, Msg or Data set here.
                if (!opt.MqttPaymentStatus)
                {
                    result = CodePayment(weightPayment, model.paymentCode);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(nameof(CodePayment), ex);
                result.Code = ResultCode.error;
                result.Msg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Looks up one payment by the given transaction serial number. Exceptions from the query
        /// or the reply parsing are not caught here and reach the caller.
        /// </summary>
        public PaymentStatusEnum QueryPaymentStatus(string paymentSerialNumber)
        {
            var jobj = SydaDor.BLL.WoSaiPayUtil.Query(opt.PaymentApiSecret,
                    opt.PaymentApiSN, string.Empty, paymentSerialNumber, string.Empty);

            LogHelper.Debug("查询支付结果:" + Json.ToJson(jobj));

            // Starts as Paying, so a SUCCESS reply with no data, or with a data_status not listed
            // below, reports the payment as still in progress.
            var paidStatus = PaymentStatusEnum.Paying;
            var state = jobj["result_code"]?.ToString();
            if (state == "SUCCESS")
            {
                var data = jobj["data"];
                if (data != null)
                {
                    var dataStatus = data["data_status"]?.ToString();
                    if (dataStatus == "FINISH")
                    {
                        paidStatus = PaymentStatusEnum.Successed;
                    }
                    else if (dataStatus == "CLOSED" || dataStatus == "SYS_ERROR" || dataStatus == "REVOCED" || dataStatus == "PAY_ERROR")
                    {
                        paidStatus = PaymentStatusEnum.Failed;
                    }
                }
            }
            else
            {
                // Unlike Pay, any result_code other than SUCCESS, including a missing one, counts
                // as failed here without looking at data.
                paidStatus = PaymentStatusEnum.Failed;
            }

            return paidStatus;
        }



        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="weightPayment"></param>
        /// <param name="paymentCode"></param>
        /// <returns></returns>
        private ActionResult<WeightPaymentEntity> CodePayment(WeightPaymentEntity weightPayment, string paymentCode)
        {
            var result = new ActionResult<WeightPaymentEntity>();

            try
            {
                // Pay's status is stored as its int value on the entity and then written to every
                // row with this serial number.
                var paidStatus = Pay(weightPayment, paymentCode);
                weightPayment.PaidStatus = (int)paidStatus;
                UpdatePayStatus(weightPayment);
                // Success here only means the request went through; the actual outcome is in
                // Data.PaidStatus, which may also be Failed or Paying.
                result.Code = ResultCode.success;
                result.Msg = "支付请求成功";
                result.Data = weightPayment;
            }
            catch (Exception ex)
            {
                LogHelper.Error("CodePayment", ex);
                result.Code = ResultCode.error;
                result.Msg = ex.Message;
            }
            return result;
        }


        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="weightPayment"></param>
        /// <param name="dynamicId"></param>
        private PaymentStatusEnum Pay(WeightPaymentEntity weightPayment, string dynamicId)
        {
            // Factor from the stored amount to the integer minor units sent as total_amount. For
            // example, 12.34 becomes 1234, and a result of 0 or less is raised to 1 by Math.Max.
            var n = 100;
            //组装请求对象
            var request = new PayRequest
            {
                terminal_key = opt.PaymentApiSecret,
                terminal_sn = opt.PaymentApiSN,
                client_sn = weightPayment.paySerialNumber,
                total_amount = Math.Max(1, (weightPayment.PayBusinessAmount * n).ToInt32()).ToString(),
                dynamic_id = dynamicId,
                subject = "钞票",
                _operator = "管理员",
                payWay = PayWay.Default,
                description = string.Empty,
                notify_url = string.Empty,
            };

            // The PayRequest fields are passed one by one, and payWay is turned into its wire
            // value by EnumHelper.GetValue.
            var jobj = SydaDor.BLL.WoSaiPayUtil.Pay(request.terminal_key, request.terminal_sn, request.client_sn,
                    request.total_amount, request.dynamic_id, request.subject, request._operator, global::Weighing.BLL.Payment.EnumHelper.GetValue(request.payWay), request.description, request.notify_url);

            // result_code is read without a null check, so a reply lacking it throws here, and the
            // caller's catch turns that into an error result.
            var state = jobj["result_code"].ToString();
            if (state == "SUCCESS")
            {
                //支付成功
                return PaymentStatusEnum.Successed;
            }

            if (state == "FAIL" || state == "ERROR")
            {
                //支付失败
                return PaymentStatusEnum.Failed;
            }

            // Any other result_code falls through to data_status. A missing or empty data object,
            // or an unlisted status, leaves the payment as Paying.
            var data = jobj["data"];
            if (data != null && data.HasValues)
            {
                var dataStatus = data["data_status"].ToString();
                if (dataStatus == "FINISH")
                {
                    //支付成功
                    return PaymentStatusEnum.Successed;
                }

                if (dataStatus == "CLOSED" || dataStatus == "SYS_ERROR" || dataStatus == "REVOCED" || dataStatus == "PAY_ERROR")
                {
                    //支付失败
                    return PaymentStatusEnum.Failed;
                }
            }

            // 正在支付
            return PaymentStatusEnum.Paying;
        }



        /// <summary>
        /// 更新支付状态
        /// </summary>
        /// <param name="weightPayment"></param> 
        private void UpdatePayStatus(WeightPaymentEntity weightPayment)
        {
            // Matches on Serial_Number rather than Id, so every row sharing the serial number gets
            // the same status and OperateDate.
            Expression<Func<WeightPaymentEntity, bool>> wherebody = x => x.Serial_Number == weightPayment.Serial_Number;

            var fields = new Dictionary<string, object>
            {
                { "PaidStatus", weightPayment.PaidStatus},
                { "OperateDate", DateTime.Now }
            };

            Update(fields, wherebody);
        }

        /// <summary>
        /// 通过id取获取支付信息记录
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>数据</returns>
        public WeightPaymentEntity GetPaymentById(string id)
        {
            WeightPaymentEntity result = null;
            try
            {
                // A blank id, or any exception from Get, returns null; the exception is only
                // logged.
                if (!string.IsNullOrWhiteSpace(id))
                {
                    result = Get(x => x.Id == id);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取支付信息记录错误," + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 通过序列号获取支付信息记录
        /// </summary>
        /// <param name="sn">序列号</param>
        /// <returns>数据</returns>
        public IEnumerable<WeightPaymentEntity> GetPaymentBySn(string sn)
        {
            List<WeightPaymentEntity> result = null;
            try
            {
                // Returns null, not an empty list, for a blank serial number or on error.
                if (!string.IsNullOrWhiteSpace(sn))
                {
                    result = GetList(x => x.Serial_Number == sn);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("通过序列号查询支付记录错误," + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 通过id更新支付状态
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="status">状态</param>
        /// <param name="paymentType">支付方式</param>
        /// <returns></returns>
        public int UpdatePayStatusById(string id, int status,string paymentType)
        {
            var fields = new List<string> { "PaidStatus=@PaidStatus" };
            // PaymentType is only set when given, so a blank value leaves the stored type
            // unchanged. For example, an empty paymentType yields Set PaidStatus=@PaidStatus
            // alone.
            if (!string.IsNullOrWhiteSpace(paymentType))
            {
                fields.Add("PaymentType=@PaymentType");

            }
            string updateFields = string.Join(",", fields);
            string sql = "Update " + TableName + " Set " + updateFields + " Where Id =@Id";

            // The @ names in sql match these property names, and only PaidStatus, PaymentType and
            // Id are used by the statement.
            var data = new WeightPaymentEntity {
                PaidStatus = status,
                PaymentType=paymentType,
                Id = id
            };

            return db.ExecuteBySql(sql, data);
        }

        /// <summary>
        /// 保存重量支付数据
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="price"></param>
        /// <param name="weight"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        private WeightPaymentEntity Save(string serial_number, decimal price, decimal weight, decimal amount)
        {
            // isAlways is true when the out overload built a new record that is not yet stored.
            bool isAlways;
            var currentData = Save(serial_number, price, weight, amount, out isAlways);
            if (isAlways)
            {
                // A new record is inserted whole, and a result of 0 or less from the store is
                // treated as failure.
                var result = Save(currentData, currentData.Id);
                if (result > 0)
                {
                    return currentData;
                }
                throw new Exception("支付请求保存失败");
            }

            // For an existing record, the caller's new price, weight and amount replace the stored
            // ones before the update.
            currentData.PayBusinessPrice = price;
            currentData.Weight = weight;
            currentData.PayBusinessAmount = amount;

            //更新字段
            Expression<Func<WeightPaymentEntity, bool>> wherebody = x => x.Serial_Number == currentData.Serial_Number;

            // PaymentType and Id are left out, so an existing record keeps them across retries.
            var fields = new Dictionary<string, object>
            {
                {"paySerialNumber",currentData.paySerialNumber},
                { "OperateDate", currentData.OperateDate },
                { "PaidStatus", currentData.PaidStatus},
                { "PayBusinessPrice", currentData.PayBusinessPrice },
                { "Weight", currentData.Weight},
                { "PayBusinessAmount", currentData.PayBusinessAmount }
            };

            Update(fields, wherebody);
            return currentData;
        }


        /// <summary>
        /// 获取或新建支付记录,并生成新的支付交易码
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="price"></param>
        /// <param name="weight"></param>
        /// <param name="amount"></param> 
        /// <param name="isAlways">是否为新建的记录</param>
        /// <returns></returns>
        private WeightPaymentEntity Save(string serial_number, decimal price, decimal weight, decimal amount, out bool isAlways)
        {
            // Only reads; the caller decides whether the returned entity is inserted or updated.
            var currentData = Get(x => x.Serial_Number == serial_number);
            if (currentData == null)
            {
                // Id and paySerialNumber are separate GUIDs in N format (32 hex digits, no
                // hyphens), and the new record starts as Local type with PaidStatus 0.
                currentData = new WeightPaymentEntity
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Serial_Number = serial_number,
                    PayBusinessPrice = price,
                    Weight = weight,
                    PayBusinessAmount = amount,
                    PaymentType = "Local",
                    OperateDate = DateTime.Now,
                    PaidStatus = 0,
                    paySerialNumber = Guid.NewGuid().ToString("N"),
                };

                isAlways = true;
            }
            else
            {
                // A serial number already paid successfully cannot be charged again; the exception
                // surfaces as an error result from the public CodePayment.
                if (currentData.PaidStatus == (int)PaymentStatusEnum.Successed)
                {
                    throw new Exception("该序列号已支付成功");
                }
                // OperateDate is refreshed to mark this attempt.
                currentData.OperateDate = DateTime.Now;
                currentData.PaidStatus = 0;
                // A retry gets a new transaction code and PaidStatus 0 unless an earlier attempt
                // already succeeded.
                currentData.paySerialNumber = Guid.NewGuid().ToString("N");

                isAlways = false;
            }
            return currentData;
        }
    }
}
