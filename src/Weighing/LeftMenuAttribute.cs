/*
 * Marks properties with a left-menu label and an order number.
 */
using System;

namespace Weighing
{
    /// <summary>
    /// 左菜单类目
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LeftMenuAttribute : Attribute
    {
        private string _Name;

        private int _OrderId;

        public LeftMenuAttribute() { }
        /// <summary>
        /// When only a name is given, the order number defaults to 99.
        /// </summary>
        public LeftMenuAttribute(string Name, int OrderId = 99)
        {
            this.Name = Name;
            this.OrderId = OrderId;
        }

        public string Name { get => _Name; set => _Name = value; }

        public int OrderId { get => _OrderId; set => _OrderId = value; }
    }
}
