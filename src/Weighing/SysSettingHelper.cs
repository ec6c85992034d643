/*
 * Reads and writes typed system settings kept as rows of the SystemSettingsEntity table, with one
 * row per option name and separate bool, int and string columns. Reads come either straight from
 * the database through SystemSettingsBLL or from a DataSet loaded earlier. Both read paths pick
 * the column by the lowercase type name and fall back to the caller's default. When the row or its
 * value is missing, they write that default back to the database. Saves try an UPDATE first and
 * retry as an INSERT when it reports no success. Failures inside lookup and save are logged
 * through NLog and answered with the default or false rather than thrown.
 */
using System;
using System.Data;
using System.Linq;

using NLog;

using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 系统参数配置辅助类(默认处理方式是从库中获取数据)
    /// </summary>
    public static class SysSettingHelper
    {
        #region 从库中读取系统参数值
        /// <summary>
        /// 从库中读取系统参数值
        /// </summary>
        /// <param name="optionName">参数名称</param>
        /// <param name="defVal">若不存在时的默认值</param>
        /// <returns></returns>
        public static int ReadOptionDBInt(string optionName, int defVal)
        {
            // Whatever object the lookup returns, either the stored column value or the boxed
            // default, goes through Convert.ToInt32, and the lookup is always asked to insert a
            // missing option.
            return Convert.ToInt32(ReadOptionDBCommon(optionName, DiaType.INT, defVal, true));
        }

        /// <summary>
        /// 从库中读取系统参数值
        /// </summary>
        /// <param name="optionName">参数名称</param>
        /// <param name="defVal">若不存在时的默认值</param>
        /// <returns></returns>
        public static bool ReadOptionDBBool(string optionName, bool defVal)
        {
            // Saves write bool.ToString() text such as "True", which Convert.ToBoolean accepts, as
            // it also accepts a real boolean value.
            return Convert.ToBoolean(ReadOptionDBCommon(optionName, DiaType.BOOL, defVal, true));
        }

        /// <summary>
        /// 从库中读取系统参数值
        /// </summary>
        /// <param name="optionName">参数名称</param>
        /// <param name="defVal">若不存在时的默认值</param>
        /// <returns></returns>
        public static string ReadOptionDBString(string optionName, string defVal)
        {
            // A null defVal is replaced by string.Empty inside the lookup, so ToString here gets
            // an object when the option is missing.
            return ReadOptionDBCommon(optionName, DiaType.STRING, defVal, true).ToString();
        }
        #endregion

        #region 从数据集中读取系统参数值
        /// <summary>
        /// 从数据集中读取系统参数值
        /// </summary>
        /// <param name="ds">保存所有系统配置参数的数据集</param>
        /// <param name="optionName">参数名称</param>
        /// <param name="defVal">若不存在时的默认值</param>
        /// <returns></returns>
        public static int ReadOptionDSInt(DataSet ds, string optionName, int defVal)
        {
            return Convert.ToInt32(ReadOptionDSCommon(ds, optionName, DiaType.INT, defVal, true));
        }

        /// <summary>
        /// 从数据集中读取系统参数值
        /// </summary>
        /// <param name="ds">保存所有系统配置参数的数据集</param>
        /// <param name="optionName">参数名称</param>
        /// <param name="defVal">若不存在时的默认值</param>
        /// <returns></returns>
        public static bool ReadOptionDSBool(DataSet ds, string optionName, bool defVal)
        {
            return Convert.ToBoolean(ReadOptionDSCommon(ds, optionName, DiaType.BOOL, defVal, true));
        }

        /// <summary>
        /// 从数据集中读取系统参数值
        /// </summary>
        /// <param name="ds">保存所有系统配置参数的数据集</param>
        /// <param name="optionName">参数名称</param>
        /// <param name="defVal">若不存在时的默认值</param>
        /// <returns></returns>
        public static string ReadOptionDSString(DataSet ds, string optionName, string defVal)
        {
            return ReadOptionDSCommon(ds, optionName, DiaType.STRING, defVal, true).ToString();
        }

        /// <summary>
        /// 从数据库中读取某个参数
        /// </summary>
        /// <param name="optionName">要查询的参数名称</param>
        /// <param name="diaType">数据类型</param>
        /// <param name="defVal">参数不存在时返回的默认值(若指定为null，则按数据类型返回空值)</param>
        /// <param name="insert">是否将不存在的选项插入到数据库中</param>
        /// <returns></returns>
        private static object ReadOptionDBCommon(string optionName, DiaType diaType, object defVal, bool insert)
        {
            // A null default is swapped for a type-specific empty value, e.g. STRING gives "" and
            // INT gives 0, so the wrapper's Convert or ToString always receives an object.
            object result = defVal == null ? CreateInstance(diaType) : defVal;
            string error = string.Empty;
            // The name is quoted as an N'' Unicode literal with its quotes doubled, so a name such
            // as a'b becomes N'a''b'.
            string sql = "Select * From " + nameof(SystemSettingsEntity) + " Where oname=N'" + EscapeSql(optionName) + "' ";

            //获取系统参数
            DataTable dt = SystemSettingsBLL.Instance.GetDataTable(sql);

            // With no row, the miss is logged and, when insert is set, the default is written as a
            // new row; SaveDBCommon refuses a null default, so nothing is written in that case.
            if (dt.Rows.Count == 0)
            {
                error = $"选项<{optionName}>不存在:" + sql;

                if (insert)
                {
                    SaveDBCommon(optionName, defVal, diaType, true);
                }
            }
            else
            {
                try
                {
                    // The column is chosen by the lowercase enum name, so DiaType.INT reads column
                    // "int"; a missing column throws into the catch and leaves the default as the
                    // result.
                    object obj = dt.Rows[0][diaType.ToString().ToLower()];
                    // When a row's typed column is NULL, the result stays the default, and that
                    // default is then written into the column through the update path.
                    if (obj != DBNull.Value)
                        result = obj;
                    else if (insert)
                        SaveDBCommon(optionName, defVal, diaType, false);
                }
                catch (Exception ex)
                {
                    error = string.Format("获取选项(name={0},type={1}) value 值失败：{2}", optionName, diaType, ex.Message);
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                // Problems are only logged, and the caller still receives the default.
                LogManager.GetLogger("系统配置参数").Error(error);
            }

            return result;
        }

        /// <summary>
        /// 从数据集中读取某个参数
        /// </summary>
        /// <param name="ds">保存所有系统配置参数的数据集</param>
        /// <param name="optionName">要查询的参数名称</param>
        /// <param name="diaType">数据类型</param>
        /// <param name="defVal">参数不存在时返回的默认值(若指定为null，则按数据类型返回空值)</param>
        /// <param name="insert">是否将不存在的选项插入到数据库中</param>
        /// <returns></returns>
        private static object ReadOptionDSCommon(DataSet ds, string optionName, DiaType diaType, object defVal, bool insert)
        {
            // This uses the same default rule as the database path; a null DataSet or an empty
            // name returns the default at once, with no logging and no write.
            object result = defVal == null ? CreateInstance(diaType) : defVal;

            if (ds == null || string.IsNullOrEmpty(optionName)) return result;

            string error = string.Empty;
            // Lookup runs only when a table named after the entity exists, and then searches the
            // first table; when that named table is absent, the default is returned untouched.
            if (ds.Tables.Contains(nameof(SystemSettingsEntity)))
            {
                // DataTable.Select expressions also escape a single quote by doubling it, so the
                // same EscapeSql serves the filter here.
                DataRow[] drs = ds.Tables[0].Select("oname='" + EscapeSql(optionName) + "'");
                if (drs == null || drs.Length < 1)
                {
                    error = $"选项<{optionName}>不存在:" + ds.Tables[0].TableName;

                    if (insert)
                    {
                        // A missing option is written to the database, not added to ds, so ds does
                        // not show it until it is reloaded.
                        SaveDBCommon(optionName, defVal, diaType, true);
                    }
                }
                else
                {
                    try
                    {
                        // Only the first matching row is read, and its column follows the same
                        // lowercase type name rule as the database path.
                        object obj = drs[0][diaType.ToString().ToLower()];
                        if (obj != DBNull.Value)
                            result = obj;
                        else if (insert)
                            SaveDBCommon(optionName, defVal, diaType, false);
                    }
                    catch (Exception ex)
                    {
                        error = "获取选项 value 值失败：" + ex.Message;
                    }
                }
            }

            if (!(string.IsNullOrEmpty(error)))
            {
                LogManager.GetLogger("系统配置参数").Error(error);
            }

            return result;
        }
        #endregion

        #region 保存参数到数据库
        /// <summary>
        /// 保存 整形 参数到数据库
        /// </summary>
        /// <param name="optionName">参数名称</param>
        /// <param name="optionValue">参数值</param>
        /// <param name="insert">参数不存在时是否将其插入到数据库中</param>
        /// <returns></returns>
        public static bool SaveOptionInt(string optionName, int optionValue, bool insert = false)
        {
            // This starts in update mode, and SaveDBCommon falls back to an insert when the update
            // reports nothing saved, so a new option is still created.
            return SaveDBCommon(optionName, optionValue, DiaType.INT, false);
        }

        /// <summary>
        /// 保存 布尔 参数到数据库
        /// </summary>
        /// <param name="optionName">参数名称</param>
        /// <param name="optionValue">参数值</param>
        /// <param name="insert">参数不存在时是否将其插入到数据库中</param>
        /// <returns></returns>
        public static bool SaveOptionBool(string optionName, bool optionValue, bool insert = false)
        {
            // The value is stored as bool.ToString() text, so true is written as 'True'.
            return SaveDBCommon(optionName, optionValue, DiaType.BOOL, false);
        }

        /// <summary>
        /// 保存 字符串 参数到数据库
        /// </summary>
        /// <param name="optionName">参数名称</param>
        /// <param name="optionValue">参数值</param>
        /// <param name="insert">参数不存在时是否将其插入到数据库中</param>
        /// <returns></returns>
        public static bool SaveOptionString(string optionName, string optionValue, bool insert = false)
        {
            // A null value makes SaveDBCommon return false without touching the database.
            return SaveDBCommon(optionName, optionValue, DiaType.STRING, false);
        }

        /// <summary>
        /// 保存系统参数到数据库
        /// </summary>
        /// <param name="optionName">参数名称</param>
        /// <param name="optionValue">参数值</param>
        /// <param name="diaType">参数类型</param>
        /// <param name="insert">参数不存在时是否插入到库中</param>
        /// <returns></returns>
        private static bool SaveDBCommon(string optionName, object optionValue, DiaType diaType, bool insert)
        {
            // A null or empty name, or a null value, is refused before any SQL is built.
            if (string.IsNullOrEmpty(optionName) || optionValue == null)
                return false;

            bool result = false;
            string sql, error = string.Empty;
            // The lowercase type name doubles as the column name in both statements, e.g.
            // "string".
            string typeName = diaType.ToString().ToLower();

            if (insert)
            {
                //插入模式,构造插入脚本
                string[] cs = { "OName", "bool", "int", "string" };
                string[] vs = { EscapeSql(optionName), string.Empty, string.Empty, string.Empty };
                // Only the column for the given type receives the value, and the others get
                // empty-string literals. For INT, "int" is index 2 of cs, so vs becomes {name, "",
                // value, ""}; the enum names keep the index within 1..3.
                vs[cs.ToList().IndexOf(typeName)] = EscapeSql(optionValue.ToString());

                sql = $"INSERT INTO {nameof(SystemSettingsEntity)} ({string.Join(",", cs)}) VALUES ('{string.Join("','", vs)}');";
            }
            else
            {
                //更新模式，构造更新脚本
                sql = string.Format("update SystemSettingsEntity Set {0}='{1}'  Where oname='{2}' ", typeName, EscapeSql(optionValue.ToString()), EscapeSql(optionName));
            }
            try
            {
                DataTable dt = SystemSettingsBLL.Instance.GetDataTable(sql);

                // Success is read from the first cell of the first returned row as an integer
                // above zero. An empty result counts as failure, and a non-numeric cell throws
                // into the catch and leaves false.
                result = dt.Rows.Count > 0 && (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0);

                // A failed update retries once as an insert. That call passes insert=true, so it
                // cannot recurse again, and each save runs at most two statements.
                if (!result && !insert)
                {
                    result = SaveDBCommon(optionName, optionValue, diaType, true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the full SQL and turned into a false result.
                error = "保存配置参数异常：sql=" + sql + " error=" + ex.Message;
            }
            if (!string.IsNullOrEmpty(error))
            {
                LogManager.GetLogger("系统配置参数").Error(error);
            }

            return result;
        }

        #endregion

        #region 辅助
        /// <summary>
        /// 返回某种类型的默认值
        /// </summary>
        /// <param name="diaType">类型</param>
        /// <returns></returns>
        private static object CreateInstance(DiaType diaType)
        {
            // BOOL yields the string "false" rather than a bool, and Convert.ToBoolean in the bool
            // reader still turns it into false.
            switch (diaType)
            {
                case DiaType.BOOL:
                    return "false";
                case DiaType.INT:
                    return 0;
                case DiaType.STRING:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 转义 SQL 字符串中的单引号
        /// </summary>
        /// <param name="value">原始文本</param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Null input gives null, which string concatenation and interpolation then render as
            // empty text.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 系统配置参数类型
        /// </summary>
        private enum DiaType
        {
            /// <summary>
            /// These member names, lowercased, must match the bool/int/string column names used in
            /// the reads, the update and the insert column list.
            /// </summary>
            BOOL,
            INT,
            STRING
        }
        #endregion

        public static bool IsOptionExists(string optionName)
        {
            // This check goes through the BLL's predicate lookup on the Options property instead
            // of raw SQL, and it reports existence by a non-null result.
            return SystemSettingsBLL.Instance.Get(x=>x.Options==optionName)!=null;
        }

    }
}
