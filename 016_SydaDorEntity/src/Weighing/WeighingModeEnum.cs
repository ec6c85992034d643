using FreeSql.DataAnnotations;

namespace Weighing {
    /// <summary>
    /// Values follow declaration order starting at 0, so StandardMode is the default.
    /// </summary>
    public enum WeighingModeEnum {
        StandardMode,
        AppointmentMode,
        FaceMode,
    }
}
