using System;
using Weighing;

public sealed class TimeLogger : TimedTask
{
    public TimeLogger()
    {
    }

    public override void LogCurrentTime()
    {
        LogHelper.Trace(string.Format(StringResources.Get(1031724693), DateTime.Now));
    }

}
