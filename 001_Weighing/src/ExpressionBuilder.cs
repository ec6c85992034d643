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
