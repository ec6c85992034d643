using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 预设工程磅检
    /// </summary>
    [Table("PresetInfo4")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class PresetInfo4Entity : PresetInfoEntity
    {
    }
}
