/*
 * Quartz job that has the device status reporter publish device statuses inside a process-wide
 * lock, so overlapping runs never publish concurrently.
 */
using Quartz;
using Weighing;

[AopAttribute]
public sealed class LockedJob : IJob
{
    private static readonly object syncRoot = new object();

    public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
    {
        lock (syncRoot)
        {
            DeviceStatusReporter.GetInstance().PublishDeviceStatuses();
        }
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
