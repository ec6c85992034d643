namespace Weighing.Entity
{
    /// <summary>
    /// 配置保存类-公用的返回类型
    /// </summary>
    public class ActionResult : ActionResult<object>
    {
        /// <summary>
        /// Pins Data to null so a bare result carries only Code and Msg.
        /// </summary>
        public ActionResult()
        {
            Data = null;
        }
    }

    /// <summary>
    /// 配置保存类-公用的返回类型
    /// </summary>
    public class ActionResult<T>
    {
        /// <summary>
        /// 返回结果码
        /// </summary>
        public ResultCode Code { get; set; }

        /// <summary>
        /// 返回消息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 对象实体 【相应json格式】
        /// </summary>
        public T Data { get; set; }
    }
}
