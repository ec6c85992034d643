using System;
using System.Collections.Generic;

namespace SydaDor.Entity
{
    /// <summary>
    /// AllowMultiple lets one class or property carry several of these attributes, each with its
    /// own group list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public class OnlyAttribute : Attribute
    {
        /// <summary>
        /// 分组列表
        /// </summary>
        private List<OnlyGroupType> groupList = new List<OnlyGroupType>();

        /// <summary>
        /// 初始化带有第一个分组的单一模块特性
        /// </summary>
        /// <param name="group">第一个分组</param>
        public OnlyAttribute(OnlyGroupType group)
        {
            // Routed through SetOnlyGroup so that every constructor skips duplicates the same way.
            SetOnlyGroup(group);
        }

        /// <summary>
        /// 初始化带有第一个和第二个分组的单一模块特性
        /// </summary>
        /// <param name="group">第一个分组</param>
        /// <param name="group2">第二个分组</param>
        public OnlyAttribute(OnlyGroupType group, OnlyGroupType group2)
        {
            SetOnlyGroup(group);
            SetOnlyGroup(group2);
        }

        /// <summary>
        /// 初始化带有前三个分组的单一模块特性
        /// </summary>
        /// <param name="group">第一个分组</param>
        /// <param name="group2">第二个分组</param>
        /// <param name="group3">第三个分组</param>
        public OnlyAttribute(OnlyGroupType group, OnlyGroupType group2, OnlyGroupType group3)
        {
            SetOnlyGroup(group);
            SetOnlyGroup(group2);
            SetOnlyGroup(group3);
        }

        /// <summary>
        /// 初始化带有前四个分组的单一模块特性
        /// </summary>
        /// <param name="group">第一个分组</param>
        /// <param name="group2">第二个分组</param>
        /// <param name="group3">第三个分组</param>
        /// <param name="group4">第四个分组</param>
        public OnlyAttribute(OnlyGroupType group, OnlyGroupType group2, OnlyGroupType group3, OnlyGroupType group4)
        {
            SetOnlyGroup(group);
            SetOnlyGroup(group2);
            SetOnlyGroup(group3);
            SetOnlyGroup(group4);
        }

        /// <summary>
        /// 初始化带有前五个分组的单一模块特性
        /// </summary>
        /// <param name="group">第一个分组</param>
        /// <param name="group2">第二个分组</param>
        /// <param name="group3">第三个分组</param>
        /// <param name="group4">第四个分组</param>
        /// <param name="group5">第五个分组</param>
        public OnlyAttribute(OnlyGroupType group, OnlyGroupType group2, OnlyGroupType group3, OnlyGroupType group4, OnlyGroupType group5)
        {
            SetOnlyGroup(group);
            SetOnlyGroup(group2);
            SetOnlyGroup(group3);
            SetOnlyGroup(group4);
            SetOnlyGroup(group5);
        }

        /// <summary>
        /// 设置分组
        /// </summary>
        /// <param name="group"></param>
        private void SetOnlyGroup(OnlyGroupType group)
        {
            // Skips a group that is already present, so passing the same group twice keeps one
            // entry; for example, groups A, B, A give the list A, B.
            if (!groupList.Contains(group))
            {
                //向分组列表中添加新分组
                groupList.Add(group);
            }
        }

        /// <summary>
        /// 获取分组列表
        /// </summary>
        /// <returns>分组列表</returns>
        public List<OnlyGroupType> GetGroupList()
        {
            // Returns the live list rather than a copy, so anything a caller adds or removes
            // changes this attribute instance.
            return groupList;
        }

    }
}
