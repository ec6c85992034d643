// Stand-in for FreeSql (FreeSql.Internal.Model): the dynamic filter that ISelect.WhereDynamicFilter takes
// (also deserialised from JSON by the callers).
using System.Collections.Generic;

namespace FreeSql.Internal.Model
{
    public class DynamicFilterInfo
    {
        public string Field { get; set; }
        public DynamicFilterOperator Operator { get; set; }
        public object Value { get; set; }
        public DynamicFilterLogic Logic { get; set; }
        public List<DynamicFilterInfo> Filters { get; set; }
    }

    public enum DynamicFilterLogic { And, Or }

    public enum DynamicFilterOperator
    {
        Contains, StartsWith, EndsWith, NotContains, NotStartsWith, NotEndsWith,
        Equal, Equals, Eq, NotEqual, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual
    }
}
