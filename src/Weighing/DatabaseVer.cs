/*
 * Brings two database contexts up to a required schema and, when the stored database version
 * differs from the configured one, runs upgrade steps and data fixes. ExecSql drives it all: it
 * fills newTableStructList from AddTableStruct, a fixed T_License definition and, if a config
 * check passes, Sys_user. It then checks each table and column through weightInfo and SysInfo,
 * queues what is absent in existingTableStructList, and creates those tables or adds those columns
 * through weightInfo. The schema pass runs on every call, while the version steps run only when
 * the versions differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing.BLL;
using Weighing.Entity;
using WeighingComm;

namespace Weighing
{
    public partial class DatabaseVer
    {
        private DateTime m_CupgradeTime;

        /// <summary>
        /// weightInfo is where tables are checked, created and altered; SysInfo runs the
        /// column-count queries and the sys_options and sys_db_log statements.
        /// </summary>
        private IDbContext weightInfo = weight_informationBLL.Instance.Dapper;
        private IDbContext SysInfo = SystemSettingsBLL.Instance.Dapper;

        // 必须创建的字段
        private List<TableStruct> newTableStructList = new List<TableStruct>();

        /// <summary>
        /// Despite its name, this list holds what is absent: whole TableStructs for tables that do
        /// not exist yet, and one-column TableStructs for columns missing from existing tables. The
        /// creation step at the end of ExecSql walks it.
        /// </summary>
        private List<TableStruct> existingTableStructList = new List<TableStruct>();

        // 配置库（SysInfo）要添加的字段
        private List<TableStruct> tableList = new List<TableStruct>();

        // 数据库（weightInfo）要添加的字段
        private List<TableStruct> tableList2 = new List<TableStruct>();

        // 当前升级步骤的版本日期
        private DateTime ver;

        /// <summary>
        /// Supplies the stored DatabaseVer that ExecSql compares with the configured one to decide
        /// whether the upgrade steps run.
        /// </summary>
        private SysOptions mOpt = SysOptions.Instance;

        public DatabaseVer()
        {
        }

        public void InitDataBeforeLogin()
        {
        }

        /// <summary>
        /// The order of steps matters: newTableStructList must be complete before the existence
        /// pass reads it, and that pass must finish before the creation step walks
        /// existingTableStructList.
        /// </summary>
        [Execute]
        public void ExecSql()
        {
            create_t_log_system();

            // 添加所有列类型
            newTableStructList = AddTableStruct(newTableStructList);

            // 该表自动创建时，字段顺序关系到导出Excel时的顺序。
            newTableStructList.Add(new TableStruct
            {
                TableName = "T_License",
                DevCoName = "T_License",
                columnInfo = new List<ColumnInfo>
                {
                    new ColumnInfo { ColumnName = "ID", ColumnType = ColumnType.Guid, Description = "" },
                    new ColumnInfo { ColumnName = "LicenseIndex", ColumnType = ColumnType.Integer, Description = "" },
                    new ColumnInfo { ColumnName = "Content", ColumnType = ColumnType.LongText, Length=2000, Description = "" },
                }
            });

            // The detector is built with a formatter that turns a key into a "field must not be
            // empty" message; only the key is used, and the value is ignored.
            DictionaryValuesDectector dvd = new DictionaryValuesDectector((key, value) =>
            {
                return $"字段[{key}]不能为空";
            });
            // Add returns the detector, so the two keys are chained. The Sys_user definition is
            // appended only when Validate returns true for the config.
            dvd.Add("domain").Add("weighingSystem");
            if (dvd.Validate(ConfigHelper.Instance.getConfig))
            {
                newTableStructList.Add(new TableStruct
                {
                    TableName = "Sys_user",
                    DevCoName = "Sys_user",   // 开发商
                    Limited = true,          // 云部署的公司
                    columnInfo = new List<ColumnInfo>
                    {
                        new ColumnInfo { ColumnName = "f_id", ColumnType = ColumnType.Guid, Description = "主键" },
                        new ColumnInfo { TableName="T_Tokens", ColumnName = "f_user_id", ColumnType = ColumnType.String, Length = 50,Description="用户Id" },
                        new ColumnInfo { ColumnName = "user_name", ColumnType = ColumnType.String, Length = 50,Description="登录名" },
                        new ColumnInfo { ColumnName = "f_password", ColumnType = ColumnType.String, Length = 100,Description="密码" },
                        new ColumnInfo { ColumnName = "f_level", ColumnType = ColumnType.String, Length = 30,Description="级别" },
                        new ColumnInfo { ColumnName = "f_full_name", ColumnType = ColumnType.String, Length = 50,Description="姓名" },
                        new ColumnInfo { ColumnName = "f_phone", ColumnType = ColumnType.String, Length = 50,Description="手机号" },
                        new ColumnInfo { ColumnName = "f_email", ColumnType = ColumnType.String, Length = 50,Description="邮箱" },
                        new ColumnInfo { ColumnName = "f_qq", ColumnType = ColumnType.String, Length = 50,Description="QQ" },
                        new ColumnInfo { ColumnName = "f_wechat", ColumnType = ColumnType.String, Length = 50,Description="微信号" },
                        new ColumnInfo { TableName = "Sys_user",ColumnName = "create_time", ColumnType = ColumnType.DateTime,Description="创建时间" },
                        new ColumnInfo { ColumnName = "f_deleted", ColumnType = ColumnType.Boolean, Length = 50,Description="是否在回收站" },
                    }
                });
            }

            // 检查需要添加的字段是否已存在
            newTableStructList.ForEach(ts =>
            {
                // A missing table is queued whole, so the creation step builds it with all its
                // columns in their listed order. return ends only this lambda call and moves on to
                // the next table.
                if (weightInfo.ExistTable(ts.TableName) == false)
                {
                    existingTableStructList.Add(ts);
                    return;
                }

                // For an existing table, each column is checked on its own. A table missing two
                // columns yields two queued entries, and each one leads to one AddColumn call.
                ts.columnInfo.ForEach(ci =>
                {
                    // The column lookup filters on both column_name and table name, so only a
                    // column found in this table counts as present. The column name is spliced into
                    // the SQL text as is.
                    var sqlStr = $" ( select count(*) from [ ... ] where column_name = '...' and table_name = @0 )".Replace("[ ... ]", ConfigHelper.Instance.tablesName)
                        .Replace("...", ci.ColumnName);
                    // The query returns a single count; the table name goes in as parameter @0.
                    int count = SysInfo.ExecuteScalar<int>(sqlStr, ts.TableName);

                    // A zero count means the column is absent from this table, and any positive
                    // count leaves it alone. At creation, entries whose table now exists get
                    // AddColumn for each column; the rest go to CreateTable.
                    if (count == 0)
                        existingTableStructList.Add(new TableStruct { TableName = ts.TableName, columnInfo = new List<ColumnInfo> { ci } });
                });
            });

            // 执行字段添加
            existingTableStructList.ForEach(ts => { if (weightInfo.ExistTable(ts.TableName)) ts.columnInfo.ForEach(ci => weightInfo.AddColumn(ts.TableName, ci)); else weightInfo.CreateTable(ts.TableName, ts.columnInfo); });

            // When the stored and configured versions are equal the method returns here, so
            // everything below runs only once for each version change.
            if (mOpt.DatabaseVer == ConfigHelper.Instance.DatabaseVer) return;

            /* 上一版本号小于1.0.15.9 */
            exec_1_0_15_9();

            // The data fixes run before the new version is written and the log table is cleared,
            // and again after.
            UpdateSql();

            // The configured version string is spliced into the statement text rather than passed
            // as a parameter.
            SysInfo.Execute("update sys_options set DatabaseVer = '[...]'".Replace("[...]", ConfigHelper.Instance.DatabaseVer));
            SysInfo.Execute("delete from sys_db_log");

            UpdateSql();
        }

        /// <summary>
        /// 手动执行SQL
        /// </summary>
        [Execute]
        private void UpdateSql()
        {
            // c_task_record
            weightInfo.Execute("update c_task_record set JoinTrailer = 0 where JoinTrailer is null");
            // c_task_record
            weightInfo.Execute("update c_task_record set BridgePumpRelation = '1#桥机-1#泵机' where BridgePumpRelation is null");
            // c_task_record
            weightInfo.Execute("update c_task_record set ConsigneeId ='' where ConsigneeId is null");
            // t_guard_shift
            weightInfo.Execute("update t_guard_shift set VSWeighing = '' where VSWeighing is null");
            // t_guard_shift_handover
            weightInfo.Execute("update t_guard_shift_handover set VSWeighing = '' where VSWeighing is null");
        }

        /// <summary>
        /// Calls the Lora, tank-calibration and receivable-account steps in that order. Each one
        /// reassigns newTableStructList to AddTableStruct's result.
        /// </summary>
        [Execute]
        private void exec_1_0_15_9()
        {
            // 添加Lora主板设置表
            initLoraTable();

            // 添加ATG缸位校准表
            initTankConfig();

            // 添加收款账户表
            initReceivableAccount();
        }

        /// <summary>
        /// 添加ATG缸位校准表
        /// </summary>
        [Execute]
        private void initTankConfig()
        {
            // AddTableStruct returns the same list instance it receives, so this assignment leaves
            // the field on that list, now holding more entries.
            newTableStructList = AddTableStruct(newTableStructList);
        }

        [Execute]
        private void initLoraTable()
        {
            newTableStructList = AddTableStruct(newTableStructList);
        }

        [Execute]
        private void initReceivableAccount()
        {
            newTableStructList = AddTableStruct(newTableStructList);
        }

        /// <summary>
        /// Gathers the column entries of tableList and tableList2 (UpgradeTables) into one
        /// TableStruct per table, appended to the given list, and returns that same list instance.
        /// </summary>
        private List<TableStruct> AddTableStruct(List<TableStruct> list)
        {
            // Grouping by TableName merges entries from both lists that share a table into one
            // TableStruct. For example, two "A" entries in tableList and one in tableList2 give a
            // single struct for "A". If both lists are empty, nothing is appended and the list
            // comes back unchanged.
            foreach (var g in tableList.Concat(tableList2).GroupBy(t => t.TableName))
            {
                list.Add(new TableStruct { TableName = g.Key, columnInfo = g.Cast<ColumnInfo>().ToList() });
            }
            return list;
        }

        /// <summary>
        /// Appends ten fixed column definitions (PLC block, byte and pin fields, then lane fields)
        /// to the given list in place and returns that same list. StartByte defaults to 99, while
        /// DBNumber and ByteLength default to 0.
        /// </summary>
        private List<ColumnInfo> AddColumnInfo(List<ColumnInfo> b)
        {
            b.Add(new ColumnInfo { ColumnName = "DBNumber", ColumnType = ColumnType.Integer, DefaultValue = 0, Description = "plc-db块号" });
            b.Add(new ColumnInfo { ColumnName = "StartByte", ColumnType = ColumnType.Integer, DefaultValue = 99, Description = "plc-起始字节" });
            b.Add(new ColumnInfo { ColumnName = "ByteLength", ColumnType = ColumnType.Integer, DefaultValue = 0, Description = "plc-字节长度" });
            b.Add(new ColumnInfo { ColumnName = "PinType", ColumnType = ColumnType.String, Length = 200, Description = "引脚类型" });
            b.Add(new ColumnInfo { ColumnName = "IPoOType", ColumnType = ColumnType.String, Length = 50, Description = "输入输出" });
            b.Add(new ColumnInfo { ColumnName = "LaneNo", ColumnType = ColumnType.String, Length = 50, Description = "车道号" });
            b.Add(new ColumnInfo { ColumnName = "LaneNoSelected", ColumnType = ColumnType.Bit, Description = "是否启用" });
            b.Add(new ColumnInfo { ColumnName = "PostCode", ColumnType = ColumnType.String, Length = 50, Description = "车道作业方向" });
            b.Add(new ColumnInfo { ColumnName = "OtherWorkDirection", ColumnType = ColumnType.String, Length = 50, Description = "备用字段1" });
            b.Add(new ColumnInfo { ColumnName = "IsCheck", ColumnType = ColumnType.Bit, Description = "备用字段2" });
            return b;
        }

        /// <summary>
        /// 写入数据库版本号
        /// </summary>
        private void UpdateDatabaseVersion()
        {
            // Unlike the update in ExecSql, this passes the version as parameter @0 instead of
            // splicing it into the SQL text.
            SysInfo.Execute("update sys_options set DatabaseVer = @0", ConfigHelper.Instance.DatabaseVer);
        }

        [Execute]
        private void create_t_log_system()
        {
        }
    }
}
