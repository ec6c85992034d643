namespace Weighing.Entity
{
    /// <summary>
    /// App功能按钮在线表实体类
    /// </summary>
    public class FunctionButtonModel: FunctionButtonEntity
    {
        #region 扩展操作
        /// <summary>
        /// 体验反馈
        /// </summary>
        public string hasVal { get; set; }
        #endregion
    }
}
