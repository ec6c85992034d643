namespace Weighing.Entity
{
    /// <summary>
    /// 车牌信息 of a Hikvision video barrier-gate detection (VideoBarrierGateDetection.PlateInfo).
    /// Nothing reads its fields yet, so it declares none.
    /// </summary>
    public class HikPlateInfo
    {
    }
}
