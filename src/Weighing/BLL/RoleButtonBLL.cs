/*
 * Role-button permission access as a lazily created singleton. It reads a user's buttons and fills
 * in missing user-role links.
 */
using Weighing.DB;
using Weighing.Entity;
using System.Collections.Generic;

namespace Weighing.BLL
{
    public class RoleButtonBLL : DataDB<RoleButtonEntity>
    {
        private RoleButtonBLL()
        { }
        private static RoleButtonBLL bll = null;
        private static readonly object obj = new object();
        public static RoleButtonBLL Instance
        {
            get
            {
                if (bll == null)
                {
                    lock (obj)
                    {
                        if (bll == null)
                        {
                            bll = new RoleButtonBLL();
                        }
                    }
                }
                return bll;
            }
        }

        public List<RoleButtonEntity> GetUserButtons(string userId)
        {
            // The inner joins drop users with no role link, which gives an empty list. A user with
            // several roles gets the button rows of each role.
            return db.Fetch<RoleButtonEntity>(@"SELECT RB.* FROM base_user U
                                                      INNER JOIN base_user_role R ON U.F_Id=R.F_UserId
                                                      INNER JOIN base_role_button RB ON R.F_RoleId=RB.F_RoleId WHERE U.F_Id=@0", userId);
        }

        public int RepairRolePermission()
        {
            // Adds one base_user_role row for each F_F_Id value in base_user that has no F_UserId
            // entry yet, each linked to the role id fixed in the query.
            return db.Execute(@"INSERT INTO base_user_role(F_ID,F_UserId,F_RoleId)SELECT '0'+SUM(CONVERT(int,REPLACE(F_ID,'-','')))F_ID,F_F_Id,'aa77fcb8-e025-4582-941e-f9415ce28ab3'
  FROM base_user
 WHERE F_F_ID NOT IN(SELECT F_UserId FROM base_user_role)
GROUP BY F_F_Id");
        }
    }
}
