/// <summary>
/// Base of a task that logs the time it runs at (TimeLogger in a.cs logs DateTime.Now).
/// </summary>
public abstract class TimedTask
{
    public abstract void LogCurrentTime();
}
