// Stand-in for FreeSql (FreeSql.Internal): turns the simple lambdas that the callers write (members, ==, !=, <, >,
// &&, ||, !, + -, string Contains/StartsWith/EndsWith, constants and captured values) into SQL; values become parameters.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace FreeSql.Internal
{
    internal class ExpressionSql
    {
        private readonly FreeSqlOrm _orm;
        private readonly TableInfo _table;
        private readonly string _alias;
        internal readonly Dictionary<string, object> Parameters;

        internal ExpressionSql(FreeSqlOrm orm, TableInfo table, string alias, Dictionary<string, object> parameters)
        {
            _orm = orm;
            _table = table;
            _alias = alias;
            Parameters = parameters;
        }

        internal string Param(object value)
        {
            string name = "p_" + Parameters.Count;
            Parameters[name] = value;
            return "@" + name;
        }

        internal string Condition(LambdaExpression lambda) { return Cond(lambda.Body); }

        internal string Value(Expression e) { return Expr(e); }

        /// <summary>The column that a member lambda names, e.g. x => x.Name.</summary>
        internal ColumnInfo Column(Expression e)
        {
            e = Strip(e is LambdaExpression l ? l.Body : e);
            if (e is MemberExpression m && Strip(m.Expression) is ParameterExpression)
            {
                var col = _table.Find(m.Member.Name);
                if (col != null) return col;
            }
            throw new NotSupportedException("FreeSql stand-in: not a column: " + e);
        }

        internal string ColumnSql(ColumnInfo c) { return (_alias == null ? "" : _alias + ".") + _orm.Quote(c.Name); }

        private static Expression Strip(Expression e)
        {
            while (e != null && (e.NodeType == ExpressionType.Convert || e.NodeType == ExpressionType.ConvertChecked || e.NodeType == ExpressionType.Quote))
                e = ((UnaryExpression)e).Operand;
            return e;
        }

        private string Cond(Expression e)
        {
            var s = Strip(e);
            if (s.Type == typeof(bool) && s is MemberExpression && DependsOnParameter(s)) return Expr(s) + " = " + Param(true);
            return Expr(e);
        }

        private string Expr(Expression e)
        {
            if (!DependsOnParameter(e)) return Param(Evaluate(e));
            e = Strip(e);
            switch (e.NodeType)
            {
                case ExpressionType.AndAlso: return Binary((BinaryExpression)e, " AND ", true);
                case ExpressionType.OrElse: return Binary((BinaryExpression)e, " OR ", true);
                case ExpressionType.Not: return "NOT (" + Cond(((UnaryExpression)e).Operand) + ")";
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                    {
                        var b = (BinaryExpression)e;
                        bool eq = e.NodeType == ExpressionType.Equal;
                        if (IsNull(b.Right)) return Expr(b.Left) + (eq ? " IS NULL" : " IS NOT NULL");
                        if (IsNull(b.Left)) return Expr(b.Right) + (eq ? " IS NULL" : " IS NOT NULL");
                        return Binary(b, eq ? " = " : " <> ", false);
                    }
                case ExpressionType.LessThan: return Binary((BinaryExpression)e, " < ", false);
                case ExpressionType.LessThanOrEqual: return Binary((BinaryExpression)e, " <= ", false);
                case ExpressionType.GreaterThan: return Binary((BinaryExpression)e, " > ", false);
                case ExpressionType.GreaterThanOrEqual: return Binary((BinaryExpression)e, " >= ", false);
                case ExpressionType.Add:
                    {
                        var b = (BinaryExpression)e;
                        if (b.Type != typeof(string)) return Binary(b, " + ", false);
                        if (_orm.Type == DataType.MySql) return "concat(" + Expr(b.Left) + ", " + Expr(b.Right) + ")";
                        return Binary(b, _orm.Type == DataType.Sqlite ? " || " : " + ", false);
                    }
                case ExpressionType.Subtract: return Binary((BinaryExpression)e, " - ", false);
                case ExpressionType.Multiply: return Binary((BinaryExpression)e, " * ", false);
                case ExpressionType.Divide: return Binary((BinaryExpression)e, " / ", false);
                case ExpressionType.MemberAccess:
                    {
                        var m = (MemberExpression)e;
                        if (Strip(m.Expression) is ParameterExpression) return ColumnSql(Column(m));
                        if (m.Member.Name == "Length" && m.Expression.Type == typeof(string))
                            return (_orm.Type == DataType.SqlServer ? "len(" : "length(") + Expr(m.Expression) + ")";
                        break;
                    }
                case ExpressionType.Call:
                    {
                        var c = (MethodCallExpression)e;
                        if (c.Method.DeclaringType == typeof(string) && c.Object != null && c.Arguments.Count == 1
                            && (c.Method.Name == "Contains" || c.Method.Name == "StartsWith" || c.Method.Name == "EndsWith")
                            && !DependsOnParameter(c.Arguments[0]))
                        {
                            string v = Convert.ToString(Evaluate(c.Arguments[0]));
                            string pattern = (c.Method.Name == "StartsWith" ? "" : "%") + v + (c.Method.Name == "EndsWith" ? "" : "%");
                            return Expr(c.Object) + " LIKE " + Param(pattern);
                        }
                        if (c.Method.Name == "Equals" && c.Object != null && c.Arguments.Count == 1)
                            return "(" + Expr(c.Object) + " = " + Expr(c.Arguments[0]) + ")";
                        if (c.Method.Name == "IsNullOrEmpty" && c.Method.DeclaringType == typeof(string))
                        {
                            string col = Expr(c.Arguments[0]);
                            return "(" + col + " IS NULL OR " + col + " = " + Param(string.Empty) + ")";
                        }
                        if (c.Method.Name == "ToString" && c.Object != null && c.Arguments.Count == 0) return Expr(c.Object);
                        break;
                    }
            }
            throw new NotSupportedException("FreeSql stand-in: expression not supported: " + e);
        }

        private string Binary(BinaryExpression b, string op, bool conditions)
        {
            return "(" + (conditions ? Cond(b.Left) : Expr(b.Left)) + op + (conditions ? Cond(b.Right) : Expr(b.Right)) + ")";
        }

        private bool IsNull(Expression e) { return !DependsOnParameter(e) && Evaluate(e) == null; }

        internal static object Evaluate(Expression e)
        {
            e = Strip(e) ?? e;
            if (e is ConstantExpression c) return c.Value;
            return Expression.Lambda(Expression.Convert(e, typeof(object))).Compile().DynamicInvoke();
        }

        internal static bool DependsOnParameter(Expression e)
        {
            var finder = new ParameterFinder();
            finder.Visit(e);
            return finder.Found;
        }

        private class ParameterFinder : ExpressionVisitor
        {
            public bool Found;
            protected override Expression VisitParameter(ParameterExpression node) { Found = true; return node; }
            protected override Expression VisitLambda<TDelegate>(Expression<TDelegate> node) { return Visit(node.Body); }
        }
    }
}
