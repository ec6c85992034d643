/*
 * Attribute that carries an id, a name, a parent id and a sort order, set either one by one
 * through the properties or all at once through the four-argument constructor.
 */
namespace Weighing
{
    /// <summary>二级菜单特性</summary>
    public class TopMenuAttribute : System.Attribute
    {
        private string id;
        private string name;
        /// <summary>
        /// Only the parameterless constructor keeps this "-1"; the four-argument constructor
        /// defaults ParentId to "0", so an attribute with no parent given gets a different value
        /// depending on the constructor used.
        /// </summary>
        private string parentId = "-1";
        private int orderId;

        public TopMenuAttribute()
        {  }

        public TopMenuAttribute(string Id, string Name, string ParentId = "0", int OrderId = 99)
        {
            this.Id = Id;
            this.Name = Name;
            this.ParentId = ParentId;
            this.OrderId = OrderId;
        }

        /// <summary>编号</summary>
        public string Id { get => id; set => id = value; }
        /// <summary>名称</summary>
        public string Name { get => name; set => name = value; }
        /// <summary>排序编号</summary>
        public int OrderId { get => orderId; set => orderId = value; }
        /// <summary>上级编号</summary>
        public string ParentId { get => parentId; set => parentId = value; }
    }
}
