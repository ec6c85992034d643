using SydaDor.Common;
using SydaDor.Entity;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SydaDor.BLL
{
    public class SystemSettingsBLL : BaseDB<SystemSettings>
    {
        #region 构造函数
        public SystemSettingsBLL()
        {
        }
        #endregion
        #region Instance 实例属性

        public static SystemSettingsBLL Instance => Instance<SystemSettingsBLL>.Create();

        #endregion

        [Weighing.Execute]
        public int BulkInsert(List<SystemSettings> entitys)
        {
            // A failure is logged and -1 is returned, so the caller can tell it from a successful
            // replace.
            try
            {
                using (var uow = db.CreateUnitOfWork())
                {
                    var repo = db.GetRepository<SystemSettings>();
                    repo.UnitOfWork = uow;
                    // This deletes every row whose Options is not empty, so all other rows survive
                    // the replace. The delete and the insert share one unit of work and commit
                    // together.
                    repo.Delete(f => f.Options != string.Empty);
                    repo.Insert(entitys);
                    uow.Commit();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("系统维护设备操作流水操作失败：", ex);
                return -1;
            }

            // On success the method returns 0, so the return value says nothing about how many rows
            // were written.
            return 0;
        }
    }
}
