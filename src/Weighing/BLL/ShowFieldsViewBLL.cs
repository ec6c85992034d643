/*
 * Manages which weighing-record columns the grid shows and how its summary rows are computed,
 * through one lazily created instance. Display settings live in a base table, used for
 * PoundTypes.未知, and an extension table that holds a separate set of rows per V_PoundType. The
 * check and update methods keep both tables in step with the columns reported for the
 * weight_information table, and the copy, delete and flag methods edit them. GetShowFields reads
 * the enabled columns in sort order and caches the result for one pound type at a time. Summary
 * settings are "field|code" strings parsed by ReadSumOptions, cached per instance from SysOptions,
 * and applied by CreateTotalRow and CreateStatisticsRow to build a total row that is not attached
 * to the table.
 */
using NLog.Filters;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 称重系统，根据不同车型显示的字段
    /// </summary>
    public class ShowFieldsViewBLL : BaseDB<ShowFieldsViewEntity>, IConfigIO
    {
        /// <summary>
        /// 主数据字段列表（基础字段）
        /// </summary>
        readonly string strfv_tablename_base = "tb_base_show_field_view";
        /// <summary>
        /// 扩展数据字段列表（在基础字段进行过的修改与配置）
        /// </summary>
        readonly string strfv_tablename_ext = "tb_base_show_field_view_ext";

        /// <summary>
        /// detail_total_set backs SumOptions (GridSumOption) and sum_total_set backs GroupOptions
        /// (GridGroupOption); null means the next get parses the option string again.
        /// </summary>
        Dictionary<string, int> detail_total_set = null;
        Dictionary<string, int> sum_total_set = null;

        /// <summary>
        /// Drops both parsed caches, so the next SumOptions or GroupOptions read picks up option
        /// strings changed elsewhere.
        /// </summary>
        public void RefreshSumOption()
        {
            detail_total_set = null;
            sum_total_set = null;
        }

        public Dictionary<string, int> GroupOptions
        {
            get
            {
                // Double-checked lock on objSumOption: the unlocked test skips locking once the
                // cache is filled, and the inner test stops two threads that both saw null from
                // parsing twice.
                if (sum_total_set == null)
                {
                    lock (objSumOption)
                    {
                        if (sum_total_set == null)
                        {
                            var option = SysOptions.Instance;
                            sum_total_set = ReadSumOptions(option.GridGroupOption);
                        }
                    }
                }
                return sum_total_set;
            }
            set
            {
                this.sum_total_set = value;
                // Serialises into the format ReadSumOptions parses back; for example, {price:2,
                // brand:4} becomes "price|2,brand|4".
                string str = string.Join(",", this.sum_total_set.Select(kp => $"{kp.Key}|{kp.Value}"));
                var option = SysOptions.Instance;
                OptionsHelper.SaveOption(option, o => o.GridGroupOption, str);
                // The cache is cleared after saving, so the next get reparses the stored string
                // instead of returning the caller's dictionary.
                this.sum_total_set = null;
            }
        }
        public Dictionary<string, int> SumOptions
        {
            get
            {
                if (detail_total_set == null)
                {
                    lock (objSumOption)
                    {
                        if (detail_total_set == null)
                        {
                            var option = SysOptions.Instance;
                            detail_total_set = ReadSumOptions(option.GridSumOption);
                        }
                    }
                }
                return detail_total_set;
            }
            set
            {
                this.detail_total_set = value;
                // Same serialisation as GroupOptions, but stored in GridSumOption.
                string str = string.Join(",", this.detail_total_set.Select(kp => $"{kp.Key}|{kp.Value}"));
                var option = SysOptions.Instance;
                OptionsHelper.SaveOption(option, o => o.GridSumOption, str);
                this.detail_total_set = null;
            }
        }

        /// <summary>
        /// 生成合并行
        /// 利用数据源,生成合并行
        /// 将DataTable中的列，按合计设置的计算方式，统计成一行数据
        /// strTotalSet："|"符号分隔相关设置，各个设置以空格，逗号隔开
        ///     1 用户需要统计的字段名或 标题名称  0表示不进行统计
        ///     2 统计方式:  1求和 2求平均 3计数(统计符合条件的行数量) 4对此列的不相同记录计数
        ///     例如: "price|2 brand|4 mnemonic|0 quantity|1 money|3"
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="strTotalSet"></param>
        /// <returns></returns>
        public DataRow CreateTotalRow(DataTable dt, string strTotalSet)
        {
            // NewRow gives a row with this table's schema that is not added to dt; the caller
            // decides where it goes, and cells that are not computed keep their defaults.
            DataRow dr = dt.NewRow();
            int rows = dt.Rows.Count;
            int cols = dt.Columns.Count;
            // Unlike CreateStatisticsRow, the settings come from the argument rather than
            // SysOptions; an empty or unparsable string yields no entries and therefore a null
            // result.
            var item_set = ReadSumOptions(strTotalSet);
            if (item_set == null || item_set.Count < 1)
                return null;    //没有统计设置

            double dbVal = 0;
            double dbVal1 = 0;
            string strCol = "";
            foreach (var kv in item_set)    //遍历统计设置里的所有字段
            {
                // Settings naming a column the table lacks are skipped without error.
                if (dt.Columns.Contains(kv.Key))    //数据表里有统计的列
                {
                    dbVal = 0;
                    dbVal1 = 0;
                    strCol = kv.Key;//统计列名

                    // Codes outside 0 to 4 match no case and leave the cell at its default, just
                    // like code 0.
                    switch (kv.Value)
                    {
                        case 0://无
                            break;

                        case 1://求和
                        {
                            for (int i = 0; i < rows; i++)
                            {
                                // TryParse sets dbVal1 to 0 when a cell is not numeric (DBNull's
                                // ToString is empty), so such cells add nothing; for example,
                                // "12.5", "abc" and "7" sum to 19.5.
                                double.TryParse(dt.Rows[i][strCol].ToString(), out dbVal1);
                                dbVal += dbVal1;
                            }

                            dr[strCol] = dbVal;
                            break;
                        }

                        case 2://求平均
                            {
                                for (int i = 0; i < rows; i++)
                                {
                                    double.TryParse(dt.Rows[i][strCol].ToString(), out dbVal1);
                                    dbVal += dbVal1;
                                }
                                // Non-numeric cells still count in the divisor even though they
                                // added 0, so the three cells above average 19.5 / 3 = 6.5.
                                dr[strCol] = dbVal / rows;
                                break;
                            }

                        case 3://计数(统计符合条件的行数量)
                            {
                                // Counts every row of the table, whatever the cell values are.
                                dr[strCol] = rows;
                                break;
                            }

                        case 4: //对此列的不相同记录计数
                        {
                            // ToTable(true, col) builds a distinct copy of that one column from
                            // the default view; for example, brand values A, B and A give "共2".
                            dr[strCol] = $"共{dt.DefaultView.ToTable(true, strCol).Rows.Count}";
                            break;
                        }
                    }
                }
            }
            return dr;
        }

        /// <summary>
        /// 生成统计数据行
        /// 利用数据源,生成合并行，统计设置取自合计配置参数：1需要统计的字段名或标题名称,2统计方式
        /// IsDetailData 为统计类型，明细统计还是最后一行统计（明细统计为计数统计，统计原始数量，最后一行统计则为累加数据行中的值）
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="IsDetailData"></param>
        /// <returns></returns>
        public DataRow CreateStatisticsRow(DataTable dt, bool IsDetailData = true)
        {
            DataRow dr = dt.NewRow();
            int rows = dt.Rows.Count;
            int cols = dt.Columns.Count;

           
            // SumOptions parses GridSumOption on first use and is then served from the cache until
            // RefreshSumOption or its setter clears it.
            if (SumOptions == null || SumOptions.Count < 1)
                return null; //没有统计设置

            double dbVal = 0;
            double dbVal1 = 0;
            string SumBySpace = "";

           // 遍历统计设置里的所有字段
            foreach (var kv in SumOptions)
            {
              // 数据表里有统计的列
                if (dt.Columns.Contains(kv.Key))
                {
                    dbVal = 0;
                    dbVal1 = 0;
                    SumBySpace = kv.Key;//统计列名

                    switch (kv.Value)
                    {
                        case 0://无
                            break;

                        case 1://求和
                        {
                            for (int i = 0; i < rows; i++)
                            {
                                double.TryParse(dt.Rows[i][SumBySpace].ToString(), out dbVal1);
                                dbVal += dbVal1;
                            }
                            dr[SumBySpace] = dbVal;
                            break;
                        }

                        case 2://求平均
                            {
                                for (int i = 0; i < rows; i++)
                                {
                                    double.TryParse(dt.Rows[i][SumBySpace].ToString(), out dbVal1);
                                    dbVal += dbVal1;
                                }
                                dr[SumBySpace] = dbVal / rows;
                                break;
                            }

                        case 3://统计总数
                        {
                            // Code 3 depends on the source. For detail rows it counts the rows,
                            // while for rows that already hold counts (IsDetailData false) it adds
                            // their values; for example, group rows holding 3 and 5 give 8.
                            if (IsDetailData)
                            {
                                dr[SumBySpace] = rows;
                            }
                            else
                            {
                                for (int i = 0; i < rows; i++)
                                {
                                    double.TryParse(dt.Rows[i][SumBySpace].ToString(), out dbVal1);
                                    dbVal += dbVal1;
                                }

                                dr[SumBySpace] = dbVal;
                            }
                            break;
                        }
                        case 4:
                        {
                            dr[SumBySpace] = $"共{dt.DefaultView.ToTable(true, SumBySpace).Rows.Count}";
                            break;
                        }
                    }
                }
            }
            return dr;

        }

        /// <summary>
        /// Private, so the object is only built through Instance; FixTableStruct therefore runs
        /// once, at the first access.
        /// </summary>
        private ShowFieldsViewBLL()
        {
            this.FixTableStruct();
        }

        private static ShowFieldsViewBLL _instance = null;
        private static readonly object key = new object();
        public static ShowFieldsViewBLL Instance
        {
            get
            {
                // Same double-checked lazy creation as the option caches, guarded by the static
                // key.
                if (_instance == null)
                {
                    lock (key)
                    {
                        if (_instance == null)
                        {
                            _instance = new ShowFieldsViewBLL();
                        }
                    }
                }
                return _instance;
            }
        }



        public int CopyShowFieldByUser(string userName)
        {
            // Gives userName a copy of every extension row whose C_ExtUserName is 'Admin'. @0
            // fills both C_ExtUserName and V_LastOperator, and DT_LastModify becomes the
            // database's current timestamp, while the other columns are copied as they are.
            string sql = "INSERT INTO tb_base_show_field_view_ext (C_ExtUserName, C_DataItem, C_FieldName, C_FieldCText, C_FieldMean, C_DefaultValue, C_SourceFrom, C_DataType, C_Length, N_UseFlag, C_RuleValidate, C_OutputCol, N_Inch, N_SortCode, V_IP, N_TimeSpan, DT_LastModify, V_LastOperator, V_PoundType)"+
                " SELECT @0, C_DataItem, C_FieldName, C_FieldCText, C_FieldMean, C_DefaultValue, C_SourceFrom, C_DataType, C_Length, N_UseFlag, C_RuleValidate, C_OutputCol, N_Inch, N_SortCode, V_IP, N_TimeSpan, CURRENT_TIMESTAMP, @0, V_PoundType FROM tb_base_show_field_view_ext where C_ExtUserName = 'Admin'";

            return db.Execute(sql, userName);
        }

        //获取所有列表显示字段
        public List<ShowFieldsViewEntity> GetShowFieldList()
        {
            // Queries every row on each call, ordered by N_SortCode; nothing is cached here.
            return db.Fetch<ShowFieldsViewEntity>("order by N_SortCode");
        }

        /// <summary>
        /// The display name (LangName) of a list field; the field name itself when it has none.
        /// </summary>
        public string ConvertFieldName(string fieldName)
        {
            // Matching against FieldsName is an exact, case-sensitive string comparison, and the
            // first entry in sort order wins; each call runs the full GetShowFieldList query.
            string langName = GetShowFieldList().FirstOrDefault(f => f.FieldsName == fieldName)?.LangName;
            return string.IsNullOrEmpty(langName) ? fieldName : langName;
        }

        /// <summary>
        /// 设置显示和隐藏
        /// </summary>
        /// <param name="poundType"></param>
        /// <param name="fieldName"></param>
        /// <param name="show"></param>
        /// <returns></returns>
        public int Display(PoundTypes poundType, string fieldName, bool show)
        {
            string tableName = strfv_tablename_base;
            int result = 0;

            // PoundTypes.未知 edits the base table for every row of that field; any other type edits
            // only that type's rows in the extension table, matched by the enum's name.
            if (poundType != PoundTypes.未知)
            {
                tableName = strfv_tablename_ext;
                result = db.Execute($"update {tableName} set N_UseFlag = @0 where C_DataItem = @1 and V_PoundType = @2", show, fieldName, poundType.ToString());
            }
            else
            {
                result = db.Execute($"update {tableName} set N_UseFlag = @0 where C_DataItem = @1", show, fieldName);
            }

            return result;
        }

        /// <summary>
        /// 设置字段显示与隐藏
        /// </summary>
        /// <param name="list"></param>
        public int SetShowFlag(IEnumerable<ShowFieldsViewEntity> list)
        {
            // Returns -1 when there is nothing to update; otherwise each entity supplies @UseFlag,
            // @Inch and @PrimaryKey for the update of the row with that key.
            int result = -1;
            if (list != null && list.Count() > 0)
            {
                string sqlExecute = $"update {this.TableName} set N_UseFlag = @UseFlag,N_Inch=@Inch where PrimaryKey=@PrimaryKey";
                result = db.ExecuteBySql(sqlExecute, list);
            }
            return result;
        }

        /// <summary>
        /// 批量设置字段显示与隐藏
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="visible"></param>
        public int SetShowFlag(IEnumerable<string> fields, bool visible)
        {
            int result = 0;
            if (fields != null && fields.Count() > 0)
            {
                string sqlExecute = $"update {this.TableName} set N_UseFlag=@UseFlag where C_DataItem=@C_DataItem";
                // Each name becomes a minimal entity carrying only C_DataItem and UseFlag (1 for
                // visible, 0 for hidden), which fill the two named parameters; every row with that
                // C_DataItem is updated.
                var entitys =fields.Select(k => new ShowFieldsViewEntity { C_DataItem = k, UseFlag =(visible?1:0) });
                result = db.ExecuteBySql(sqlExecute, entitys);
            }
            return result;
        }

        /// <summary>
        /// 强制更新本地显示字段缓存
        /// </summary>
        public void RefreshShowFieds()
        {
            // Clearing the cache makes the next GetShowFields call query the database, even for
            // the same pound type.
            arrFieldBaseList = null;
            arrFieldBaseList = null;
        }

        /// <summary>
        /// 检测扩展表的完整性
        /// </summary>
        public void CheckShowFieldnExtTable()
        {
            // When the extension table is absent, it is cloned from the base table and given a
            // CurrentPoundType string column of length 50. The second existence check then catches
            // a failed copy, logs it and skips the field sync.
            if (!db.ExistTable(strfv_tablename_ext))    //扩展表不存在，初始化扩展表
            {
                db.CopyTable(strfv_tablename_base, strfv_tablename_ext);
                db.AddColumn(strfv_tablename_ext, new ColumnInfo() { ColumnName = nameof(ShowFieldsViewEntity.CurrentPoundType), ColumnType = ColumnType.String, Length = 50 });
                if (!db.ExistTable(strfv_tablename_ext))
                {
                    LogHelper.Error($"复制表失败{strfv_tablename_base}->{strfv_tablename_ext}");
                    return;
                }
            }

            // Runs even when the table already existed, so existing extension rows are
            // resynchronised on every call.
            CheckFieldExtTableFields();
        }

        /// <summary>
        /// 添加新数据项后，将其添加到基础表中
        /// </summary>
        public void UpdateDefaultShowFieldList()
        {
            // writed_fields are the columns of the weight_information table, and readed_field are
            // the names in the base display table. Both differences below ignore case; for
            // example, columns {id, gross} against rows {ID, tare} delete tare, insert gross and
            // keep ID.
            var writed_fields = weight_informationBLL.Instance.GetFields(weight_informationBLL.Instance.TableName);
            var readed_field = db.GetDataTable($"Select C_DataItem From {strfv_tablename_base}").AsEnumerable().Select(dr => dr.Field<string>("C_DataItem")).ToArray();

            //如果 “D_Fields”和“显示设置表”时间不同步，即，修改了”D_Fields表"在显示设置表比在D_Fields多，则删除隐藏的配置字段数据行
            foreach (var deleting_field in readed_field.Except(writed_fields, StringComparer.OrdinalIgnoreCase).ToArray())
            {
                var sql_del = $"Delete From {strfv_tablename_base} Where C_DataItem=@0";
                db.Execute(sql_del, deleting_field);
            }
            //如果 “字段”表和“显示设置表”时间不同步，即，修改了”D_Fields表"在D_Fields比在显示设置表多，则添加新的字段数据行
            foreach (var missing_field in writed_fields.Except(readed_field, StringComparer.OrdinalIgnoreCase).ToArray())
            {
                // New rows set only C_DataItem; every other column is left to the database
                // defaults.
                var sql_insert = $"Insert Into {strfv_tablename_base} (C_DataItem)Values (@0)";
                db.Execute(sql_insert, missing_field);
            }


        }

        /// <summary>
        /// 此处针对：扩展表的“显示或隐藏设置”进行修改，避免每次打开系统，都要
        /// </summary>
        private void CheckFieldExtTableFields()
        {
            var db_fields = weight_informationBLL.Instance.GetFields(weight_informationBLL.Instance.TableName);// 注意此时，采用的是 weight_informationBLL.arrFieldBaseList的缓存方式（缓存方式获取性能优于db方式），所以weight_informationBLL.arrFieldBaseList 要与db_fields 同步
            // Each distinct V_PoundType in the extension table is synced on its own against the
            // weight_information columns, using the same case-insensitive two-way diff as
            // UpdateDefaultShowFieldList.
            string sql = $"Select Distinct V_PoundType From {strfv_tablename_ext}";
            var dt = db.GetDataTable(sql);
            //遍历所有 个人显示类型
            if (dt != null && dt.Rows.Count > 0)
            {
                string var_select;
                    // ToArray reads all pound types before the loop starts, so reusing dt for the
                    // per-type query does not affect the iteration.
                    foreach (string pt in dt.AsEnumerable().Select(dr => dr.Field<string>("V_PoundType")).ToArray())
                    {
                        var_select = $"Select C_DataItem From {strfv_tablename_ext} Where V_PoundType=@0";
                        dt = db.GetDataTable(var_select, pt);

                        var readed_field = dt.AsEnumerable().Select(dr => dr.Field<string>("C_DataItem")).ToArray();

                        //删除“显示列设置表”中没用到的列
                        foreach (var deleting_field in readed_field.Except(db_fields, StringComparer.OrdinalIgnoreCase).ToArray())
                        {
                            var sql_del = $"Delete From {strfv_tablename_ext} Where C_DataItem=@0 And V_PoundType=@1";
                            // Deletes are scoped to the current type, so other types keep their
                            // rows for the same field.
                            db.Execute(sql_del, deleting_field, pt);
                        }

                        //添加“显示列设置表”中没有添加的列
                        foreach (var missing_field in db_fields.Except(readed_field, StringComparer.OrdinalIgnoreCase).ToArray())
                        {
                            var sql_insert = $"Insert Into {strfv_tablename_ext} (C_DataItem,V_PoundType)Values (@0,@1)";
                            // Inserted rows carry only the field and the type; their other columns
                            // take database defaults.
                            db.Execute(sql_insert, missing_field, pt);
                        }
                    }
            }

            //删除没有称重类型的显示设置行，这些行不会被任何类型使用
            sql = $"Delete From {strfv_tablename_ext} Where V_PoundType Is Null";
            db.Execute(sql);
        }

        /// <summary>
        /// Lock for the SumOptions and GroupOptions caches; as an instance field initialiser it is
        /// set before the constructor body runs.
        /// </summary>
        private object objSumOption = new object();

        #region 称重类型显示列管理

        /// <summary>
        /// 类型字段是否存在
        /// </summary>
        /// <param name="poundType"></param>
        /// <returns></returns>
        public bool ShowFieldTypeExists(PoundTypes poundType)
        {
            // PoundTypes.未知 always counts as present because the base table serves it; any other
            // type exists once the extension table holds at least one row for it. The $ turns
            // {{0}} into {0}, which String.Format then fills with the enum's name.
            if (poundType == PoundTypes.未知)
                return true;
            else
                return db.ExecuteScalar<int>(String.Format($"select count(1) from {strfv_tablename_ext} where V_PoundType='{{0}}'", poundType)) > 0;
        }

        /// <summary>
        /// 删除类型字段
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public int DeleteShowFields(PoundTypes pt)
        {
            // This path never deletes from the base table: PoundTypes.未知 returns 0 without running
            // a query.
            if (pt == PoundTypes.未知)
                return 0;
            return db.Execute(String.Format($"delete from {strfv_tablename_ext} where V_PoundType='{{0}}'", pt));
        }

        /// <summary>
        /// 复制类型字段
        /// </summary>
        /// <param name="srcType"></param>
        /// <param name="desType"></param>
        public void CopyShowFields(PoundTypes srcType, PoundTypes desType)
        {
            if (desType == PoundTypes.未知)
                return;
            // Existing rows of the destination type are removed first, so the copy replaces them
            // instead of adding to them.
            DeleteShowFields(desType);
            // The column list comes from the base table. Each name maps to itself so the select
            // copies it unchanged, PrimaryKey is dropped (case-insensitively) so it is not copied,
            // and V_PoundType maps to the quoted destination name.
            var sql_columns_src = GetFields(strfv_tablename_base);
            var dict = sql_columns_src.ToDictionary(k => k, v => v, StringComparer.OrdinalIgnoreCase);
            if (dict.ContainsKey(nameof(ShowFieldsViewEntity.PrimaryKey)))
                dict.Remove(nameof(ShowFieldsViewEntity.PrimaryKey));
            dict["V_PoundType"] = $"'{desType}'";

            // Dictionary Keys and Values enumerate in matching order, which keeps each inserted
            // column aligned with its select expression; for example, C_DataItem, N_UseFlag and
            // V_PoundType yield "select C_DataItem,N_UseFlag,'<dest>'".
            string columns = string.Join(",", dict.Keys);
            string columns_value = string.Join(",", dict.Values);

            string sql = $"insert into {strfv_tablename_ext} ({columns}) select {columns_value} from {strfv_tablename_base}";
            // A source of PoundTypes.未知 copies the base table; any other source copies that type's
            // extension rows.
            if (srcType != PoundTypes.未知)
            {
                sql = $"insert into {strfv_tablename_ext} ({columns}) select {columns_value} from {strfv_tablename_ext} where V_PoundType = '{srcType}'";
            }
            db.Execute(sql);
        }

        #endregion

        #region

        public string[] GetShowFields(string strPoundType)
        {
            // Converts the name with ToEnum and defers to the typed overload, which also handles
            // types that have no rows.
            var poundType = strPoundType.ToEnum<PoundTypes>(true);
            return this.GetShowFields(poundType);
        }
        /// <summary>
        /// Holds the column list for currPoundType only; asking for another type rebuilds it, so
        /// alternating between types re-queries each time.
        /// </summary>
        string[] arrFieldBaseList = null; //显示字段的缓存
        PoundTypes currPoundType = PoundTypes.未知;
        readonly object objShowFields = new object();
        public string[] GetShowFields(PoundTypes pt)
        {
            // A type with no extension rows falls back to the base table's list.
            if (!ShowFieldTypeExists(pt))
                pt = PoundTypes.未知;
            // Double-checked lock: the cache is reused only when it is non-empty and built for the
            // same type.
            if (arrFieldBaseList == null || arrFieldBaseList.Length < 1 || currPoundType != pt)
            {
                lock (objShowFields)
                {
                    if (arrFieldBaseList == null || arrFieldBaseList.Length < 1 || currPoundType != pt)
                    {
                        // Fallback kept when the query returns no rows: the three columns id,
                        // serial_number and pound_type.
                        arrFieldBaseList = new string[] { nameof(weight_informationEntity.id), nameof(weight_informationEntity.serial_number), nameof(weight_informationEntity.pound_type) };

                        var sql = $"Select C_DataItem From {strfv_tablename_base}  Where N_UseFlag=1";
                        if (pt != PoundTypes.未知)
                        {
                            sql = $"Select C_DataItem From {strfv_tablename_ext} Where V_PoundType='{pt}' And  N_UseFlag=1";
                        }

                        sql += " Order By N_SortCode";
                        var dt = db.GetDataTable(sql);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            List<string> fields = dt.AsEnumerable().Select(dr => dr.Field<string>("C_DataItem")).ToList();
                            // Only id is forced to the front when it is missing; serial_number and
                            // pound_type appear only if enabled. For example, enabled gross and
                            // tare give {id, gross, tare}.
                            if (!fields.Contains(nameof(weight_informationEntity.id)))
                                fields.Insert(0, nameof(weight_informationEntity.id));

                            arrFieldBaseList = fields.ToArray();
                        }
                        // The type is recorded even when the fallback list was used, so the next
                        // call for the same type reuses that list.
                        currPoundType = pt;
                    }
                }
            }

            return arrFieldBaseList;
        }
        #endregion

        #region 合计配置参数方法

        /// <summary>
        /// Parses "field|code" pairs separated by commas or spaces. Tokens without exactly one '|'
        /// are skipped, a non-numeric code becomes 0 through TryParse, and a repeated field keeps
        /// its last code; for example, "price|2 brand|4,money|x,bad" gives price=2, brand=4 and
        /// money=0. strTotal must not be null, because Split is called on it directly.
        /// </summary>
        public static Dictionary<string, int> ReadSumOptions(string strTotal)
        {
            var option = new Dictionary<string, int>();
            var cfg_strs = strTotal.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var st in cfg_strs)
            {
                //字段 | 统计类型
                var cfg = st.Split('|');
                if (cfg.Length == 2)
                {
                    int.TryParse(cfg[1], out int v);
                    option[cfg[0]] = v;
                }
            }

            return option;
        }
        #endregion
    }
}
