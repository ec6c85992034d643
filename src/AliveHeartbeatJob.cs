/*
 * A Quartz job that sends an alive call through the upload singleton, but only when the configured
 * upload platform equals a string resource value.
 */
using Quartz;
using Weighing;
using Weighing.Overload;

public sealed class AliveHeartbeatJob : IJob
{
    private readonly SysOptions options = Weighing.OptionsHelper.Options;
    /// <summary>
    /// Static, so overlapping runs of any instance of this job go through the check one at a time.
    /// </summary>
    private static readonly object syncRoot = new object();

    public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
    {
        lock (syncRoot)
        {
            this.SendAliveIfPlatformMatches();
        }
        return System.Threading.Tasks.Task.CompletedTask;
    }

    public void SendAliveIfPlatformMatches()
    {
        if (this.options.CzUploadPlatform == StringResources.gwx(1031777162))
        {
            UpLoadHikVisionzcData.Instance.PostAlive();
        }
    }
}
