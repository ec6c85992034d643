namespace Weighing.Entity
{
    /// <summary>
    /// 下拉列表model
    /// </summary>
    public class DropDownListModel
    {
        /// <summary>
        /// 下拉列表编码
        /// </summary>
        public string FieldCode { get; set; }
        /// <summary>
        /// 下拉列表值
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 下拉列表父级
        /// </summary>
        public string ParentName { get; set; }
    }
}
