/*
 * Maps the PresetInfo15 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo15")]
    public class PresetInfo15Entity : PresetInfoEntity
    {
        public PresetInfo15Entity() : base()
        {
        }
    }
}
