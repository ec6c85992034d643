namespace Customize.MelsaVia
{
    /// <summary>
    /// Names of the weighing fields that MelsaVia fills through OrderInfo and reads with
    /// IMain.GetFieldText; each constant is the field name itself.
    /// </summary>
    public static class FieldIndex
    {
        public const string memo2 = "memo2";
        public const string memo4 = "memo4";
        public const string memo5 = "memo5";
        public const string memo6 = "memo6";
        public const string memo7 = "memo7";
        public const string memo10 = "memo10";
        public const string driver_name = "driver_name";
        public const string unit_weight = "unit_weight";
        public const string supplier_name = "supplier_name";
        public const string stock_keeper = "stock_keeper";
        public const string wagon_num = "wagon_num";
    }
}
