namespace Weighing.BLL
{
    /// <summary>
    /// The configuration kinds that ConfigIOFactory.GetConfigIO hands an IConfigIO for.
    /// </summary>
    public static class ConfigIO
    {
        public enum ConfigTypes
        {
            /// <summary>
            /// 控制流程
            /// </summary>
            ControlProcess,
            /// <summary>
            /// 字段定义
            /// </summary>
            FieldDefinition,
            LED_Program,
            ShowFieldsView,
            SystemSettings
        }
    }
}
