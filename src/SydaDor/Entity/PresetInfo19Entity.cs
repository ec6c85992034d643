/*
 * Maps the PresetInfo19 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo19")]
    public class PresetInfo19Entity : PresetInfoEntity
    {
        public PresetInfo19Entity() : base()
        {
        }
    }
}
