/// <summary>
/// LED screen types, in the order of DeviceLedSettingsForm's type list (its PanelControl compares
/// the list index with these values).
/// </summary>
public enum LedTypeModel
{
    立关 = 0,
    康德_KD8000 = 1,
    恒信926 = 2,
    信控咨询 = 3,
    深圳赛思特 = 4,
    鑫凯世联 = 5,
    恒信WiSE_LC_TC = 6
}

/// <summary>
/// How a 恒信926 frame goes through the camera's serial line: HXSimpleView by the plain
/// passthrough, HXUCDisk by the RS232 passthrough (DeviceLedSettingsForm compares model with them).
/// </summary>
public static class HXControlCode
{
    public const string HXSimpleView = "HXSimpleView";
    public const string HXUCDisk = "HXUCDisk";
}
