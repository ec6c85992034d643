/*
 * Maps the PresetInfo12 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo12")]
    public class PresetInfo12Entity : PresetInfoEntity
    {
        public PresetInfo12Entity() : base()
        {
        }
    }
}
