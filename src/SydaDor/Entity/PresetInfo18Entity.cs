/*
 * Maps the PresetInfo18 table using only members inherited from PresetInfoEntity; declares nothing
 * new.
 */
using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "PresetInfo18")]
    public class PresetInfo18Entity : PresetInfoEntity
    {
        public PresetInfo18Entity() : base()
        {
        }
    }
}
