namespace Weighing
{
    /// <summary>
    /// 集合一起同时读取信息
    /// </summary>
    public enum SerialNumArgs
    {
        PoundTypeCode = 0
    }
}
