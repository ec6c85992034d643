/// <summary>
/// The state that the blacklist indicator of the weighing screen shows: whether the plate was found.
/// </summary>
public enum TitleFlicker
{
    Success,
    Fail
}
