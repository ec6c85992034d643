using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// Maps the shared preset fields to table PresetInfo10, with ID filled in by the database.
    /// </summary>
    [Table("PresetInfo10")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo10Entity : PresetInfoEntity
    {
    }
}
