namespace Weighing.Common
{
    /// <summary>
    /// Keys of the order values a customization keeps in OrderInfo and copies into the saved
    /// record: the weight_information columns they land in (as eldelix/TalteDor.cs writes them).
    /// </summary>
    public static class WeighingConst
    {
        public const string OrderSerial = "serial_no";
        public const string OrderSettleCompany = "gross_unit";
        public const string OrderClientName = "tare_unit";
        public const string OrderSuppliers = "product_name";
        public const string OrderRemark = "remark";
    }
}
