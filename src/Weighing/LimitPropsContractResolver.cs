/*
 * Json.NET contract resolver that limits which properties of any serialized type are written,
 * either keeping only a given list of property names or dropping exactly those names. The choice
 * is made once per resolver by the retain flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Serialization;

namespace Weighing
{
    /// <summary>
    /// <!--類名：查詢父類別指定屬性-->
    /// </summary>
    public class LimitPropsContractResolver : DefaultContractResolver
    {
        string[] _props = null;
        bool _retain;


        /// <summary>
        /// 構造函數
        /// </summary>
        /// <param name="props">傳入的屬性數組</param>
        /// <param name="retain">true:保留 false:過濾</param>
        public LimitPropsContractResolver(string[] props, bool retain = true)
        {
            _props = props;
            _retain = retain;
        }

        /// <summary>
        /// 重寫
        /// </summary>
        /// <param name="type"></param>
        /// <param name="memberSerialization"></param>
        /// <returns></returns>
        protected override IList<Newtonsoft.Json.Serialization.JsonProperty> CreateProperties(Type type, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            // Filters on the JSON property name after any renaming, using ordinal string
            // comparison, and props must not be null. For example, props {"id"} with retain true
            // writes only id, while retain false writes every property except id.
            return base.CreateProperties(type, memberSerialization).Where(b => _retain ?
                    _props.Contains(b.PropertyName) :
                    !_props.Contains(b.PropertyName)).ToList();
        }
    }

}
