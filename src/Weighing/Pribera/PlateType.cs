namespace Weighing.Pribera
{
    /// <summary>
    /// 车牌类型 of the platform records (UpLoadRalvolinDataModel.VehicleData.plateType:
    /// 1：蓝、2：黄、3：黑、4：白、5：绿、9：其他); UpLoadZhytzcData sends Other.
    /// </summary>
    public enum PlateType
    {
        Other = 9
    }
}
