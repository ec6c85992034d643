/*
 * Maps the PresetInfo20 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo20")]
    public class PresetInfo20Entity : PresetInfoEntity
    {
        public PresetInfo20Entity() : base()
        {
        }
    }
}
