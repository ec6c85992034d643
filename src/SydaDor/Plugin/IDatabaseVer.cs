namespace SydaDor.Plugin
{
    /// <summary>
    /// 数据库版本
    /// </summary>
    public interface IDatabaseVer
    {
        /// <summary>
        /// Called from the form base constructors to prepare the tables a plugin needs.
        /// </summary>
        void InitTable();
    }
}
