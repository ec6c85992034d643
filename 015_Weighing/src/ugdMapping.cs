namespace Weighing
{
    /// <summary>
    /// Column names of the record rows that UpLoadGdczData uploads (its own SQL writes the same
    /// table by f_Id), each named as the column it stands for.
    /// </summary>
    public static class ugdMapping
    {
        public const string GoodsName = "GoodsName";
        public const string NetWeight = "NetWeight";
        public const string OutTime = "OutTime";
        public const string OverloadWeight = "OverloadWeight";
        public const string PlateColor = "PlateColor";
        public const string PlateNumber = "PlateNumber";
        public const string TotalWeigh = "TotalWeigh";
        public const string VehicleType = "VehicleType";
        public const string WeighNum = "WeighNum";
        public const string WeighTime = "WeighTime";
        public const string WeighUtil = "WeighUtil";
        public const string f_CheckTime = "f_CheckTime";
        public const string f_Id = "f_Id";
        public const string f_ReallengthStr = "f_ReallengthStr";
        public const string f_VehicleColor = "f_VehicleColor";
        public const string f_VehicleNo = "f_VehicleNo";
        public const string f_WaybillId = "f_WaybillId";
        public const string f_realHeightStr = "f_realHeightStr";
        public const string f_realWidthStr = "f_realWidthStr";
        public const string f_tireNumbers = "f_tireNumbers";
        public const string overloadrate = "overloadrate";
        public const string stdoverrate = "stdoverrate";
    }
}
