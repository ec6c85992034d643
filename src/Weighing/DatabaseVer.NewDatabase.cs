/*
 * Creates and upgrades the weighing database schema for a new install. CreateDatabase_ZeroVer runs
 * the steps in a fixed order: table creation, default language rows, table upgrades, the
 * per-engine changes in CreateDatabasePart0_9, field-definition setup in CreateDatabase_SecondVer,
 * a character-set fix, the version stamp, then LED data and menu setup. CreateDatabasePart0_9
 * switches on DatabaseHelper.DbType and sends raw SQL through the weight_informationBLL singleton.
 * The backup option in mOpt decides whether the backup weighing database is also touched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    public partial class DatabaseVer
    {
        #region DatabaseVer v 1.01

        /// <summary>
        /// Applies engine-specific column changes. It catches nothing, so any SQL error goes up to
        /// CreateDatabase_ZeroVer, which logs it and skips the remaining setup steps.
        /// </summary>
        void CreateDatabasePart0_9()
        {
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.Access:
                    {

                        string sqlStr_UpdateTable = string.Empty;

                        #region 将主数据库张日期类型为文本的字段更新为日期类型（见文件：系统日志数据导入.sql）

                        // For each of the three log tables, the text col_logtime is replaced by a
                        // DateTime column. The script adds a temporary column, fills it with CDate
                        // of the old text, drops the old column, then renames the temporary column
                        // to the old name. The copy must come before the drop, or the times would
                        // be lost.
                        sqlStr_UpdateTable = @"

ALTER TABLE sys_log        ADD col_logtime_temp         DateTime;
UPDATE      sys_log        SET col_logtime_temp = CDate( col_logtime         )
ALTER TABLE sys_log        DROP COLUMN   col_logtime ;
ALTER TABLE sys_log        ALTER COLUMN  col_logtime_temp   RENAME TO col_logtime

ALTER TABLE operation_log  ADD col_logtime_temp         DateTime;
UPDATE      operation_log  SET col_logtime_temp = CDate( col_logtime         )
ALTER TABLE operation_log  DROP COLUMN   col_logtime ;
ALTER TABLE operation_log  ALTER COLUMN  col_logtime_temp   RENAME TO col_logtime

ALTER TABLE ext_temp       ADD col_logtime_temp         DateTime;
UPDATE      ext_temp       SET col_logtime_temp = CDate( col_logtime         )
ALTER TABLE ext_temp       DROP COLUMN   col_logtime ;
ALTER TABLE ext_temp       ALTER COLUMN  col_logtime_temp   RENAME TO col_logtime

";
                        weight_informationBLL.Instance.Execute(sqlStr_UpdateTable);
                        #endregion

                        sqlStr_UpdateTable = @"

";

                        // 开启备份则处理备份库的表日期类型
                        if (mOpt.IsBackupWeighingData)
                        {
                            // The same statement is run once for each database name: for the
                            // backup database only when weighing-data backup is on, and then
                            // always for the main database.
                            weight_informationBLL.Instance.Execute(string.Format(sqlStr_UpdateTable, DbSyncBase.WeighingBackupName));
                        }

                        weight_informationBLL.Instance.Execute(string.Format(sqlStr_UpdateTable, DbSyncBase.WeighingName));

                        // 修复数据库字段默认值类型不统一
                        string sqlStr_Default = "update weight_information set fv = '0' where fv like 'False'";
                        // Rows whose fv matches 'False' are rewritten to '0', and only then is FV
                        // retyped to Varchar(255), so every such row afterwards holds the same
                        // value.
                        weight_informationBLL.Instance.Execute(sqlStr_Default);
                        sqlStr_Default = "ALTER TABLE weight_information  ALTER COLUMN FV Varchar(255)";
                        weight_informationBLL.Instance.Execute(sqlStr_Default);

                    }
                    break;

                case DatabaseType.SqlServer:
                    {
                        // The lookup is built from the database name. Any returned row sets
                        // isExists, so only an empty result lets the column changes below run.
                        string sqlStr_Exists = "" + DatabaseHelper.DatabaseName + "";
                        DataTable table = weight_informationBLL.Instance.GetDataTable(sqlStr_Exists);
                        bool isExists = false;
                        if (table.Rows.Count > 0)
                        {
                            isExists = true;
                        }

                        string sqlStr_UpdateTable = string.Empty;
                        if (!isExists)
                        {
                            // Retypes the DATETIME column of weight_information and col_logtime in
                            // the three log tables to nvarchar(30), so these times are then stored
                            // as text of at most 30 characters.
                            sqlStr_UpdateTable = @"

ALTER TABLE [weight_information]        ALTER COLUMN [DATETIME]      nvarchar(30)
ALTER TABLE [sys_log]                   ALTER COLUMN [col_logtime]   nvarchar(30)
ALTER TABLE [operation_log]             ALTER COLUMN [col_logtime]   nvarchar(30)
ALTER TABLE [ext_temp]                  ALTER COLUMN [col_logtime]   nvarchar(30)

";

                            weight_informationBLL.Instance.Execute(sqlStr_UpdateTable);
                        }

                        sqlStr_UpdateTable += @"

";

                        // 开启备份则处理备份库的表日期类型
                        if (mOpt.IsBackupWeighingData)
                        {
                            weight_informationBLL.Instance.Execute(string.Format(sqlStr_UpdateTable, DbSyncBase.WeighingBackupName));
                        }

                        weight_informationBLL.Instance.Execute(string.Format(sqlStr_UpdateTable, DbSyncBase.WeighingName));

                        // 修复数据库字段默认值类型不统一
                        string sqlStr_Default = "update weight_information set fv = '0' where fv = 'n(False)'";
                        weight_informationBLL.Instance.Execute(sqlStr_Default);
                        sqlStr_Default = "ALTER TABLE weight_information  ALTER COLUMN FV Varchar(255)";
                        weight_informationBLL.Instance.Execute(sqlStr_Default);
                    }
                    break;
                case DatabaseType.Sqlite:
                    {
                        string sqlStr_UpdateTable =@"

";

                        weight_informationBLL.Instance.Execute(sqlStr_UpdateTable);

                        // Unlike the other branches, this one works on a single weighing table:
                        // the backup table when backup is on, otherwise the main one.
                        string tableName = DbSyncBase.WeighingName;
                        if (mOpt.IsBackupWeighingData)
                        {
                            tableName = DbSyncBase.WeighingBackupName;
                        }

                        string sqlStr_ViewHead = string.Empty;
                        // Each of the two view steps first asks ExistView and picks a statement
                        // head from the answer, then runs the head followed by the body.
                        if (weight_informationBLL.Instance.ExistView(""))
                        {
                            sqlStr_ViewHead = "";
                        }
                        else
                        {
                            sqlStr_ViewHead = "";
                        }
                        string sqlStr_View = sqlStr_ViewHead + "";
                        weight_informationBLL.Instance.Execute(sqlStr_View);

                        if (weight_informationBLL.Instance.ExistView(""))
                        {
                            sqlStr_ViewHead = "";
                        }
                        else
                        {
                            sqlStr_ViewHead = "";
                        }
                        sqlStr_View = sqlStr_ViewHead + "";
                        weight_informationBLL.Instance.Execute(sqlStr_View);

                        sqlStr_UpdateTable = "" + tableName + "";
                        // A query on the chosen table decides the head of the final statement. The
                        // head changes only when the query returns rows, and a null result is
                        // treated like an empty one.
                        DataTable table = weight_informationBLL.Instance.GetDataTable(sqlStr_UpdateTable);
                        string sqlStr_Head = "";
                        if (table != null && table.Rows.Count > 0)
                        {
                            sqlStr_Head = "";
                        }
                        sqlStr_UpdateTable = sqlStr_Head + "" + tableName + "" + tableName + "";
                        weight_informationBLL.Instance.Execute(sqlStr_UpdateTable);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the whole setup in order. The version stamp comes after every upgrade step, so if a
        /// step throws, the catch logs the error and the version, LED data and menu steps are not
        /// reached. Steps that ran before the error stay applied.
        /// </summary>
        void CreateDatabase_ZeroVer()
        {
            string sqlStr = string.Empty;
            try
            {
                CreateTables();
                CreateDefaultLanguage();
                UpgradeTables();
                CreateDatabasePart0_9();
                CreateDatabase_SecondVer();
                weight_informationBLL.Instance.FixCharacterset();
                UpdateDatabaseVersion();
                Device_LedBLL.Instance.InitData();
                Sys_MenuBLL.Instance.InitMenu();
            }
            catch (Exception ex)
            {
                LogHelper.Error("DatabaseVer 生成主数据库时出现错误", sqlStr, ex);
            }

        }

        #endregion

        #region DatabaseVer v 1.03 语言和字段初始化处理

        /// <summary>
        /// Writes four language keys, using each Chinese text for both the Chinese and English
        /// columns. Each key is sent in two statements, and the second marks the English text with
        /// the N prefix of a Unicode literal.
        /// </summary>
        void CreateDefaultLanguage()
        {
            #region 生成默认的语言变量
            // Dictionary.Add throws on a repeated key, so the keys here must stay unique. The
            // values may repeat, as WaitingResult and ListenClose share one text.
            var list = new Dictionary<string, string>();
            list.Add("Second", "秒");
            list.Add("WaitingResult", "请等待结果");
            list.Add("ListenClose", "请等待结果");
            list.Add("MinTime", "最小时间不能低于0.5秒");

            foreach (var item in list)
            {
                string sqlStr = @"Insert Into language (LanguageKey, Chinese'#', English) VALUES ('" +
                item.Key + "', '" + item.Value + "', '" + item.Value + "');";
                SystemSettingsBLL.Instance.Execute(sqlStr);

                sqlStr = @"Insert Into language (LanguageKey, Chinese'#', English) VALUES ('" +
                item.Key + "', '" + item.Value + "', N'" + item.Value + "');";
                SystemSettingsBLL.Instance.Execute(sqlStr);
            }

            #endregion
        }

        /// <summary>
        /// Makes sure every column of the main weighing table has a field definition, then sets up
        /// batch-modify flags and the extension-table checks. Errors are logged here and not
        /// rethrown, so CreateDatabase_ZeroVer goes on to the character-set fix and version stamp
        /// even if this step fails.
        /// </summary>
        void CreateDatabase_SecondVer()
        {
            try
            {
                #region 处理字段初始化
                var arr = weight_informationBLL.Instance.GetFields(DbSyncBase.WeighingName);
                for (var i = 0; i < arr.Length; i++)
                {
                    var H = arr[i];
                    // Only a column without a matching definition gets a new one, and existing
                    // rows are left alone. For example, with columns A, B and C where only A is
                    // defined, a run adds rows for B and C.
                    var B = FieldDefinitionBLL.Instance.Get(G => G.FieldName == H);
                    if (B == null)
                    {
                        B = new FieldDefinitionEntity();
                        B.FieldName = H;
                        B.forderid = 200;
                        FieldDefinitionBLL.Instance.Save(B);
                    }
                }

                // FixBatchModify runs only when no definition has IsBatchModify set, so once any
                // flag is set, later runs leave the flags as they are.
                if (FieldDefinitionBLL.Instance.GetList(G => G.IsBatchModify == true).Count == 0)
                {
                    FieldDefinitionBLL.Instance.FixBatchModify(PoundTypes.Client);
                }

                // 开启了扩展表存储功能
                FieldDefinitionBLL.Instance.CheckDefinitionExtTable();
                ShowFieldsViewBLL.Instance.CheckShowFieldnExtTable();


                #endregion

            }
            catch (Exception ex)
            {
                LogHelper.Error("DatabaseVer 语言和字段初始化处理", ex);
            }

        }
        #endregion
    }
}
