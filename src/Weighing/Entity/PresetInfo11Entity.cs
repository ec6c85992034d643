/*
 * Maps the PresetInfo11 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo11")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo11Entity : PresetInfoEntity
    {
    }
}
