/*
 * Maps the PresetInfo19 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo19")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo19Entity : PresetInfoEntity
    {
    }
}
