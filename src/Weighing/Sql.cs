/*
 * Builds SQL text from a chain of fragments, each holding its own text and positional arguments,
 * and offers static helpers that pick apart a finished SELECT. Append links fragments into a
 * singly linked list through _rhs. Reading SQL or Arguments walks that list once, renumbering
 * every @n placeholder into one shared argument list and merging adjacent WHERE, ORDER BY or
 * SELECT fragments, then caches the result until the next Append on that instance. Split and
 * GetCountSql use the regex fields to cut a query into its column list, its body and a trailing
 * ORDER BY, so that a count query can be made from the body.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System;

namespace Weighing
{
    public class Sql
    {
        private object[] _args;
        /// <summary>
        /// Arguments of the whole chain in build order, filled together with _sqlFinal.
        /// </summary>
        private object[] _argsFinal;
        /// <summary>
        /// Next fragment in the chain, or null at the tail; Append always adds at the tail.
        /// </summary>
        private Sql _rhs;
        private string _sql;
        /// <summary>
        /// Built text of the whole chain; null means it must be rebuilt, which Build tests first.
        /// </summary>
        private string _sqlFinal;

        public Sql()
        {
        }

        public Sql(string sql, params object[] args)
        {
            _sql = sql;
            _args = args;
        }

        /// <summary>
        /// 获取完整SQL
        /// </summary>
        public string SQL
        {
            get
            {
                // Once _sqlFinal is set, Build returns at once, so repeated reads reuse the cached
                // text and argument array.
                Build();
                return _sqlFinal;
            }
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        public object[] Arguments
        {
            get
            {
                Build();
                return _argsFinal;
            }
        }

        private void Build()
        {
            // Already built?
            if (_sqlFinal != null)
                return;

            // Build it
            var sb = new StringBuilder();
            var args = new List<object>();
            // Null is passed as the left neighbour, so the head fragment is never merged with
            // anything before it.
            Build(sb, args, null);
            _sqlFinal = sb.ToString();
            _argsFinal = args.ToArray();
        }

        /// <summary>
        /// 匹配select
        /// </summary>
        public static readonly Regex MatchSelect = new Regex("^SELECT\\s+((?:\\((?>\\((?<depth>)|\\)(?<-depth>)|.?)*(?(depth)(?!))\\)|.)*?)(?:\\s+FROM\\s|$)",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 匹配order by
        /// </summary>
        public static readonly Regex MatchOrderBy = new Regex(@"\s+ORDER\s+BY\s+(?:([^\(]+)(?:\s+(?:ASC|DESC))?\s*,?\s*|\((?>\((?<depth>)|\)(?<-depth>)|.?)*(?(depth)(?!))\))+(?!\s*(?:ASC|DESC|\)))",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 匹配distinct
        /// </summary>
        public static readonly Regex RegexDistinct = new Regex(@"(^|[^a-z.])distinct[^a-z(]", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 匹配order by
        /// </summary>
        public static readonly Regex ExistOrderBy = new Regex(@"\s+ORDER\s+BY\s+", RegexOptions.RightToLeft | RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 匹配参数名
        /// </summary>
        public static readonly Regex MatchParameterName = new Regex(@"@\w+", RegexOptions.Compiled);

        /// <summary>
        /// 匹配select
        /// </summary>
        public static readonly Regex ExistSelect = new Regex("^SELECT", RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 匹配from
        /// </summary>
        public static readonly Regex ExistFrom = new Regex(@"\s+from\s+\[?(\w+)\]?", RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 匹配where
        /// </summary>
        public static Regex MatchWhere = new Regex(@"\s+where[\W]", RegexOptions.RightToLeft | RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// 截除where
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static string Delete(string sql)
        {
            sql = sql.Trim();
            // Text that already starts with lower-case delete is returned whole; the check runs
            // after Trim, so leading spaces don't hide it.
            if (sql.IndexOf("delete") == 0)
            {
                return sql;
            }
            // MatchWhere scans right to left, so it finds the last WHERE followed by a non-word
            // character; for "SELECT * FROM t WHERE a = 1" the match starts at the space before
            // WHERE, and the returned text keeps that leading space.
            var matchWhere = MatchWhere.Match(sql);
            if (!matchWhere.Success)
            {
                throw new ArgumentException("Unable to parse SQL statement for where clause");
            }
            // The text from WHERE on is kept, because DbContext.Delete<T> puts it after
            // "DELETE FROM table".
            sql = sql.Substring(matchWhere.Index);
            return sql;
        }

        /// <summary>
        /// 分割sql
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static SQLParts Split(string sql)
        {
            // Extract the columns from "SELECT <whatever> FROM"
            var m = MatchSelect.Match(sql);
            // MatchSelect takes the column list lazily up to the first FROM outside parentheses,
            // using balancing groups to step over nested ones, so "SELECT (SELECT 1 FROM u) AS x
            // FROM t" yields "(SELECT 1 FROM u) AS x".
            if (!m.Success)
                throw new ArgumentException("Unable to parse SQL statement for select clause");
            var sqlParts = new SQLParts();
            sqlParts.Sql = sql;
            sqlParts.SqlSelect = m.Groups[1].Value;

            // Check for optional ORDER BY clause at end
            sql = sql.Substring(m.Groups[1].Index + m.Groups[1].Length);
            m = MatchOrderBy.Match(sql);
            if (m.Success)
            {
                // Example: "SELECT a, b FROM t WHERE x = 1 ORDER BY a" leaves " FROM t WHERE x = 1
                // ORDER BY a" at this point; the match " ORDER BY a", leading space included,
                // becomes SqlOrderBy and the text before it is kept.
                sql = sql.Substring(0, m.Index);
                sqlParts.SqlOrderBy = m.Groups[0].Value;
            }

            // Save the rest
            sqlParts.SqlCount = sql;

            // Without an ORDER BY match, SqlOrderBy stays unset and SqlCount is everything after
            // the column list.
            return sqlParts;
        }

        /// <summary>
        /// 获取Count
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static string GetCountSql(SQLParts sql)
        {
            // SqlCount begins with the whitespace before FROM, so the Split example gives "SELECT
            // COUNT(*)  FROM t WHERE x = 1", with the ORDER BY already removed.
            return "SELECT COUNT(*) " + sql.SqlCount;
        }
        
        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public Sql Append(Sql sql)
        {
            // The recursion walks to the tail, so the chain keeps append order:
            // a.Append(b).Append(c) yields a, b, c, and returning this lets calls be chained.
            if (_rhs != null)
            {
                _rhs.Append(sql);
            }
            else
            {
                _rhs = sql;
            }

            // Only this fragment's cache is cleared; the next SQL or Arguments read on it rebuilds
            // the whole chain.
            _sqlFinal = null;

            return this;
        }

        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public Sql Append(string sql, params object[] args)
        {
            return Append(new Sql(sql, args));
        }

        private static bool Is(Sql sql, string sqltype)
        {
            // Compares the fragment's raw text, before placeholders are renumbered, ignoring case;
            // a null fragment or null text never matches.
            return sql != null && sql._sql != null && sql._sql.StartsWith(sqltype, StringComparison.InvariantCultureIgnoreCase);
        }

        private void Build(StringBuilder sb, List<object> args, Sql lhs)
        {
            // Add SQL to the string
            if (!string.IsNullOrEmpty(_sql))
            {
                // Fragments are separated by a newline. An empty or null fragment adds nothing,
                // yet its successor is still built with it as lhs, so no merge happens across it.
                if (sb.Length > 0)
                {
                    sb.Append("\n");
                }

                // Renumbering comes before merging, and ProcessParams rewrites only @n tokens, so
                // the keyword lengths cut off below still line up.
                var sql = ProcessParams(_sql, _args, args);

                // Example: "WHERE a = @0" followed by "WHERE b = @0", with one argument each,
                // builds "WHERE a = @0\nAND b = @1". Substring(6) drops "WHERE ", and the cuts of
                // 9 and 7 below drop "ORDER BY " and "SELECT ".
                if (Is(lhs, "WHERE") && Is(this, "WHERE"))
                    sql = "AND " + sql.Substring(6);
                if (Is(lhs, "ORDER BY ") && Is(this, "ORDER BY "))
                    sql = ", " + sql.Substring(9);
                if (Is(lhs, "SELECT") && Is(this, "SELECT"))
                    sql = ", " + sql.Substring(7);

                sb.Append(sql);
            }

            // Now do rhs
            if (_rhs != null)
            {
                // Passing this as lhs lets the next fragment see which keyword it follows.
                _rhs.Build(sb, args, this);
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        public Sql OrderBy(params object[] columns)
        {
            // Columns are turned to text with ToString. When the fragment before this one is also
            // an ORDER BY, Build joins this one onto it as ", col".
            return this.Append(new Sql("ORDER BY " + string.Join(", ", (from x in columns select x.ToString()).ToArray())));
        }

        /// <summary>
        /// 处理参数
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="args_src"></param>
        /// <param name="args_dest"></param>
        /// <returns></returns>
        public static string ProcessParams(string sql, object[] args_src, List<object> args_dest)
        {
            // Each @-token is checked. Only tokens whose whole tail after @ parses as an integer
            // are renumbered, so named ones such as @name pass through unchanged.
            return MatchParameterName.Replace(sql, m =>
            {
                int index;
                if (m.Value[1] >= '0' && m.Value[1] <= '9' && int.TryParse(m.Value.Substring(1), out index))
                {
                    // A numbered token throws when args_src is null or when its index is at or
                    // past the end of args_src.
                    if (args_src == null || args_src.Length <= index)
                        throw new ArgumentOutOfRangeException("Parameter " + m.Value + " specified but only " + (args_src == null ? 0 : args_src.Length) + " parameters supplied");
                    args_dest.Add(args_src[index]);
                    // The new number is the argument's position in args_dest: with two arguments
                    // already collected, "@0" becomes "@2". A token repeated in the text adds its
                    // argument once for each occurrence.
                    return "@" + (args_dest.Count - 1).ToString();
                }

                // Not found
                return m.Value;
            });
        }
    }
}
