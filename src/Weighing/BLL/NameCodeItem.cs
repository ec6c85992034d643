namespace Weighing.BLL
{
    /// <summary>
    /// Plain code and name pair; the lower-case property names are the serialized field names.
    /// </summary>
    public class NameCodeItem
    {
        public NameCodeItem()
        {
        }
        /// <summary>
        /// 编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }
    }
}
