/*
 * Keeps face records in a table that is created or extended from the entity on first use, and
 * reads, adds and updates them. Access goes through one lazily created instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class FaceInfoBLL : DataDB<FaceInfoEntity>
    {
        private static FaceInfoBLL instance;
        private FaceInfoBLL()
        {
            // Builds or extends the table from the entity's attributes before any query runs.
            this.FixTableStruct();
        }

        private static readonly object lock_helpe = new object();
        public static FaceInfoBLL Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lock_helpe)
                    {
                        if (instance == null)
                        {
                            instance = new FaceInfoBLL();
                        }
                    }

                }
                return instance;
            }
        }

        /// <summary>
        /// 脸谱最新更新时间
        /// </summary>
        public DateTime LatestUpdateTime
        {
            get 
            {
                // When the table is empty MAX gives NULL, so IFNULL returns the database's current
                // time.
                string sql = "SELECT IFNULL(MAX(update_time),Now()) FROM " + TableName;
                return db.FirstOrDefault<DateTime>(sql);
            }
        }

        /// <summary>
        /// 有效脸谱列表
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FaceInfoEntity> GetValidFaceList()
        {
            // Only rows with status 1 are treated as valid.
            return GetList("status=1");
        }
        public int AddFace(FaceInfoEntity entity)
        {
            int cnt = 0;
            if (entity != null)
            {
                if (string.IsNullOrWhiteSpace(entity.id))
                {
                    // A blank id gets a new GUID in hyphenated "D" form, so every inserted row has
                    // a key.
                    entity.id = Guid.NewGuid().ToString("D");
                }
                //add
                cnt = db.Insert(entity);
            }
            return cnt;
        }
        public int UpdateFace(FaceInfoEntity entity)
        {
            int cnt = 0;
            if (entity != null)
            {
                // The row is located by the entity's own id; a null entity updates nothing and
                // returns 0.
                cnt = db.Update(entity, entity.id);
            }
            return cnt;
        }
    }
}
