using Quartz;

/// <summary>
/// Quartz job that JobScheduler starts when DordadorEnable is set: reports whether the Dordador
/// platform's address answers (WeighbridgeMonitor.NotifyDordadorStatus), one run at a time.
/// </summary>
public sealed class DordadorJob : IJob
{
    private static readonly object syncRoot = new object();

    public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
    {
        lock (syncRoot)
        {
            WeighbridgeMonitor.Instance().NotifyDordadorStatus();
        }
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
