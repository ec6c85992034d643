/*
 * Builds an UPDATE statement for T from a SET given either as a member-init lambda or as a
 * column-to-value dictionary, plus optional WHERE lambdas. Set, Where and From only store their
 * inputs. Build turns them into SQL text and an argument array and returns both as a Sql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Weighing;

namespace Weighing
{
    /// <summary>
    /// 更新语句构造器
    /// </summary>
    public class UpdateBuilder<T>  : SqlBuilder<T>, IUpdate<T>
    {
        /// <summary>
        /// 字段描述
        /// </summary>
        protected Dictionary<string, object> FieldDict = new Dictionary<string, object>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sqlAdapter">适配器日志</param>
        public UpdateBuilder(ISqlAdapter sqlAdapter) : base(sqlAdapter)
        { }

        /// <summary>
        /// 设置更新的列
        /// </summary>
        /// <param name="setExp">表达式</param>
        public UpdateBuilder<T> Set(Expression<Func<T, T>> setExp)
        {
            SetExpression = setExp;
            return this;
        }

        /// <summary>
        /// 构造SET部分
        /// </summary>
        /// <param name="setExp">表达式</param>
        protected void SetBuilder(LambdaExpression setExp)
        {
            // 初始化变量
            Init();

            // The Set lambda must have a member-init body such as x => new T { Qty = 1 }; any
            // other body shape throws InvalidCastException at this cast.
            var mExp = (MemberInitExpression)setExp.Body;
            Visit(mExp);

            Arguments = _args.ToArray();
            SqlSet = _parts.Count > 0 ? _parts.Pop() : null;
        }

        /// <summary>
        /// 设置更新的字段
        /// </summary>
        /// <param name="fields">需要修改的字段</param>
        public UpdateBuilder<T> Set(Dictionary<string, object> fields)
        {
            // Keeps the given dictionary itself, so changes made to it before Build are used.
            FieldDict = fields;
            return this;
        }

        /// <summary>
        /// 零时设置 TableOrView
        /// </summary>
        /// <param name="tableName">数据表名称</param>
        public UpdateBuilder<T> From(string tableName)
        {
            TableOrView = tableName;
            return this;
        }

        /// <summary>
        /// 构造SET部分
        /// </summary>
        /// <param name="fields">字典集合，不能为空</param>
        protected void SetBuilder(Dictionary<string, object> fields)
        {
            // 初始化变量
            Init();

            //构造SET部分
            string prefix = this._sqlAdapter.GetParameterPrefix();
            foreach (var kv in fields)
            {
                _args.Add(kv.Value);
                // Each value's parameter name is the prefix plus its index in _args, so with
                // prefix @ the fields Name then Qty give [Name]=@0 and [Qty]=@1.
                _parts.Push($"[{kv.Key}]={prefix}{(_args.Count - 1)}");
            }


            Arguments = _args.ToArray();
            // Joining a Stack lists the most recent push first, so the text reads
            // [Qty]=@1,[Name]=@0; the indices still match Arguments.
            SqlSet = string.Join(",", _parts);
        }

        /// <summary>
        /// 设置查询的子句
        /// </summary>
        /// <param name="whereExp">表达式</param>
        public UpdateBuilder<T> Where(Expression<Func<T, bool>> whereExp)
        {
            // Repeated Where calls are combined with And, so every condition must hold.
            WhereExpression = WhereExpression == null ? whereExp : ((Expression<Func<T, bool>>)WhereExpression).And<T>(whereExp);
            return this;
        }


        /// <summary>
        /// 生成SQL语句
        /// </summary>
        /// <returns>返回当前的Sql对象</returns>
        public override Sql Build()
        {
            // 根据字典构造语句
            if (FieldDict.Count > 0)
            {
                // With both a dictionary and a Set expression, the expression's SetBuilder runs
                // last, and its SqlSet and Arguments are the ones used.
                SetBuilder(FieldDict);
            }

            //根据表达式构造语句
            if (SetExpression != null)
            {
                SetBuilder(SetExpression);
            }

            WhereBuilder(WhereExpression);

            // With no WHERE condition the statement has no WHERE clause and applies to every row
            // of TableOrView.
            SQL = "UPDATE " + TableOrView + " SET " + SqlSet + (SqlWhere.IsEmpty() ? "" : " WHERE " + SqlWhere);
            LogHelper.Debug("Builder update=>{0}; 参数=>{1}", SQL, string.Join(",", Arguments));
            return new Sql(SQL, Arguments);
        }


    }
}
