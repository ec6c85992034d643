/*
 * Extends PresetInfoEntity with two display-only strings, EnterRecord and MakeCard, both marked
 * NotMap.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 车辆预存档案模型（按需求要求字段名）
    /// </summary>

    public class CarFileViewModel : PresetInfoEntity
    {
        #region 实体

        [NotMap]
        public string EnterRecord { get; set; }

        [NotMap]
        public string MakeCard { get; set; }
        #endregion
    }
}
