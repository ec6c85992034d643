/*
 * Maps the PresetInfo4 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo4")]
    public class PresetInfo4Entity : PresetInfoEntity
    {
        public PresetInfo4Entity() : base()
        {
        }
    }
}
