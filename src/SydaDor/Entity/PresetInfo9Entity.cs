/*
 * Maps the PresetInfo9 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo9")]
    public class PresetInfo9Entity : PresetInfoEntity
    {
        public PresetInfo9Entity() : base()
        {
        }
    }
}
