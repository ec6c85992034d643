/*
 * Maps the PresetInfo5 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo5")]
    public class PresetInfo5Entity : PresetInfoEntity
    {
        public PresetInfo5Entity() : base()
        {
        }
    }
}
