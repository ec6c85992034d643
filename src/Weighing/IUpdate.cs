using System;
using System.Linq.Expressions;

namespace Weighing
{
    /// <summary>
    /// 更新构造器
    /// </summary>
    public interface IUpdate<T>
    {
        /// <summary>
        /// 设置更新的列
        /// </summary>
        /// <param name="setExp">表达式</param>
        UpdateBuilder<T> Set(Expression<Func<T, T>> setExp);

        /// <summary>
        /// 设置更新的过滤条件
        /// </summary>
        /// <param name="whereExp">表达式</param>
        UpdateBuilder<T> Where(Expression<Func<T, bool>> whereExp);
    }
}
