/*
 * Maps the PresetInfo18 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo18")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo18Entity : PresetInfoEntity
    {
    }
}
