/*
 * Seeds the role and function-button tables with default rows that are missing. AddPrivilegeData
 * runs AddRoleData and then AddButtonData. AddRoleData first renames the "default" and "guest"
 * roles between their English and Chinese names to match SysOptions.Instance.LanguageCode. It then
 * creates any of the four roles not yet stored. AddButtonData compares every public property name
 * of PrivilegeButton with the ButtonName column and batch-inserts only the missing ones. Because
 * both steps look up existing rows first, running them again adds no duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Weighing.BLL;
using Weighing.Entity;
using ArxOne.MrAdvice.Annotation;

namespace Weighing
{
    /// <summary>
    /// 构造默认的权限数据
    /// </summary>
    public class PrivilegeData
    {
        public PrivilegeData()
        { }

        /// <summary>
        /// 实例化并添加数据（只运行一次）
        /// </summary>
        public void AddPrivilegeData()
        {
            this.AddRoleData();
            this.AddButtonData();
        }

        #region 添加角色数据
        /// <summary>
        /// 添加角色数据
        /// </summary>
        private void AddRoleData()
        {
            string names = "admin,manager,default,guest";
            LogHelper.Trace("开始添加角色数据:" + names);

            //根据语种进行不同方式添加角色
            if (SysOptions.Instance.LanguageCode == "CN")
            {
                names = "admin,manager,默认,访客";
                // The rename runs before AddRole, so a role stored under its English name is found
                // under its Chinese name and is not added a second time.
                RoleBLL.Instance.Execute("UPDATE tb_Role SET RoleName = @ChineseName WHERE RoleName = @EnglishName", new { EnglishName = "default", ChineseName = "默认" });
                RoleBLL.Instance.Execute("UPDATE tb_Role SET RoleName = @ChineseName WHERE RoleName = @EnglishName", new { EnglishName = "guest", ChineseName = "访客" });
            }
            else
            {
                names = "admin,manager,default,guest";
                // This reverses the rename for any language code other than "CN", so switching
                // language keeps a single row per role.
                RoleBLL.Instance.Execute("UPDATE tb_Role SET RoleName = @EnglishName WHERE RoleName = @ChineseName", new { EnglishName = "default", ChineseName = "默认" });
                RoleBLL.Instance.Execute("UPDATE tb_Role SET RoleName = @EnglishName WHERE RoleName = @ChineseName", new { EnglishName = "guest", ChineseName = "访客" });
            }


            // The comma list gives four role names; the first two are the same in both languages.
            foreach (string name in Utils.SplitToList(names, ","))
            {
                AddRole(name);
            }
        }

        /// <summary>
        /// 添加角色
        /// </summary>
        private void AddRole(string roleName)
        {
            // A role is created only when no row has exactly this name; an existing row is left
            // unchanged.
            RoleEntity entity = RoleBLL.Instance.Get(k => k.RoleName == roleName);
            if (entity == null)
            {
                LogHelper.Trace("数据库不存在角色:" + roleName + ",准备自动维护此角色.");
                entity = new RoleEntity();
                entity.RoleName = roleName;
                entity.UpdateTime = DateTime.Now;
                entity.Updator = "system";
                RoleBLL.Instance.Save(entity);
            }
        }
        #endregion

        #region 权限按钮

        /// <summary>
        /// 添加按钮数据
        /// </summary>
        [Execute]
        private void AddButtonData()
        {
            // Each public property of PrivilegeButton is treated as one button whose name is the
            // property name, the same name CheckPrivilege looks up.
            PropertyInfo[] fields = typeof(PrivilegeButton).GetProperties();	//取得类中的所有属性成员
            LogHelper.Trace("开始添加按钮权限数据.");

            //获取数据表的按钮
            var btnList = FunctionButtonBLL.Instance.GetList();
            

            FunctionButtonEntity btnEntity = null ;
            List<FunctionButtonEntity> entities = new List<FunctionButtonEntity>();
            foreach (PropertyInfo field in fields)
            {
                string name = field.Name;           //获取属性名

                // Matching is on exact ButtonName, so a renamed property is added as a new row and
                // the old row stays.
                btnEntity = btnList.FirstOrDefault(k => k.ButtonName == name);
                if ( btnEntity == null)
                {
                    btnEntity = new FunctionButtonEntity();
                    btnEntity.Create();
                    btnEntity.ButtonName = name;
                    btnEntity.Updator = "system";
                    btnEntity.UpdateTime = DateTime.Now;
                    entities.Add(btnEntity);
                }
            }

            // New buttons are collected and inserted in one call; when none are missing nothing is
            // written.
            if (entities.Count > 0)
            {
                int rowNum = FunctionButtonBLL.Instance.InsertByList(entities);
                LogHelper.Trace("成功添加按钮权限数据" + rowNum.ToString());
            }

            LogHelper.Trace("完成表单元素添加.");
        }

        #endregion

    }

}
