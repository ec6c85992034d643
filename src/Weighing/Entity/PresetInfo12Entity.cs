/*
 * Maps the PresetInfo12 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;


namespace Weighing.Entity
{
    [Table("PresetInfo12")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo12Entity : PresetInfoEntity
    {
    }
}
