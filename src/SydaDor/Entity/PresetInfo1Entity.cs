/*
 * Maps the PresetInfo1 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo1")]
    public class PresetInfo1Entity : PresetInfoEntity
    {
        public PresetInfo1Entity() : base()
        {
        }
    }
}
