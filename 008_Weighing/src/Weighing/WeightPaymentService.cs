using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using SydaDor.Common;

namespace Weighing
{
    /// <summary>
    /// The payment platform of the kiosk's platform payment mode (SysOptions.PlatformPaymentMode): the
    /// order number a payment is made under, and the payment's state as the platform reports it
    /// (OrderStatus 3 paid, 4 failed, as the payment pages read it).
    /// </summary>
    public sealed class WeightPaymentService
    {
        /// <summary>The platform's payment query address (the order number is passed as paySerialNumber).</summary>
        private static readonly string QueryUrl = Weighing.Comm.Extensions.JoinStr();

        public static WeightPaymentService Instance { get; } = new WeightPaymentService();

        private WeightPaymentService() { }

        /// <summary>
        /// The order number of a payment: the CRC-16 (CCITT-FALSE, as Weighing.BLL.CRC16) of the plate,
        /// station id, serial number, weight and amount, as 4 hex digits.
        /// </summary>
        public string GetCRC(string stationNo, string stationId, string serialNumber, decimal weight, decimal amount)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(string.Concat(stationNo, stationId, serialNumber, weight.ToString(), amount.ToString()));
            return Weighing.BLL.CRC16.Crc16_ccitt_false(bytes).ToString("X4");
        }

        /// <summary>The payment's state on the platform; null when the platform does not answer.</summary>
        public PaymentQueryResult QueryPayment(string paySerialNumber)
        {
            try
            {
                string json = Weighing.Comm.HttpHelper.HttpGet(QueryUrl, new Dictionary<string, object> { { "paySerialNumber", paySerialNumber } });
                return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<PaymentQueryResult>(json);
            }
            catch (Exception ex)
            {
                LogHelper.Error("查询支付状态失败：" + paySerialNumber, ex);
                return null;
            }
        }
    }

    /// <summary>The payment platform's answer to a payment query.</summary>
    public class PaymentQueryResult
    {
        public int OrderStatus { get; set; }
    }
}
