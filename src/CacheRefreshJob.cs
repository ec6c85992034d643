/*
 * Quartz job that runs Maintenance.Backup inside a static lock, so overlapping runs in one process
 * execute one at a time, then completes synchronously.
 */
using Quartz;
using Weighing;

[Aop]
public sealed class CacheRefreshJob : IJob
{
    private static readonly object Do_here = new object();

    public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
    {
        lock (Do_here)
        {
            Maintenance.Backup();
        }
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
