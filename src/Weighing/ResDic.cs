namespace Weighing
{
    /// <summary>
    /// A hidden-string table of the code (PaymentReportPrinter, SystemSettingsTransfer,
    /// RechargeHistoryForm). Its strings are not decoded here: mg returns an empty string.
    /// </summary>
    public static class ResDic
    {
        public static string mg(string key)
        {
            return string.Empty;
        }
    }
}
