/*
 * Collects the parts of a SELECT through chained calls and turns them into SQL text with arguments
 * in Build. Each chain method only stores an expression or string in members inherited from
 * SqlBuilder and returns the same instance. Build then renders the select list, the filter through
 * the inherited WhereBuilder, and the ordering, and joins them after a fixed where 1=1. Build
 * leaves SqlSelect, SqlOrderBy and SQL set on the instance, so a later Build starts from the
 * select list chosen the first time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Weighing.Comm;

namespace Weighing
{
    public class QueryBuilder<T> : SqlBuilder<T>, IQuery<T>
    {

        public QueryBuilder(ISqlAdapter sqlAdapter) : base(sqlAdapter)
        {
        }
        public QueryBuilder<T> Select<TResult>(Expression<Func<T, TResult>> selector)
        {
            this.SelectExpression = selector;
            return this;
        }
        public QueryBuilder<T> Select(string fields)
        {
            this.SqlSelect = fields;
            return this;
        }
        public QueryBuilder<T> From(string tableOrView)
        {
            this.TableOrView = tableOrView;
            return this;
        }
        public QueryBuilder<T> IfNotExists(Expression<Func<T, bool>> predicate)
        {
            // Repeated calls join the new predicate to the stored one with And.
            this.IfNotExistsExpression = this.IfNotExistsExpression == null ? predicate : this.IfNotExistsExpression.And(predicate);
            return this;
        }
        public QueryBuilder<T> Where(Expression<Func<T, bool>> predicate)
        {
            // Where and And behave identically: the first call stores the predicate, later ones
            // are joined with And.
            this.WhereExpression = this.WhereExpression == null ? predicate : this.WhereExpression.And(predicate);
            return this;
        }
        public QueryBuilder<T> Exist(Expression<Func<T, bool>> predicate)
        {
            this.ExistExpression = this.ExistExpression == null ? predicate : this.ExistExpression.And(predicate);
            return this;
        }
        public QueryBuilder<T> And(Expression<Func<T, bool>> predicate)
        {
            this.WhereExpression = this.WhereExpression == null ? predicate : this.WhereExpression.And(predicate);
            return this;
        }
        public QueryBuilder<T> Or(Expression<Func<T, bool>> predicate)
        {
            // Joins the new predicate with everything accumulated so far, not just with the last
            // predicate added.
            this.WhereExpression = this.WhereExpression == null ? predicate : this.WhereExpression.Or(predicate);
            return this;
        }
        public QueryBuilder<T> OrderBy<TProperty>(Expression<Func<T, TProperty>> field)
        {
            if (field != null)
            {
                // Keys are OrderEnum values, so the collection holds at most one ascending and one
                // descending field.
                this.OrderExpression.Add(OrderEnum.Asc, field);
            }
            return this;
        }
        public QueryBuilder<T> OrderByDescing<TProperty>(Expression<Func<T, TProperty>> field)
        {
            if (field != null)
            {
                this.OrderExpression.Add(OrderEnum.Desc, field);
            }
            return this;
        }
        public QueryBuilder<T> OrderBy(Dictionary<OrderEnum, LambdaExpression> dic)
        {
            // An empty dictionary is ignored and the current ordering stays; a non-empty one
            // replaces it and is kept by reference.
            if (dic.Count > 0)
            {
                this.OrderExpression = dic;
            }
            return this;
        }
        public QueryBuilder<T> Top(int num)
        {
            // Only takes effect in Build when the page size is zero.
            this.TopNum = num;
            return this;
        }
        public QueryBuilder<T> Count()
        {
            // Returns the builder without recording anything.
            return this;
        }
        public QueryBuilder<T> Exists()
        {
            return this;
        }
        public QueryBuilder<T> Page(int pageIndex, int pageSize)
        {
            // Both values are stored on the inherited pagination object and only read back through
            // GetPage here.
            this.pagination.page = pageIndex;
            this.pagination.rows = pageSize;
            return this;
        }
        public Pagination GetPage()
        {
            return this.pagination;
        }
        protected void OrderByBuilder(Dictionary<OrderEnum, LambdaExpression> dic)
        {
            if (dic?.Count > 0)
            {
                // Every body is cast to MemberExpression, so each entry must be a plain member
                // access; x => x.Weight with Asc gives Weight asc, with the name unescaped.
                var list = dic.Select(b => ((MemberExpression)b.Value.Body).Member.Name + (b.Key == OrderEnum.Asc ? " asc" : " desc")).ToList();
                if (list?.Count > 0)
                {
                    // Two entries produce for example order by Weight asc,Id desc, with a leading
                    // space.
                    this.SqlOrderBy = $" order by {String.Join(",", list)}";
                }
            }
        }
        protected void CountBuilder()
        {
            this.SqlSelect = " count(1) ";
        }

        protected void SelectBuilder(LambdaExpression selector)
        {
            // A field list given through Select(string) takes precedence, since the expression
            // selector is read only while SqlSelect is empty.
            if (this.SqlSelect.IsEmpty())
            {
                string data = string.Empty;
                if (selector == null)
                {
                    // Without a selector, every column in the poco metadata is listed and escaped
                    // by the adapter.
                    var array = this.poco.Columns.Values.ToArray();
                    data = string.Join(",", array.Select(b => this._sqlAdapter.EscapeSqlIdentifier(b.ColumnName)));
                }
                else
                {
                    var nodeType = selector.Body.NodeType;
                    if (nodeType == ExpressionType.MemberAccess)
                    {
                        // Member names taken from the selector are not escaped; a member-init such
                        // as new T { A = x.A, B = x.B } yields A,B, and any other body shape
                        // leaves the list empty.
                        data = ((MemberExpression)selector.Body).Member.Name;
                    }
                    else if (nodeType == ExpressionType.MemberInit)
                    {
                        MemberInitExpression body = (MemberInitExpression)selector.Body;
                        data = string.Join(",", body.Bindings.Select(b => b.Member.Name));
                    }
                }
                this.SqlSelect = data;
            }
        }
        public override Sql Build()
        {
            this.SelectBuilder(this.SelectExpression);
            this.WhereBuilder(this.WhereExpression);
            this.OrderByBuilder(this.OrderExpression);
            // where 1=1 lets the filter always be appended with and; with no filter only that
            // constant condition remains.
            string query = $" select {this.SqlSelect} from {this.TableOrView} where 1=1 {(this.SqlWhere.IsEmpty() ? "" : "and " + this.SqlWhere)} {this.SqlOrderBy}";
            // A page size of zero and a positive TopNum make the adapter's Top rewrite the
            // finished query.
            if (this.pagination.rows == 0 && this.TopNum > 0)
            {//指定取前n条
                query = this._sqlAdapter.Top(this.TopNum, query);
            }
            this.SQL = query;
            // The returned Sql pairs the final text with the builder's current Arguments.
            return new Sql(this.SQL, this.Arguments);
        }
    }
}
