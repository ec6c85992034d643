/*
 * Maps the PresetInfo13 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo13")]
    public class PresetInfo13Entity : PresetInfoEntity
    {
        public PresetInfo13Entity() : base()
        {
        }
    }
}
