/*
 * Maps the PresetInfo1 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo1")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo1Entity : PresetInfoEntity
    {
    }
}
