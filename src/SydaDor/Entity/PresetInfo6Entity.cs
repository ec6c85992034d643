/*
 * Maps the PresetInfo6 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo6")]
    public class PresetInfo6Entity : PresetInfoEntity
    {
        public PresetInfo6Entity() : base()
        {
        }
    }
}
