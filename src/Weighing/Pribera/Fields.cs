namespace Weighing.Pribera
{
    /// <summary>
    /// Column names of the record row the overload uploads read (Pribera/UpLoadHDWzcData), by
    /// table: weight_information's are its columns of the same meaning (id, weighing_time,
    /// car_number, actual_weight, gross_weight); plate_type and itype_code as other SQL of the
    /// uploads names them; the others are not shown: hidden strings.
    /// </summary>
    public static class Fields
    {
        public static class weight_information
        {
            public const string id = "id";
            public const string weight_time = "weighing_time";
            public const string platenum = "car_number";
            public const string plate_type = "plate_type";
            public const string calculate = "actual_weight";
            public static readonly string guishu = global::Weighing.Comm.Extensions.JoinStr();
            public const string weight = "gross_weight";
        }

        public static class site_code
        {
            public const string itype_code = "itype_code";
            public static readonly string idetectrule = global::Weighing.Comm.Extensions.JoinStr();
        }

        public static class weight_axis
        {
            public static readonly string wheel_num = global::Weighing.Comm.Extensions.JoinStr();
        }
    }
}
