public sealed class DataSyncJob : Quartz.IJob {
    public DataSyncJob() {
    }
    private static readonly object syncRoot = new object();
    /// <summary>
    /// The lock keeps overlapping runs of this job from analysing weights at the same time.
    /// </summary>
    public System.Threading.Tasks.Task Execute(Quartz.IJobExecutionContext context) {
        lock (syncRoot) {
            WeighbridgeMonitor.Instance().AnalyzeWeights();
        }
        return System.Threading.Tasks.Task.CompletedTask;
    }
}
