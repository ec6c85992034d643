/*
 * Stores in-task records in the CJ_InTask table through one lazily created shared instance: Save
 * inserts or updates a record keyed by pk_order_b, UpdateUsedMark sets usedMark on matching rows,
 * and Delete removes one row by id or every row.
 */
using Dapper;
using System;
using System.Data.SqlClient;
using System.Linq.Expressions;
using Weighing.Entity;

namespace Weighing.BLL
{
    [Aop]
    public class InTaskBLL : DataDB<InTaskEntity>
    {

        private InTaskBLL() { }
        private static InTaskBLL instance;
        private static readonly object m_sysobj = new object();
        public static InTaskBLL Instance
        {
            get
            {
                // The outer check skips locking once the instance exists, and the inner check
                // stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (m_sysobj)
                    {
                        if (instance == null)
                        {
                            instance = new InTaskBLL();
                        }
                    }
                }
                return instance;
            }
        }

        public int Save(InTaskEntity model)
        {
            var entity = Get(t => t.pk_order_b == model.pk_order_b);
            var result = 0;
            if (entity != null)
            {
                // Keeps the stored creation date so an update does not replace it.
                model.createDate = entity.createDate;
                result = db.Update(model,entity.id);
            }
            else
            {
                model.id = Guid.NewGuid().ToString();
                model.createDate = DateTime.Now;
                result = db.Insert(model);
            }
            return result;
        }

        public int UpdateUsedMark(string orderCode)
        {
            var sql = "UPDATE dbo.CJ_InTask SET usedMark=1 where pk_order_b=@pk_order_b";
            return db.Execute(sql, orderCode);
        }

        public int Delete(string keyValue) {
            var sql = "";
            // The key "all" leaves only "where 1=1", so every row is deleted; any other key
            // appends "and id=@id".
            if (keyValue != "all")
            {
                sql += " and id=@id";
            }

            return db.Execute("delete dbo.CJ_InTask where 1=1"+sql, new { id = keyValue });
        }

    }
}
