using System;
using System.Linq.Expressions;

namespace Weighing
{
    /// <summary>
    /// 删除构造器
    /// </summary>
    public interface IDelete<T>
    {
        /// <summary>
        /// 设置删除的过滤条件
        /// </summary>
        /// <param name="whereExp">表达式</param>
        DeleteBuilder<T> Where(Expression<Func<T, bool>> whereExp);

        /// <summary>
        /// 零时设置 TableOrView
        /// </summary>
        /// <param name="tableOrView">数据表名称</param>
        DeleteBuilder<T> From(string tableOrView);


    }
}
