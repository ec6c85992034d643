/*
 * Keeps a local table of vehicle files that maps each plate (Field1) to a vehicle id (Field2).
 * Lookups turn one record into a small dictionary, and a bulk save replaces the whole table with a
 * new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Weighing;

namespace Customize.zenvovel
{
    public class JYCarFileBLL : DataDB<JYCarFileEntity>
    {
        private JYCarFileBLL()
        {
        }

        /// <summary>
        /// The constructor is private, so this field is the only instance.
        /// </summary>
        public static readonly JYCarFileBLL Instance = new JYCarFileBLL();

        /// <summary>查询车辆档案</summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCarFileDic(string plate)
        {
            Dictionary<string, string> jyJson = null;
            try
            {
                // Any exception from the lookup is caught below and logged, and the method then
                // returns null, the same as when no record matches.
                JYCarFileEntity jyModel = Instance.Get(p => p.Field1 == plate);
                if (jyModel != null)
                {
                    jyJson = new Dictionary<string, string>();
                    jyJson["vehicleid"] = jyModel.Field2;
                    jyJson["vehicleid"] = jyModel.Field2;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取车辆档案: " + ex.Message);
            }
            return jyJson;
        }

        /// <summary>批量插入车辆档案</summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int SaveCarFileList(IEnumerable<VehicleInfo> list)
        {
            int count = 0;
            // A null or empty list returns 0 and leaves the existing table untouched.
            if (list != null && list.Count() > 0)
            {
                string sql = "TRUNCATE TABLE [" + TableName + "]";
                // The table is emptied before inserting, so the new list fully replaces the old
                // one. The count from this call is overwritten by the insert result.
                count = Execute(sql);
                sql = "INSERT INTO [" + TableName + "] (Field1, Field2) VALUES(@plate, @vehicleid)";
                // The list is passed as the parameter source, so each item's plate and vehicleid
                // values fill @plate and @vehicleid.
                count = db.ExecuteBySql(sql, list);
            }
            return count;
        }
    }
}
