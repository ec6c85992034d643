/*
 * Attribute naming the database table field that a property's value is saved in; a null key is
 * stored as an empty string.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Remoting.Messaging;

namespace Weighing.Comm
{
    public class DBKeyAttribute:Attribute
    {
        public DBKeyAttribute(string key)
        {
            this.Key = key ?? string.Empty;
        }


        string _key;
        /// <summary>
        /// 数据库映射键，用于决定该属性值保存在数据库的数据表哪个字段
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
    }
}
