/*
 * Keeps a per-table, per-column configuration table in step with the real database columns, and
 * answers which columns appear in the query list and the editor, in what order, with what
 * drop-down choices and type. Reads go through GetOptions, which seeds a table's rows on first
 * use: FixData inserts rows for missing columns and deletes rows for vanished ones, then
 * LoadPresetOptions applies hard-coded visibility, order, drop-down lists, types and captions
 * chosen by table name. Most setters run one parameterised UPDATE keyed by TableName and FieldName
 * over a list of entities, and LoadPresetOptions chains several of them. The shared Instance is
 * built once; its constructor runs FixTableStruct and then Init, which turns a stored
 * '|'-separated field list for xf_info into list visibility and order.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 表结构字段配置表 数据表[表结构字段配置表]的业务逻辑类
    /// </summary>
    public partial class FieldOptionBLL : BaseDB<FieldOptionEntity>
    {
        #region 构造

        /// <summary>
        /// Same object as MultiLanguage.Instance, captured by the field initializer before the
        /// constructor body runs; LoadPresetOptions uses it for the preset_table_01 drop-down
        /// choices.
        /// </summary>
        readonly MultiLanguage multiLanguage = MultiLanguage.Instance;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FieldOptionBLL()
        {
            // Runs before Init, which already queries and updates rows of this configuration table
            // through FixData, GetSelectString and the SetVisibleInQuery and SetOrderInList
            // setters.
            this.FixTableStruct<FieldOptionEntity>();
            // Init catches and logs its own exceptions, so a failure there still leaves a
            // constructed instance.
            Init();
        }

        /// <summary>
        /// Created during static initialisation, so the constructor's FixTableStruct and Init run
        /// the first time FieldOptionBLL is touched; Init works on this new object directly, not
        /// through Instance.
        /// </summary>
        private static FieldOptionBLL _Instance = new FieldOptionBLL();
        /// <summary>
        /// 静态实例
        /// </summary>
        public static FieldOptionBLL Instance
        {
            get { return _Instance; }
            private set { _Instance = value; }
        }

        #endregion 构造

        #region CURD

        #region 是否初始化过

        /// <summary>
        /// 表结构字段是否已经初始化过了，创建出一些默认的数据
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public bool IsInited(string table)
        {
            //获取表格的所有字段
            var fields = car_planBLL.Instance.GetFields(table);

            //在本地数据库表中检索该表格的所有字段数据
            var tableOptions = GetList().Where(b => b.TableName == table);
            //如果两个字段数量相当，则说明该表已经初始化过不需要再初始化了

            if (fields.Length == tableOptions.Count())
            {
                // Only the counts are compared: a table with five columns and five option rows
                // under its name counts as initialised even if the names differ, a mismatch
                // FixData would reconcile.
                return true;
            }
            // Also returned when rows exist but a column has been added or dropped since they were
            // written.
            return false;
        }

        #endregion 是否初始化过

        #region 查询

        #region 查询列表

        /// <summary>
        /// 获取查询列表中要显示的字段组成的Select字段串，没有设定时为 *
        /// </summary>
        /// <returns></returns>
        public string GetSelectString(string table)
        {
            // GetOptions may seed the table's rows first. Only rows flagged IsShowInList are kept,
            // ordered by OrderInList (a stable sort, so ties keep GetList order); for example ID
            // at order 1 and Driver at order 2 shown, CarColor hidden, gives "ID,Driver".
            var selects = GetOptions(table).Where(p => p.IsShowInList).OrderBy(p => p.OrderInList).Select(p => p.FieldName);
            string sel = string.Join(",", selects);
            if (string.IsNullOrWhiteSpace(sel))
            {
                // Used when no row is flagged and the joined string is empty; Init reads this "*"
                // as meaning no list layout has been set yet.
                sel = "*";
            }
            return sel;
        }/// <summary>
        /// 查询列表界面要显示的字段
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetDisplayFields(string table)
        {
            //显示 IsShowInList 为真的那些列
            return GetOptions(table).Where(p => p.IsShowInList).OrderBy(p => p.OrderInList).Select(p => p.FieldName);
        }

        #endregion 查询列表

        #region 编辑界面

        /// <summary>
        /// 查询编辑界面
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FieldOptionEntity> GetEditableFieldOptions(string table)
        {
            // The sequence is enumerated twice below, once by Count and once by Where, so it must
            // be readable more than once; any seeding has already happened inside GetOptions.
            var options = GetOptions(table);
            //只要有一个设定了属性就表示可以用，按设定的显示
            if (options.Count(b => b.IsShowInEditor) > 0)
            {
                // At least one editor flag set: only flagged rows, sorted by OrderInEditor. With
                // no flag set, every row is returned in stored order, unsorted, so a fresh table
                // still shows all its fields.
                options = options.Where(b => b.IsShowInEditor).OrderBy(b => b.OrderInEditor);
            }
            //显示所有
            return options;
        }


        #endregion 编辑界面

        #region 通用
        /// <summary>
        /// 根据设定的格式显示用户可配置字段的列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FieldOptionEntity> GetOptions(string table)
        {
            // Filtering happens in memory over the value GetList() returned; the Where is
            // deferred, so a caller that enumerates the result again re-runs the filter.
            IEnumerable<FieldOptionEntity> options = GetList().Where(b => b.TableName == table);

            //如果没有查询到任何数据，说明还没初始化过数据
            if (options != null && !options.Any())
            {
                //把当前table对应的表格中的数据按缓存中结构字段初始化一下
                FixData(table);

                //加载一些预置选项
                LoadPresetOptions(table);

                // Re-reads after seeding, when FixData has inserted one row per real column and
                // LoadPresetOptions has updated them. If the table has no columns, or FixData
                // failed and logged, this is still empty and the next call seeds again.
                options = GetList().Where(b => b.TableName == table);
            }
            return options;
        }
        #endregion 通用

        #endregion 查询

        #region 修改

        #region 批量修改

        /// <summary>
        /// 批量更新列表
        /// </summary>
        /// <param name="list">要更新的配置项</param>
        /// <returns></returns>
        public int BatchUpdateOptions(IEnumerable<FieldOptionEntity> list)
        {
            var result = 0;
            // Returns 0 without touching the database for a null or empty list.
            if (list != null && list.Count() > 0)
            {
                //组装SQL
                string sql = "UPDATE " + TableName + " SET IsListSearchable = @IsListSearchable, IsShowInList=@IsShowInList,IsShowInEditor=@IsShowInEditor,OrderInList=@OrderInList,OrderInEditor=@OrderInEditor" +
                               " WHERE TableName = @TableName AND FieldName = @FieldName";

                // Every parameter the SQL names is bound from each entity; the row is chosen by
                // the entity's TableName and FieldName, not its Id, so each item must carry both.
                // DropDownList and FieldType are left as they are.
                result = db.ExecuteBySql(sql, list);
            }
            return result;
        }

        /// <summary>
        /// 批量更新列表
        /// </summary>
        /// <param name="list">要更新的配置项</param>
        /// <param name="table">数据表名称</param>
        /// <returns></returns>
        public int BatchUpdateOpt(IEnumerable<FieldOptionEntity> list, string table)
        {
            var result = 0;
            if (list != null && list.Count() > 0)
            {
                // The table argument replaces each item's TableName, so items only need FieldName
                // plus the five flag and order values; the anonymous type supplies exactly the
                // parameters the SQL names.
                var rows = list.Select(b => new { b.IsListSearchable, b.IsShowInList, b.IsShowInEditor, b.OrderInList, b.OrderInEditor, b.FieldName, TableName = table });
                //组装SQL
                string sql = "UPDATE " + TableName + " SET IsListSearchable = @IsListSearchable, IsShowInList=@IsShowInList,IsShowInEditor=@IsShowInEditor,OrderInList=@OrderInList,OrderInEditor=@OrderInEditor" +
                               " WHERE TableName = @TableName AND FieldName = @FieldName";

                result = db.ExecuteBySql(sql, rows);
            }
            return result;
        }

        #endregion 批量修改

        /// <summary>
        /// 查询数据表的一个表结构字段配置
        /// </summary>
        /// <param name="field">数据表中的字段</param>
        public FieldOptionEntity GetOption(string table, string field)
        {
            // May seed the table's rows on first use, so even a single lookup can insert and
            // update configuration rows.
            var options = GetOptions(table);
            if (options == null)
            {
                return null;
            }
            // Exact, case-sensitive match on FieldName; null when the field has no row.
            return options.FirstOrDefault(p => p.FieldName == field);
        }

        /// <summary>
        /// 修改表结构配置
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateOption(FieldOptionEntity entity)
        {
            // Keyed by Id rather than by TableName and FieldName, so the entity must come from a
            // read such as GetOption.
            return db.Update(entity, entity.Id);
        }

        #endregion 修改

        #region 删除

        /// <summary>
        /// 清空对应表的配置数据，但不是删除相关表格
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public int ClearOptions(string table)
        {
            int result = 0;
            // A blank table name deletes nothing and returns 0.
            if (!string.IsNullOrWhiteSpace(table))
            {
                try
                {
                    string sql = "DELETE FROM " + TableName + " WHERE TableName=@table";
                    // The table name is the only parameter. Afterwards the next GetOptions call
                    // for this table finds no rows and seeds them again from the real columns and
                    // the presets.
                    result = db.Execute(sql, new object[] { table });
                }
                catch (Exception ex)
                {
                    // Errors are logged and 0 is returned, so a caller sees the same result as for
                    // a table that had no rows.
                    LogHelper.Error(ex.Message);
                }
            }
            return result;
        }

        #endregion 删除

        #region 增加部分常用操作

        #region 按字段列表批量操作

        /// <summary>
        /// 设定表格的字段列表中哪些需要在查询列表中显示
        /// </summary>
        /// <param name="table"></param>
        /// <param name="list"></param>
        /// <param name="visible"></param>
        /// <returns></returns>
        public int SetVisibleInQuery(string table, IEnumerable<string> list, bool visible)
        {
            // -1 covers both invalid input (blank table, null or empty list) and a thrown error,
            // because the assignment below is skipped when ExecuteBySql throws.
            int result = -1;
            if (!string.IsNullOrWhiteSpace(table) && list != null && list.Count() > 0)
            {
                try
                {
                    // Lazy projection enumerated by ExecuteBySql; each entity carries only the
                    // three values the SQL binds, so no other column of the row is written.
                    var ll = list.Select(b => new FieldOptionEntity() { TableName = table, FieldName = b, IsShowInList = visible });

                    //组装SQL
                    string sql = "UPDATE " + TableName + " SET IsShowInList = @IsShowInList WHERE TableName = @TableName AND FieldName = @FieldName";

                    result = db.ExecuteBySql(sql, ll);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("默认设定表格配置项的是否需要在查询列表中显示出错:" + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 设定表格的字段列表中哪些需要在查询列表中显示
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SetVisibleInQuery(IEnumerable<FieldOptionEntity> list)
        {
            // Same -1 convention as the overload above.
            int result = -1;
            if (list != null && list.Count() > 0)
            {
                try
                {
                    //组装SQL
                    string sql = "UPDATE " + TableName + " SET IsShowInList = @IsShowInList WHERE TableName = @TableName AND FieldName = @FieldName";

                    // Only IsShowInList is taken from each entity; its order values are ignored
                    // here, which is why Init follows this with SetOrderInList.
                    result = db.ExecuteBySql(sql, list);
                }
                catch (Exception ex)
                {
                    // The first entity's TableName names the table in the log, which assumes the
                    // batch targets one table.
                    LogHelper.Error("默认设定表格配置项的是否需要在查询列表中显示出错." + list?.FirstOrDefault()?.TableName + ":" + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 设定表格的字段列表中哪些需要在编辑界面中显示
        /// </summary>
        /// <param name="table"></param>
        /// <param name="list"></param>
        /// <param name="visible"></param>
        /// <returns></returns>
        public int SetVisibleInEditor(string table, IEnumerable<string> list, bool visible)
        {
            // -1 for blank table, null or empty list, or a thrown error.
            int result = -1;
            if (!string.IsNullOrWhiteSpace(table) && list != null && list.Count() > 0)
            {
                try
                {
                    // Only IsShowInEditor is set and bound; list visibility and both orders are
                    // untouched.
                    var ll = list.Select(b => new FieldOptionEntity() { TableName = table, FieldName = b, IsShowInEditor = visible });

                    //组装SQL
                    string sql = "UPDATE " + TableName + " SET IsShowInEditor = @IsShowInEditor WHERE TableName = @TableName AND FieldName = @FieldName";

                    result = db.ExecuteBySql(sql, ll);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("默认设定表格配置项的是否需要在编辑界面中显示出错:" + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 设定表格配置项的列表顺序
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SetOrderInList(IEnumerable<FieldOptionEntity> list)
        {
            // Unlike the visibility setters, returns 0 rather than -1 for null or empty input and
            // on error.
            int result = 0;
            try
            {
                //组装SQL
                if (list != null && list.Count() > 0)
                {
                    string sql = "UPDATE " + TableName + " SET OrderInList = @OrderInList WHERE TableName = @TableName AND FieldName = @FieldName";

                    // Each entity's OrderInList goes to the row matching its TableName and
                    // FieldName; LoadPresetOptions and Init pass entities whose orders they have
                    // just computed.
                    result = db.ExecuteBySql(sql, list);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 设定表格配置项的编辑界面顺序
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SetOrderInEditor(IEnumerable<FieldOptionEntity> list)
        {
            // Same 0-on-empty-or-error convention as SetOrderInList.
            int result = 0;
            try
            {
                //组装SQL
                if (list != null && list.Count() > 0)
                {
                    string sql = "UPDATE " + TableName + " SET OrderInEditor = @OrderInEditor WHERE TableName = @TableName AND FieldName = @FieldName";

                    // Writes OrderInEditor from each entity as it stands; in LoadPresetOptions a
                    // preset that arrives with its own OrderInList, such as 发车顺序 at 500, is not
                    // renumbered, so its OrderInEditor is written with whatever value the entity
                    // holds.
                    result = db.ExecuteBySql(sql, list);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 设定表格的字段列表中哪些需要在查询列表中显示与编辑界面显示
        /// </summary>
        /// <param name="table"></param>
        /// <param name="list"></param>
        /// <param name="visible"></param>
        /// <returns></returns>
        public int SetVisibleInListAndEditor(string table, IEnumerable<string> list, bool visible)
        {
            // -1 for blank table, null or empty list, or a thrown error.
            int result = -1;
            if (!string.IsNullOrWhiteSpace(table) && list != null && list.Count() > 0)
            {
                try
                {
                    // One flag value drives both columns; LoadPresetOptions passes true for every
                    // preset field name.
                    var ll = list.Select(b => new FieldOptionEntity() { TableName = table, FieldName = b, IsShowInList = visible, IsShowInEditor = visible });

                    //组装SQL
                    string sql = "UPDATE " + TableName + " SET IsShowInList = @IsShowInList, IsShowInEditor = @IsShowInEditor WHERE TableName = @TableName AND FieldName = @FieldName";

                    result = db.ExecuteBySql(sql, ll);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("默认设定表格配置为不显示出错:" + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 更新字段的下拉框选项
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int UpdateDropDrownList(IEnumerable<FieldOptionEntity> list)
        {
            // -1 for null or empty input or a thrown error.
            int result = -1;
            if (list != null && list.Count() > 0)
            {
                try
                {
                    //组装SQL
                    string sql = "UPDATE " + TableName + " SET DropDownList = @DropDownList WHERE TableName = @TableName AND FieldName = @FieldName";

                    // DropDownList is stored as given, a '|'-separated string in the presets such
                    // as "1|2|3"; an entity with an empty value would blank the column, which is
                    // why LoadPresetOptions filters those out first.
                    result = db.ExecuteBySql(sql, list);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("默认设定表格配置为不显示出错:" + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 设定字段的数据类型
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SetFieldType(IEnumerable<FieldOptionEntity> list)
        {
            // -1 for null or empty input or a thrown error.
            int result = -1;
            if (list != null && list.Count() > 0)
            {
                try
                {
                    //组装SQL
                    string sql = "UPDATE " + TableName + " SET FieldType = @FieldType WHERE TableName = @TableName AND FieldName = @FieldName";

                    // FieldType is written as the string form of a FieldDataType member, for
                    // example FieldDataType.Int.ToString().
                    result = db.ExecuteBySql(sql, list);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("默认设定表格配置为不显示出错:" + ex.Message);
                }
            }
            return result;
        }


        #endregion 按字段列表批量操作

        /// <summary>
        /// 修补数据：根据数据对应的数据表结构，将已经配置的字段与实际字段数据合并，并删除已经不可用的字段项
        /// </summary>
        /// <param name="table"></param>
        public void FixData(string table)
        {
            // A blank name does nothing.
            if (!string.IsNullOrWhiteSpace(table))
            {
                try
                {
                    //获取数据表的字段
                    var fields = car_planBLL.Instance.GetFields(table);

                    //已配置的数据表里面的字段组成的列表
                    var fieldOptions = GetList(b => b.TableName == table).Select(b => b.FieldName);

                    //查询出来表格中有而配置中没有的项
                    var newFields = fields.Except(fieldOptions);

                    //查询出来表格中没有而配置中有的项，可以删除
                    var invalidFields = fieldOptions.Except(fields);

                    //把配置中有的删掉
                    if (invalidFields != null && invalidFields.Count() > 0)
                    {
                        // Example: real columns {A, B, C} and option rows {B, D}: D is deleted
                        // here and A and C are inserted below, while B keeps its settings. Except
                        // uses case-sensitive string equality, so a column whose name changed only
                        // in case is deleted and re-added with default settings.
                        Delete(table, invalidFields);
                    }

                    //把配置中没有的加入
                    if (newFields != null && newFields.Count() > 0)
                    {
                        // New rows get OrderInList and OrderInEditor numbered from 1 within this
                        // call, independent of the orders of rows already present.
                        InsertOptions(table, newFields);
                    }
                }
                catch (Exception ex)
                {
                    // Any error, including one from GetFields, is logged and swallowed; deletions
                    // already done stay in place even if the insert then fails.
                    LogHelper.Error("修补" + table + "数据出错:" + ex.Message);
                }
            }
        }



        #region 针对指定格式的处理方式

        /// <summary>
        /// 加载预置好的选项
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public int LoadPresetOptions(string table)
        {
            // Returns 0 for a blank table; otherwise the number of presets built for the table
            // name, not the number of rows changed.
            int result = 0;
            if (!string.IsNullOrWhiteSpace(table))
            {
                var bll = weight_informationBLL.Instance;

                //首先设定几个字段是默认的开启查询
                var names = Enumerable.Range(1, 10).Select(p => "int" + p);
                // Candidate names int1 to int10, in that order.
                IList<string> fields = names.ToList();

                //获取指定表格的实际字段列表，而不是从配置列表中获取
                var cols = weight_informationBLL.Instance.GetFields(table);

                //从实际字段列表中获取配置项名字
                fields = fields.Intersect(cols).ToList();

                // Intersect keeps only the intN names that exist as columns, case-sensitively and
                // in int1..int10 order. This runs before 序列 and 发车顺序 are appended, so those two
                // become visible in the query list only, not in the editor.
                SetVisibleInEditor(table, fields, true);
                var existsfile = new string[]
                    {
                        "序列","发车顺序"
                    };
                foreach (var f in existsfile)
                {
                    // Matched case-insensitively, and the column's own spelling is added, so the
                    // UPDATE's FieldName matches the name GetFields reported.
                    var a = cols.FirstOrDefault(b => b.Equals(f, StringComparison.OrdinalIgnoreCase));
                    if (!string.IsNullOrWhiteSpace(a))
                    {
                        fields.Add(a);
                    }
                }
                //把所有显示项都开启
                SetVisibleInQuery(table, fields, true);

                var presets = new List<FieldOptionEntity>();

                FieldOptionEntity tmp;

                // The switch compares the lowercased name, so "XF_INFO" also gets the xf_info
                // presets, while each preset stores the original table string as its TableName.
                var table_nm = table.ToLower();
                switch (table_nm)
                {
                    case "xf_info":
                        #region 包信息表 
                        // An OrderInList given here is kept by the numbering loop below; presets
                        // left at 0 are numbered by position.
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "发车顺序", FieldText = "发车顺序", OrderInList = 500 };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "序列", FieldText = "顺序" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "isvalid", FieldText = "是否已录入" };
                        presets.Add(tmp);
                        // DropDownList holds the choices joined with '|'; presets with one are
                        // later passed to UpdateDropDrownList.
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "CarInfoId", FieldText = "车辆编号", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "OrderCode", FieldText = "订单编号", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Driver", FieldText = "司机", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "CarColor", FieldText = "车辆颜色", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "sendcarisvalid", FieldText = "发车状态" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "printstatus", FieldText = "打印状态" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field01", FieldText = "字段01", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "GoodsCode", FieldText = "产品名称", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        // A FieldType set here is written later by SetFieldType; presets without
                        // one are only renamed, shown and ordered.
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "ID", FieldText = "计划编号", FieldType = FieldDataType.Int.ToString() };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "ReceiverUnit", FieldText = "收货单位", DropDownList = "1|2|3|4|5" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field02", FieldText = "字段02", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        #endregion
                        break;
                    case "weight_information":
                        #region 磅站数据流水 
                        // Only int1 and int2 get captions here; they were already made visible
                        // above if those columns exist.
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "倒排序次" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int2", FieldText = "倒排皮重" };
                        presets.Add(tmp);
                        #endregion
                        break;
                    case "preset_table_01":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "倒排序次" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int2", FieldText = "字段03" };
                        presets.Add(tmp);
                        // This preset sets Remark rather than FieldText; its choices come from two
                        // multiLanguage.Trans calls joined with '|'.
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field03", Remark = "说明01", DropDownList = new string[] { multiLanguage.Trans("preset_option_1", "选项22"), multiLanguage.Trans("preset_option_2", "选项23") }.Join("|") };
                        presets.Add(tmp);
                        break;
                    case "preset_table_02":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "倒排序次" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int2", FieldText = "司机" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field04", FieldText = "字段04", DropDownList = new string[] { "选项01", "选项02" }.Join("|") };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field05", FieldText = "字段05", DropDownList = new string[] { "选项03", "选项04" }.Join("|") };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field06", FieldText = "字段06", DropDownList = new string[] { "选项05", "选项06" }.Join("|") };
                        presets.Add(tmp);
                        break;
                    case "preset_table_03":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "倒排序次" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int2", FieldText = "字段07" };
                        presets.Add(tmp);
                        break;
                    case "preset_table_04":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "字段08", DropDownList = new string[] { "选项07", "选项08", "选项09", "选项10", "选项11" }.Join("|") };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int2", FieldText = "字段09", DropDownList = new string[] { "选项12", "选项13", "选项14", "选项15", "选项16" }.Join("|") };
                        presets.Add(tmp);
                        break;
                    case "preset_table_05":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "是否已录入" };
                        presets.Add(tmp);
                        break;
                    case "preset_table_06":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "是否已录入" };
                        presets.Add(tmp);
                        break;
                    case "preset_table_07":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "字段10" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int2", FieldText = "是否已录入" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field04", FieldText = "字段11", DropDownList = new string[] { "选项17", "选项18" }.Join("|") };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field07", FieldText = "倒排皮重", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field03", FieldText = "字段03", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field08", FieldText = "司机", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field09", FieldText = "车辆颜色", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        // DropDownList is empty, so this preset is skipped by the drop-down update
                        // but still has its Int FieldType written.
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field10", FieldText = "字段12", FieldType = FieldDataType.Int.ToString(), DropDownList = String.Empty };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field05", FieldText = "字段08", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field06", FieldText = "字段13", DropDownList = new string[] { "选项04", "选项19" }.Join("|") };
                        presets.Add(tmp);
                        break;
                    case "preset_table_08":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "倒排序次" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int2", FieldText = "字段14" };
                        presets.Add(tmp);
                        break;
                    case "preset_table_09":
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int1", FieldText = "字段15", DropDownList = new string[] { "选项20", "选项21" }.Join("|") };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "int2", FieldText = "字段16" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field04", FieldText = "字段17" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Field07", FieldText = "字段18" };
                        presets.Add(tmp);
                        break;
                    case "car_plan":
                        #region 预设的配送计划
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Idx", FieldText = "序号" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "OrderCode", FieldText = "订单编号", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "CarInfoId", FieldText = "车辆编号", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "Driver", FieldText = "司机", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "CarColor", FieldText = "车辆颜色", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "GoodsCode", FieldText = "产品名称", DropDownList = "1|2|3" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "ID", FieldText = "计划编号", FieldType = FieldDataType.Int.ToString() };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "ReceiverUnit", FieldText = "收货单位", DropDownList = "1|2|3|4|5" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "GoBackStatus", FieldText = "回皮状态" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "SendCarCount", FieldText = "发车计数" };
                        presets.Add(tmp);
                        tmp = new FieldOptionEntity() { TableName = table, FieldName = "CarRecognition", FieldText = "车辆识别" };
                        presets.Add(tmp);
                        #endregion
                        break;
                }



                //列表的顺序从字段顺序的第6个开始
                int order = 6;
                // Numbering is by position: order starts at 6 and advances for every preset, even
                // one that keeps its own OrderInList. For car_plan, Idx gets 6, OrderCode 7,
                // through CarRecognition at 16; for xf_info, 发车顺序 keeps 500 and 序列 gets 7.
                foreach (var p in presets)
                {
                    if (p.OrderInList == 0)
                    {
                        // A zero OrderInList is taken as unset, and list and editor get the same
                        // position.
                        p.OrderInList = order;
                        p.OrderInEditor = order;
                    }
                    order++;
                }
                {
                    // A table with no case above has an empty preset list, so the calls below
                    // return -1 or 0 and the method returns 0. Presets naming a column the table
                    // lacks only produce UPDATEs that match no row.
                    var fieldNames = presets.Select(b => b.FieldName);
                    //设置指定字段参与查询
                    result = SetVisibleInListAndEditor(table, fieldNames, true);

                    //设定初始化的字段顺序
                    result = SetOrderInList(presets);
                    //设定编辑界面的字段顺序
                    result = SetOrderInEditor(presets);

                    //设置字段是从下拉选项中选择的
                    {
                        // Only presets with a non-blank DropDownList, so an empty value is not
                        // written over the column.
                        var ll = presets.Where(p => !string.IsNullOrWhiteSpace(p.DropDownList));
                        result = UpdateDropDrownList(ll);
                    }

                    //设置字段类型
                    {
                        // Presets whose FieldType differs from the string type's name, such as the
                        // Int fields above.
                        var ll = presets.Where(p => p.FieldType != FieldDataType.StringType.ToString());
                        result = SetFieldType(ll);
                    }

                    {
                        // Pairs each FieldName with its FieldText and hands them to UpdateCustLang
                        // under the table name.
                        var ll = presets.ToKeyValuePairs(b => b.FieldName, b => b.FieldText);
                        MultiLanguage.Instance.UpdateCustLang(ll, table);
                        // The results of the earlier calls are overwritten; only the preset count
                        // is returned.
                        result = presets.Count;
                    }
                }
            }
            return result;
        }
        #region 首页的全表主页上要排序的 
        /// <summary>
        /// 把适合显示的定义存到选项中重新生成表格，可以避免不适用的问题发生
        /// </summary>
        private void Init()
        {
            // Any failure is logged and swallowed, since this runs inside the constructor of the
            // shared instance.
            try
            {
                string table;
                #region 配送计划的定义
                {
                    var so = SysOptions.Instance;
                    // Only xf_info is handled here, and its field list is read from
                    // SysOptions.CarPlanFields.
                    table = "xf_info";

                    // Expected as field names joined with '|'; a blank value or "*" leaves the
                    // table as it is.
                    var flds = so.CarPlanFields?.Trim();
                    if (!string.IsNullOrWhiteSpace(flds) && flds != "*")
                    {
                        //修补一下数据
                        FixData(table);
                        //  判断为空再加入批量修改
                        if (GetSelectString(table) == "*")
                        {
                            // Reached only when no row of xf_info is flagged for the list. FixData
                            // has just inserted rows for the real columns, so GetOptions finds
                            // rows and does not run LoadPresetOptions here.
                            var tmp = flds.Split('|');
                            // flds.Contains is a substring test on the whole string, so with
                            // "Driver|CarColor" a column named Car is also selected; the loop
                            // below sets flags only on exact matches, and any other selected row
                            // is written back with its current values.
                            var savedOptions = GetOptions(table).Where(b => flds.Contains(b.FieldName));
                            for (int i = 0; i < tmp.Length; i++)
                            {
                                // Position in the stored list becomes OrderInList, starting at 0:
                                // "Driver|CarColor" gives Driver 0 and CarColor 1. Names with no
                                // row are skipped.
                                var op = savedOptions.FirstOrDefault(b => b.FieldName == tmp[i]);
                                if (op != null)
                                {
                                    op.IsShowInList = true;
                                    op.OrderInList = i;
                                }
                            }
                            // The edits made to op reach the database only if enumerating
                            // savedOptions again yields the same entity objects, since the Where
                            // is deferred and re-run when SetVisibleInQuery and SetOrderInList
                            // read it.
                            var result = SetVisibleInQuery(savedOptions);
                            //保存计算出的列表顺序
                            SetOrderInList(savedOptions);
                            // Only the visibility update's result decides this; the result of
                            // SetOrderInList is not checked.
                            if (result > 0)
                            {
                                // Passes an empty string for CarPlanFields to
                                // OptionsHelper.SaveOption; once that is stored, the blank check
                                // above skips this block on later starts.
                                OptionsHelper.SaveOption(so, (SysOptions o) => o.CarPlanFields, "");
                            }
                        }
                    }
                }
                #endregion     
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        #endregion

        #endregion 针对指定表格的处理方式

        #region 工具

        /// <summary>
        /// 插入数据表结构数据
        /// </summary>
        /// <param name="table">数据表名称</param>
        /// <param name="fields">要插入的字段列表</param>
        public int InsertOptions(string table, IEnumerable<string> fields)
        {
            // Returns 0 for a blank table or a null or empty field list; otherwise whatever
            // InsertByList reports.
            int result = 0;
            if (!string.IsNullOrWhiteSpace(table) && fields != null && fields.Count() > 0)
            {
                var newOptions = new List<FieldOptionEntity>();
                int i = 1;
                foreach (var field in fields)
                {
                    // Order values restart at 1 on each call: inserting A then C gives A 1 and C 2
                    // in both list and editor, while visibility flags and other settings keep the
                    // entity's defaults.
                    FieldOptionEntity entity = new FieldOptionEntity() { TableName = table, FieldName = field, OrderInList = i, OrderInEditor = i };
                    newOptions.Add(entity);
                    i++;
                }
                result = this.InsertByList(newOptions);
            }
            return result;
        }

        /// <summary>
        /// 根据数据表删除其中指定的字段在本表格的配置记录
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        private int Delete(string table, IEnumerable<string> fields)
        {
            int result = 0;
            // Returns 0 for a blank table or a null or empty list.
            if (!string.IsNullOrWhiteSpace(table) && fields != null && fields.Count() > 0)
            {
                foreach (var p in fields)
                {
                    // One predicate-based Delete per field, adding up the counts each call
                    // reports; the lambda selects the inherited overload, not this one.
                    result += Delete(b => b.TableName == table && b.FieldName == p);
                }
            }
            return result;
        }

        #endregion 工具

        #endregion 增加部分常用操作

        #endregion CURD
    }
}
