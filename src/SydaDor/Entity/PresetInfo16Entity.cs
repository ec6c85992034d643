/*
 * Maps the PresetInfo16 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo16")]
    public class PresetInfo16Entity : PresetInfoEntity
    {
        public PresetInfo16Entity() : base()
        {
        }
    }
}
