using FreeSql.DataAnnotations;

namespace Weighing {
    /// <summary>
    /// Values follow declaration order starting at 0, so StandardMode is the default.
    /// </summary>
    public enum WeighingModeEnum {
        StandardMode,
        AppointmentMode,
        FaceMode,
        // Modes of other versions' kiosk pages, appended after the last member.
        AutoFace,
        AutoNoFace,
        磅上称重,
        驾驶室称重,
        只出皮重,
        只出毛重,
        自动识别,
        Carded,
        Manual,
        Scanner,
        UnAttendedStation,
    }
}
