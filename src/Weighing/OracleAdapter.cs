/*
 * Produces, method for method, the same SQL text as MySqlAdapter: backtick identifiers,
 * information_schema catalogue queries, SHOW VARIABLES, and InnoDB/utf8 table options. Existence
 * checks use the adapter's DbName, literal values go through Literal, and AddTableSql,
 * AddColumnSql and AlterColumnSql build each column definition through GetColumnSql. GetColumnSql
 * can rewrite the ColumnInfo it receives. Nothing is executed here; each method returns a string
 * for the caller to run.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Weighing
{
    public class OracleAdapter : SqlAdapter
    {
        public OracleAdapter() : base()
        {
        }
        /// <summary>
        /// Guid values become their string text and all others go to the base mapping; a null value
        /// would fail at GetType.
        /// </summary>
        public override object MapParameterValue(object value)
        {
            if (value.GetType() == typeof(Guid))
            {
                return value.ToString();
            }
            return base.MapParameterValue(value);
        }
        public override string EscapeSqlIdentifier(string sqlIdentifier)
        {
            // Surrounds the whole input with backticks without looking inside it, so a joined list
            // like a`,`b comes out as `a`,`b`.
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
            // Filters by the adapter's DbName, not by a parameter, and yields one row when the
            // table is present.
            return "SELECT 1 FROM information_schema.tables WHERE table_name='" + Literal(tableName) + "' AND table_schema='" + Literal(DbName) + "'";
        }
        public override string ExistViewSql(string viewName)
        {
            // Queries information_schema.tables just like ExistTableSql, substituting the view
            // name.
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
            // Source and target names are concatenated unescaped into a CREATE TABLE that takes
            // its rows from SELECT * on the source.
            return "CREATE TABLE " + dstTable + " SELECT * FROM " + srcTable + ";";
        }
        public override string ExistFieldSql(string tableName, string columnName)
        {
            return "select column_name from information_schema.columns where table_schema ='" + Literal(DbName) + "' and table_name='" + Literal(tableName) + "' and column_name='" + Literal(columnName) + "'";
        }
        public override string AddDatabaseSql(string dbName, string dbPath)
        {
            // Quotes the name with backticks directly and fixes charset utf8 with collation
            // utf8_general_ci.
            return "CREATE DATABASE `" + dbName + "` DEFAULT CHARSET utf8 COLLATE utf8_general_ci";
        }
        public override string DropDatabaseSql(string dbName)
        {
            // The name goes in without quoting.
            return "DROP DATABASE " + dbName + ";";
        }
        public override string AddTableSql(string tableName, List<ColumnInfo> columns)
        {
            // With no columns the builder stays empty and an empty string is returned.
            StringBuilder strSelect = new StringBuilder();
            if (columns.Count > 0)
            {
                tableName = this.EscapeSqlIdentifier(tableName);
                string strPk = string.Empty;
                strSelect.Append("CREATE TABLE " + tableName + "(");
                foreach (ColumnInfo item in columns)
                {
                    // Every column with IsPk set ends up in the PRIMARY KEY clause.
                    if (item.IsPk)
                    {
                        // Joining with a backtick-comma-backtick separator lets one later escape
                        // quote every name, so Id and Code end up as `Id`,`Code`.
                        strPk = strPk.IsEmpty() ? item.ColumnName : strPk + "`,`" + item.ColumnName;
                    }
                    // Each definition is followed by a comma, and a null Description turns into
                    // COMMENT '' since null concatenates as empty text.
                    strSelect.Append(GetColumnSql(item) + " COMMENT '" + Literal(item.Description) + "',");
                }
                if (!strPk.IsEmpty())
                {
                    strPk = this.EscapeSqlIdentifier(strPk);
                    // The last column's trailing comma now separates the definitions from the key
                    // clause.
                    strSelect = strSelect.Append(" PRIMARY KEY(" + strPk + ")");
                }
                else
                {
                    // No key clause follows, so the last trailing comma is removed.
                    strSelect.Remove(strSelect.Length - 1, 1);
                }
                // Engine, charset, collation and row format are the same fixed values for every
                // table.
                strSelect = strSelect.Append(")ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_bin ROW_FORMAT = Dynamic;");
            }
            return strSelect.ToString();
        }
        public override string DropTableSql(string tableName)
        {
            tableName = this.EscapeSqlIdentifier(tableName);
            // Missing tables raise no error because of IF EXISTS.
            return "DROP TABLE IF EXISTS " + tableName + ";";
        }
        public override string AddColumnSql(string tableName, ColumnInfo column)
        {
            // Uses tableName unescaped, whereas AddTableSql and DropTableSql escape it.
            return "ALTER TABLE " + tableName + " ADD COLUMN " + GetColumnSql(column) + " COMMENT '" + Literal(column.Description) + "'";
        }
        public override string DropColumnSql(string tableName, string columnName)
        {
            // Table and column names are both concatenated without quoting.
            return "ALTER TABLE " + tableName + " DROP COLUMN " + columnName + ";";
        }
        public override string AlterColumnSql(string tableName, ColumnInfo column)
        {
            return "ALTER TABLE " + tableName + " MODIFY COLUMN " + GetColumnSql(column) + " COMMENT '" + Literal(column.Description) + "'";
        }
        public override string ExistIdentitySql(string tableName, string columnName)
        {
            // Only a column whose EXTRA includes auto_increment matches, so no rows can mean a
            // missing column or a plain one.
            return "SELECT column_name FROM INFORMATION_SCHEMA.columns WHERE table_schema='" + Literal(DbName) + "' AND table_name='" + Literal(tableName) + "' AND column_name='" + Literal(columnName) + "' AND EXTRA like '%auto_increment%';";
        }
        public override string AddColumnSql(string tableName, List<ColumnInfo> columns)
        {
            // All columns go into one ALTER TABLE as ADD clauses without comments; an empty list
            // leaves ALTER TABLE with nothing after the name.
            string sql = "ALTER TABLE " + tableName + " ";
            foreach (var column in columns)
            {
                sql += " ADD " + GetColumnSql(column) + ",";
            }
            // Trimming removes only the comma after the final clause.
            sql = sql.TrimEnd(',') + ";";
            return sql;
        }
        public override string AlterColumnSql(string tableName, List<ColumnInfo> columns)
        {
            // Mirrors the list form of AddColumnSql, using MODIFY for each column.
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
            // Doubles backslashes and single quotes so the text stays inside its quoted literal,
            // turning it's into it''s; null is returned unchanged.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
        private string GetColumnSql(ColumnInfo column)
        {
            // Writes back to the ColumnInfo: a Chars type is changed to String, and the caller
            // sees that change.
            if (column.ColumnType == ColumnType.Chars)
            {
                column.ColumnType = ColumnType.String;
            }
            // Three leading spaces, the name in backticks, then the ColumnType value as formatted
            // by string.Format.
            string columnsql = string.Format("   `{0}` {1}", column.ColumnName, column.ColumnType);
            switch (column.ColumnType)
            {
                case ColumnType.String:
                case ColumnType.Chars:
                    // IsPk alone is enough for NOT NULL, so a key String column of Length 8 gets
                    // (8) NOT NULL.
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
                    // Checked in order: AutoIncrement beats DefaultValue, which beats NOT NULL, so
                    // an auto-increment key column is written without NOT NULL.
                    if (column.AutoIncrement)
                    {
                        columnsql += " AUTO_INCREMENT";
                    }
                    else if (column.DefaultValue != null)
                    {
                        // The default is inserted as raw text, not as a quoted literal.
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
                    // An empty precision is saved as 0 on the ColumnInfo, giving for example
                    // (12,0) for Length 12.
                    if (column.Precision.IsEmpty())
                    {
                        column.Precision = 0;
                    }
                    columnsql += string.Format("({0},{1})", column.Length, column.Precision);
                    // IsPk is not consulted here; only NotNull adds NOT NULL.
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
                    // The fragment is rebuilt from scratch: bare name, no backticks, fixed type
                    // word IMAGE, always NULL.
                    columnsql = column.ColumnName + " IMAGE NULL";
                    break;
                default:
                    // Remaining types carry no length, only NULL or NOT NULL from NotNull.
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
