using Weighing.Entity;
using System.Collections.Generic;
using Weighing.DB;
using System.Linq;


namespace Weighing.BLL
{
    /// <summary>
    /// 系统设置数据库操作类
    /// </summary>
    public class SystemSettingsBLL : BaseDB<SystemSettingsEntity>, IConfigIO
    {
        #region 私有构造函数


        /// <summary>
        /// Only the static field below calls this, so the table-structure fix runs once per
        /// process, before any other member is used.
        /// </summary>
        private SystemSettingsBLL()
        {
            DbContextExt.FixTableStruct<SystemSettingsEntity>(this);
        }

        #endregion

        #region 获取对象实例

        private static SystemSettingsBLL _instance = new SystemSettingsBLL();

        /// <summary>
        /// 对象实例 
        /// </summary>
        public static SystemSettingsBLL Instance
        {
            get { return _instance; }
        }

        #endregion

        #region 扩展操作
        /// <summary>
        /// Replaces the whole settings table. The insert also runs when the table was empty.
        /// Returns 1 on success, 0 on
        /// rollback or exception.
        /// </summary>
        public int BulkInsert(List<SystemSettingsEntity> entitys)
        {
            IDbContext tran = db.BeginTrans();
            try
            {
                // An empty condition string is passed, so the delete is meant to cover every row;
                // a count of zero rows still lets the insert happen.
                int i = tran.Delete<SystemSettingsEntity>("");
                if (i >= 0)
                {
                    tran.Insert<SystemSettingsEntity>(entitys);
                    tran.Commit();
                    return 1;
                }
                else
                {
                    tran.Rollback();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("批量插入系统配置失败: ", ex);
                tran.Rollback();
            }
            return 0;
        }

        public override string Export()
        {
            // Only the Settings and Options columns are exported, so row ids are not carried into
            // the JSON.
            string sql = string.Format("select {1} from {0}", TableOrView, "Settings,Options");
            System.Data.DataTable dt = db.GetDataTable(sql);
            return Json.ToJson(dt, "yyyy-MM-dd HH:mm");
        }
        public SystemSettingsEntity GetOption(string optionName)
        {
            return Get(m => m.Options == optionName);
        }

        /// <summary>
        /// 写入配置项集合
        /// </summary>
        /// <param name="list"></param>
        public int InsertOption(params SystemSettingsEntity[] list)
        {
            // -1 means the array was null or empty and nothing was run; any other value comes from
            // ExecuteBySql.
            int result = -1;
            if (list != null && list.Count() > 0)
            {
                string sql = $"insert into {TableName} (optionid,options,settings)values(@optionid,@options,@settings)";
                result = db.ExecuteBySql(sql, list);
            }
            return result;
        }

        /// <summary>
        /// 更新配置项集合
        /// </summary>
        /// <param name="list"></param>
        public int UpdateOption(params SystemSettingsEntity[] list)
        {
            // Unlike InsertOption, an empty or null array yields 0 here, not -1.
            int result = 0;
            if (list != null && list.Count() > 0)
            {
                // Rows are matched by options, not optionid, so every row with the same option
                // name gets the same settings value.
                string sql = $"update {TableName} set settings=@settings where options=@options";
                result = db.ExecuteBySql(sql, list);
            }
            return result;
        }

        public SystemSettingsEntity GetByOption(string option)
        {
            string sqlStr = $"select * from {TableName} where Options=@0 ";
            // A null option is turned into an empty string before it is bound as a parameter.
            return db.FirstOrDefault<SystemSettingsEntity>(sqlStr, option ?? string.Empty);
        }

        #endregion
    }
}
