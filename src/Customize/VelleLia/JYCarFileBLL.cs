/*
 * Data access for vehicle ledger rows of JYCarFileEntity through the DataDB base, exposed as one
 * shared Instance behind a private constructor. GetCarFileDic reads one row matched on Field1 by
 * plate, and SaveCarFileList replaces the table contents with a new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing;
using Customize.zenvovel;

namespace Customize.VelleLia
{
    public class JYCarFileBLL : DataDB<JYCarFileEntity>
    {
        private JYCarFileBLL() { }
        public readonly static JYCarFileBLL Instance = new JYCarFileBLL();

        /// <summary>
        /// Returns an empty dictionary, never null, when no row matches or the query throws; the
        /// exception message is logged.
        /// </summary>
        public Dictionary<string, string> GetCarFileDic(string plate)
        {
            var res = new Dictionary<string, string>();
            try
            {
                var cf = Get(x => x.Field1 == plate);
                if (cf != null)
                {
                    res["PreSet11"] = cf.Field2;
                    res["PreSet11"] = cf.Field2;
                }

            }
            catch (Exception e)
            {
                LogHelper.Error("获取车辆台账时异常：" + e.Message);
            }
            return res;
        }



        public int SaveCarFileList(IEnumerable<VehicleInfo> list)
        {
            int r = 0;
            // A null or empty list leaves the table untouched and returns 0, so an empty download
            // never clears existing rows.
            if (list != null && list.Count() > 0)
            {
                string sql = "delete from " + TableName + " where 1=1";
                r = this.Execute(sql);
                // @vehicleid and @rz are bound by name to the vehicleid and rz members of each
                // VehicleInfo in the list.
                sql = "insert into " + TableName + @" (Field1,Field2) values(@vehicleid,@rz)";
                r = db.ExecuteBySql(sql, list);
            }
            return r;
        }
    }
}
