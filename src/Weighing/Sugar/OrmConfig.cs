namespace Weighing.Sugar
{
    /// <summary>
    /// SqlSugar 封装的配置: the NLog logger that SugarHelper writes its errors to.
    /// </summary>
    public static class OrmConfig
    {
        public const string Logger = "OrmLogger";
    }
}
