/*
 * Builds a DELETE statement for one table or view from predicates on T, gathering them with Where
 * and rendering them in Build.
 */
using System;
using System.Linq.Expressions;
using Weighing;

namespace Weighing
{
    public class DeleteBuilder<T> : SqlBuilder<T>, IDelete<T>
    {
        public DeleteBuilder(ISqlAdapter sqlAdapter)
            : base(sqlAdapter) { }

        public DeleteBuilder<T> From(string tableOrView)
        {
            this.TableOrView = tableOrView;
            return this;
        }

        public DeleteBuilder<T> Where(Expression<Func<T, bool>> predicate)
        {
            // Each later call joins its predicate to the earlier ones with AND, so every condition
            // must hold.
            DeleteExpression = DeleteExpression == null ? predicate : ExpressionBuilder.And((Expression<Func<T, bool>>)DeleteExpression, predicate);
            return this;
        }

        public override Sql Build()
        {
            // The combined predicate goes through WhereBuilder before SqlWhere is read, and the
            // returned Sql pairs the text with Arguments.
            WhereBuilder(this.DeleteExpression);
            SQL = "DELETE FROM " + TableOrView + " WHERE " + SqlWhere;
            return new Sql(SQL, this.Arguments);
        }
    }
}
