/*
 * Maps the PresetInfo7 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo7")]
    public class PresetInfo7Entity : PresetInfoEntity
    {
        public PresetInfo7Entity() : base()
        {
        }
    }
}
