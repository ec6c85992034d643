/*
 * Provides a single shared data-access object for the QR code table. It looks up a code by the
 * four memo10 to memo13 fields or by car_number, marks codes used, deletes codes or sets their
 * used flag in batches by KeyId, and runs a filtered search. Each method builds SQL with named
 * placeholders from the inherited table name and key, then passes the values to the inherited db
 * helpers.
 */
using System.Collections.Generic;
using System;
using Weighing;
using System.Linq;

namespace Customize.jaldaro
{
    public class QRCodeBLL : DataDB<QRCodeEntity>
    {
        /// <summary>
        /// The constructor is private, so Instance is the only object callers can reach.
        /// </summary>
        private QRCodeBLL()
        { }

        public static readonly QRCodeBLL Instance = new QRCodeBLL();

        public QRCodeEntity GetQRCode(string field1, string field2, string field3 ,string field4)
        {
            // Sorting by primary key in descending order puts the highest-key match first when
            // several rows share these four values.
            string condition = $"select * from {this.TableName} where memo10=@fd1 and memo11=@fd2 and memo12=@fd3 and memo13=@fd4 order by {this.PrimaryKey} desc";
            return this.Get(condition, field1, field2, field3, field4);
        }
        public QRCodeEntity GetQRCode(string codeStr)
        {
            string condition = $"select * from {this.TableName} where car_number=@car_number order by {this.PrimaryKey} desc";
            return this.Get(condition, codeStr);
        }

        /// <summary>
        /// Matches on car_number, not memo10, and stores sn in memo22. A blank code changes nothing
        /// and returns 0.
        /// </summary>
        public int SetQRCodeUsed(string codeStr, string user, string sn)
        {
            int num = 0;
            if (!string.IsNullOrWhiteSpace(codeStr))
            {
                string sql = $"update {this.TableName} set is_used=1,update_person=@update_person,update_time=@update_time,memo22=@memo22 where car_number=@car_number";
                // The arguments follow the order of the placeholders in the statement, so they
                // must be kept aligned when the SQL changes.
                num = db.Execute(sql, user, DateTime.Now.ToString(Weighing.Comm.DateTimeHelper.FullDateTimeFormatString), sn, codeStr);
            }
            return num;
        }

        public int DeleteQRCodes(IEnumerable<string> keys)
        {
            int num = 0;
            // A null or empty key list returns 0 without building any statement.
            if (keys != null && keys.Count() > 0)
            {
                string sql = $"delete from {this.TableName} where KeyId=@KeyId";
                // Each key is wrapped in an entity that carries only KeyId, the one field the
                // statement names.
                var datas = keys.Select(d => new QRCodeEntity { KeyId = d });
                num = db.ExecuteBySql(sql, datas);
            }
            return num;
        }

        public int UpdateQRUsedFlag(IEnumerable<string> keys, int flag, string user)
        {
            int num = 0;
            // The timestamp is taken once, so every row in the batch gets the same update_time.
            var now = DateTime.Now.ToString(Weighing.Comm.DateTimeHelper.FullDateTimeFormatString);
            if (keys != null && keys.Count() > 0)
            {
                string sql = $"update {this.TableName} set is_used=@is_used,update_person=@update_person,update_time=@update_time where KeyId=@KeyId";
                var datas = keys.Select(d => new QRCodeEntity { is_used = flag, update_person = user, update_time = now, KeyId = d });
                num = db.ExecuteBySql(sql, datas);
            }
            return num;
        }

        public IEnumerable<QRCodeEntity> SearchData(QRQueryParam param)
        {
            List<string> queryList = new List<string>();
            // Seeding the list with "1=1" gives a valid where clause even when no filter applies.
            queryList.Add("1=1");
            if (!string.IsNullOrEmpty(param.KeyWord))
            {
                queryList.Add("car_number like @KeyWord");
                // The keyword is wrapped in wildcards for a substring match, which rewrites the
                // caller's param object.
                param.KeyWord = "%" + param.KeyWord + "%";
            }
            // Any UsedState other than 0 or 1 leaves the used state unfiltered.
            if (param.UsedState == 0 || param.UsedState == 1)
            {
                queryList.Add(this.IsNull + $"is_used={param.UsedState}");
            }
            string condition = string.Join(" and ", queryList);
            string sql = $"select * from {this.TableName}  where {condition}";
            return db.Query2<QRCodeEntity>(sql, param);
        }


    }
}
