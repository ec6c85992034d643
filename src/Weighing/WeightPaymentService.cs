using System.Text;

namespace Weighing
{
    /// <summary>
    /// The payment platform of the kiosk's platform payment mode (SysOptions.PlatformPaymentMode): the
    /// order number a payment is made under, and the payment's state as the platform reports it
    /// (OrderStatus 3 paid, 4 failed, as the payment pages read it).
    /// </summary>
    public sealed class WeightPaymentService
    {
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

        /// <summary>
        /// The payment's state on the platform. Stand-in: the payment platform is not here, so it
        /// never answers (null) and no payment counts as paid.
        /// </summary>
        public PaymentQueryResult QueryPayment(string paySerialNumber)
        {
            return null;
        }
    }

    /// <summary>The payment platform's answer to a payment query.</summary>
    public class PaymentQueryResult
    {
        public int OrderStatus { get; set; }
    }
}
