/*
 * Creates one shared instance lazily, with a double-checked lock. It reports which of the managed
 * buttons a user may use, based on the grants of the user's role.
 */
using Weighing.Entity;
using System.Collections.Generic;
using System.Linq;

namespace Weighing.BLL
{
    public class FunctionButtonBLL : DataDB<FunctionButtonEntity>
    {
        private FunctionButtonBLL() { }
        private static FunctionButtonBLL _instance = null;
        private static readonly object _lock = new object();
        public static FunctionButtonBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new FunctionButtonBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        [Execute]
        public IEnumerable<string> GetUserButtons(string userId)
        {
            // Follows the user to the role, then to the role's functions, then to the granted
            // button ids; a user with no matching role yields no rows.
            var array = db.Fetch<string>("select buttonId from weight_UserFunctions where funcId in (select funcId from weight_RoleFunctions where roleId =(select roleId from weight_users where userId=@0)) and isGranted = 1", userId);
            var func = UserLoginManager.ManageButtonString;
            // Intersect keeps only ids that are also in the managed button set, drops duplicates
            // and keeps the database order.
            return array.Intersect(func);
        }
    }
}
