/*
 * Exposes a single, lazily created data-access object for UserRoleEntity rows, with all query and
 * save behaviour inherited from DataDB. The private constructor forces callers through Instance,
 * which uses double-checked locking.
 */
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 用户角色管理
    /// </summary>
    public class UserRoleBLL : DataDB<UserRoleEntity>
    {
        private UserRoleBLL(){}

        private static UserRoleBLL _instance = null;
        private static readonly object _objLock = new object();
        /// <summary>
        /// 创建对象实例。
        /// </summary>
        public static UserRoleBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_objLock)
                    {
                        // The second check inside the lock means two threads that both saw null
                        // before the lock still create only one object.
                        if (_instance == null)
                        {
                            _instance = new UserRoleBLL();
                        }
                    }
                }

                return _instance;
            }
        }


    }
}
