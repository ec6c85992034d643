namespace Weighing.Entity
{
    /// <summary>
    /// Table and column names of weight_information that the upload classes write into their SQL
    /// or read from a record row (UpLoadGdZalbeRoData, Pribera/UpLoadGdczData): where the table has
    /// the column of that meaning, its name (the ticket number is serial_number, the pass time
    /// weighing_time, the gross weight gross_weight, ...); the others are not shown: hidden strings.
    /// </summary>
    public partial class weight_informationEntity
    {
        public const string TABLE_NAME = "weight_information";
        public const string TICKET_NUMBER = "serial_number";
        public const string IS_UPLOAD = "is_upload";
        public static readonly string IS_UPLOAD_STATE = global::Weighing.Comm.Extensions.JoinStr();
        public const string ZalbeRo_state = "ZalbeRo_state";

        public const string field_id = "id";
        public const string field_passTime = "weighing_time";
        public const string field_lanenumber = "laneNumber";
        public const string field_vehicleNo = "car_number";
        public static readonly string field_licenseColor = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string field_axles = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string field_limitWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string field_vehicleWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string field_overload = global::Weighing.Comm.Extensions.JoinStr();
        public const string field_superefactWeight = "gross_weight";
        public static readonly string field_maxGrossWeight = global::Weighing.Comm.Extensions.JoinStr();
        public const string field_vehicleLength = "car_length";
        public const string field_vehicleWidth = "car_width";
        public const string field_vehicleHeight = "car_height";
        public static readonly string field_vehicleColor = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string field_vehicleType = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string field_axleInfo = global::Weighing.Comm.Extensions.JoinStr();
        public const string field_weightUnit = "unit1";
        public const string field_vehicleGoodsType = "variety";
    }
}
