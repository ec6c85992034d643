/*
 * Maps the PresetInfo17 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo17")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo17Entity : PresetInfoEntity
    {
    }
}
