/*
 * Maps the PresetInfo2 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo2")]
    public class PresetInfo2Entity : PresetInfoEntity
    {
        public PresetInfo2Entity() : base()
        {
        }
    }
}
