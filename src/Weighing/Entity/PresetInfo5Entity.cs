/*
 * Maps the PresetInfo5 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo5")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo5Entity : PresetInfoEntity
    {
    }
}
