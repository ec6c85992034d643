using System.Collections.Generic;

namespace Weighing.Entity
{
    /// <summary>
    /// Adds the dropdown items and a refresh flag to the mapped definition for use on screen; these
    /// two members carry no column attribute.
    /// </summary>
    public class FieldDefinitionModel : FieldDefinitionEntity
    {
        public List<DropDownListModel> DropDownList { get; set; }
        /// <summary>
        /// 是否刷新集合
        /// </summary>
        public bool IsRefresh { get; set; }
        /// <summary>
        /// 所属数据表 (the table the definition belongs to, e.g. order_info)
        /// </summary>
        public string DBName { get; set; }
        /// <summary>
        /// 所属窗体 (the form the definition is shown on, e.g. 订装管理控制)
        /// </summary>
        public string FormName { get; set; }
    }
}
