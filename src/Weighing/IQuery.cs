using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Weighing.Comm;

namespace Weighing
{
    /// <summary>
    /// 查询构造器接口
    /// </summary>
    public interface IQuery<T>
    {
        /// <summary>
        /// 设置查询列的表达式
        /// </summary>
        /// <param name="selector">表达式</param>
        QueryBuilder<T> Select<TResult>(Expression<Func<T, TResult>> selector);

        /// <summary>
        /// 设置查询列的字符串
        /// </summary>
        /// <param name="fields">字符串</param>
        QueryBuilder<T> Select(string fields);

        /// <summary>
        /// 零时设置 TableOrView
        /// </summary>
        /// <param name="tableOrView">数据表名称</param>
        QueryBuilder<T> From(string tableOrView);

        /// <summary>
        /// 添加查询TOP记录数
        /// </summary>
        /// <param name="num">记录数</param>
        QueryBuilder<T> Top(int num);

        /// <summary>
        /// 设置查询的过滤条件
        /// </summary>
        /// <param name="predicate">表达式</param>
        QueryBuilder<T> Where(Expression<Func<T, bool>> predicate);

        /// <summary>
        /// 返回查询数据的条数
        /// </summary>
        QueryBuilder<T> Count();

        /// <summary>
        /// 返回查询数据是否存在
        /// </summary>
        QueryBuilder<T> Exists();

        /// <summary>
        /// 设置排序字段
        /// </summary>
        /// <param name="field">表达式</param>
        QueryBuilder<T> OrderBy<TProperty>(Expression<Func<T, TProperty>> field);

        /// <summary>
        /// 设置倒序排序字段
        /// </summary>
        /// <param name="field">表达式</param>
        QueryBuilder<T> OrderByDescing<TProperty>(Expression<Func<T, TProperty>> field);

        /// <summary>
        /// 设置排序字段集合
        /// </summary>
        /// <param name="dic">升降序集合</param>
        QueryBuilder<T> OrderBy(Dictionary<OrderEnum, LambdaExpression> dic);

    }
}
