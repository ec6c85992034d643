/*
 * Attribute naming a field, set once through the constructor and exposed read-only as Value; it is
 * allowed at most once per property or field and is inherited by overriding members.
 */
using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 删除标识属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class DeleteMarkAttribute : Attribute
    {
        private string _Value;
        public string Value
        {
            get { return _Value; }
        }

        /// <summary>
        /// 构造一个自定义删除标识属性
        /// </summary>
        /// <param name="fieldName">字段名称</param>
        public DeleteMarkAttribute(string fieldName)
        {
            this._Value = fieldName;
        }
    }
}
