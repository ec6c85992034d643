// Stand-in for SqlSugar (SqlSugar): ISugarQueryable<T> over a table named with AS (rows come back as ExpandoObject,
// as SqlSugar gives for Queryable<object>), and the dictionary forms of Insertable and Updateable.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace SqlSugar
{
    public interface ISugarQueryable<T>
    {
        ISugarQueryable<T> AS(string tableName);
        ISugarQueryable<T> WhereIF(bool isWhere, string whereString);
        ISugarQueryable<T> Where(string whereString, object whereObj = null);
        ISugarQueryable<T> OrderByIF(bool isOrderBy, string orderFileds);
        ISugarQueryable<T> In<FieldType>(string InFieldName, List<FieldType> inValues);
        List<T> ToList();
        List<T> ToPageList(int pageIndex, int pageSize, ref int totalNumber);
    }

    public interface IInsertable<T>
    {
        IInsertable<T> AS(string tableName);
        int ExecuteCommand();
    }

    public interface IUpdateable<T>
    {
        IUpdateable<T> AS(string tableName);
        IUpdateable<T> WhereColumns(string[] columns);
        int ExecuteCommand();
    }

    internal class SugarQueryable<T> : ISugarQueryable<T>
    {
        private readonly SqlSugarClient _client;
        private string _table;
        private readonly List<string> _where = new List<string>();
        private readonly List<object> _parameters = new List<object>();
        private string _orderBy;

        internal SugarQueryable(SqlSugarClient client)
        {
            _client = client;
            _table = typeof(T).Name;
        }

        public ISugarQueryable<T> AS(string tableName) { _table = tableName; return this; }

        public ISugarQueryable<T> WhereIF(bool isWhere, string whereString)
        {
            if (isWhere) _where.Add("(" + whereString + ")");
            return this;
        }

        /// <summary>As in SqlSugar: whereString names its values as @name, taken from whereObj's properties.</summary>
        public ISugarQueryable<T> Where(string whereString, object whereObj = null)
        {
            if (whereObj != null)
            {
                foreach (var p in whereObj.GetType().GetProperties().OrderByDescending(x => x.Name.Length))
                    whereString = whereString.Replace("@" + p.Name, SqlSugarClient.Param(_parameters, p.GetValue(whereObj)));
            }
            _where.Add("(" + whereString + ")");
            return this;
        }

        public ISugarQueryable<T> OrderByIF(bool isOrderBy, string orderFileds)
        {
            if (isOrderBy) _orderBy = orderFileds;
            return this;
        }

        public ISugarQueryable<T> In<FieldType>(string InFieldName, List<FieldType> inValues)
        {
            if (inValues == null || inValues.Count == 0) _where.Add("1 = 2");
            else _where.Add(_client.Quote(InFieldName) + " IN (" + string.Join(", ", inValues.Select(v => SqlSugarClient.Param(_parameters, v))) + ")");
            return this;
        }

        private string From()
        {
            return " FROM " + _client.Quote(_table) + (_where.Count > 0 ? " WHERE " + string.Join(" AND ", _where) : "");
        }

        public List<T> ToList() { return Read("SELECT *" + From() + (_orderBy != null ? " ORDER BY " + _orderBy : ""), _parameters); }

        public List<T> ToPageList(int pageIndex, int pageSize, ref int totalNumber)
        {
            totalNumber = _client.Run("SELECT COUNT(1)" + From(), _parameters, cmd => Convert.ToInt32(cmd.ExecuteScalar()));
            if (pageIndex == 0) pageIndex = 1;
            var parameters = _parameters.ToList();
            string skip = SqlSugarClient.Param(parameters, (pageIndex - 1) * pageSize);
            string take = SqlSugarClient.Param(parameters, pageSize);
            string sql = "SELECT *" + From();
            if (_client.CurrentConnectionConfig.DbType == DbType.SqlServer)
                sql += " ORDER BY " + (_orderBy ?? "(SELECT 0)") + " OFFSET " + skip + " ROWS FETCH NEXT " + take + " ROWS ONLY";
            else
                sql += (_orderBy != null ? " ORDER BY " + _orderBy : "") + " LIMIT " + take + " OFFSET " + skip;
            return Read(sql, parameters);
        }

        private List<T> Read(string sql, List<object> parameters)
        {
            return _client.Run(sql, parameters, cmd =>
            {
                var list = new List<T>();
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        IDictionary<string, object> row = new ExpandoObject();
                        for (int i = 0; i < r.FieldCount; i++)
                            row[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
                        list.Add((T)(object)row);
                    }
                }
                return list;
            });
        }
    }

    internal class DictionaryInsertable : IInsertable<Dictionary<string, object>>
    {
        private readonly SqlSugarClient _client;
        private readonly List<Dictionary<string, object>> _rows;
        private string _table;

        internal DictionaryInsertable(SqlSugarClient client, List<Dictionary<string, object>> rows)
        {
            _client = client;
            _rows = rows;
        }

        public IInsertable<Dictionary<string, object>> AS(string tableName) { _table = tableName; return this; }

        public int ExecuteCommand()
        {
            int affected = 0;
            foreach (var row in _rows)
            {
                var parameters = new List<object>();
                string sql = "INSERT INTO " + _client.Quote(_table) + " (" + string.Join(", ", row.Keys.Select(_client.Quote)) + ") VALUES ("
                    + string.Join(", ", row.Values.Select(v => SqlSugarClient.Param(parameters, v))) + ")";
                affected += _client.Run(sql, parameters, cmd => cmd.ExecuteNonQuery());
            }
            return affected;
        }
    }

    internal class DictionaryUpdateable : IUpdateable<Dictionary<string, object>>
    {
        private readonly SqlSugarClient _client;
        private readonly List<Dictionary<string, object>> _rows;
        private string _table;
        private string[] _whereColumns = new string[0];

        internal DictionaryUpdateable(SqlSugarClient client, List<Dictionary<string, object>> rows)
        {
            _client = client;
            _rows = rows;
        }

        public IUpdateable<Dictionary<string, object>> AS(string tableName) { _table = tableName; return this; }

        public IUpdateable<Dictionary<string, object>> WhereColumns(string[] columns) { _whereColumns = columns; return this; }

        public int ExecuteCommand()
        {
            int affected = 0;
            foreach (var row in _rows)
            {
                var parameters = new List<object>();
                var keys = new HashSet<string>(_whereColumns, StringComparer.OrdinalIgnoreCase);
                string set = string.Join(", ", row.Where(kv => !keys.Contains(kv.Key)).Select(kv => _client.Quote(kv.Key) + " = " + SqlSugarClient.Param(parameters, kv.Value)));
                string where = string.Join(" AND ", _whereColumns.Select(c => _client.Quote(c) + " = " + SqlSugarClient.Param(parameters, row[c])));
                string sql = "UPDATE " + _client.Quote(_table) + " SET " + set + (where.Length > 0 ? " WHERE " + where : "");
                affected += _client.Run(sql, parameters, cmd => cmd.ExecuteNonQuery());
            }
            return affected;
        }
    }
}
