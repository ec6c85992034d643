/*
 * Maps the PresetInfo17 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo17")]
    public class PresetInfo17Entity : PresetInfoEntity
    {
        public PresetInfo17Entity() : base()
        {
        }
    }
}
