/*
 * Maps the PresetInfo8 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo8")]
    public class PresetInfo8Entity : PresetInfoEntity
    {
        public PresetInfo8Entity() : base()
        {
        }
    }
}
