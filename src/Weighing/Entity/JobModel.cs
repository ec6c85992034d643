namespace Weighing.Entity
{
    /// <summary>
    /// Pairs a job id with the vehicle state. Both are plain strings with no checking here.
    /// </summary>
    public class JobModel
    {
        public JobModel()
        {
        }

        /// <summary>
        /// 作业单标识
        /// </summary>
        public string JobId { get; set; }

        /// <summary>
        /// 车辆状态
        /// </summary>
        public string State { get; set; }
    }
}
