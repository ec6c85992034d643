/*
 * Maps the PresetInfo7 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo7")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo7Entity : PresetInfoEntity
    {
    }
}
