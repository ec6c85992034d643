// Stand-in for FreeSql (FreeSql): ISelect, IInsert, IUpdate and IDelete with the fluent members the callers use.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using FreeSql.Internal;
using FreeSql.Internal.Model;

namespace FreeSql
{
    public interface ISelect<T> where T : class
    {
        ISelect<T> Where(Expression<Func<T, bool>> exp);
        ISelect<T> WithSql(string sql, object parms = null);
        ISelect<T> WhereDynamicFilter(DynamicFilterInfo filter);
        ISelect<T> Count(out long count);
        long Count();
        ISelect<T> Page(int pageNumber, int pageSize);
        ISelect<T> Limit(int limit);
        ISelect<T> OrderBy(string sql);
        ISelect<T> OrderByDescending<TMember>(Expression<Func<T, TMember>> column);
        List<T> ToList();
        T ToOne();
        DataTable ToDataTable(string field = null);
        Dictionary<TKey, TElement> ToDictionary<TKey, TElement>(Func<T, TKey> keySelector, Func<T, TElement> elementSelector);
    }

    public interface IInsert<T> where T : class
    {
        int ExecuteAffrows();
    }

    public interface IUpdate<T> where T : class
    {
        IUpdate<T> Set<TMember>(Expression<Func<T, TMember>> exp);
        IUpdate<T> Set<TMember>(Expression<Func<T, TMember>> column, TMember value);
        IUpdate<T> SetDto(object dto);
        IUpdate<T> Where(Expression<Func<T, bool>> exp);
        int ExecuteAffrows();
    }

    public interface IDelete<T> where T : class
    {
        IDelete<T> Where(Expression<Func<T, bool>> exp);
        int ExecuteAffrows();
    }

    internal class Select<T> : ISelect<T> where T : class
    {
        private readonly FreeSqlOrm _orm;
        private readonly TableInfo _table;
        private readonly ExpressionSql _exp;
        private readonly List<string> _where = new List<string>();
        private string _withSql;
        private string _orderBy;
        private int _skip, _take;

        internal Select(FreeSqlOrm orm)
        {
            _orm = orm;
            _table = orm.Table<T>();
            _exp = new ExpressionSql(orm, _table, "a", new Dictionary<string, object>());
        }

        public ISelect<T> Where(Expression<Func<T, bool>> exp) { _where.Add(_exp.Condition(exp)); return this; }

        public ISelect<T> WithSql(string sql, object parms = null)
        {
            _withSql = sql;
            if (parms is IDictionary<string, object> dict)
            {
                foreach (var kv in dict) _exp.Parameters[kv.Key.TrimStart('@', '?', ':')] = kv.Value;
            }
            else if (parms != null)
            {
                foreach (var p in parms.GetType().GetProperties()) _exp.Parameters[p.Name] = p.GetValue(parms);
            }
            return this;
        }

        public ISelect<T> WhereDynamicFilter(DynamicFilterInfo filter)
        {
            string sql = Filter(filter);
            if (!string.IsNullOrEmpty(sql)) _where.Add(sql);
            return this;
        }

        private string Filter(DynamicFilterInfo f)
        {
            if (f == null) return null;
            var parts = new List<string>();
            if (!string.IsNullOrEmpty(f.Field))
            {
                var col = _table.Find(f.Field);
                if (col == null) throw new ArgumentException("FreeSql stand-in: unknown field " + f.Field);
                string c = _exp.ColumnSql(col), v = Convert.ToString(f.Value);
                object val = f.Value == null ? null : FreeSqlOrm.ChangeType(f.Value, col.Property.PropertyType);
                switch (f.Operator)
                {
                    case DynamicFilterOperator.Contains: parts.Add(c + " LIKE " + _exp.Param("%" + v + "%")); break;
                    case DynamicFilterOperator.StartsWith: parts.Add(c + " LIKE " + _exp.Param(v + "%")); break;
                    case DynamicFilterOperator.EndsWith: parts.Add(c + " LIKE " + _exp.Param("%" + v)); break;
                    case DynamicFilterOperator.NotContains: parts.Add(c + " NOT LIKE " + _exp.Param("%" + v + "%")); break;
                    case DynamicFilterOperator.NotStartsWith: parts.Add(c + " NOT LIKE " + _exp.Param(v + "%")); break;
                    case DynamicFilterOperator.NotEndsWith: parts.Add(c + " NOT LIKE " + _exp.Param("%" + v)); break;
                    case DynamicFilterOperator.NotEqual: parts.Add(c + " <> " + _exp.Param(val)); break;
                    case DynamicFilterOperator.GreaterThan: parts.Add(c + " > " + _exp.Param(val)); break;
                    case DynamicFilterOperator.GreaterThanOrEqual: parts.Add(c + " >= " + _exp.Param(val)); break;
                    case DynamicFilterOperator.LessThan: parts.Add(c + " < " + _exp.Param(val)); break;
                    case DynamicFilterOperator.LessThanOrEqual: parts.Add(c + " <= " + _exp.Param(val)); break;
                    default: parts.Add(c + " = " + _exp.Param(val)); break;
                }
            }
            if (f.Filters != null)
            {
                var subs = f.Filters.Select(Filter).Where(s => !string.IsNullOrEmpty(s)).ToList();
                if (subs.Count > 0) parts.Add("(" + string.Join(f.Logic == DynamicFilterLogic.Or ? " OR " : " AND ", subs) + ")");
            }
            return parts.Count == 0 ? null : string.Join(" AND ", parts);
        }

