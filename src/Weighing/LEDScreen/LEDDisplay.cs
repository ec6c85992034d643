namespace Weighing.LEDScreen
{
    using System.Data;
    /// <summary>
    /// LED屏幕显示
    /// </summary>
    public abstract class LEDDisplay
    {
        /// <summary>
        /// 向LED屏发送字符串
        /// </summary>
        /// <param name="ds">LED排版信息</param>
        /// <param name="dt_data">称重数据</param>
        /// <returns></returns>
        public abstract bool Display(DataSet ds, DataTable dt_data);
    }
}
