using System;
using System.Linq;
using System.Linq.Expressions;

namespace Weighing
{
    public static class ExpressionBuilder
    {
        /// <summary>
        /// Returns q =&gt; true, a neutral starting point for chaining And conditions.
        /// </summary>
        public static Expression<Func<T, bool>> Init<T>()
        {
            ParameterExpression arg = Expression.Parameter(typeof(T), "q");
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(true, typeof(bool)), arg);
        }

        /// <summary>
        /// Joins two predicates with AND (AndAlso) on the first one's parameter.
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            return first.Compose(second, Expression.AndAlso);
        }

        /// <summary>
        /// Joins two predicates with OR (OrElse) on the first one's parameter.
        /// </summary>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> first, Expression<Func<T, bool>> second)
        {
            return first.Compose(second, Expression.OrElse);
        }

        /// <summary>
        /// The builders keep their predicates as LambdaExpression; these take one as it is.
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this LambdaExpression first, Expression<Func<T, bool>> second)
        {
            return ((Expression<Func<T, bool>>)first).And(second);
        }

        public static Expression<Func<T, bool>> Or<T>(this LambdaExpression first, Expression<Func<T, bool>> second)
        {
            return ((Expression<Func<T, bool>>)first).Or(second);
        }

        static Expression<T> Compose<T>(this Expression<T> first, Expression<T> second,
            Func<Expression, Expression, Expression> merge)
        {
            // Parameters are paired by position, so second must have at least as many parameters
            // as first. Its body is rebound to first's parameters.
            var map = first.Parameters.Select((f, i) => new { f, s = second.Parameters[i] })
                .ToDictionary(p => p.s, p => p.f);
            var secondBody = ParameterRebinder.ReplaceParameters(map, second.Body);
            return Expression.Lambda<T>(merge(first.Body, secondBody), first.Parameters);
        }
    }
}
