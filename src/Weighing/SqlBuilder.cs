/*
 * Translates lambda expressions over T into SQL fragments with positional parameters by walking
 * the tree as an ExpressionVisitor. The constructor takes T's table name from PocoData and escapes
 * it through the ISqlAdapter, whose parameter prefix and identifier escaping shape all generated
 * text. WhereBuilder passes the lambda to PartialEvaluator and visits the result: the Visit
 * overrides push text onto the _parts stack and append constant values to _args, each binary or
 * method node pops its operands and pushes the combined piece, and the single piece left becomes
 * SqlWhere while _args becomes Arguments. The static VisitExpression family is a separate path
 * that writes values into the text as literals instead of parameters. ToSql calls the virtual
 * Build, which returns null in this class, then inlines Arguments into SQL for display.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace Weighing
{
    /// <summary>
    /// 解析表达式树构建sql
    /// </summary>
    public class SqlBuilder<T>:ExpressionVisitor
    {
        /// <summary>
        /// 适配器
        /// </summary>
        protected ISqlAdapter _sqlAdapter;

        /// <summary>
        /// sql参数
        /// </summary>
        protected List<object> _args;

        /// <summary>
        /// 表达式分片
        /// </summary>
        protected Stack<string> _parts;

        /// <summary>
        /// 分页对象
        /// </summary>
        protected Comm.Pagination pagination;

        /// <summary>
        /// Where表达式
        /// </summary>
        LambdaExpression _whereExpression;

        /// <summary>
        /// 判断是否存在表达式
        /// </summary>
        LambdaExpression _existExpression;

        /// <summary>
        /// Select 表达式
        /// </summary>
        LambdaExpression _selectExpression;

        /// <summary>
        /// Set 表达式
        /// </summary>
        LambdaExpression _setExpression;

        /// <summary>
        /// Set 实体
        /// </summary>
        object _setEntity;

        /// <summary>
        /// Delete 表达式
        /// </summary>
        LambdaExpression _deleteExpression;

        /// <summary>
        /// 不存在时执行插入
        /// </summary>
        LambdaExpression _ifNotExistsExpression;

        /// <summary>
        /// 排序表达式
        /// </summary>
        Dictionary<Comm.OrderEnum, LambdaExpression> _orderExpression;

        /// <summary>
        /// 序号
        /// </summary>
        int _topNum;

        /// <summary>
        /// 不加锁
        /// </summary>
        bool _noLock = false;

        /// <summary>
        /// 实际的查询sql
        /// </summary>
        string _SqlSelect = "*";

        /// <summary>
        /// 更新内容
        /// </summary>
        string _SqlSet;

        /// <summary>
        /// 表名
        /// </summary>
        string _TableOrView;

        /// <summary>
        /// where匹配到的结果
        /// </summary>
        string _SqlWhere;

        /// <summary>
        /// order by匹配到的结果
        /// </summary>
        string _SqlOrderBy;

        /// <summary>
        /// 实际sql
        /// </summary>
        string _sql;

        /// <summary>
        /// 参数
        /// </summary>
        object[] _argsFinal;

        /// <summary>
        /// Poco数据包
        /// </summary>
        protected PocoData poco;


        /// <summary>
        /// 取数据的表达式
        /// </summary>
        protected LambdaExpression WhereExpression
        {
            get { return _whereExpression; }
            set { _whereExpression = value; }
        }

        /// <summary>
        /// 取数据的表达式
        /// </summary>
        protected LambdaExpression ExistExpression
        {
            get { return _existExpression; }
            set { _existExpression = value; }
        }

        /// <summary>
        /// 取数据的表达式
        /// </summary>
        protected LambdaExpression SelectExpression
        {
            get { return _selectExpression; }
            set { _selectExpression = value; }
        }

        /// <summary>
        /// 更新数据的表达式
        /// </summary>
        protected LambdaExpression SetExpression
        {
            get { return _setExpression; }
            set { _setExpression = value; }
        }

        /// <summary>
        /// 更新实体
        /// </summary>
        protected object SetEntity
        {
            get { return _setEntity; }
            set { _setEntity = value; }
        }

        /// <summary>
        /// 删除数据的表达式
        /// </summary>
        protected LambdaExpression DeleteExpression
        {
            get { return _deleteExpression; }
            set { _deleteExpression = value; }
        }

        /// <summary>
        /// 不存在插入数据的表达式
        /// </summary>
        protected LambdaExpression IfNotExistsExpression
        {
            get { return _ifNotExistsExpression; }
            set { _ifNotExistsExpression = value; }
        }

        /// <summary>
        /// 取数据的排序表达式
        /// </summary>
        protected Dictionary<Comm.OrderEnum, LambdaExpression> OrderExpression
        {
            get { return _orderExpression; }
            set { _orderExpression = value; }
        }

        /// <summary>
        /// top
        /// </summary>
        protected int TopNum
        {
            get { return _topNum; }
            set { _topNum = value; }
        }

        /// <summary>
        /// 不加锁
        /// </summary>
        protected bool NoLock
        {
            get { return _noLock; }
            set { _noLock = value; }
        }

        /// <summary>
        /// Select 语句
        /// </summary>
        protected string SqlSelect
        {
            get { return _SqlSelect; }
            set { _SqlSelect = value; }
        }

        /// <summary>
        /// Set语句
        /// </summary>
        protected string SqlSet
        {
            get { return _SqlSet; }
            set { _SqlSet = value; }
        }

        /// <summary>
        /// 表名
        /// </summary>
        protected string TableOrView
        {
            get { return _TableOrView; }
            set { _TableOrView = value; }
        }

        /// <summary>
        /// Where语句
        /// </summary>
        protected string SqlWhere
        {
            get { return _SqlWhere; }
            set { _SqlWhere = value; }
        }

        /// <summary>
        /// Order By语句
        /// </summary>
        protected string SqlOrderBy
        {
            get { return _SqlOrderBy; }
            set { _SqlOrderBy = value; }
        }

        /// <summary>
        /// SQL查询语句
        /// </summary>
        protected string SQL
        {
            get { return _sql; }
            set { _sql = value; }
        }

        /// <summary>
        /// 参数
        /// </summary>
        protected object[] Arguments
        {
            get { return _argsFinal; }
            set { _argsFinal = value; }
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="sqlAdapter"></param>
        public SqlBuilder(ISqlAdapter sqlAdapter)
        {
            _sqlAdapter = sqlAdapter;
            poco = PocoData.ForType(typeof(T));

            if (TableOrView.IsEmpty())
                TableOrView = poco.TableInfo.TableName;

            // After this, TableOrView holds the escaped form, [Order] for a table named Order with
            // the base EscapeSqlIdentifier, unless the name contains a dot.
            TableOrView = _sqlAdapter.EscapeTableName(TableOrView, string.Empty);
            // Keyed by order direction, so OrderExpression holds at most one lambda per direction.
            OrderExpression = new Dictionary<Comm.OrderEnum, LambdaExpression>();

            this.pagination = new Comm.Pagination();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected void Init()
        {
            // The lists are created only once and never cleared here, so a second WhereBuilder
            // call continues the parameter numbering of the first, and its Arguments include the
            // earlier values.
            if (_args == null)
                _args = new List<object>();
            if (_parts == null)
                _parts = new Stack<string>();
        }

        /// <summary>
        /// 表达式匹配解析
        /// </summary>
        /// <param name="expression">lambda表达式</param>
        protected void WhereBuilder(LambdaExpression expression)
        {
            PartialEvaluator pe = new PartialEvaluator();
            Expression evaluated = pe.Eval(expression);

            Init();

            Visit(evaluated);
            Arguments = _args.ToArray();
            // After a full visit the stack holds one piece, the whole condition. SqlWhere is null
            // when nothing was pushed.
            SqlWhere = _parts.Count > 0 ? _parts.Pop() : null;
        }

        /// <summary>
        /// 解析子表达式
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        protected override Expression VisitMemberInit(MemberInitExpression node)
        {
            MemberInitExpression curNode = node;

            NewExpression n = VisitNew(curNode.NewExpression);

            IEnumerable<MemberBinding> b = VisitBindingList(curNode.Bindings);

            // When visiting changed the constructor or any binding, a rebuilt node is returned and
            // no assignment text is pushed.
            if (n != curNode.NewExpression || b != curNode.Bindings)
            {
                return Expression.MemberInit(n, b);
            }

            string paramPrefix = _sqlAdapter.GetParameterPrefix();
            // The binding values are taken to be the last arguments added, one per binding in
            // order. With 3 arguments after visiting new T { A = 1, B = 2 }, index starts at 1 and
            // the pushes are "A = @1" then "B = @2" under the @ prefix.
            int index = _args.Count - curNode.Bindings.Count;

            foreach (var column in curNode.Bindings)
            {
                // The member name is written as it stands, without EscapeSqlIdentifier, and every
                // binding is cast to MemberAssignment.
                var col = ((MemberAssignment)column).Member.Name;
                _parts.Push(string.Format("{0} = {1}{2}", col, paramPrefix, index++));
            }
            return node;
        }

        /// <summary>
        /// 解析二元表达式
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        protected override Expression VisitBinary(BinaryExpression b)
        {
            if (b == null)
                return b;

            string op = string.Empty;

            // Only these twelve node types are translated; any other, such as Modulo or the
            // non-short-circuit And, throws NotSupportedException.
            switch (b.NodeType)
            {
                case ExpressionType.Equal:
                    op = "=";
                    break;
                case ExpressionType.NotEqual:
                    op = "<>";
                    break;
                case ExpressionType.GreaterThan:
                    op = ">";
                    break;
                case ExpressionType.GreaterThanOrEqual:
                    op = ">=";
                    break;
                case ExpressionType.LessThan:
                    op = "<";
                    break;
                case ExpressionType.LessThanOrEqual:
                    op = "<=";
                    break;
                case ExpressionType.AndAlso:
                    op = "AND";
                    break;
                case ExpressionType.OrElse:
                    op = "OR";
                    break;
                case ExpressionType.Add:
                    op = "+";
                    break;
                case ExpressionType.Subtract:
                    op = "-";
                    break;
                case ExpressionType.Multiply:
                    op = "*";
                    break;
                case ExpressionType.Divide:
                    op = "/";
                    break;
                default:
                    throw new NotSupportedException(string.Format("The binary operator '{0}' is not supported", b.NodeType));
            }

            if (b.NodeType == ExpressionType.Equal || b.NodeType == ExpressionType.NotEqual)
            {
                // A null literal on either side turns this into an IS NULL test: x.Name == null
                // visits only x.Name and pushes "( [Name]  IS NULL)", adding no argument, because
                // a comparison with NULL using = is never true in SQL.
                Expression other = b.Right is ConstantExpression rc && rc.Value == null ? b.Left
                    : b.Left is ConstantExpression lc && lc.Value == null ? b.Right : null;
                if (other != null)
                {
                    Visit(other);
                    var operand = _parts.Count > 0 ? _parts.Pop() : null;
                    _parts.Push("(" + operand + (b.NodeType == ExpressionType.Equal ? " IS NULL" : " IS NOT NULL") + ")");
                    return b;
                }
            }

            // Left is visited first, so its piece lies under the right one, and the pops below
            // take right, then left.
            Visit(b.Left);
            Visit(b.Right);

            var right = _parts.Count > 0 ? _parts.Pop() : null;
            var left = _parts.Count > 0 ? _parts.Pop() : null;

            // Example: x.Age > 18 && x.Name != null pushes " [Age] " and "@0" (18 goes into _args)
            // and combines them into "( [Age]  > @0)". It then adds the null test, and AndAlso
            // yields "(( [Age]  > @0) AND ( [Name]  IS NOT NULL))".
            _parts.Push("(" + left + " " + op + " " + right + ")");

            return b;
        }

        /// <summary>
        /// 解析常量表达式
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        protected override Expression VisitConstant(ConstantExpression c)
        {
            if (c == null)
                return c;

            // Every constant, null included, becomes a parameter numbered by its position in
            // _args, so with two values already collected the pushed text is @2 under the @
            // prefix.
            _args.Add(c.Value);

            _parts.Push(string.Format("{0}{1}", _sqlAdapter.GetParameterPrefix(), _args.Count - 1));

            return c;
        }

        /// <summary>
        /// 解析成员变量表达式
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override Expression VisitMemberAccess(MemberExpression m)
        {
            if (m == null)
                return m;

            // Only property access produces text; a field or any other member pushes nothing.
            if (!(m.Member is PropertyInfo pi))
                return m;
            var paramName = _sqlAdapter.EscapeSqlIdentifier(pi.Name);

            // The spaces around the escaped name keep it apart from neighbouring text, giving "
            // [Age] " with the base adapter.
            _parts.Push(" " + paramName + " ");

            return m;
        }

        /// <summary>
        /// 递归解析BinaryExpression
        /// </summary>
        /// <param name="left">等号左表达式</param>
        /// <param name="right">等号右表达式</param>
        /// <param name="nodeType"></param>
        /// <returns></returns>
        private static string VisitBinaryExpression(Expression left, Expression right, ExpressionType nodeType)
        {
            // support (Name = null) and (Name != null)
            string sqlOperator = "(";

            // Unlike the Visit overrides, this path writes operands straight into the text. For
            // x.Name == null it builds "(Name" plus " =", and because the right side renders as
            // NULL the trailing = is cut and " IS NULL" added, ending as "(Name  IS NULL)".
            sqlOperator += VisitExpression(left);
            sqlOperator += GetOperator(nodeType);

            string tmpStr = VisitExpression(right);

            if (tmpStr == "NULL")
            {
                if (sqlOperator.EndsWith(" ="))
                { sqlOperator = sqlOperator.Substring(0, sqlOperator.Length - 1) + " IS NULL"; }
                else if (sqlOperator.EndsWith("<>"))
                { sqlOperator = sqlOperator.Substring(0, sqlOperator.Length - 1) + " IS NOT NULL"; }
            }
            else
                sqlOperator += tmpStr;

            return sqlOperator += ")";
        }

        /// <summary>
        /// 递归解析Expression
        /// </summary>
        /// <param name="operand"></param>
        /// <returns></returns>
        private static string VisitExpression(Expression operand)
        {
            // Each handled node kind returns its text, and anything not handled falls through to
            // the final null.
            if (operand is BinaryExpression)
            {
                BinaryExpression body = (BinaryExpression)operand;
                return VisitBinaryExpression(body.Left, body.Right, body.NodeType);
            }
            else if (operand is MemberExpression)
            { return ((MemberExpression)operand).Member.Name; }
            else if (operand is NewArrayExpression)
            {
                NewArrayExpression body = (NewArrayExpression)operand;
                StringBuilder sb = new StringBuilder();
                foreach (Expression exp in body.Expressions)
                {
                    sb.Append(VisitExpression(exp));
                    sb.Append(',');
                }
                // Array elements are joined by commas, and the last comma is cut off.
                return sb.ToString(0, sb.Length - 1);
            }
            else if (operand is MethodCallExpression)
            {
                MethodCallExpression m = (MethodCallExpression)operand;
                // Calls are matched by method name only, with Arguments[0] as the left operand and
                // Arguments[1] as the right; a name not listed falls through to null.
                if (m.Method.Name == "StartsWith")
                {
                    return string.Format("({0} LIKE {1}+'%')", VisitExpression(m.Arguments[0]), VisitExpression(m.Arguments[1]));
                }
                if (m.Method.Name == "Contains")
                {
                    return string.Format("({0} LIKE '%'+{1} +'%')", VisitExpression(m.Arguments[0]), VisitExpression(m.Arguments[1]));
                }
                if (m.Method.Name == "EndWith")
                {
                    return string.Format("({0} LIKE '%'+ {1})", VisitExpression(m.Arguments[0]), VisitExpression(m.Arguments[1]));
                }
                if (m.Method.Name == "Concat")
                {
                    return string.Format("({0}+{1})", VisitExpression(m.Arguments[0]), VisitExpression(m.Arguments[1]));
                }
                if (m.Method.Name == "Equals")
                {
                    return string.Format("({0}={1})", VisitExpression(m.Arguments[0]), VisitExpression(m.Arguments[1]));
                }
            }
            else if (operand is ConstantExpression)
            {
                ConstantExpression c = (ConstantExpression)operand;
                // Literals: null becomes NULL, value types their ToString text, strings are
                // wrapped as N'...', and any other reference type gives null.
                if (c.Value == null)
                    return "NULL";
                if (c.Value is ValueType)
                    return c.Value.ToString();
                if (c.Value is string || c.Value is DateTime || c.Value is char)
                    return string.Format("N'{0}'", c.Value.ToString());
            }
            else if (operand is UnaryExpression)
            {
                // Unary nodes, such as a Convert, are unwrapped to their operand.
                return VisitExpression(((UnaryExpression)operand).Operand);
            }
            return null;
        }

        /// <summary>
        /// 获取操作符
        /// </summary>
        /// <param name="nodeType"></param>
        /// <returns></returns>
        private static string GetOperator(ExpressionType nodeType)
        {
            switch (nodeType)
            {
                case ExpressionType.And:
                case ExpressionType.AndAlso:
                    return "AND ";
                case ExpressionType.Equal:
                    // The leading space in " =" is what VisitBinaryExpression's EndsWith(" =")
                    // test keys on, so ">=" and "<=" never match it.
                    return " =";
                case ExpressionType.GreaterThan:
                    return ">";
                case ExpressionType.GreaterThanOrEqual:
                    return ">=";
                case ExpressionType.LessThan:
                    return "<";
                case ExpressionType.LessThanOrEqual:
                    return "<=";
                case ExpressionType.NotEqual:
                    return "<>";
                case ExpressionType.Or:
                case ExpressionType.OrElse:
                    return "OR";
                case ExpressionType.Add:
                case ExpressionType.AddChecked:
                    return "+";
                case ExpressionType.Subtract:
                case ExpressionType.SubtractChecked:
                    return "-";
                case ExpressionType.Divide:
                    return "/";
                case ExpressionType.Multiply:
                case ExpressionType.MultiplyChecked:
                    return "*";
                default:
                    // Unmapped node types give null, which the string concatenation in
                    // VisitBinaryExpression treats as empty.
                    return null;
            }
        }

        /// <summary>
        /// 解析方法调用表达式
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override Expression VisitMethodCall(MethodCallExpression m)
        {
            if (m == null)
                return m;

            string format = string.Empty;

            // The name alone decides, so a method named StartsWith, Contains, EndsWith or Concat
            // is accepted whatever its declaring type; all other names throw.
            switch (m.Method.Name)
            {
                case "StartsWith":
                    format = "({0} LIKE {1}+'%')";
                    break;
                case "Contains":
                    format = "({0} LIKE '%'+{1} +'%')";
                    break;
                case "EndsWith":
                    format = "({0} LIKE '%'+{1})";
                    break;
                case "Concat":
                    format = "({0}+{1})";
                    break;
                default:
                    throw new NotSupportedException(string.Format("The method '{0}' is not supported", m.NodeType));
            }

            // The receiver becomes the left operand and the first argument the right; for Concat,
            // which has no receiver, its two arguments are the operands. Example: x.Name.StartsWith("ab") gives "( [Name]  LIKE
            // @0+'%')" with @0 = "ab", joining the pattern with '+'.
            string left;
            string right;
            if (m.Method.Name == "Concat")
            {
                Visit(m.Arguments[0]);
                left = _parts.Pop();
                Visit(m.Arguments[1]);
                right = _parts.Pop();
            }
            else
            {
                Visit(m.Object);
                left = _parts.Pop();
                Visit(m.Arguments[0]);
                right = _parts.Pop();
            }
            // In the format, {0} takes the receiver (or Concat's first argument) and {1} the other
            // operand.
            _parts.Push(string.Format(format, left, right));

            return m;
        }

        /// <summary>
        /// 构建sql查询
        /// </summary>
        /// <returns></returns>
        public virtual Sql Build()
        {
            // ToSql calls this first and then reads SQL and Arguments; this version sets neither
            // and returns null.
            return null;
        }

        /// <summary>
        /// 输出SQL语句（用以观察生成的最终SQL命令）
        /// </summary>
        /// <returns>SQL语句</returns>
        public virtual string ToSql()
        {
            Build();
            string sql = this.SQL;
            // Each argument is replaced in place by its literal text before being substituted for
            // @i, so after ToSql, Arguments holds strings or DBNull.Value instead of the original
            // values.
            for (var i = 0; i < this.Arguments.Length; i++)
            {
                var val = this.Arguments[i];
                if (val == null)
                    this.Arguments[i] = DBNull.Value;
                else
                {
                    if (val is string || val is char)
                    {
                        // A string that, after trimming and lower-casing, starts with select,
                        // insert, update or delete is inlined in parentheses as a subquery instead
                        // of quoted, so "SELECT id FROM u" becomes "(SELECT id FROM u)".
                        if (val.ToString().ToLower().Trim().IndexOf("select") == 0
                            || val.ToString().ToLower().Trim().IndexOf("insert") == 0
                            || val.ToString().ToLower().Trim().IndexOf("update") == 0
                            || val.ToString().ToLower().Trim().IndexOf("delete") == 0)
                            this.Arguments[i] = string.Format("({0})", val.ToString());
                        else
                            this.Arguments[i] = string.Format("N'{0}'", val.ToString());
                    }
                    else if (val is DateTime)
                        this.Arguments[i] = string.Format("N'{0}'", val.ToString());
                    else if (val is int || val is long || val is short || val is decimal || val is double || val is float || val is bool || val is byte || val is sbyte)
                        this.Arguments[i] = val.ToString();
                    else if (val is ValueType)
                        this.Arguments[i] = val.ToString();
                    else
                        this.Arguments[i] = string.Format("N'{0}'", val.ToString());
                }

                // Example: "(( [Id]  = @0) AND ( [Name]  = @1))" with Arguments { 5, "ab" }
                // becomes "(( [Id]  = 5) AND ( [Name]  = N'ab'))".
                sql = sql.Replace("@" + i.ToString(), this.Arguments[i].ToString());
            }
            return sql;
        }
    }
}
