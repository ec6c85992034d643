/// <summary>
/// Base of a task that logs the time it runs at (TimeLogger logs DateTime.Now).
/// </summary>
public abstract class TimedTask
{
    public abstract void LogCurrentTime();
}