        public ISelect<T> Count(out long count) { count = Count(); return this; }

        public long Count()
        {
            return _orm.Run("SELECT count(1) FROM " + From() + WhereSql(), _exp.Parameters, cmd => Convert.ToInt64(cmd.ExecuteScalar()));
        }

        public ISelect<T> Page(int pageNumber, int pageSize)
        {
            _skip = Math.Max(0, pageNumber - 1) * pageSize;
            _take = pageSize;
            return this;
        }

        public ISelect<T> Limit(int limit) { _take = limit; return this; }

        public ISelect<T> OrderBy(string sql)
        {
            if (!string.IsNullOrWhiteSpace(sql)) _orderBy = _orderBy == null ? sql : _orderBy + ", " + sql;
            return this;
        }

        public ISelect<T> OrderByDescending<TMember>(Expression<Func<T, TMember>> column)
        {
            return OrderBy(_exp.ColumnSql(_exp.Column(column)) + " DESC");
        }

        public List<T> ToList()
        {
            return _orm.Run(Sql(null), _exp.Parameters, cmd =>
            {
                using (var reader = cmd.ExecuteReader()) return FreeSqlOrm.Read<T>(reader, _table);
            });
        }

        public T ToOne()
        {
            _take = 1;
            return ToList().FirstOrDefault();
        }

        public Dictionary<TKey, TElement> ToDictionary<TKey, TElement>(Func<T, TKey> keySelector, Func<T, TElement> elementSelector)
        {
            return ToList().ToDictionary(keySelector, elementSelector);
        }

        /// <summary>As in FreeSql, field is the list of fields to select (all mapped columns when empty).</summary>
        public DataTable ToDataTable(string field = null)
        {
            return _orm.Run(Sql(field), _exp.Parameters, cmd =>
            {
                var dt = new DataTable();
                using (var reader = cmd.ExecuteReader()) dt.Load(reader);
                return dt;
            });
        }

        private string From() { return (_withSql != null ? "(" + _withSql + ")" : _orm.Quote(_table.Name)) + " a"; }

        private string WhereSql() { return _where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", _where); }

        private string Sql(string field)
        {
            string fields = string.IsNullOrEmpty(field) ? string.Join(", ", _table.Columns.Select(c => _exp.ColumnSql(c) + " as " + _orm.Quote(c.Name))) : field;
            string sql = "SELECT " + fields + " FROM " + From() + WhereSql();
            if (_orderBy != null) sql += " ORDER BY " + _orderBy;
            if (_take > 0 || _skip > 0)
            {
                if (_orm.Type == DataType.SqlServer)
                {
                    if (_orderBy == null) sql += " ORDER BY (SELECT 0)";
                    sql += " OFFSET " + _skip + " ROWS" + (_take > 0 ? " FETCH NEXT " + _take + " ROWS ONLY" : "");
                }
                else
                {
                    sql += " LIMIT " + (_take > 0 ? _take : int.MaxValue) + " OFFSET " + _skip;
                }
            }
            return sql;
        }
    }

    internal class Insert<T> : IInsert<T> where T : class
    {
        private readonly FreeSqlOrm _orm;
        private readonly List<T> _source;

        internal Insert(FreeSqlOrm orm, List<T> source) { _orm = orm; _source = source ?? new List<T>(); }

        public int ExecuteAffrows()
        {
            int rows = 0;
            foreach (var item in _source) rows += InsertOne(_orm, item, false);
            return rows;
        }

