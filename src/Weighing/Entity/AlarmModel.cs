namespace Weighing.Entity
{
    /// <summary>
    /// 地磅报警实体类
    /// </summary>
    public class AlarmModel
    {
        /// <summary>
        /// 异常类型
        /// </summary>
        public ExceptionTypeEnum ExceptionType { get; set; }

        /// <summary>
        /// 报警类型
        /// </summary>
        public AlarmTypeEnum AlarmType { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
    }
}
