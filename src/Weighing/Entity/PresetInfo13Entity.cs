/*
 * Maps the PresetInfo13 table with auto-increment ID, adding nothing to PresetInfoEntity.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("PresetInfo13")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo13Entity : PresetInfoEntity
    {
    }
}
