/*
 * Provides user-account operations on top of DataDB<UsersEntity> through one lazily created shared
 * instance. It can list users sorted by name, match a name and password, find an ID by name, and
 * insert or update a record. Dispose clears the shared reference, so the next read of Instance
 * builds a fresh object.
 */
using System;
using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 业务类：管理用户账号
    /// </summary>
    public class UsersBLL : DataDB<UsersEntity>
    {
        private UsersBLL(){ }

        private static UsersBLL _instance = null;
        private static readonly object _objLock = new object();
        /// <summary>
        /// 创建对象实例。
        /// </summary>
        public static UsersBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_objLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new UsersBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 得到用户列表
        /// </summary>
        public IEnumerable<UsersEntity> GetUserList()
        {
            List<UsersEntity> list = this.GetList();
            if (CommHelper.IsNotNull(list))
            {
                // Sorts the fetched list in place by UserName with culture-sensitive comparison;
                // when the check fails, the list is returned as fetched.
                list.Sort((a, b) => a.UserName.CompareTo(b.UserName));
            }
            return list;
        }

        /// <summary>
        /// 用户登录验证
        /// </summary>
        public UsersEntity CheckUserPassword(string userName, string password)
        {
            // Name and password are compared by plain equality, so the password must match exactly
            // as stored.
            return this.Get(x => x.UserName == userName && x.Password == password);
        }

        /// <summary>
        /// 释放实例
        /// </summary>
        public static void Dispose()
        {
            // This only clears the static reference: no lock is taken and nothing is closed.
            _instance = null;
        }

        // 保存 增加或修改的实体数据
        public int Save(UsersEntity entity, string keyValue)
        {
            // An update happens only when a key is given and a row with that key already exists; a
            // null key or an unknown key falls through to an insert.
            if (keyValue != null && this.GetModel(this.PrimaryKey, keyValue, string.Empty) != null)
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
        /// 获取用户信息
        /// </summary>
        /// <param name="userName">用户账号</param>
        /// <returns></returns>
        public string GetUserId(string userName)
        {
            var data = Get(x => x.UserName == userName);

            if (data != null)
            {
                return data.UserID;
            }
            // An unknown user name yields an empty string rather than null.
            return string.Empty;
        }
    }
}
