/*
 * Reads and writes the definitions of weighing-record fields: a global table, t_field_definition,
 * and an extension table, t_field_def_ext, whose rows carry a pound_type for each weighing type.
 * Type-aware reads such as GetList, GetAll and GetDigits use the extension table only when the
 * type is not PoundTypes.系统默认 and ExistPoundType finds rows for it; otherwise they fall back to
 * the global table. The many setters instead update the inherited TableName, matching rows by
 * field_name. CheckDefinitionExtTable creates the extension table and keeps its field lists in
 * step with the weighing-record columns, CopyDefinition and DeleteDefinition rebuild one type's
 * rows, and GetDefinitioinFieldNames keeps one cached name list in the shared singleton.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 称量信息字段定义及属性设置
    /// </summary>
    public class FieldDefinitionBLL : BaseDB<FieldDefinitionEntity>,IConfigIO
    {
        #region 单例
        /// <summary>
        /// The single shared instance, created lazily by Instance; the constructor is private, so
        /// Instance is the only way to get one.
        /// </summary>
        static FieldDefinitionBLL instance;
        FieldDefinitionBLL() { }

        /// <summary>
        /// Lock object used only by Instance to keep two threads from both creating an instance.
        /// </summary>
        static readonly object syncRoot = new object();

        public static FieldDefinitionBLL Instance
        {
            get
            {
                // Double-checked locking: the outer null test skips the lock once the instance
                // exists, and the inner test stops a second thread that was waiting on the lock
                // from creating another instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new FieldDefinitionBLL();
                        }
                    }
                }

                return instance;
            }
        }
        #endregion
        #region 重写基类的方法
        public override string DeleteSql()
        {
            return "delete from T_Field_Definition where ID=@ID";
        }
        #endregion
        /// <summary>
        /// 存储表的表名
        /// </summary>
        private readonly string definitionTable = "t_field_definition";
        /// <summary>
        /// Name of the per-type extension table; CheckDefinitionExtTable creates it as a copy of
        /// definitionTable plus a pound_type column of up to 50 characters.
        /// </summary>
        private readonly string extTable = "t_field_def_ext";
        /// <summary>
        /// 字段值
        /// </summary>
        private string[] cachedFieldNames;
        /// <summary>
        /// Weighing type that cachedFieldNames was loaded for; the two fields are set together in
        /// GetDefinitioinFieldNames and read only there.
        /// </summary>
        private PoundTypes cachedPoundType;

        /// <summary>
        /// 批量设置字段的属性
        /// </summary>
        /// <param name="poundType">称量类型，当值为0表示全局设置</param>
        /// <returns></returns>
        public int FixBatchModify(PoundTypes poundType)
        {
            // The four field names whose permission_modify is cleared whatever the type.
            string[] fixedFields = "computer_ip,department_receive,department_send,weighing_order".Split(',');
            string tempSql = string.Empty;
            if (poundType != PoundTypes.系统默认)
            {
                // SQL evaluates AND before OR, so a row is cleared when its field_name is one of
                // the four fixed names, or when it both has this pound_type and is_definition=1.
                tempSql = string.Format("update t_field_definition set permission_modify=null where field_name in ('{0}') or pound_type=N'{1}' and is_definition=1  ", string.Join("','", fixedFields), poundType);
            }
            else
            {
                // For the default type only the four fixed fields are cleared, with no
                // is_definition test.
                tempSql = "update t_field_definition set permission_modify=null where field_name in ('" + string.Join("','", fixedFields) + "')";
            }

            return db.Execute(tempSql);
        }


        /// <summary>
        /// 获取所有数字类型的称量信息字段，按保留小数位数返回
        /// </summary>
        /// <param name="poundType">称量类型</param>
        /// <returns>返回字典，key为字段名称，value为格式化字符串“f+数字”</returns>
        public Dictionary<string, string> GetDigits(PoundTypes poundType)
        {
            Dictionary<string, string> digits = new Dictionary<string, string>();
            int digitCount;
            string format;
            // GetList with showAll false and no required fields returns only rows that are
            // displayed or required, ordered by DisplayOrder, so hidden optional fields get no
            // format here.
            foreach (var item in GetList(poundType, false, null))
            {
                // A Digits value that converts to 0 or less leaves the field out, so callers see
                // no entry rather than "f0".
                digitCount = Utils.StrToInt(item.Digits, 0);
                if (digitCount > 0)
                {
                    // The pattern is "f" followed by the number of decimal places, e.g. 2 gives "f2"
                    // and 3 gives "f3".
                    format = "f" + digitCount;
                    // Dictionary.Add throws if the same field name comes back twice from the
                    // query.
                    digits.Add(item.FieldName, format);
                }
            }
            return digits;
        }

        /// <summary>
        /// 获取称量信息小数的保留小数位数，如果不存在返回 0
        /// </summary>
        /// <param name="strPoundType">称量类型,如果没有定义则返回默认</param>
        /// <param name="fieldName">称量信息字段名称</param>
        /// <returns></returns>
        public int GetDigits(string strPoundType, string fieldName)
        {
            PoundTypes poundType = strPoundType.ToEnum<PoundTypes>(true);
            int digits = 0;
            string tableName = "t_field_definition";
            string condition = string.Empty;
            // The extension table is used only when the type is not the default and has rows
            // there; an unknown type falls back to the global definition, with no pound_type
            // filter.
            if (poundType != PoundTypes.系统默认 && ExistPoundType(poundType))
            {
                tableName = "t_field_def_ext";
                condition = string.Format(" and pound_type=N'{0}'", poundType);
            }
            // Only the first matching row is read; when no row exists the method returns 0.
            FieldDefinitionEntity entity = db.FirstOrDefault<FieldDefinitionEntity>("select * from " + tableName + " where field_name=@0" + condition, fieldName);
            if (entity != null)
            {
                digits = Utils.StrToInt(entity.Digits, 0);
            }
            return digits;

        }
        /// <summary>
        /// 是否定义了称量类型的扩展字段
        /// </summary>
        /// <param name="poundType"></param>
        /// <returns></returns>
        public bool ExistPoundType(PoundTypes poundType)
        {
            if (poundType == PoundTypes.系统默认)
            {
                return true;
            }
            // Existence is tested on the ext_id or pound_type column, while Exists below tests pound_type.
            return db.ExecuteScalar<int>(" select count(*) from t_field_def_ext where ext_id=@0 or pound_type=@0", poundType.ToString()) > 0;
        }
        /// <summary>
        /// 批量修改称量信息字段属性
        /// </summary>
        /// <param name="list">称量信息字段列表</param>
        /// <returns></returns>
        public int BatchUpdate(IEnumerable<FieldDefinitionEntity> list)
        {
            int count = 0;
            // A null or empty list returns 0 without touching the database; this method has no try
            // block, so database errors reach the caller.
            if (list != null && list.Count() > 0)
            {
                string tempSql = "update " + TableName + " set required_field=@required_field,must_input=@must_input,standard_value=@standard_value,lower_limit=@lower_limit,upper_limit=@upper_limit where field_name=@FieldName";
                count = db.ExecuteBySql(tempSql, list);
            }
            return count;
        }
        /// <summary>
        /// 设置前景颜色
        /// </summary>
        /// <param name="list">需要设置前景颜色的称量信息字段</param>
        /// <returns></returns>
        public int SetForeColor(IEnumerable<FieldDefinitionEntity> list)
        {
            // Returns -1 both when the list is null or empty and when the update throws, because
            // the exception is only logged.
            int result = -1;
            try
            {
                if (list != null && list.Count() > 0)
                {
                    string tempSql = "update " + TableName + " set fore_color=@fore_color where field_name=@FieldName";
                    result = db.ExecuteBySql(tempSql, list);
                }
            }
            catch (Exception finalEx)
            {
                LogHelper.Error("执行出错" + finalEx.Message);
            }
            return result;
        }
        /// <summary>
        /// 设置背景颜色
        /// </summary>
        /// <param name="list">需要设置背景色的称量信息字段</param>
        /// <returns></returns>
        public int SetBackColor(IEnumerable<FieldDefinitionEntity> list)
        {
            // Same convention as SetForeColor: -1 for an empty list or a logged failure.
            int result = -1;
            try
            {
                if (list != null && list.Count() > 0)
                {
                    string tempSql = "update " + TableName + " set back_color=@back_color where field_name=@FieldName";
                    result = db.ExecuteBySql(tempSql, list);
                }
            }
            catch (Exception finalEx)
            {
                LogHelper.Error("Update returns error" + finalEx.Message);
            }
            return result;
        }
        /// <summary>
        /// 将称量信息设置为允许显示
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SetDisplay(IEnumerable<string> list)
        {
            // Unlike the other setters, this one returns 0, not -1, for an empty list or a logged
            // failure.
            int count = 0;
            try
            {
                if (list != null && list.Count() > 0)
                {
                    string tempSql = "update " + TableName + " set AllowDisplay=1 where field_name=@FieldName";
                    // Each name is wrapped in an entity so that its FieldName fills the @FieldName
                    // parameter; the other entity members are not used by this statement.
                    IEnumerable<FieldDefinitionEntity> entities = list.Select((z) => new FieldDefinitionEntity
                    {
                        FieldName = z
                    });
                    count = db.ExecuteBySql(tempSql, entities);
                }
            }
            catch (System.Exception finalEx)
            {
                LogHelper.Error("执行出错" + finalEx.Message);
            }
            return count;
        }
        /// <summary>
        /// 设置对应的称量信息为允许显示
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SetDisplayFields(IEnumerable<FieldDefinitionEntity> list)
        {
            int result = -1;
            try
            {
                if (list != null && list.Count() > 0)
                {
                    string tempSql = "update " + TableName + " set AllowDisplay=@AllowDisplay where field_name=@FieldName";
                    result = db.ExecuteBySql(tempSql, list);
                }
            }
            catch (Exception finalEx)
            {
                LogHelper.Error("执行出错" + finalEx.Message);
            }
            return result;
        }
        /// <param name="fields">称量信息字段，每个字段用“，”隔开，如果fields为null或个数为0则不做任何操作</param>
        public int SetHidenFields(params string[] fields)
        {
            // Each array element is treated as one whole field name; nothing here splits a string
            // on commas. Returns -1 for null, empty or failed input.
            int result = -1;
            try
            {
                if (fields != null && fields.Count() > 0)
                {
                    string tempSql = "update " + TableName + " set AllowDisplay=0 where field_name=@FieldName";
                    IEnumerable<FieldDefinitionEntity> entities = fields.Select((z) => new FieldDefinitionEntity
                    {
                        FieldName = z
                    });
                    result = db.ExecuteBySql(tempSql, entities);
                }
            }
            catch (System.Exception finalEx)
            {
                LogHelper.Error("SetHidenFields执行出错============>" + finalEx.Message);
            }
            return result;
        }

        /// <summary>
        /// 设置下拉列表
        /// </summary>
        /// <param name="field"></param>
        /// <param name="dropDownList"></param>
        /// <returns></returns>
        public int SetDropDownList(string field, string dropDownList)
        {
            int count = 0;
            try
            {
                // A null or blank field name returns 0 with no update.
                if (!string.IsNullOrWhiteSpace(field))
                {
                    string sql = "update " + TableName + " set associated_field=@AssociatedField where field_name=@FieldName";
                    FieldDefinitionEntity entity = new FieldDefinitionEntity
                    {
                        FieldName = field,
                        AssociatedField = dropDownList ?? string.Empty
                    };
                    count = db.ExecuteBySql(sql, entity);
                }
            }
            catch (System.Exception finalEx)
            {
                LogHelper.Error("执行出错" + finalEx.Message);
            }
            return count;
        }

        public int SetDropDownList(IEnumerable<FieldDefinitionEntity> list)
        {
            // List form of the single-field overload above: each entity's AssociatedField is
            // written to the row with its FieldName; returns 0 for empty input or a logged
            // failure.
            int count = 0;
            try
            {
                if (list != null && list.Count() > 0)
                {
                    string tempSql = "update " + TableName + " set associated_field=@AssociatedField where field_name=@FieldName";
                    count = db.ExecuteBySql(tempSql, list);
                }
            }
            catch (System.Exception finalEx)
            {
                LogHelper.Error("执行出错" + finalEx.Message);
            }
            return count;
        }
        /// <summary>
        /// 设置必填项
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SetRequiredFields(IEnumerable<FieldDefinitionEntity> list)
        {
            // Writes each entity's must_input to its row; -1 for empty input or a logged failure.
            // The params string overload further down instead sets must_input=1 for the given
            // names.
            int result = -1;
            try
            {
                if (list != null && list.Count() > 0)
                {
                    string tempSql = "update " + TableName + " set must_input=@must_input where field_name=@FieldName";
                    result = db.ExecuteBySql(tempSql, list);
                }
            }
            catch (System.Exception finalEx)
            {
                LogHelper.Error("执行出错" + finalEx.Message);
            }
            return result;
        }


        public int SetFormulas(IEnumerable<FieldDefinitionEntity> list)
        {
            // Writes each entity's formulas_value to the row with its FieldName; -1 for empty
            // input or a logged failure.
            int result = -1;
            try
            {
                if (list != null && list.Count() > 0)
                {
                    string tempSql = "update " + TableName + " set formulas_value=@formulas_value where field_name=@FieldName";
                    result = db.ExecuteBySql(tempSql, list);
                }
            }
            catch (System.Exception finalEx)
            {
                LogHelper.Error("执行出错" + finalEx.Message);
            }
            return result;
        }
        /// <summary>
        /// 设置所有称量信息字段不允许显示
        /// </summary>
        /// <returns></returns>
        public int HideAllFields()
        {
            // No WHERE clause: every row in TableName is hidden and its DisplayOrder reset to 0.
            // ResetDefault calls this before showing its default fields.
            string tempSql = "update " + TableName + " set AllowDisplay=0,DisplayOrder=0";
            return db.Execute(tempSql);
        }
        /// <summary>
        /// 设置称量信息字段的显示顺序
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SetDisplayOrder(IEnumerable<FieldDefinitionEntity> list)
        {
            int result = -1;
            // No try block here, so database errors reach the caller; -1 is returned only for a
            // null or empty list.
            if (list != null && list.Count() > 0)
            {
                string tempSql = "update " + TableName + " set DisplayOrder=@DisplayOrder where field_name=@FieldName";
                result = db.ExecuteBySql(tempSql, list);
            }
            return result;
        }
        /// <summary>
        /// 获取称量信息
        /// </summary>
        /// <param name="poundType">称量类型</param>
        /// <param name="showAll">说明为true表示取所有的称量信息字段</param>
        /// <param name="requiredFields">必填项要查询，如果为null或长度为0则不增加查询条件</param>
        /// <returns></returns>
        public List<FieldDefinitionEntity> GetList(PoundTypes poundType, bool showAll = true, string[] requiredFields = null)
        {
            string tableName = "t_field_definition";
            string where = string.Empty;
            string orderBy = string.Empty;
            // With showAll false, only displayed or required rows are kept and the result is
            // ordered by DisplayOrder; an unknown type then still reads the global table.
            if (!showAll)
            {
                where += " and (AllowDisplay=1 or required_field=1)";
                orderBy = " order by DisplayOrder";
            }
            else if (!ExistPoundType(poundType))
            {
                // With showAll true, a type that has no extension rows yields an empty list
                // instead of the global definition.
                return new List<FieldDefinitionEntity>();
            }
            if (poundType != PoundTypes.系统默认 && ExistPoundType(poundType))
            {
                tableName = "t_field_def_ext";
                where += string.Format(" and pound_type=N'{0}'", poundType);
            }
            if (requiredFields != null && requiredFields.Length > 0)
            {
                // Quotes in each name are doubled and null names become empty strings before the
                // names are placed in the IN list.
                string fields = string.Join("','", requiredFields.Select(f => (f ?? string.Empty).Replace("'", "''")).ToArray());
                if (poundType != PoundTypes.系统默认 && ExistPoundType(poundType))
                {
                    where += string.Format(" or pound_type=N'{0}' and field_name in ('{1}')", poundType, fields);
                }
                else
                {
                    where += " or field_name in ('" + fields + "') and pound_type is null";
                }
            }
            // The outer parentheses keep the ORs added above from escaping the is_definition=1
            // test.
            string sql = "select * from " + tableName
                + " where (1=1 " + where + ") and is_definition=1 " + orderBy;
            return db.Fetch<FieldDefinitionEntity>(sql);
        }
        /// <summary>
        /// 获取所有称量信息配置
        /// </summary>
        /// <param name="poundType"></param>
        /// <returns></returns>
        public List<FieldDefinitionEntity> GetAll(PoundTypes poundType)
        {
            string tableName = "t_field_definition";
            string where = string.Empty;
            // Same table choice as GetList, but no is_definition or display filter, so every
            // definition row of the chosen table is returned.
            if (poundType != PoundTypes.系统默认 && ExistPoundType(poundType))
            {
                tableName = "t_field_def_ext";
                where = string.Format(" and pound_type=N'{0}'", poundType);
            }
            return db.Fetch<FieldDefinitionEntity>("select * from " + tableName + " where 1=1 " + where);
        }
        /// <summary>
        /// 更新称量信息配置
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="poundType"></param>
        /// <returns></returns>
        public int Update(FieldDefinitionEntity entity, PoundTypes poundType)
        {
            string tableName = "t_field_definition";
            // A non-default type always writes to the extension table, even if it has no rows
            // there yet, and sets pound_type on the caller's entity object.
            if (poundType != PoundTypes.系统默认)
            {
                tableName = "t_field_def_ext";
                entity.pound_type = poundType.ToString();
            }
            // The row is matched on the ID column using entity.ID.
            return db.Update(tableName, "ID", entity, entity.ID);
        }
        /// <summary>
        /// 检测称量信息定义表扩展表是否存在，如果不存在则创建
        /// 本方法适用于已经存在的称量信息定义
        /// </summary>
        public void CheckDefinitionExtTable()
        {
            // When the extension table is missing it is copied from definitionTable and given a
            // pound_type column. The existence test is repeated afterwards so that a failed copy
            // is logged and the field sync below is skipped.
            if (!db.ExistTable(extTable))
            {
                db.CopyTable(definitionTable, extTable);
                db.AddColumn(extTable, new ColumnInfo()
                {
                    ColumnName = "pound_type",
                    ColumnType = ColumnType.Varchar,
                    Length = 50
                });
                if (!db.ExistTable(extTable))
                {
                    LogHelper.Error("创建称量信息表" + definitionTable + "的扩展表失败.");
                    return;
                }
            }
            // Also runs when the table already exists, so every call brings the extension rows in
            // line with the current weighing-record columns.
            CheckForWeightInfoTableColumnUpdate();
        }
        /// <summary>
        /// 检测称量信息字段定义表和称量信息表的关系
        /// 如果称量信息定义表中的字段在称量信息表中不存在则删除
        /// 对于称量信息表中存在的新字段，称量信息定义表中不存在，则增加定义
        /// </summary>
        public void CheckForWeightInfoTableColumnUpdate()
        {
            //列出当前称量信息的列
            string[] currentFields = weight_informationBLL.Instance.GetFields("");
            DataTable table;
            // Works per distinct ext_id; if the extension table has no rows, nothing is inserted
            // or deleted.
            table = db.GetDataTable("select distinct ext_id from " + extTable);
            if (table != null && table.Rows.Count > 0)
            {
                foreach (string extId in table.AsEnumerable().Select(p => p.Field<string>("ext_id")).ToArray())
                {
                    // Quotes in the id are doubled, and a null ext_id is queried as an empty
                    // string.
                    table = db.GetDataTable("select field_name from " + extTable + " where ext_id=N'" + (extId ?? string.Empty).Replace("'", "''") + "'");
                    // Both set differences are computed from this snapshot, before any insert or
                    // delete for the current id.
                    string[] extFields = table.AsEnumerable().Select(p => p.Field<string>("field_name")).ToArray();
                    //处理扩展中缺少的字段
                    foreach (string field in currentFields.Except(extFields, StringComparer.OrdinalIgnoreCase).ToArray())
                    {
                        // New rows get only field_name and ext_id; pound_type is left unset, so
                        // ExistPoundType, which also tests ext_id, finds them, but Exists, which
                        // tests only pound_type, does not.
                        string sql = "insert into " + extTable + "(field_name,ext_id) values(@0,@1)";
                        db.Execute(sql, field, extId);
                    }
                    //处理扩展中多余的字段
                    foreach (string field in extFields.Except(currentFields, StringComparer.OrdinalIgnoreCase).ToArray())
                    {
                        // Comparison ignores case, so a column that differs only in case is
                        // neither added nor removed.
                        string sql = "delete from " + extTable + " where field_name=@0 and ext_id=@1";
                        db.Execute(sql, field, extId);
                    }
                }
            }

        }
        /// <summary>
        /// 获取称量信息字段名称
        /// </summary>
        /// <param name="pt">称量类型，如果类型为0，则表示查询的是公共的称量定义配置</param>
        /// <returns></returns>
        public string[] GetDefinitioinFieldNames(PoundTypes pt)
        {
            // A type with no extension rows is read as the default, so the global list is returned
            // instead of an empty one.
            if (!Exists(pt))
            {
                pt = PoundTypes.系统默认;
            }
            // The cache is reloaded only when it is empty or the type differs from the one cached
            // last. Nothing else in the class resets it, so writes such as CopyDefinition are not
            // seen for the cached type until another type has been requested.
            if (cachedFieldNames == null || pt != cachedPoundType)
            {
                string sql = "select field_name from " + definitionTable + " where 1=1";
                if (pt != PoundTypes.系统默认)
                {
                    sql = string.Format("select field_name from {0} where (pound_type=N'{1}')", extTable, pt);
                }
                DataTable table = db.GetDataTable(sql);
                cachedFieldNames = table.AsEnumerable().Select<DataRow, string>(f => f.Field<string>("field_name")).ToArray<string>();
                cachedPoundType = pt;
            }
            return cachedFieldNames;
        }
        
        /// <summary>
        /// Counts displayed fields. A non-default type with no extension rows gives 0, since there
        /// is no fallback to the global table as in GetDefinitioinFieldNames.
        /// </summary>
        public int GetDisplayFieldCount(PoundTypes pt)
        {
            string tempSql = "select count(*) from " + definitionTable + " where AllowDisplay=1";
            if (pt != PoundTypes.系统默认)
            {
                // For a non-default type, only the visible rows of that type are counted.
                tempSql = string.Format("select count(*) from {0} where (AllowDisplay=1 and pound_type=N'{1}')", extTable, pt);
            }
            return db.ExecuteScalar<int>(tempSql);
        }

        /// <summary>
        /// 判断是否存在称量类型
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private bool Exists(PoundTypes b)
        {
            if (b == PoundTypes.系统默认)
            {
                return true;
            }
            // Existence is tested on the pound_type column, while ExistPoundType above also
            // accepts ext_id.
            return db.ExecuteScalar<int>(string.Format("select count(*) from {0} where pound_type=N'{1}'", extTable, b)) > 0;
        }

        /// <summary>
        /// 复制称量类型定义，如srcType为0表表示将公共称量类型定义复制到
        /// 指定称量类型定义否则，表示将srcType称量类型定义复制到destType下
        /// </summary>
        /// <param name="srcType">源称量类型</param>
        /// <param name="desType">目的称量类型</param>
        public void CopyDefinition(PoundTypes srcType, PoundTypes desType)
        {
            // Copying into the default type, or from a type onto itself, does nothing; otherwise
            // DeleteDefinition below would wipe the rows that are about to be copied.
            if (desType == PoundTypes.系统默认 || srcType == desType)
            {
                return;
            }
            //清除目的中的定义数据
            DeleteDefinition(desType);
            string tempSql;
            //列出当前称量信息定义字段
            Dictionary<string, string> fieldMap = GetFields(definitionTable)
                .ToDictionary(p => p, p => p, StringComparer.OrdinalIgnoreCase);
            if (fieldMap.ContainsKey("ID"))
            {
                fieldMap.Remove("ID");
            }
            // Every other key maps to its own column name, but pound_type maps to a string
            // literal, so the SELECT yields the destination type as a constant. Example:
            // field_name, digits become columns "field_name,digits,pound_type" and values
            // "field_name,digits,N'Y'".
            fieldMap["pound_type"] = string.Format("N'{0}'", desType);
            string columns = string.Join(",", fieldMap.Keys);
            // Keys and Values are enumerated from the same dictionary in matching order, so each
            // value lines up with its column.
            string values = string.Join(",", fieldMap.Values);
            tempSql = "insert into " + extTable + "(" + columns + ") select " + values + " from " + definitionTable;
            // A non-default source copies that type's extension rows instead of the global
            // definition, using the same column list.
            if (srcType != PoundTypes.系统默认)
            {
                tempSql = string.Format("insert into {0}({1}) select {2} from {3} where pound_type = N'{4}'", new object[]
                {
                   extTable, columns, values, extTable, srcType
                });
            }
            db.Execute(tempSql);
        }
        /// <summary>
        /// 删除扩展称量类型字段定义表信息
        /// </summary>
        /// <param name="poundType">称量类型</param>
        /// <returns></returns>
        public int DeleteDefinition(PoundTypes poundType)
        {
            // The default type has no rows of its own in the extension table, so 0 is returned and
            // nothing is deleted.
            if (poundType == PoundTypes.系统默认)
            {
                return 0;
            }
            string tempSql = string.Format("delete from {0} where pound_type = N'{1}'", extTable, poundType);
            return db.Execute(tempSql);
        }
        /// <summary>
        /// 刷新配置的下拉列表
        /// </summary>
        /// <param name="model"></param>
        public void Refresh(FieldDefinitionModel model)
        {
            // With no associated field the model is returned unchanged, IsRefresh included.
            if (model.AssociatedField.IsEmpty())
            {
                return;
            }
            IEnumerable<NameCodeItem> items = PresetInfoBLL.GetData(model.AssociatedField, model);
            // The existing DropDownList is replaced only when GetData returns at least one item;
            // an empty or null result keeps the old list, but IsRefresh is still cleared below.
            if (items != null && items.Count() > 0)
            {
                model.DropDownList = items.Select<NameCodeItem, DropDownListModel>((NameCodeItem j) => new DropDownListModel
                {
                    FieldName = j.name,
                    FieldCode = j.code
                }).ToList<DropDownListModel>();
            }
            model.IsRefresh = false;
        }

        public int ShowFields(IEnumerable<string> list)
        {
            int result = -1;
            if (list != null && list.Count() > 0)
            {
                // The anonymous object's field_name member fills the @field_name parameter, one
                // object per name; -1 for a null or empty list.
                string tempSql = "update " + TableName + " set AllowDisplay=1 where field_name=@field_name";
                var items = list.Select(f => new { field_name = f });
                result = db.ExecuteBySql(tempSql, items);
            }
            return result;
        }

        public int SetVisible(IEnumerable<string> list, bool visible)
        {
            int result = -1;
            // The stored flag is the inverse of the argument: visible true writes hidden=0, false
            // writes hidden=1.
            int hidden = visible ? 0 : 1;
            if (list != null && list.Count() > 0)
            {
                string tempSql = string.Format("update {0} set hidden={1} where field_name=@field_name", TableName, hidden);
                result = db.ExecuteBySql(tempSql, list.Select(f => new { field_name = f }));
            }
            return result;
        }

        public int SetRequiredFields(params string[] list)
        {
            int result = -1;
            if (list != null && list.Count() > 0)
            {
                // Sets must_input=1 for each name; -1 for a null or empty list.
                string tempSql = "update " + TableName + " set must_input=1 where field_name=@field_name";
                var items = list.Select((f) => new { field_name = f });
                result = db.ExecuteBySql(tempSql, items);
            }
            return result;
        }
        /// <summary>
        /// 获取缓存中称量信息的配置
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public FieldDefinitionEntity GetDefinitionInCache(string field)
        {
            // Exact, case-sensitive match on FieldName against the inherited ListCache; returns
            // null when no entry matches.
            return ListCache.FirstOrDefault(m => m.FieldName == field);
        }
        /// <summary>
        /// 将称量信息字段定义为默认配置
        /// </summary>
        /// <returns></returns>
        public int ResetDefault(PoundTypes pt)
        {
            int result = 0;
            try
            {
                string[] defaultFields = { "id", "computer_ip", "department_receive", "department_send", "weighing_order", "car_no", "被压磅单位", "coarse_weight" };
                // Order matters: every field is hidden and its order reset first, then the eight
                // default fields are shown, unhidden and numbered.
                result = HideAllFields();
                // result is overwritten here, so the return value is ShowFields' count rather than
                // HideAllFields'.
                result = ShowFields(defaultFields);
                SetVisible(defaultFields, true);
                FieldDefinitionEntity[] orderedFields = defaultFields.Select(t => new FieldDefinitionEntity { FieldName = t }).ToArray();
                for (int j = 0; j < orderedFields.Length; j++)
                {
                    // forderid follows array position: "id" gets 0, "computer_ip" 1, and so on up
                    // to "coarse_weight" 7.
                    orderedFields[j].forderid = new int?(j);
                }
                SetDisplayOrder(orderedFields);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the method returns whatever result held when the
                // exception was thrown, 0 if HideAllFields itself failed.
                LogHelper.Error(ex.Message);
            }
            return result;
        }
    }
}