        /// <summary>Inserts one row; with identity set, the new identity value is written back to the entity.</summary>
        internal static int InsertOne(FreeSqlOrm orm, T item, bool identity)
        {
            if (item == null) return 0;
            var table = orm.Table<T>();
            var ps = new Dictionary<string, object>();
            var cols = table.Columns.Where(c => !c.IsIdentity).ToList();
            var names = new List<string>();
            var values = new List<string>();
            foreach (var c in cols)
            {
                string p = "p_" + ps.Count;
                ps[p] = c.Property.GetValue(item);
                names.Add(orm.Quote(c.Name));
                values.Add("@" + p);
            }
            string sql = "INSERT INTO " + orm.Quote(table.Name) + "(" + string.Join(", ", names) + ") VALUES(" + string.Join(", ", values) + ")";
            var idCol = table.Columns.FirstOrDefault(c => c.IsIdentity);
            if (!identity || idCol == null) return orm.Run(sql, ps, cmd => cmd.ExecuteNonQuery());
            sql += orm.Type == DataType.Sqlite ? "; SELECT last_insert_rowid();" : orm.Type == DataType.MySql ? "; SELECT LAST_INSERT_ID();" : "; SELECT SCOPE_IDENTITY();";
            var id = orm.Run(sql, ps, cmd => cmd.ExecuteScalar());
            if (id != null && !(id is DBNull)) idCol.Property.SetValue(item, FreeSqlOrm.ChangeType(id, idCol.Property.PropertyType));
            return 1;
        }
    }

    internal class Update<T> : IUpdate<T> where T : class
    {
        private readonly FreeSqlOrm _orm;
        private readonly TableInfo _table;
        private readonly ExpressionSql _exp;
        private readonly List<string> _set = new List<string>();
        private readonly List<string> _where = new List<string>();

        internal Update(FreeSqlOrm orm)
        {
            _orm = orm;
            _table = orm.Table<T>();
            _exp = new ExpressionSql(orm, _table, null, new Dictionary<string, object>());
        }

        /// <summary>x => x.Col == value sets a value; x => x.Col + 1 (or another expression of the column) sets the column to it.</summary>
        public IUpdate<T> Set<TMember>(Expression<Func<T, TMember>> exp)
        {
            Expression body = exp.Body;
            while (body.NodeType == ExpressionType.Convert) body = ((UnaryExpression)body).Operand;
            if (body.NodeType == ExpressionType.Equal)
            {
                var b = (BinaryExpression)body;
                _set.Add(_exp.ColumnSql(_exp.Column(b.Left)) + " = " + _exp.Value(b.Right));
            }
            else
            {
                Expression left = body;
                while (left is BinaryExpression lb) left = lb.Left;
                _set.Add(_exp.ColumnSql(_exp.Column(left)) + " = " + _exp.Value(body));
            }
            return this;
        }

        public IUpdate<T> Set<TMember>(Expression<Func<T, TMember>> column, TMember value)
        {
            _set.Add(_exp.ColumnSql(_exp.Column(column)) + " = " + _exp.Param(value));
            return this;
        }

        /// <summary>Sets every column that the object has a property of the same name for.</summary>
        public IUpdate<T> SetDto(object dto)
        {
            if (dto == null) return this;
            foreach (var p in dto.GetType().GetProperties())
            {
                var col = _table.Columns.FirstOrDefault(c => c.Property.Name == p.Name);
                if (col == null || col.IsIdentity || !col.CanUpdate || !p.CanRead) continue;
                _set.Add(_exp.ColumnSql(col) + " = " + _exp.Param(p.GetValue(dto)));
            }
            return this;
        }

        public IUpdate<T> Where(Expression<Func<T, bool>> exp) { _where.Add(_exp.Condition(exp)); return this; }

        /// <summary>As in FreeSql, an update with no condition or nothing to set changes nothing.</summary>
        public int ExecuteAffrows()
        {
            if (_set.Count == 0 || _where.Count == 0) return 0;
            string sql = "UPDATE " + _orm.Quote(_table.Name) + " SET " + string.Join(", ", _set) + " WHERE " + string.Join(" AND ", _where);
            return _orm.Run(sql, _exp.Parameters, cmd => cmd.ExecuteNonQuery());
        }
    }

    internal class Delete<T> : IDelete<T> where T : class
    {
        private readonly FreeSqlOrm _orm;
        private readonly TableInfo _table;
        private readonly ExpressionSql _exp;
        private readonly List<string> _where = new List<string>();

        internal Delete(FreeSqlOrm orm)
        {
            _orm = orm;
            _table = orm.Table<T>();
            _exp = new ExpressionSql(orm, _table, null, new Dictionary<string, object>());
        }

        public IDelete<T> Where(Expression<Func<T, bool>> exp) { _where.Add(_exp.Condition(exp)); return this; }

        /// <summary>As in FreeSql, a delete with no condition deletes nothing.</summary>
        public int ExecuteAffrows()
        {
            if (_where.Count == 0) return 0;
            return _orm.Run("DELETE FROM " + _orm.Quote(_table.Name) + " WHERE " + string.Join(" AND ", _where), _exp.Parameters, cmd => cmd.ExecuteNonQuery());
        }
    }
}
