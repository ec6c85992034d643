/*
 * Rebuilds the menu table from attributes on PrivilegeButton's properties, through one lazily
 * created data-access object. InitMenu deletes the existing rows for a fixed system id, turns each
 * LeftMenuAttribute property into a type "0" menu and each TopMenuAttribute property into a type
 * "1" menu, and inserts them all as one list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using ArxOne.MrAdvice.Advice;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 系统菜单
    /// </summary>
    public class Sys_MenuBLL : DataDB<Sys_MenuEntity>
    {
        /// <summary>
        /// Private constructor; Instance creates the single object under double-checked locking on
        /// key.
        /// </summary>
        private Sys_MenuBLL() { }
        private static Sys_MenuBLL _instance = null;
        private static readonly object key = new object();
        /// <summary>
        /// 系统菜单实例
        /// </summary>
        public static Sys_MenuBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (key)
                    {
                        if (_instance == null)
                        {
                            _instance = new Sys_MenuBLL();
                        }
                    }
                }

                return _instance;
            }
        }


        /// <summary>
        /// 初始化菜单，根据管理界面的标记生成菜单
        /// </summary>
        [Execute]
        public void InitMenu()
        {
            // Old rows whose F_SystemId equals a fixed literal are deleted before the new list is
            // inserted.
            this.Delete(k => k.F_SystemId == "Im6%Y3]f=3");

            //创建所有菜单，包括界面菜单和按钮菜单，菜单标识见PrivilegeButton类中的属性值。
            var entity_only_left_menu_list = new List<Sys_MenuEntity>();
            //添加界面菜单
            var type = typeof(PrivilegeButton);
            // Only public properties are examined. Each menu's code is the property name, its
            // display text is the attribute's Name, and the attribute's OrderId sets both the
            // processing order and F_SortCode.
            var propertys = type.GetProperties();
            //获取左侧菜单列表，通过在 PrivilegeButton 内标记 LeftMenuAttribute 特性的属性获得
            foreach (var propertyInfo in propertys.Where(k => k.GetCustomAttribute(typeof(LeftMenuAttribute)) != null).OrderBy(k=>(k.GetCustomAttribute(typeof(LeftMenuAttribute)) as LeftMenuAttribute).OrderId).ToList())
            {
                var lAttribute = propertyInfo.GetCustomAttribute(typeof(LeftMenuAttribute)) as LeftMenuAttribute;

                if (lAttribute != null)
                {
                    var sysMenu = new Sys_MenuEntity()
                    {
                        F_MenuType = "0",
                        F_MenuCode = propertyInfo.Name,
                        F_MenuName = lAttribute.Name,
                        F_SortCode = lAttribute.OrderId
                    };
                    sysMenu.Create();

                    entity_only_left_menu_list.Add(sysMenu);
                }
            }

            //获取按钮菜单列表，按钮和导航按钮如视频监视、相机监控按钮，通过在 PrivilegeButton 内标记 TopMenuAttribute特性的属性获得

            foreach (var propertyInfo in propertys.Where(k => k.GetCustomAttribute(typeof(TopMenuAttribute)) != null).OrderBy(k => (k.GetCustomAttribute(typeof(TopMenuAttribute)) as TopMenuAttribute).OrderId).ToList())
            {
                // A property carrying both attributes yields two rows, one of each type; top
                // entries also take ParentId from the attribute.
                var tAttribute = propertyInfo.GetCustomAttribute(typeof(TopMenuAttribute)) as TopMenuAttribute;

                if (tAttribute != null)
                {
                    var sysMenu = new Sys_MenuEntity()
                    {
                        F_MenuType = "1",
                        F_MenuCode = propertyInfo.Name,
                        F_MenuName = tAttribute.Name,
                        F_ParentId = tAttribute.ParentId,
                        F_SortCode = tAttribute.OrderId
                    };
                    sysMenu.Create();
                    // F_Id is assigned after Create, so the attribute's Id replaces any value
                    // Create sets.
                    sysMenu.F_Id= tAttribute.Id;
                    entity_only_left_menu_list.Add(sysMenu);
                }
            }

            // Every collected menu goes in through one InsertByList call, and its result is logged
            // as the menu count.
            var result = InsertByList(entity_only_left_menu_list);
            LogHelper.Trace("建立菜单，共计菜单数量=" + result);
        }
    }
}
