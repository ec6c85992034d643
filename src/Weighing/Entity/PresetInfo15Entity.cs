/*
 * Maps the PresetInfo15 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;


namespace Weighing.Entity
{
    [Table("PresetInfo15")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo15Entity : PresetInfoEntity
    {
    }
}
