namespace SydaDor.Common
{
    /// <summary>
    /// 数据库类型 (DatabaseHelper reads it by name from the INI, ignoring case; DbContext picks the engine by it)
    /// </summary>
    public enum DatabaseType
    {
        Local,
        SQLite,
        SqlServer,
        MySqlConnector,
        Oracle
    }

    /// <summary>
    /// 发卡机移动卡/复位动作 (ReaderHelper.Move and ResetMove turn it into a command byte)
    /// </summary>
    public enum MoveEnum
    {
        Out,
        Recycle,
        RFCard,
        ICCard,
        Check,
        RecyleOut,
        RecyleDRESET
    }

    /// <summary>
    /// 读卡位状态
    /// </summary>
    public enum CardReaderEnum
    {
        None,
        NoCard,
        ExistCard
    }

    /// <summary>
    /// 卡箱状态
    /// </summary>
    public enum CardBoxEnum
    {
        Normal,
        Low,
        NoCard
    }

    /// <summary>
    /// 返回类型 (ResultModel.Type)
    /// </summary>
    public enum ResultType
    {
        Success,
        Error
    }
}
