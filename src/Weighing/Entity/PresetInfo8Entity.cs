/*
 * Maps the PresetInfo8 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo8")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo8Entity : PresetInfoEntity
    {
    }
}
