namespace Weighing.Pribera
{
    // The codes UpLoadGdZalbeRoData sends as text: it only ever uses a member's name
    // (enumX.Member.ToString()), so the members carry no numbers of their own.

    /// <summary>货物类型 (default when the record has none)</summary>
    public enum enumPiXing { AxleGroup }

    /// <summary>车辆颜色 / 车牌颜色</summary>
    public enum enumVehicleColor { WHITE, UnKnow }

    /// <summary>车辆类型</summary>
    public enum enumVehicleType { Normal }

    /// <summary>车辆品牌</summary>
    public enum enumVehicleBrand { Other }

    /// <summary>轴型</summary>
    public enum enumAxleType { FXFXFX }
}
