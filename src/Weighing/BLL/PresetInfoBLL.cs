/*
 * Builds SQL strings from table names, field names and arguments to read and write preset rows in
 * tables such as Car_Presets, Cus_Presets, Cus_Customer, Goods_YC and Detail_Gate. The two static
 * GetData methods serve distinct values of a "table:field" reference: the DataTable form wraps the
 * item form, and the item form chooses one statement shape per table. Instance methods work either
 * on the tableName field or on fixed or passed table names. Many writes are upserts that look a
 * row up first, by key or by a COUNT(1) check, and then update or insert. Some methods log
 * exceptions and return an empty, false or zero result instead of throwing.
 */
using ArxOne.MrAdvice.Annotation;
using Weighing.Comm;
using Weighing.DB;
using Weighing.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Weighing.BLL
{
	/// <summary>
	/// 预设信息表
	/// </summary>
	[Aop]
	public class PresetInfoBLL : DataDB<PresetInfoEntity>
	{
		/// <summary>
		/// Table name concatenated into the SQL of GetModel(keyName, keyValue), GetMaxId, GetList,
		/// SaveList, the four-argument Save, Insert, Delete and GetCode. UpdatePresetInfo and the
		/// five-argument Save take their table from a parameter that hides this field, and
		/// SaveCarInfo uses a local.
		/// </summary>
		private string tableName;

		/// <summary>
		/// 构造参数过程封装表
		/// </summary>
		public PresetInfoBLL()
		{
		}

		/// <summary>
		/// 构造参数过程封装表
		/// </summary>
		/// <param name="presetType"></param>
		public PresetInfoBLL(PresetType presetType)
        {
		}

        /// <summary>
        /// The values of an associated field ("table:field", unfiltered) as a one-column table
        /// (name), the form the callers of other versions read (row[0]).
        /// </summary>
        public static DataTable GetData(string associatedField)
        {
            DataTable table = new DataTable();
            table.Columns.Add("name");
            // Passing null as the model means the Field20 filter is never added here. The items
            // arrive already sorted by name.
            foreach (NameCodeItem item in GetData(associatedField, null))
            {
                // Only the name is kept, so for Cus_Customer the code column is dropped and each
                // row holds the MAX(Field2) value.
                table.Rows.Add(item.name);
            }
            return table;
        }

        /// <summary>
        /// 按过滤条件取值列表
        /// </summary>
        /// <param name="associatedField"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static IEnumerable<NameCodeItem> GetData(string associatedField, FieldDefinitionEntity model)
        {
            // Starts as an empty array, so any exception inside the try returns an empty sequence
            // rather than null.
            IEnumerable<NameCodeItem> result = new NameCodeItem[] { };
            // Declared outside the try so the catch can log the statement that was being built or
            // run.
            string sql = string.Empty;
            try
            {
                // The first part is the table and the second the field. For example,
                // "Car_Files:Field1" gives Car_Files and Field1, and both are pasted into the SQL
                // as identifiers. This local tableName hides the instance field.
                string[] tableField = Utils.SplitString(associatedField, ":");
                string tableName = tableField[0];
                string fieldName = tableField[1];

                string filter = string.Empty;
                // The filter applies only when a model is supplied with IsFilterPresetInfo set,
                // and only the default branch below appends it.
                if (model != null && model.IsFilterPresetInfo)
                {
                    filter = " AND [Field20] = '10'";
                }
                switch (tableName)
                {
                    // Example: "Car_Files:Field1" yields SELECT Field1 AS name FROM Car_Files
                    // WHERE Field1 IS NOT NULL AND Field1<>'' GROUP BY Field1. That is one row per
                    // distinct non-empty value, with no row cap.
                    case "Car_Files":
                        #region
                        sql = @"SELECT " + fieldName + " AS name  FROM " + tableName + " WHERE " + fieldName + " IS NOT NULL AND " + fieldName + "<>''";
                        #endregion
                        break;
                    case "Cus_Customer":
                        #region
                        // The grouped field becomes code and one Field2 per group becomes name.
                        // MAX is needed because Field2 is not in the GROUP BY.
                        sql = @"SELECT " + fieldName + " AS code,MAX(Field2) AS name  FROM " + tableName + " WHERE " + fieldName + " IS NOT NULL AND " + fieldName + "<>''";
                        #endregion
                        break;
                    case "Detail_Cus":
                        #region
                        // Rows whose Field18 is '1' are excluded, while a NULL Field18 counts as
                        // empty and is kept. Of the three columns, only code and name are read
                        // back below.
                        sql = @"SELECT " + fieldName + ", " + fieldName + " AS code," + fieldName + " AS name  FROM " + tableName + " WHERE " + fieldName + " IS NOT NULL AND " + fieldName + "<>'' AND IsNull(Field18,'')<>'1'";
                        #endregion
                        break;
                    default:
                        #region
                        // At most 200 distinct values come back. With no ORDER BY in the SQL, the
                        // database picks which ones, and the in-memory sort below orders only
                        // those.
                        sql = @"SELECT TOP 200 " + fieldName + " AS name  FROM " + tableName + " WHERE " + fieldName + "<>''" + filter + " AND " + fieldName + " IS NOT NULL";
                        #endregion
                        break;
                }
                // Every branch ends inside a WHERE clause, so appending GROUP BY here completes
                // each statement and makes the values distinct.
                sql = sql + " GROUP BY " + fieldName;
                // Dapper maps columns by name onto NameCodeItem. Branches without a code column
                // leave code null, which this projection turns into an empty string, and the items
                // are then ordered by name.
                result = weight_informationBLL.Instance.Dapper.Query<NameCodeItem>(sql).Select(b => new NameCodeItem
                {
                    code = b.code ?? string.Empty,
                    name = b.name ?? string.Empty,
                }).OrderBy(b => b.name);
            }
            catch (Exception ex)
            {
                // Logs the SQL text with the exception, and the caller still receives the empty
                // sequence.
                LogHelper.Error("PresetInfoBLL.GetData", sql, ex);
            }
            return result;
        }
		/// <summary>
		/// 获得预设信息
		/// </summary>
		/// <param name="keyName"></param>
		/// <param name="keyValue"></param>
		/// <returns></returns>
		public PresetInfoEntity GetModel(string keyName, object keyValue)
		{
            // Delegates to the three-argument lookup using the instance's tableName.
            return GetModel(keyName, keyValue, tableName);
        }

        /// <summary>
        /// 获取最大ID值
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            return db.ExecuteScalar<int>("SELECT Max(ID) FROM " + tableName + "");
        }

        /// <summary>
        /// 获得预设信息
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<PresetInfoEntity> GetList()
        {
            return db.Fetch<PresetInfoEntity>("SELECT * FROM " + tableName + "");
        }

        /// <summary>
        /// 批量保存预设信息
        /// </summary>
        /// <param name="modelList"></param>
        /// <param name="keyName"></param>
        /// <param name="autoIncrement"></param>
        public void SaveList(List<PresetInfoEntity> modelList, string keyName, bool autoIncrement = false)
        {
            // Reflection finds the public property named keyName on PresetInfoEntity, and the
            // match is case-sensitive. If no such property exists, the method returns without
            // saving anything.
            var columnInfo = typeof(PresetInfoEntity).GetProperty(keyName);
            if (columnInfo == null)
                return;

            foreach (var model in modelList)
            {
                // Each model's own key value is read and passed to Save, which decides update or
                // insert for that model. Models are saved one at a time, so an exception partway
                // leaves the earlier ones written.
                var val = columnInfo.GetValue(model);
                this.Save(model, tableName, keyName, val, autoIncrement);
            }
        }

		/// <summary>
        /// 保存预设信息
		/// </summary>
		/// <param name="model"></param>
		/// <param name="keyName"></param>
		/// <param name="keyValue"></param>
		/// <param name="autoIncrement"></param>
		public int Save(PresetInfoEntity model, string keyName, object keyValue, bool autoIncrement = false)
		{
            // Same as the five-argument overload, with the instance's tableName as the target.
            return Save(model, tableName, keyName, keyValue, autoIncrement);
		}

		/// <summary>
        /// 保存预设信息
		/// </summary>
		/// <param name="poco"></param>
		/// <param name="tableName"></param>
		/// <param name="keyName"></param>
		/// <param name="keyValue"></param>
		/// <param name="autoIncrement"></param>
		public int Save(object poco, string tableName, string keyName, object keyValue, bool autoIncrement = false)
		{
            int rev = 0;
            // Whether to update or insert is decided by looking up the tableName argument, the
            // same table the write goes to.
            var data = GetModel(keyName, keyValue, tableName);

            // A found row leads to the update path, keyed by keyName and keyValue, with the column
            // list taken from poco. Otherwise the insert path runs with the autoIncrement flag
            // passed through. Either way the call's result is returned.
            if (data != null)
            {
                rev = db.Update(tableName, keyName, poco, keyValue, db.GetColumns(poco));
            }
            else
            {
                rev = db.Insert(tableName, keyName, autoIncrement, poco, true);
            }
            return rev;
        }

		/// <summary>
        /// 新增预设信息
		/// </summary>
		/// <param name="model"></param>
		/// <param name="autoIncrement"></param>
		public int Insert(PresetInfoEntity model, bool autoIncrement = false)
		{
            // Always keyed on the ID column with the caller's autoIncrement flag. Unlike Save, it
            // does no lookup first.
            return db.Insert(tableName, "ID", autoIncrement, model);
        }

		public int Delete(int keyValue)
		{
            var sql = "DELETE FROM " + tableName;
            // A zero or negative keyValue leaves the statement without a WHERE clause, so every
            // row of tableName is removed. For example, Delete(0) clears the table, while
            // Delete(7) removes only the row with ID 7.
            if (keyValue > 0)
                sql += " WHERE ID=" + keyValue;

            return db.Execute(sql);
        }

        /// <summary>
        /// 判断是否是现金客户
        /// </summary>
        /// <returns></returns>
        public bool IsCashCustomer(string custName)
        {
            // The customer name is bound as @0. The result is true when at least one Cus_Customer
            // row with that Field2 has FieldType 1.
            var sql = "SELECT COUNT(1) FROM Cus_Customer WHERE Field2=@0 AND FieldType=1";
            return db.ExecuteScalar<int>(sql, custName) > 0 ? true : false;
        }

        /// <summary>
        /// 根据客户名称获取客户信息
        /// </summary>
        /// <param name="custName"></param>
        /// <returns></returns>
        public CustInfoModel GetCustInfoByName(string custName)
        {
            // Matches on Field2 only. If several customers share the name, the first row returned
            // is used.
            return db.FirstOrDefault<CustInfoModel>("SELECT * FROM Cus_Customer WHERE Field2=@0", custName);
        }

        /// <summary>
        /// 根据客户编号获取客户名称
        /// </summary>
        /// <param name="custId"></param>
        /// <returns></returns>
        public string GetCustomerName(string custId)
        {
            var name = string.Empty;
            // Two lookups against tableName: first by Field9, then by Field1. The first match's
            // Field2 is returned, and with no match the empty string is returned.
            var modelCust = GetModel("Field9", custId);
            if (modelCust != null)
            {
                name = modelCust.Field2;
            }
            else
            {
                var modelSlpl = GetModel("Field1", custId);
                if (modelSlpl != null)
                {
                    name = modelSlpl.Field2;
                }
            }
            return name;
        }

        /// <summary>
        /// 删除客户信息
        /// </summary>
        /// <param name="custId"></param>
        public void DeleteCustInfo(string custId)
        {
            try
            {
                // Both deletes use the same ID. If the first throws, the second does not run and
                // the error is only logged.
                var sql = "DELETE FROM CompanyInfo WHERE ID=@0";
                db.Execute(sql, custId);
                sql = "DELETE FROM Cus_Presets WHERE ID=@0";
                db.Execute(sql, custId);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除客户信息出错", ex);
            }
        }



        /// <summary>
        /// 获取成交单价列表
        /// </summary>
        /// <returns></returns>
        public List<PresetInfoEntity> GetGoods()
        {
            var sql = @"select * from Goods_YC ";
            return db.Fetch<PresetInfoEntity>(sql);
        }
        /// <summary>
        /// 获得货品信息
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public PresetInfoEntity GetGoodModel(string fileName)
        {

            // Matches Goods_YC on its name column and returns the first row found.
            return db.FirstOrDefault<PresetInfoEntity>("select * from Goods_YC where name=@0", fileName);
        }

        #region 同步相关
        /// <summary>
        /// 将服务器的标识（1）改为已上传标识（2）--》上传到主数据库完成后
        /// </summary>
        /// <param name="FiledName"></param>
        /// <param name="content"></param>
        public void UpdateUpload(string FiledName, string content)
        {
            // The content argument is spliced in as the column name and FiledName is bound as the
            // value, so their roles are the reverse of what the names suggest. Matching rows get
            // Field18 = 14.
            var sql = "UPDATE car_presets SET Field18=14 WHERE " + content + "=@0";
            db.Execute(sql, FiledName);
        }
        #endregion

        #region 行车小票相关
        /// <summary>
        /// 判断芯片卡是否已锁定
        /// </summary>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public bool IsCardLocked(string cardId)
        {
            // A card counts as locked when a Car_Presets row with Field1 equal to cardId has a
            // non-empty Field24; IsNull treats NULL as empty.
            var sql = "SELECT COUNT(1) FROM Car_Presets WHERE Field1=@0 AND IsNull(Field24,'')<>''";
            return (db.ExecuteScalar<int>(sql, cardId) > 0);
        }

        /// <summary>
        /// 获取车辆列表
        /// </summary>
        /// <returns></returns>
        public List<PresetInfoEntity> GetCar()
        {
            return db.Fetch<PresetInfoEntity>("select * from Car_Presets");
        }
        /// <summary>
        /// 获取成交单价列表
        /// </summary>
        /// <returns></returns>
        public List<GoodsPriceModel> GetGoodsList()
        {
            // The LEFT JOIN keeps every Goods_MKS row. Where Field3 matches no Goods_YC ID,
            // GoodsName1 comes back NULL.
            return db.Fetch<GoodsPriceModel>("SELECT b.Field4 AS GoodsName1,a.* FROM Goods_MKS AS a LEFT JOIN Goods_YC AS b ON a.Field3=b.ID");
        }

        /// <summary>
        /// 根据闸口获取配置
        /// </summary>
        /// <param name="gateId"></param>
        /// <param name="weightTime"></param>
        /// <returns></returns>
        public PresetInfoEntity GetModelByGateId(string gateId, DateTime weightTime)
        {
            // Returns the first Detail_Gate row with Field2 '20', Field20 equal to gateId and
            // Field19 > '0' (a string comparison). Field16 must be strictly before weightTime and
            // Field17 strictly after it, to the second. For example, 10:00:00 matches a row
            // spanning 09:00:00 to 18:00:00 but not one starting at exactly 10:00:00.
            return db.FirstOrDefault<PresetInfoEntity>(@"SELECT * FROM Detail_Gate WHERE Field2='20' AND Field20=@0 AND  Field19 > '0' AND  DateDiff(second,@1, Field16) < 0 AND  DateDiff(second,@1, Field17)>0",
                gateId, weightTime.ToString("yyyy-MM-dd HH:mm:ss"));
        }
        #endregion

        /// <summary>
        /// 根据名称和规格获取货品编号
        /// </summary>
        /// <param name="name"></param>
        /// <param name="spec"></param>
        /// <returns></returns>
        public string GetCode(string name, string spec)
        {
            var code = string.Empty;
            // name is matched against Field4 and spec against Field5 in tableName. The returned
            // code is Field2 of the first match, or the empty string when nothing matches.
            var model = db.FirstOrDefault<PresetInfoEntity>("SELECT * FROM " + tableName + " WHERE Field4=@0 AND Field5=@1", name, spec);
            if (model != null)
            {
                code = model.Field2;
            }
            return code;
        }

        #region 从车管所读取车辆信息存于本地

        /// <summary>
        /// 修改车辆皮重，该方法不再使用，请改用下一方法
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="tareWeight"></param>
        /// <returns></returns>
        public int ResetTareWeight(string carNumber, float tareWeight)
        {
            // Updates every car_presets row whose Field1 is carNumber and returns the affected
            // count. When no row exists the count is zero and nothing is inserted.
            return db.Execute("UPDATE car_presets SET Field9=@0 WHERE Field1=@1", tareWeight, carNumber);
        }

        /// <summary>
        /// 修改车辆的各轴重值
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="axle"></param>
        /// <returns></returns>
        public int ResetAxleWeight(string carNumber, string axle)
        {
            int rev = 0;
            // The count decides update or insert. A new row gets carNumber in both Field1 and
            // Field2 because @0 is bound twice.
            if (db.ExecuteScalar<int>("SELECT COUNT(1) FROM car_presets WHERE Field1=@0", carNumber) > 0)
                rev = db.Execute("UPDATE car_presets SET Field10=@0 WHERE Field1=@1", axle, carNumber);
            else
                rev = db.Execute("INSERT INTO car_presets (Field1,Field2,Field10) VALUES (@0,@0,@1)", carNumber, axle);
            return rev;
        }

        /// <summary>
        /// 保存到预设库,该方法不再使用，请改用下一方法
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="consigner"></param>
        /// <param name="consignee"></param>
        /// <param name="variety"></param>
        /// <param name="axle"></param>
        /// <param name="specification"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        [Obsolete("弃用，参数过多")]
        public int SaveToCarFile(string carNumber, string consigner, string consignee, string variety, string specification, float weight, string axle)
        {
            int rev = 0;
            var sql = "SELECT COUNT(1) FROM Car_Presets WHERE Field1=@0";
            // Same count-then-write pattern. The update leaves Field2 alone while the insert fills
            // it with carNumber, and weight is stored as its ToString text.
            if (db.ExecuteScalar<int>(sql, carNumber) > 0)
            {
                sql = "UPDATE Car_Presets SET Field4=@1,Field5=@2,Field6=@3,Field7=@4,Field9=@5,Field10=@6 WHERE Field1=@0";

                rev = db.Execute(sql, carNumber, consigner, consignee, variety, specification, weight.ToString(), axle);
            }
            else
            {
                rev = db.Execute("INSERT Car_Presets (Field1,Field2,Field4,Field5,Field6,Field7,Field9,Field10) VALUES(@0,@0,@1,@2,@3,@4,@5,@6)",
                    carNumber, consigner, consignee, variety, specification, weight.ToString(), axle);
            }
            return rev;
        }
        public int SaveToCarFile(PresetInfo10Entity model)
        {
            int rev = 0;
            // This overload matches on Field2, unlike the other Car_Presets upserts, which match
            // on Field1.
            var cfmodel = db.FirstOrDefault<PresetInfo10Entity>("SELECT * FROM Car_Presets WHERE Field2=@0", model.Field2);
            if (cfmodel == null)
            {
                // Create is called before a first insert, and Modify is called with the found
                // row's ID before an update, which is then keyed on that ID.
                model.Create();
                rev = db.Insert(model);
            }
            else
            {
                model.Modify(cfmodel.ID);
                var columns = db.GetColumns(model);
                rev = db.Update(model, cfmodel.ID, columns);
            }
            return rev;
        }

        /// <summary>
        /// 保存或修改卸货的车辆信息
        /// </summary>
        /// <returns></returns>
        public int InsertPresetInfo10(string carNumber,float weight)
        {
            var sqlcmd = "SELECT COUNT(1) FROM Car_Presets WHERE Field1=@0";
            // Inserts only when no row has this Field1, storing carNumber in Field1 and Field2,
            // weight in Field9, and the literals '10' and '0' in Field20 and Field34. An existing
            // row is left unchanged and 0 is returned.
            if (db.ExecuteScalar<int>(sqlcmd, carNumber) ==0)
            {
                return db.Execute("INSERT INTO Car_Presets (Field1,Field2,Field9,Field20,Field34) VALUES(@0,@0,@1,'10','0')", carNumber, weight);
             }
            return 0;
        }

        #region 获取车辆信息
        /// <summary>
        /// 根据车牌号获取车辆皮重
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public bool GetTareWeight(string carNumber, out float weight)
        {
            // The out value is zeroed first so it is defined on every path.
            weight = 0;
            var sql = "SELECT Field9 FROM car_presets WHERE Field1=@0";
            var dt = db.GetDataTable(sql, carNumber);
            if (dt.Rows.Count > 0)
            {
                var val = 0f;
                // TryParse uses the current culture. A NULL or non-numeric Field9 leaves weight at
                // 0, yet true is still returned, because true only means a row exists. For
                // example, "15.5" gives 15.5 and true, while no row gives 0 and false.
                if (float.TryParse(dt.Rows[0]["Field9"].ToString(), out val))
                    weight = val;
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 获取孔板品种
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetOrificeVariety(string carNumber)
        {
            // All four keys are pre-filled with empty strings, so callers can index them even when
            // no row is found.
            var result = new Dictionary<string, string>
            {
                { "orifice_variety", string.Empty },
                { "dis_sensor", string.Empty },
                { "temp", string.Empty },
                { "time", string.Empty },
            };
            var sql = string.Empty;
            switch (DatabaseHelper.DbType)
            {
                case DatabaseType.MySql:
                    // Both dialects order by time descending. MySQL also limits the result to one
                    // row, while on SQL Server all rows come back and only the first is read
                    // below.
                    sql = "SELECT * FROM bas_stlog WHERE REGNO=@0 ORDER BY time DESC LIMIT 1";
                    break;
                case DatabaseType.SqlServer:
                    sql = "SELECT * FROM bas_stlog WHERE REGNO=@0 ORDER BY time DESC";
                    break;
            }
            var dt = db.GetDataTable(sql, carNumber);
            if (dt.Rows.Count > 0)
            {
                // orifice_variety is filled from the row's ID column, not from a column of that
                // name.
                result["orifice_variety"] = ConvertHelper.GetString(dt.Rows[0]["ID"]);
                result["dis_sensor"] = ConvertHelper.GetString(dt.Rows[0]["dis_sensor"]);
                result["temp"] = ConvertHelper.GetString(dt.Rows[0]["temp"]);
                result["time"] = ConvertHelper.GetString(dt.Rows[0]["time"]);
            }
            return result;
        }
        #endregion
        /// <summary>
        /// 获取数据同步版本
        /// </summary>
        /// <returns></returns>
        public long GetSyncVersion()
        {
            // IsNull supplies the null-replacement function, so an empty table yields 0 rather
            // than NULL.
            var sql = "SELECT " + IsNull + "(MAX(field17),0) SyncVersion FROM Car_Presets";
            if (DatabaseHelper.DbType == DatabaseType.SqlServer)
                sql = "SELECT MAX(field17) SyncVersion,GETDATE() FROM Car_Presets";
            return db.ExecuteScalar<long>(sql);
        }

        /// <summary>
        /// 更新预设信息
        /// </summary>
        /// <param name="status"></param>
        /// <param name="carNumber"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool UpdatePresetInfo(int status, string carNumber, string tableName)
        {
            // Sets Field18 to status on rows whose Field2 is carNumber in the given table. The
            // result is true when at least one row changed.
            return db.Execute("update " + tableName + " set Field18=@0 where Field2=@1", status, carNumber) > 0;
        }
        /// <summary>
        /// 获取车辆类型
        /// </summary>
        /// <param name="vehicleType"></param>
        /// <returns></returns>
        public PresetInfo6Entity GetVehicleType(string vehicleType)
        {
            var sql = "select * from Car_Type WHERE Field1 = @0";
            // Returns the first Car_Type row whose Field1 equals vehicleType.
            return db.FirstOrDefault<PresetInfo6Entity>(sql, vehicleType);
        }
        public string GenSQLString(string table)
        {
            var sql = string.Empty;
            // Column names come from car_planBLL for the requested table and are joined with ", "
            // to form the select list.
            var fields = car_planBLL.Instance.GetFields(table);
            var f = string.Join(", ", fields);
            if (table == "Car_Files")
            {
                // For Car_Files the data is read from Car_Presets aliased as a, and each field is
                // prefixed with a. A cast of Field3 to int is inserted at position 5, which needs
                // at least five fields or List.Insert throws.
                var selectarr = f.Split(',').Select(m => "a." + m).ToList();
                selectarr.Insert(5,"CAST(Field3 as int) Field3");
                var select = string.Join(", ", selectarr);
                // Joins Car_Gate on Field5 and car_type on Field3, and keeps only rows whose
                // Field18 is 0, 2 or 3.
                sql = "select " + select + @" from Car_Presets a 
left join Car_Gate b on a.Field5=b.Field1
left join car_type c on a.Field3 =c.Field1 where a.Field18 in (0,2,3)";
            }else if(table == "Pro_Info")
            {
                var field = string.Join(",", fields);
                // The Goods_MKS fields, minus Field16, are appended to the Pro_Info field list.
                // All of them are selected from Pro_Info alone, so those columns must exist there.
                var yfield = GoodsPriceBLL.Instance.GetFields("Goods_MKS").ToList();
                if (yfield.Contains("Field16"))
                {
                    yfield.Remove("Field16");
                }
                var yfieldstr = string.Join(", ", yfield);
                sql = "select " + field + ", " + yfieldstr + " from Pro_Info";
            }else if(table == "Car_Presets")
            {
                // The inner query turns a NULL Field18 into '' as Flag18, so rows with NULL, '',
                // '0', '2' or '3' are kept.
                sql = "SELECT " + f + " FROM (SELECT *," + IsNull + "(Field18,'') Flag18 FROM " + table +
                    @") t WHERE Flag18 IN ('','0','2','3')";
            }
            else
            {
                // Any other table gets a plain select of all its listed fields, with the FROM
                // clause on a new line.
                sql = "SELECT " + f + Environment.NewLine + "FROM " + table;
            }
            return sql;
        }
        /// <summary>
        /// 获取车辆称量档案
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CarFileViewModel> GetCarFileViewList()
        {
            var selector = "SELECT *," + Environment.NewLine;
            // name is blank when Field1 equals the translated UserManage text with key 27, and is
            // Field1 otherwise. seqno copies Field16.
            selector += "(CASE Field1 WHEN '" + MultiLanguage.Instance.Trans("UserManage", "27") + "' THEN '' ELSE Field1 END) name," + Environment.NewLine;
            selector += "Field16 seqno";
            // UNION ALL over SELECT * from Car_Presets and Cus_Presets, tagged consigner or
            // consignee in sqlType, requires both tables to have matching column lists. Field18 is
            // null-replaced and trimmed before the filter, so ' 2 ' also passes.
            var sql = selector
                        + " FROM ("
                        + "     SELECT *,'consigner' sqlType FROM Car_Presets"
                        + "     UNION ALL"
                        + "     SELECT *,'consignee' sqlType FROM Cus_Presets"
                        + " ) t WHERE TRIM(" + IsNull + "(Field18,'')) IN ('','0','2','3')";
            return db.Query<CarFileViewModel>(sql);
        }

        /// <summary>
        /// 判断货品是否允许超载
        /// </summary>
        /// <param name="goodsName"></param>
        /// <returns></returns>
        public bool IsOverloadableGoods(string goodsName)
        {
            var res = false;
            try
            {
                var sql = "select Field19 from  Goods_YC where Field4=@0";
                // True only when Field19 of a Goods_YC row with this Field4 is exactly "1". No
                // row, NULL or any other value gives false, and a logged exception also gives
                // false.
                if (db.ExecuteScalar<string>(sql, goodsName) == "1")
                {
                    res = true;
                }
            }
            catch(Exception ex)
            {
                LogHelper.Error("获取超载布尔值失败"+ex.Message);
            }
            return res;
        }

        /// <summary>
        /// 保存司机卡配置参数
        /// </summary>
        /// <param name="cardModel"></param>
        /// <returns></returns>
        public int SaveCardInfo(CardModel cardModel)
        {
            Int32 rev = 0;
            try
            {
                // Both CardId and CardNo must be non-empty; otherwise nothing is written and 0 is
                // returned.
                if (!cardModel.CardId.IsEmpty() && !cardModel.CardNo.IsEmpty())
                {
                    // A card already stored under this Field1 is left unchanged and 0 is returned.
                    // Only a new card is inserted, with CardId, CardNo and Name in Field1 to
                    // Field3, and the insert's result is returned.
                    var preSetModel = this.Get(p => p.Field1 == cardModel.CardId);
                    if (preSetModel == null)
                    {
                        preSetModel = new PresetInfo14Entity();
                        preSetModel.Field1 = cardModel.CardId;
                        preSetModel.Field2 = cardModel.CardNo;
                        preSetModel.Field3 = cardModel.Name;
                        return this.db.Insert(preSetModel);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("保存司机卡信息错误", e);
            }
            return rev;
        }

        #region 车辆管理-移动端

        public int SaveCarInfo(CarNumberModel carModel)
        {
            // Logs the incoming model as JSON before any change is made.
            LogHelper.Debug("SaveCarInfo1:" + Json.ToJson(carModel, "yyyy-MM-dd HH:mm:ss"));
            PresetInfoEntity entity;
            int rev = 0; var preset = "Car_Presets"; var tabNo = "Field1";
            // carLimit "4" and "2" both switch the target to Cus_Presets, and adjust Field19 of
            // the matching Car_Presets row by -1 or +1 respectively. Any other value keeps
            // Car_Presets as the target and changes no counter.
            if (carModel.carLimit == "4")//载重无上限
            {
                tabNo = "Field1";
                preset = "Cus_Presets";
                db.Execute("UPDATE Car_Presets SET Field19 = (Field19-1) WHERE " + tabNo + " = @0", carModel.carNumber);
                LogHelper.Debug("SaveCarInfo载重无上限1:" + carModel.carNumber);
            }
            else if (carModel.carLimit == "2")//载重有上限
            {
                tabNo = "Field1";
                preset = "Cus_Presets";
                db.Execute("UPDATE Car_Presets SET Field19 = (Field19+1) WHERE " + tabNo + " = @0", carModel.carNumber);
                LogHelper.Debug("SaveCarInfo载重无上限2:" + carModel.carNumber);
            }


            // Any delFlag other than "1" deletes the target rows matching Field1 and returns the
            // deleted count, after the Field19 adjustment above has already run. Only "1"
            // continues to the save below.
            if (carModel.delFlag != "1")
            {
                rev = db.Execute("DELETE FROM " + preset + " WHERE " + tabNo + " = @0", carModel.carNumber);
                LogHelper.Debug(preset + "添加3:" + carModel.carNumber + "  方式delFlag:" + carModel.delFlag.ToString() + "  完成");
                return rev;
            }
            bool isAdd = false;
            // The lookup is by Field1 in the chosen table. A new entity gets a creation time in
            // Field8, and an existing one a modification time in Field16.
            entity = GetModel(tabNo, carModel.carNumber, preset);

            if (entity == null)
            {
                isAdd = true;
                entity = new PresetInfoEntity();
                entity.Field8 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                entity.Field16 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            entity.Field1 = carModel.carNumber;
            entity.Field2 = carModel.carNumber;
            // type "0" maps to 轻车, and every other value, null included, maps to 重车.
            entity.Field3 = carModel.type == "0" ? "轻车" : "重车";
            entity.Field4 = carModel.consigner;
            entity.Field5 = carModel.consignee;
            entity.Field6 = carModel.variety;
            entity.Field7 = carModel.specification;
            entity.Field9 = carModel.tareWeight;
            entity.Field10 = carModel.axles;
            entity.Field17 = carModel.syncVersion;
            // Field18 receives delFlag, which is always "1" on this path, and Field20 is then
            // forced to "0".
            entity.Field18 = carModel.delFlag;
            entity.Field19 = carModel.expirationTime;
            entity.Field20 = "0";
            // The write is keyed on Field2, which holds carNumber just as Field1 does, so the
            // update reaches the row the lookup found. Inserts pass true for autoIncrement.
            tabNo = "Field2";
            if (isAdd)
            {
                rev = db.Insert(preset, tabNo, true, entity);
            }
            else
            {

                rev = db.Update(preset, tabNo, entity, carModel.carNumber, db.GetColumns(entity));
            }
            return rev;
        }
        #endregion
    }
}
