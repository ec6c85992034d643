namespace Customize.VelbeTra
{
    /// <summary>
    /// Weighing field names as TeltaRio keys the field display, OrderInfo and the car-plan rows by
    /// them; each is the field's own name (the same rows are also read as dt.Rows[0]["order_serial"]).
    /// </summary>
    public static class CommonField
    {
        public const string order_serial = "order_serial";
        public const string order_serial_1 = "order_serial_1";
        public const string pound_type = "pound_type";
        public const string uni_plate = "uni_plate";
        public const string driver = "driver";
        public const string memo1 = "memo1";
        public const string memo4 = "memo4";
        public const string memo10 = "memo10";
        public const string user_defined1 = "user_defined1";
        public const string user_defined9 = "user_defined9";
    }

    /// <summary>
    /// Status texts of the car-plan rows that TeltaRio checks. Their texts are not shown: each is a
    /// hidden string, taken through the part's hidden-string stand-in (an empty string).
    /// </summary>
    public static class CommonStatus
    {
        /// <summary>
        /// 已核验
        /// </summary>
        public static readonly string VALID = az.sf(0);
    }

    /// <summary>
    /// Formats and business types that TeltaRio writes.
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// Date-time to the second, the format the rest of the program writes its times in.
        /// </summary>
        public const string fmt_ss = Weighing.Comm.DateTimeHelper.FullDateTimeFormatString;

        /// <summary>
        /// pound_type of an appointment coming in / going out. Their texts are not shown: hidden
        /// strings, taken through the part's hidden-string stand-in (an empty string).
        /// </summary>
        public static readonly string LoginOrderIn = az.sf(0);
        public static readonly string LoginOrderOut = az.sf(0);
    }

    /// <summary>
    /// Result codes of the security-center OpenAPI (a reply's code is compared with the number).
    /// </summary>
    public enum StatusCode
    {
        Success
    }
}
