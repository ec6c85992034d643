/*
 * Maps the PresetInfo14 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo14")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo14Entity : PresetInfoEntity
    {
    }
}
