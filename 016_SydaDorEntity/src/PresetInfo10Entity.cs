using FreeSql;
using FreeSql.Internal;
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    /// <summary>
    /// Same columns as PresetInfoEntity, stored in their own table.
    /// </summary>
    [Table(Name = "PresetInfo10")]
    public class PresetInfo10Entity : PresetInfoEntity
    {
        public PresetInfo10Entity() : base()
        {
        }
    }
}
