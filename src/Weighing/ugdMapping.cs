namespace Weighing
{
    /// <summary>
    /// Column names of the record rows that UpLoadGdczData uploads: f_Id, which its own SQL writes
    /// the same table by; the others are not shown: hidden strings.
    /// </summary>
    public static class ugdMapping
    {
        public static readonly string GoodsName = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string NetWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string OutTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string OverloadWeight = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string PlateColor = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string PlateNumber = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string TotalWeigh = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string VehicleType = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string WeighNum = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string WeighTime = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string WeighUtil = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string f_CheckTime = global::Weighing.Comm.Extensions.JoinStr();
        public const string f_Id = "f_Id";
        public static readonly string f_ReallengthStr = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string f_VehicleColor = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string f_VehicleNo = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string f_WaybillId = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string f_realHeightStr = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string f_realWidthStr = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string f_tireNumbers = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string overloadrate = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string stdoverrate = global::Weighing.Comm.Extensions.JoinStr();
    }
}
