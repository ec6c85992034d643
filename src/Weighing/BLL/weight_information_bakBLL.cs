/*
 * Moves finished weighing records out of the live weight_information table into a
 * weight_information_bak table. GetRecordList picks the rows to move: rows with a net weight whose
 * created_time falls outside the given year-month, written in SQL for the connected database type.
 * Backup first makes sure the target table exists with a matching structure. It then inserts the
 * fetched rows and deletes the same selection from the source inside one transaction. The
 * transaction is committed only when at least one row was inserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// Business object for the backup table, built on DataDB, which supplies the db and dbSet
    /// members used below.
    /// </summary>
    public class weight_information_bakBLL : DataDB<weight_information_bakEntity>
    {
        public weight_information_bakBLL()
        { }
        /// <summary>
        /// Returns whatever Instance&lt;weight_information_bakBLL&gt;.Create() produces, so callers
        /// can reach the backup logic without calling the constructor.
        /// </summary>
        public static weight_information_bakBLL Instance
        {
            get { return Instance<weight_information_bakBLL>.Create(); }
        }
        /// <summary>
        /// Expects strMonth as a six-digit year-then-month string, the same shape as the MySQL
        /// '%Y%m' format it is compared with; records created in that month are the ones excluded,
        /// not the ones selected.
        /// </summary>
        public List<weight_information_bakEntity> GetRecordList(string strMonth)
        {
            var sql = new Sql("select * from weight_information where net_wegiht is not null");
            if(dbSet.DbType == DatabaseType.MySql)
            {
                // For MySQL the month test is appended here, together with the narrowing to
                // buying/selling records or rows with no business type.
                sql.Append(" and DATE_FORMAT(created_time,'%Y%m')!=@0 and (bussType = '买卖' or bussType is null)", strMonth);
            }
            else if(dbSet.DbType == DatabaseType.SqlServer)
            {
                // Keeps rows whose created_time is in a different calendar month from the
                // parameter; unlike the MySQL branch, no business type filter is added here.
                sql.Append(" and DATEDIFF  (month,created_time , @0)!=0", strMonth);
            }
            else
            {
                // Any database type other than MySQL and SQL Server takes this branch, which
                // truncates both sides to the month and parses the parameter with the 'YYYYMM'
                // mask.
                sql.Append(" and trunc(created_time,'MM')!=trunc(to_date(@0,'YYYYMM'),'MM')", strMonth);
            }
            // The rows come from weight_information but are mapped straight into the backup entity
            // type, so they can be inserted into the backup table without conversion.
            return db.Fetch<weight_information_bakEntity>(sql);
        }
        public void Backup(string strMonth)
        {
            // The rows are fetched before the table check and the transaction, so they are read
            // outside the transaction that later deletes them.
            var dr = GetRecordList(strMonth);
            string destTable = "weight_information_bak";
            string key = "weight_id";
            // On first use the backup table is cloned from the source table; its key column is
            // then reworked, so that the source's weight_id becomes the backup table's primary key
            // named id.
            if(!db.ExistTable(destTable))
            {
                db.CopyTable("weight_information", destTable);
                if (dbSet.DbType==DatabaseType.MySql)
                {
                    // Both statements run in one Execute call: the first drops the copied id
                    // column and primary key, the second renames weight_id to an auto-increment
                    // bigint id that becomes the primary key.
                    db.Execute("alter table "+destTable+" drop column id, drop primary key;alter table " + destTable + " change " + key + " id bigint(20) auto_increment primary key;");
                }
                else if(dbSet.DbType==DatabaseType.SqlServer)
                {
                    var sqlText = "alter table "+destTable+" drop column id";
                    db.Execute(sqlText);
                    // Adds the primary key on weight_id first, then renames that column to id with
                    // sp_rename, leaving the same shape the MySQL branch produces.
                    sqlText = "alter table " + destTable + " add constraint pk_" + destTable + " primary key(" + key + ");exec sp_rename '" + destTable + ".[" + key + "]','id','column'";
                    db.Execute(sqlText);
                }
            }
            else
            {
                // When the backup table already exists, its structure is brought in line with the
                // source table instead of being recreated.
                db.SyncStruct("weight_information", destTable);
            }
            IDbContext trans = db.BeginTrans();
            try
            {
                int iRt = trans.Insert<weight_information_bakEntity>(dr);
                // A zero insert count means nothing was copied, so the delete is skipped and the
                // transaction is rolled back, leaving the source rows in place.
                if (iRt>0)
                {
                    LogHelper.Trace(string.Format("参数表插入{0}条备份记录", iRt));
                    // The delete rebuilds the same per-database condition used by GetRecordList,
                    // so it targets the same selection of rows that was just copied.
                    var sql = new Sql("delete from weight_information where net_wegiht is not null");
                    if (dbSet.DbType == DatabaseType.MySql)
                    {
                        sql.Append(" and DATE_FORMAT(created_time,'%Y%m')!=@0 and (bussType = '买卖' or bussType is null)", strMonth);
                    }
                    else if (dbSet.DbType == DatabaseType.SqlServer)
                    {
                        sql.Append(" and DATEDIFF  (month,created_time , @0)!=0", strMonth);
                    }
                    else
                    {
                        sql.Append(" and trunc(created_time,'MM')!=trunc(to_date(@0,'YYYYMM'),'MM')", strMonth);
                    }
                    iRt = trans.Execute(sql);
                    LogHelper.Trace(string.Format("参数表删除{0}条备份记录", iRt));
                    // Insert and delete are committed together; if either one throws, the catch
                    // below rolls both back.
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
            }
            catch(Exception ex)
            {
                LogHelper.Error("备份历史过磅记录异常", ex);
                // Errors are logged and swallowed after the rollback, so the caller gets no
                // exception and no result indicating that the backup failed.
                trans.Rollback();
            }            
        }
    }
}
