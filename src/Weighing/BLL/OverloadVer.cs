/*
 * Extends StandardVer through overrides that fill this class's own collections: one string
 * protocol field of length 1, tagged 'C' under the Common key, and one show entry at list and
 * sterile index 15. AddFilterDog only logs an error.
 */
using System;
using System.Collections.Generic;
using WeighingComm;

namespace Weighing.BLL
{
    /// <summary>
    /// 超重版
    /// </summary>
    public class OverloadVer : StandardVer
    {
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so AddFieldDefinition can run
        /// only once per instance.
        /// </summary>
        private Dictionary<ProtocolPartEnum, PartDefinition> fieldDefinition = new Dictionary<ProtocolPartEnum, PartDefinition>();
        private List<ShowItemDefEntity> showFields = new List<ShowItemDefEntity>();

        /// <summary>
        /// Field initializers run before the base constructor, so both collections already exist if
        /// that constructor calls the overrides.
        /// </summary>
        public OverloadVer(DogVerType dogVerType) : base(dogVerType) { }

        /// <summary>
        /// 添加字段定义
        /// </summary>
        protected override void AddFieldDefinition()
        {
            //C 超重标志
            fieldDefinition.Add(ProtocolPartEnum.Common,
           new PartDefinition(ProtocolPartEnum.Common, 'C', FieldValueType.String, 1, 0, "超重标志"));
        }
        /// <summary>
        /// 展示字段显示默认
        /// </summary>
        protected override void AddShowFieldsView()
        {
            //超重标志

            showFields.Add(new ShowItemDefEntity
            {
                FilterBy = false,
                Listindex = 15,
                SterilIndex = 15
            });
        }
        /// <summary>
        /// 加载决策的过滤相关的内容
        /// </summary>
        private void AddFilterDog()
        {
            //当前产品不支持静态卡，如需使用请更换产品
            UserLog.Instance.Error("当前产品不支持静态卡，如需使用请更换产品");

        }
    }
}
