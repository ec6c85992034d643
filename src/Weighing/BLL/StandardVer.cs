/*
 * Base class that holds an edition's button lists, parameter definitions and display fields, which
 * derived classes fill through the protected setters. The constructor runs AddPrivilegeBtn,
 * AddFieldDefinition and AddShowFieldsView in that order, and each one hands this instance and its
 * own method name to AOPUtil.AOP.
 */
using System;
using System.Collections.Generic;
using ArxOne.MrAdvice.Advice;
using Weighing.BLL;
using Weighing.Entity;


namespace Weighing.BLL
{
    /// <summary>
    /// 基类：
    /// 用于处理按钮权限
    /// 用于处理界面显示的字段
    /// </summary>
    public class StandardVer
    {
        private DogVerType _dogVerType;//DogVerType 的详细信息
        private List<string> _weighingButtonList;//称重页面按钮
        private List<string> _manageButtonList;//管理界面按钮
        /// <summary>
        /// The two definition lists start empty, while both button lists stay null until a derived
        /// class sets them.
        /// </summary>
        private List<FieldDefinitionEntity> fieldDefinitionList = new List<FieldDefinitionEntity>();//参数配置
        private List<ShowFieldsViewEntity> showFieldsViewList = new List<ShowFieldsViewEntity>();//界面字段

        /// <summary>
        /// AddFieldDefinition and AddShowFieldsView are virtual, so their overrides run here,
        /// before the derived constructor's body, and cannot rely on state that body sets.
        /// </summary>
        public StandardVer(DogVerType dogVerType)
        {
            this.AddPrivilegeBtn();
            this.AddFieldDefinition();
            this.AddShowFieldsView();
        }

        protected DogVerType dogVerType//DogVerType 的详细信息
        {
            get { return this._dogVerType; }
            set { this._dogVerType = value; }
        }

        /// <summary>
        /// 生成按钮权限
        /// </summary>
        protected void AddPrivilegeBtn()
        {
            // AddPrivilegeBtn is not virtual, so every derived class gets this same call.
            AOPUtil.AOP(this, "AddPrivilegeBtn");
        }

        /// <summary>
        /// 增加参数配置
        /// </summary>
        protected virtual void AddFieldDefinition()
        {
            AOPUtil.AOP(this, "AddFieldDefinition");
        }

        /// <summary>
        /// 增加界面字段
        /// </summary>
        protected virtual void AddShowFieldsView()
        {
            AOPUtil.AOP(this, "AddShowFieldsView");
        }

        /// <summary>
        /// 称重页面按钮
        /// </summary>
        public List<String> WeighingButtonString
        {
            get
            {
                return _weighingButtonList;
            }
            // Protected setters let only derived classes replace the lists; callers get the live
            // list objects.
            protected set
            {
                _weighingButtonList = value;
            }
        }

        /// <summary>
        /// 管理界面按钮
        /// </summary>
        public List<String> ManageButtonString
        {
            get
            {
                return _manageButtonList;
            }

            protected set
            {
                _manageButtonList = value;
            }
        }


        /// <summary>
        /// 参数配置配置
        /// </summary>
        public List<FieldDefinitionEntity> FieldDefinitionList
        {
            get
            {
                return fieldDefinitionList;
            }

            protected set
            {
                fieldDefinitionList = value;
            }
        }

        /// <summary>
        /// 界面字段
        /// </summary>
        public List<ShowFieldsViewEntity> ShowFieldsViewList
        {
            get
            {
                return showFieldsViewList;
            }

            protected set
            {
                showFieldsViewList = value;
            }
        }
    }
}
