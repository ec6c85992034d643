namespace Weighing.BLL
{
    public enum ActionStatus
    {
        /// <summary>
        /// Indicator and gate are both idle.
        /// </summary>
        Closed,
        /// <summary>
        /// 指示灯开启
        /// </summary>
        Ready,
        /// <summary>
        /// 开闸动作
        /// </summary>
        Doing,
        Selecting
    }
    /// <summary>
    /// 导入导出配置
    /// </summary>
    public interface IConfigIO
    {
        /// <summary>
        /// 导入配置
        /// </summary>
        /// <param name="json"></param>
        /// <returns>-1配置为空,0导入成功,1导入设置失败</returns>
        int Import(string json);
        /// <summary>
        /// 导出配置
        /// </summary>
        /// <returns></returns>
        string Export();
    }
}
