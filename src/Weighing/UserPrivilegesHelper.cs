/*
 * Caches the logged-in user's PrivilegeButton in one static field. The first read of
 * CurrentUserPrivileges builds it through GetPrivilegeByUserId with UserLoginManager.UserId, which
 * sets each PrivilegeButton property to whether the user's button list holds that property's name.
 * RefreshCurrent clears the cache so the next read rebuilds it, and CheckCurrentPrivilege runs
 * PrivilegeButton.CheckPrivilege on the cached object.
 */
using System.Collections.Generic;
using System.Linq;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// 用户权限帮助类
    /// </summary>
    public static class UserPrivilegesHelper
    {

        /// <summary>
        /// Null means not yet built; RefreshCurrent sets it back to null to force a rebuild on the
        /// next read.
        /// </summary>
        private static PrivilegeButton _currentUserPrivileges;
        private static readonly object _lockObj = new object();

        /// <summary>
        /// 当前用户权限
        /// </summary>
        public static PrivilegeButton CurrentUserPrivileges
        {
            get
            {
                if (_currentUserPrivileges == null)
                {
                    lock (_lockObj)
                    {
                        // Checked again under the lock so two threads that both passed the first
                        // check do not each build and overwrite the cache.
                        if (_currentUserPrivileges == null)
                        {
                            // A blank UserId still yields an object with every property at its
                            // default, and that object stays cached until RefreshCurrent is
                            // called.
                            _currentUserPrivileges = GetPrivilegeByUserId(UserLoginManager.UserId);
                        }
                    }
                }
                return _currentUserPrivileges;
            }
        }

        /// <summary>
        /// 设置当前登录用户权限
        /// </summary>
        /// <param name="userName">用户名</param>
        private static void SetUserButton(string userName)
        {
            string userId = UsersBLL.Instance.GetUserId(userName);
            IEnumerable<string> userButton = FunctionButtonBLL.Instance.GetUserButtons(userId);
            // With no buttons it returns before touching the cache, so any privileges already
            // cached stay as they were.
            if (userButton.Count() == 0)
            {
                return;
            }

            System.Reflection.PropertyInfo[] informationArr = typeof(PrivilegeButton).GetProperties();

            if (_currentUserPrivileges == null)
            {
                _currentUserPrivileges = new PrivilegeButton();
            }

            foreach (System.Reflection.PropertyInfo information in informationArr)
            {
                // Matching is by exact, case-sensitive property name: a property named X becomes
                // true only if the list contains the string "X".
                bool IsHas = userButton.Any(u => u == information.Name);
                information.SetValue(_currentUserPrivileges, IsHas);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public static void RefreshCurrent()
        {
            // Not locked; whichever read comes next rebuilds the cache from the current UserId.
            _currentUserPrivileges = null;
        }

        /// <summary>
        /// 检查权限
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="showdDialog"></param>
        /// <returns></returns>
        public static bool CheckCurrentPrivilege(System.Linq.Expressions.Expression<System.Func<PrivilegeButton, object>> exp, bool showdDialog = true)
        {
            return CurrentUserPrivileges.CheckPrivilege(exp, showdDialog);
        }

        /// <summary>
        /// 获取指定Id用户权限
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public static PrivilegeButton GetPrivilegeByUserId(string userId)
        {
            PrivilegeButton privilegeButton = new PrivilegeButton();
            if (!string.IsNullOrWhiteSpace(userId))
            {
                IEnumerable<string> buttons = FunctionButtonBLL.Instance.GetUserButtons(userId);
                // A null or empty list leaves every property at its default value.
                if (buttons != null && buttons.Any())
                {
                    System.Reflection.PropertyInfo[] informationArr = typeof(PrivilegeButton).GetProperties();
                    foreach (System.Reflection.PropertyInfo information in informationArr)
                    {
                        bool IsHas = buttons.Any(u => u == information.Name);
                        information.SetValue(privilegeButton, IsHas);
                    }

                }
            }
            return privilegeButton;
        }

    }
}
