/*
 * Builds MySQL-dialect SQL text for a SqlAdapter: catalogue queries against information_schema,
 * existence checks scoped to the adapter's DbName, and DDL for databases, tables and columns.
 * String values placed inside quoted literals pass through Literal. Identifiers are wrapped in
 * backticks by some methods and concatenated as given by others. AddTableSql, AddColumnSql and
 * AlterColumnSql all build each column definition through GetColumnSql, which can also rewrite the
 * ColumnInfo's ColumnType and Precision. The methods only return strings, and running them is left
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Weighing
{
    public class MySqlAdapter : SqlAdapter
    {
        public MySqlAdapter() : base()
        {
        }
        /// <summary>
        /// A Guid is sent as its string form, and every other type goes to the base mapping; value
        /// must not be null, since GetType is called on it.
        /// </summary>
        public override object MapParameterValue(object value)
        {
            if (value.GetType() == typeof(Guid))
            {
                return value.ToString();
            }
            return base.MapParameterValue(value);
        }
        /// <summary>
        /// Wraps the whole input in one pair of backticks as is, so Order becomes `Order`;
        /// AddTableSql relies on this when it passes an already joined key list.
        /// </summary>
        public override string EscapeSqlIdentifier(string sqlIdentifier)
        {
            return string.Format("`{0}`", sqlIdentifier);
        }
        public override string GetExistsSql()
        {
            return "SHOW VARIABLES LIKE 'version'";
        }
        public override string GetDatabases()
        {
            return "SELECT table_schema FROM INFORMATION_SCHEMA.TABLES GROUP BY table_schema";
        }
        public override string GetTableSql(string dbName)
        {
            return "SELECT table_name FROM INFORMATION_SCHEMA.TABLES WHERE table_schema='" + Literal(dbName) + "'";
        }
        public override string GetColumns(string tableName, string dbName)
        {
            return "select column_name from information_schema.columns where table_schema='" + Literal(dbName) + "' and table_name='" + Literal(tableName) + "'";
        }
        public override string ExistDatabaseSql(string dbName)
        {
            return "SELECT schema_name FROM information_schema.schemata WHERE schema_name ='" + Literal(dbName) + "'";
        }
        public override string ExistTableSql(string tableName)
        {
            // Scoped to the adapter's own DbName rather than a passed database name; a returned
            // row means the table exists.
            return "SELECT 1 FROM information_schema.tables WHERE table_name='" + Literal(tableName) + "' AND table_schema='" + Literal(DbName) + "'";
        }
        public override string ExistViewSql(string viewName)
        {
            // Same query shape as ExistTableSql, against information_schema.tables, with the view
            // name in place of the table name.
            return "SELECT 1 FROM information_schema.tables WHERE table_name='" + Literal(viewName) + "' AND table_schema='" + Literal(DbName) + "'";
        }
        public override string GetViewSql(string dbName)
        {
            return "SELECT table_name FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_SCHEMA ='" + Literal(dbName) + "'";
        }
        public override string ExistProcSql(string procName)
        {
            return "SELECT 1 FROM information_schema.routines WHERE routine_name='" + Literal(procName) + "' AND routine_schema='" + Literal(DbName) + "'";
        }
        public override string CopyTableSql(string srcTable, string dstTable)
        {
            // Both table names go in exactly as given, with no escaping, and the new table is
            // filled from a SELECT of every column of the source.
            return "CREATE TABLE " + dstTable + " SELECT * FROM " + srcTable + ";";
        }
        public override string ExistFieldSql(string tableName, string columnName)
        {
            return "select column_name from information_schema.columns where table_schema ='" + Literal(DbName) + "' and table_name='" + Literal(tableName) + "' and column_name='" + Literal(columnName) + "'";
        }
        public override string AddDatabaseSql(string dbName, string dbPath)
        {
            // The name is put between backticks directly, without Literal or EscapeSqlIdentifier;
            // charset and collation are fixed to utf8 and utf8_general_ci.
            return "CREATE DATABASE `" + dbName + "` DEFAULT CHARSET utf8 COLLATE utf8_general_ci";
        }
        public override string DropDatabaseSql(string dbName)
        {
            // The database name is inserted unquoted.
            return "DROP DATABASE " + dbName + ";";
        }
        public override string AddTableSql(string tableName, List<ColumnInfo> columns)
        {
            // Returns an empty string for an empty column list, because nothing is appended unless
            // at least one column exists.
            StringBuilder strSelect = new StringBuilder();
            if (columns.Count > 0)
            {
                tableName = this.EscapeSqlIdentifier(tableName);
                string strPk = string.Empty;
                strSelect.Append("CREATE TABLE " + tableName + "(");
                // Every column with IsPk set ends up in the PRIMARY KEY clause.
                foreach (ColumnInfo item in columns)
                {
                    if (item.IsPk)
                    {
                        // Key names are joined with a backtick-comma-backtick separator so that
                        // one outer escape quotes each of them: Id and Code give Id`,`Code here
                        // and `Id`,`Code` after escaping.
                        strPk = strPk.IsEmpty() ? item.ColumnName : strPk + "`,`" + item.ColumnName;
                    }
                    // Every definition ends in a comma, and a null Description gives COMMENT ''
                    // because Literal returns null and string concatenation treats it as empty.
                    strSelect.Append(GetColumnSql(item) + " COMMENT '" + Literal(item.Description) + "',");
                }
                if (!strPk.IsEmpty())
                {
                    strPk = this.EscapeSqlIdentifier(strPk);
                    // The comma left after the last column definition separates it from this
                    // clause.
                    strSelect = strSelect.Append(" PRIMARY KEY(" + strPk + ")");
                }
                else
                {
                    // With no key column, the trailing comma after the last definition is dropped
                    // so the list closes properly.
                    strSelect.Remove(strSelect.Length - 1, 1);
                }
                // Table options are fixed whatever the columns say: InnoDB engine, utf8 with
                // utf8_bin collation, dynamic row format.
                strSelect = strSelect.Append(")ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_bin ROW_FORMAT = Dynamic;");
            }
            return strSelect.ToString();
        }
        public override string DropTableSql(string tableName)
        {
            tableName = this.EscapeSqlIdentifier(tableName);
            // IF EXISTS makes dropping a missing table produce no error.
            return "DROP TABLE IF EXISTS " + tableName + ";";
        }
        public override string AddColumnSql(string tableName, ColumnInfo column)
        {
            // tableName is used as given here, without EscapeSqlIdentifier, unlike AddTableSql and
            // DropTableSql.
            return "ALTER TABLE " + tableName + " ADD COLUMN " + GetColumnSql(column) + " COMMENT '" + Literal(column.Description) + "'";
        }
        public override string DropColumnSql(string tableName, string columnName)
        {
            // Both table and column names are inserted unquoted.
            return "ALTER TABLE " + tableName + " DROP COLUMN " + columnName + ";";
        }
        public override string AlterColumnSql(string tableName, ColumnInfo column)
        {
            return "ALTER TABLE " + tableName + " MODIFY COLUMN " + GetColumnSql(column) + " COMMENT '" + Literal(column.Description) + "'";
        }
        public override string ExistIdentitySql(string tableName, string columnName)
        {
            // Matches only when the column's EXTRA value contains auto_increment, so an empty
            // result means the column is absent or is not auto-increment.
            return "SELECT column_name FROM INFORMATION_SCHEMA.columns WHERE table_schema='" + Literal(DbName) + "' AND table_name='" + Literal(tableName) + "' AND column_name='" + Literal(columnName) + "' AND EXTRA like '%auto_increment%';";
        }
        public override string AddColumnSql(string tableName, List<ColumnInfo> columns)
        {
            // Builds a single ALTER TABLE with one ADD clause per column and no COMMENT clauses;
            // for table t and an empty list the result is ALTER TABLE t ; with nothing to add.
            string sql = "ALTER TABLE " + tableName + " ";
            foreach (var column in columns)
            {
                sql += " ADD " + GetColumnSql(column) + ",";
            }
            // Only the final comma is trimmed, leaving the clauses comma-separated.
            sql = sql.TrimEnd(',') + ";";
            return sql;
        }
        public override string AlterColumnSql(string tableName, List<ColumnInfo> columns)
        {
            // Same pattern as the list form of AddColumnSql, with MODIFY clauses instead of ADD.
            string sql = "ALTER TABLE " + tableName + " ";
            foreach (var column in columns)
            {
                sql += " MODIFY " + GetColumnSql(column) + ",";
            }
            sql = sql.TrimEnd(',') + ";";
            return sql;
        }
        private static string Literal(string value)
        {
            // Doubles each backslash and each single quote so the value stays inside one quoted
            // literal: it's becomes it''s and a\b becomes a\\b; null stays null.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
        private string GetColumnSql(ColumnInfo column)
        {
            // Changes the caller's ColumnInfo: a Chars column is switched to String before
            // formatting, so the object reports String after this call.
            if (column.ColumnType == ColumnType.Chars)
            {
                column.ColumnType = ColumnType.String;
            }
            // Starts with three spaces and the backtick-quoted name, then the ColumnType value as
            // string.Format renders it.
            string columnsql = string.Format("   `{0}` {1}", column.ColumnName, column.ColumnType);
            switch (column.ColumnType)
            {
                case ColumnType.String:
                case ColumnType.Chars:
                    // A key column gets NOT NULL even when NotNull is false: Code with Length 20
                    // and IsPk set gets (20) NOT NULL after its type.
                    if (column.IsPk || column.NotNull)
                    {
                        columnsql += string.Format("({0}) NOT NULL", column.Length);
                    }
                    else
                    {
                        columnsql += string.Format("({0}) NULL", column.Length);
                    }
                    break;
                case ColumnType.Long:
                    // The first matching branch wins: AutoIncrement leaves out DEFAULT and NOT
                    // NULL, and a DefaultValue leaves out NOT NULL even for a key column.
                    if (column.AutoIncrement)
                    {
                        columnsql += " AUTO_INCREMENT";
                    }
                    else if (column.DefaultValue != null)
                    {
                        // DefaultValue is written raw without quotes, so it has to be valid SQL
                        // text on its own, such as 0.
                        columnsql += string.Format(" DEFAULT {0}", column.DefaultValue);
                    }
                    else if (column.IsPk || column.NotNull)
                    {
                        columnsql += " NOT NULL";
                    }
                    else
                    {
                        columnsql += " NULL";
                    }
                    break;
                case ColumnType.Decimal:
                    // When IsEmpty reports the precision as empty it is stored back as 0 on the
                    // ColumnInfo, so Length 10 renders as (10,0).
                    if (column.Precision.IsEmpty())
                    {
                        column.Precision = 0;
                    }
                    columnsql += string.Format("({0},{1})", column.Length, column.Precision);
                    // Here only NotNull, not IsPk, leads to NOT NULL.
                    if (column.DefaultValue != null)
                    {
                        columnsql += string.Format(" DEFAULT {0}", column.DefaultValue);
                    }
                    else if (column.NotNull)
                    {
                        columnsql += " NOT NULL";
                    }
                    else
                    {
                        columnsql += " NULL";
                    }
                    break;
                case ColumnType.Image:
                    // Replaces the whole fragment: the name appears without backticks or leading
                    // spaces, followed by the fixed word IMAGE.
                    columnsql = column.ColumnName + " IMAGE NULL";
                    break;
                default:
                    // Any other type gets just its name and type, then NULL or NOT NULL from
                    // NotNull alone, with no length.
                    if (column.NotNull)
                    {
                        columnsql += " NOT NULL";
                    }
                    else
                    {
                        columnsql += " NULL";
                    }
                    break;
            }
            return columnsql;
        }
    }
}
