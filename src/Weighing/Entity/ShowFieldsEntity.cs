/*
 * An empty BaseEntity subclass with no fields of its own and a do-nothing constructor.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 系统表属性扩展 
    /// </summary>
    public class ShowFieldsEntity:BaseEntity
    {
        public ShowFieldsEntity()
        { }
    }
}
