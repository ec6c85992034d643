/*
 * Maps a ConfigIO.ConfigTypes value to the Instance of the business-logic class that handles that
 * kind of configuration, and returns it through the IConfigIO interface.
 */
using Weighing;
using Weighing.BLL;

/// <summary>
///允许你从一些预定义的“配置类别”内构造实例结构 和 存取其 数据。
/// </summary>
public sealed class ConfigIOFactory
{
    #region 构造方法
    /// <summary>
    /// Does nothing; GetConfigIO is static and needs no instance.
    /// </summary>
    public ConfigIOFactory()
    { }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="type">配置类别</param>
    /// <returns>返回一个配置的结构实例</returns>
    public static IConfigIO GetConfigIO(ConfigIO.ConfigTypes type)
    {
        // Stays null for any type not listed in the switch, so callers must check the result
        // before using it.
        IConfigIO iConfigIO = null;
        //初始化一个接口

        switch (type)
        {
            //控制流程
            case ConfigIO.ConfigTypes.ControlProcess:
                iConfigIO = ControlProcessBLL.Instance;
                break;
            //字段定义
            case ConfigIO.ConfigTypes.FieldDefinition:
                iConfigIO = FieldDefinitionBLL.Instance;
                break;
            //LED_Program
            case ConfigIO.ConfigTypes.LED_Program:
                iConfigIO = Device_LedBLL.Instance;
                break;
            case ConfigIO.ConfigTypes.ShowFieldsView:
                iConfigIO = ShowFieldsViewBLL.Instance;
                break;
            case ConfigIO.ConfigTypes.SystemSettings:
                iConfigIO = SystemSettingsBLL.Instance;
                break;
        }
        return iConfigIO;
    }
    //其他自定义配置切换类可以加在下面
    #endregion
}
