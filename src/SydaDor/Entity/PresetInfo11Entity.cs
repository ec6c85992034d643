/*
 * Maps the PresetInfo11 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo11")]
    public class PresetInfo11Entity : PresetInfoEntity
    {
        public PresetInfo11Entity() : base()
        {
        }
    }
}
