/*
 * Maps the PresetInfo14 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo14")]
    public class PresetInfo14Entity : PresetInfoEntity
    {
        public PresetInfo14Entity() : base()
        {
        }
    }
}
