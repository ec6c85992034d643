/*
 * Seeds the application's menu tree. It builds one root menu whose ParentId is "0" and thirteen
 * child menus that all point at the root's F_Id, collecting the fourteen entities in a single
 * list. It then removes every existing menu row with the same system id and inserts the list in
 * one call. Create() must run on the root before its F_Id is read for the children. Nothing is
 * written until the whole list has been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SydaDor.Common;
using SydaDor.Entity;
using Newtonsoft.Json.Linq;

namespace SydaDor.BLL
{
    /// <summary>
    /// Business layer for Sys_MenuEntity rows. Its only added behaviour is Init, which wipes and
    /// rebuilds one system's menu set. All data access goes through the members inherited from
    /// DataDB.
    /// </summary>
    public class Sys_MenuBLL : DataDB<Sys_MenuEntity>
    {
        #region 构造函数
        public Sys_MenuBLL()
        {
        }
        #endregion
        #region Instance 实例属性
        /// <summary>
        /// Static accessor, obtained through Instance&lt;Sys_MenuBLL&gt;.Create(), so callers can
        /// reach Init without constructing the class themselves.
        /// </summary>
        public static Sys_MenuBLL Instance => Instance<Sys_MenuBLL>.Create();
        #endregion

        
        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // The system id is the same on every run, so the delete before the insert removes the
            // menus seeded by an earlier run and the tree is not duplicated.
            string __f_SystemId = "1cbf6050-0000-4a15-ab95-936313d67511";
            // Holds every menu built below, so that the delete and insert at the end act on the
            // whole tree in one pass rather than row by row.
            List<Sys_MenuEntity> menuList = new List<Sys_MenuEntity>();
            #region 主目录
            // The root menu gets no sort code or class name. It is the one entry at the top level,
            // marked by ParentId "0".
            Sys_MenuEntity b = new Sys_MenuEntity
            {
                F_ParentId = "0",
                F_SystemId = __f_SystemId,
                F_MenuIcon = "fa-bars",
                F_MenuName = "主目录",
            };
            b.Create();
            menuList.Add(b);
            // Captured after b.Create() so that every child can reference the root's id. The
            // variable b is reused for each child below, so this copy is the only remaining
            // reference to the root's F_Id.
            string _ParentId = b.F_Id;

            #region 首页
            // Each child is a new object assigned to b. Only the reference kept in menuList
            // survives once b is reassigned, so every entity must be added to the list before the
            // next one is built.
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "首页",
                F_MenuIcon = "fa-home",
                F_ClassName = "Ki3E",
                F_SortCode = 10
            };
            b.Create();
            menuList.Add(b);
            #endregion

            #region 称重平台
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "称重平台",
                F_MenuIcon = "fa-buysellads",
                F_ClassName = "Ri3E",
                F_SortCode = 20
            };
            b.Create();
            menuList.Add(b);
            #endregion
            
            #region 自动化
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "自动化",
                F_MenuIcon = "fa-cog",
                F_ClassName = "Ji3C",
                F_SortCode = 30
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 数据通讯
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "数据通讯",
                F_MenuIcon = "fa-rss",
                F_ClassName = "Ri3D",
                F_SortCode = 40
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 运行监控
            // Sort codes rise with list order from 10 to 100. Values such as 45, 65 and 92 fall
            // between the tens so that these entries sit between their neighbours.
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "运行监控",
                F_MenuIcon = "fa-video-camera",
                F_ClassName = "Li3D",
                F_SortCode = 45
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 报表统计
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "报表统计",
                F_MenuIcon = "fa-bar-chart",
                F_ClassName = "Ri3C",
                F_SortCode = 50
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 客户管理
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "客户管理",
                F_MenuIcon = "fa-user",
                F_ClassName = "Ji3D",
                F_SortCode = 60
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 供应商管理
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "供应商管理",
                F_MenuIcon = "fa-users",
                F_ClassName = "Li3E",
                F_SortCode = 65
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 物料管理
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "物料管理",
                F_MenuIcon = "fa-building",
                F_ClassName = "Ri3E",
                F_SortCode = 70
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 国标物料
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "国标物料",
                F_MenuIcon = "fa-list",
                F_ClassName = "Ii3E",
                F_SortCode = 80
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 物料分类
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "物料分类",
                F_MenuIcon = "fa-level-down",
                F_ClassName = "Ji3E",
                F_SortCode = 90
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 车牌管理
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "车牌管理",
                F_MenuIcon = "fa-car",
                F_ClassName = "Ki3F",
                F_SortCode = 92
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #region 系统管理
            b = new Sys_MenuEntity
            {
                F_ParentId = _ParentId,
                F_SystemId = __f_SystemId,
                F_MenuName = "系统管理",
                F_MenuIcon = "fa-windows",
                F_ClassName = "Ii3F",
                F_SortCode = 100
            };
            b.Create();
            menuList.Add(b);
            #endregion
            #endregion
            //执行插入
            Delete.Where(m => m.F_SystemId == __f_SystemId).ExecuteAffrows();
            // The insert runs after the delete, so rows left by an earlier run are gone before the
            // fourteen new ones arrive. ExecuteAffrows returns the affected row count, for example
            // 14 when every entity is written.
            int result = db.Insert(menuList).ExecuteAffrows();

            // The inserted row count is traced, so a value below 14 in the log shows that the seed
            // was incomplete.
            LogHelper.Trace("系统菜单初始化:" + result);
        }
                #endregion
    }
}
