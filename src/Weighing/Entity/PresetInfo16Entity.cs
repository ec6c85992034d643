/*
 * Maps the PresetInfo16 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo16")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo16Entity : PresetInfoEntity
    {
    }
}
