/// <summary>
/// Which pages SettingsForm shows: 三表合一 hides the LED page, 派单打印 the speech page, 广播 shows
/// both (the values its comment gives).
/// </summary>
public enum PageMode
{
    三表合一 = 0,
    派单打印 = 1,
    广播 = 2
}
