/*
 * Maps the PresetInfo3 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo3")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo3Entity : PresetInfoEntity
    {
    }
}
