namespace SydaDor.BLL
{
    /// <summary>
    /// 系统配置工具类
    /// </summary>
    public class OptionsHelper
    {
        /// <summary>
        /// 创建默认配置
        /// </summary> 
        public OptionsHelper()
        {
        }

        /// <summary>
        /// 获取全局参数配置
        /// </summary>
        public static SysOptions Options => SettingHelper<SysOptions>.Options;

        /// <summary>
        /// 重载配置（条件修改过之前调用）
        /// </summary>
        public static void Refresh()
        {
            // Reloads the cached SysOptions. Instances that captured Options into a static field
            // earlier, such as PayHelper and MqttBuilder, keep the object they already hold.
            SettingHelper<SysOptions>.Refresh();
        }
        /// <summary>
        /// 保存全部配置
        /// </summary>
        public static int SaveAllOptions()
        {
            return SettingHelper<SysOptions>.SaveAllOptions();
        }
        /// <summary>
        /// 保存指定配置
        /// </summary>
        /// <param name="optNames"></param>
        public static void SaveOption(params string[] optNames)
        {
            // Only the named option properties are saved. The names must match SysOptions members,
            // for example "PaymentApiSN".
            SettingHelper<SysOptions>.SaveOption(optNames);
        }
        /// <summary>
        /// 加载指定配置
        /// </summary>
        /// <param name="optName"></param>
        public static object LoadOption(string optName)
        {
            return SettingHelper<SysOptions>.LoadOption(optName);
        }

    }

}
