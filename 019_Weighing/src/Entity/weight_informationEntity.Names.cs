namespace Weighing.Entity
{
    /// <summary>
    /// Table and column names of weight_information that the upload classes write into their SQL
    /// or read from a record row (UpLoadGdZalbeRoData, Pribera/UpLoadGdczData): where the table has
    /// the column of that meaning, its name (the ticket number is serial_number, the pass time
    /// weighing_time, the gross weight gross_weight, ...); the others are named as the columns they
    /// stand for.
    /// </summary>
    public partial class weight_informationEntity
    {
        public const string TABLE_NAME = "weight_information";
        public const string TICKET_NUMBER = "serial_number";
        public const string IS_UPLOAD = "is_upload";
        public const string IS_UPLOAD_STATE = "is_upload_state";
        public const string ZalbeRo_state = "ZalbeRo_state";

        public const string field_id = "id";
        public const string field_passTime = "weighing_time";
        public const string field_lanenumber = "laneNumber";
        public const string field_vehicleNo = "car_number";
        public const string field_licenseColor = "licenseColor";
        public const string field_axles = "axles";
        public const string field_limitWeight = "limitWeight";
        public const string field_vehicleWeight = "vehicleWeight";
        public const string field_overload = "overload";
        public const string field_superefactWeight = "gross_weight";
        public const string field_maxGrossWeight = "maxGrossWeight";
        public const string field_vehicleLength = "car_length";
        public const string field_vehicleWidth = "car_width";
        public const string field_vehicleHeight = "car_height";
        public const string field_vehicleColor = "vehicleColor";
        public const string field_vehicleType = "vehicleType";
        public const string field_axleInfo = "axleInfo";
        public const string field_weightUnit = "unit1";
        public const string field_vehicleGoodsType = "variety";
    }
}
