using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 预设工程磅检
    /// </summary>
    [Table("PresetInfo9")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo9Entity : PresetInfoEntity
    {

    }
}
