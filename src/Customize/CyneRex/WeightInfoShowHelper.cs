namespace Customize.CyneRex
{
    /// <summary>
    /// Column names of the weighing grid as DQCyneRex looks them up (WeightInfoShowHelper.I.cn*).
    /// Their texts are not shown: each is a hidden string, taken through the part's hidden-string
    /// stand-in (an empty string).
    /// </summary>
    public class WeightInfoShowHelper
    {
        public static readonly WeightInfoShowHelper I = new WeightInfoShowHelper();

        private WeightInfoShowHelper()
        {
        }

        /// <summary>
        /// 磅单号列
        /// </summary>
        public string cnSerialNumber { get; } = az.sf(0);

        /// <summary>
        /// 确认状态列
        /// </summary>
        public string cnConfirmStatus { get; } = az.sf(0);
    }

    /// <summary>
    /// Status texts and formats that DQCyneRex reads (GlobalStatus.*). Their texts are not shown:
    /// each is a hidden string, taken through the part's hidden-string stand-in (an empty string).
    /// </summary>
    public static class GlobalStatus
    {
        /// <summary>
        /// 已确认 (the language key of the confirmed status)
        /// </summary>
        public static readonly string DEFAULT_CONFIRMED = az.sf(0);

        /// <summary>
        /// The date-time format that serial numbers begin with.
        /// </summary>
        public static readonly string FormatDateTimeR = az.sf(0);
    }
}
