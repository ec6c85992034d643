/*
 * Maps the PresetInfo3 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo3")]
    public class PresetInfo3Entity : PresetInfoEntity
    {
        public PresetInfo3Entity() : base()
        {
        }
    }
}
