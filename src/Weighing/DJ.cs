namespace Weighing
{
    /// <summary>
    /// The names and notices of the scheduler's jobs (DownloadJob).
    /// </summary>
    public static class DJ
    {
        /// <summary>The file synchronisation job's name.</summary>
        public static readonly string pn_job_integrity = Weighing.Comm.Extensions.JoinStr();

        /// <summary>What a job without settings says when it is opened (the text the 004 DeviceInfoJob shows where the 008 copy reads this).</summary>
        public const string pn_open_job = "暂无配置";
    }
}
