using FreeSql;

namespace SydaDor.BLL
{
    /// <summary>
    /// BaseDB
    /// 默认数据库专用
    /// </summary>
    public class BaseDB<T> : DbContext<T> where T : SydaDor.Common.BaseEntity, new()
    {
    }
}
