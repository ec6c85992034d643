/*
 * Role data access as a lazily created singleton. It saves a role as an update or an insert, and
 * looks up the role joined to a user through base_user_role.
 */
using Weighing.DB;
using Weighing.Entity;
using System.Collections.Generic;

namespace Weighing.BLL
{
    public class RoleBLL : DataDB<RoleEntity>
    {
        private RoleBLL()
        { }
        private static RoleBLL bll = null;
        private static readonly object obj = new object();
        public static RoleBLL Instance
        {
            get
            {
                if (bll == null)
                {
                    lock (obj)
                    {
                        if (bll == null)
                        {
                            bll = new RoleBLL();
                        }
                    }
                }
                return bll;
            }
        }
        public int Save(RoleEntity entity, string keyValue)
        {
            // Updates only when a key is given and a row with that primary key exists. A null key
            // or a missing row leads to an insert instead. Modify(keyValue) runs on the entity
            // before the update.
            if (keyValue != null && GetModel(PrimaryKey, keyValue, string.Empty) != null)
            {
                entity.Modify(keyValue);
                return db.Update(entity, keyValue, db.GetColumns(entity));
            }
            else
            {
                return db.Insert(entity);
            }
        }


        /// <summary>
        /// 根据用户查询所有角色信息
        /// </summary>
        public List<RoleEntity> GetRoleList(string userName)
        {
            return db.Fetch<RoleEntity>(@"SELECT R.* 
                                               FROM base_user U
                                                    LEFT JOIN base_user_role UR ON U.F_Id=UR.F_UserId
                                                    LEFT JOIN base_role R ON UR.F_RoleId=R.F_Id");
        }

        public RoleEntity GetRole(string userId)
        {
            // The left joins keep the user row even without a role link. FirstOrDefault takes only
            // the first row, so a user with several roles yields just one of them.
            return db.FirstOrDefault<RoleEntity>(@"SELECT R.* 
                                               FROM base_user U
                                                    LEFT JOIN base_user_role UR ON U.F_Id=UR.F_UserId
                                                    LEFT JOIN base_role R ON UR.F_RoleId=R.F_Id WHERE U.F_ID=@0", userId);

        }
        public string GetRoleId(string userId)
        {
            var role = GetRole(userId);
            // A user that isn't found gives an empty string instead of null.
            if (role != null)
            {
                return role.Id;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
