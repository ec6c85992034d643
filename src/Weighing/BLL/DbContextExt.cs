/*
 * Extension methods that keep a database table in line with an entity class and read one row into
 * a dictionary. FixTableStruct reads the table name from the class's TableAttribute and the column
 * definitions from properties carrying ColumnInfo. It then creates the table, or adds only the
 * columns the table lacks. ExecuteDictionary opens its own connection and returns the first result
 * row keyed by column name. Both log exceptions through LogHelper instead of throwing.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    public static class DbContextExt
    {
        /// <summary>
        /// 检查实体中注解是否齐全，表名列名对应
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="service"></param>
        /// <returns></returns>
        public static bool FixTableStruct<T>(this DBService<T> service) where T : BaseEntity, new()
        {
            // Starts true, so a type with no ColumnInfo properties, or an exception before any
            // create or add call, still returns true.
            bool isOK = true;
            try
            {
                string TableName = typeof(T).GetCustomAttribute<TableAttribute>().TableName;
                Type tColInfo = typeof(ColumnInfo);
                // Only public instance properties marked with ColumnInfo take part; other
                // properties never become columns.
                var dtProp = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                               .Where(w => w.IsDefined(tColInfo))
                               .ToDictionary(k => k, v => v.GetCustomAttribute<ColumnInfo>());
                List<ColumnInfo> colInfoList = new List<ColumnInfo>();

                foreach (var kp in dtProp)
                {
                    var col = kp.Value;
                    // A blank ColumnName is overwritten on the attribute object with the property
                    // name, so that object then carries the name used below.
                    if (string.IsNullOrWhiteSpace(col.ColumnName))
                    {
                        col.ColumnName = kp.Key.Name;
                    }
                    colInfoList.Add(col);
                }
                if (dtProp.Any())
                {
                    var colnames = colInfoList.Select(col => col.ColumnName?.ToLower());
                    // The check is case-insensitive through ToLower; for example, properties
                    // mapped to "Name" and "name" give 2 names but 1 distinct, and the method
                    // stops before touching the database.
                    if (colnames.Count() != colnames.Distinct().Count())
                    {
                        LogHelper.Error(typeof(T).Name + "存在重名字段名，或者自定义属性没有写字段名！");
                        return false;
                    }

                    if (!service.ExistTable(TableName))
                    {
                        // A missing table is created with every collected column in one call.
                        isOK = service.Dapper.CreateTable(TableName, colInfoList);
                    }
                    else
                    {
                        var cols = service.GetFields(TableName);
                        foreach (var col in colInfoList)
                        {
                            // Existing columns are matched ignoring case, and only absent ones are
                            // added; no column is altered or dropped.
                            if (!cols.Contains(col.ColumnName, StringComparer.OrdinalIgnoreCase))
                            {
                                // Because of the short-circuit &&, once one AddColumn returns
                                // false, later missing columns are not attempted.
                                isOK = isOK && service.Dapper.AddColumn(TableName, col);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("修正表错误" + ex.Message);
            }

            return isOK;
        }

        public static Dictionary<string, object> ExecuteDictionary(this IDbContext context, string sql, object param = null,
                                      IDbTransaction transaction = null, int? commandTimeout = null,
                                      CommandType? commandType = null)
        {
            // Stays null when the query returns no rows or throws, so callers must check for null.
            Dictionary<string, object> idv = null;
            try
            {
                using (var conn = context.GetConnection())
                {
                    using (var data = conn.ExecuteReader(sql, param, transaction, commandTimeout, commandType))
                    {
                        // Only the first row is read; any further rows are ignored.
                        if (data.Read())
                        {
                            idv = new Dictionary<string, object>();
                            for (int i = 0; i < data.FieldCount; i++)
                            {
                                // If two result columns share a name, the later one overwrites the
                                // earlier value.
                                idv[data.GetName(i)] = data.GetValue(i);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("执行sql语句出现错误，sql:" + sql + "，异常：" + ex.Message);
            }
            return idv;
        }
    }
}
