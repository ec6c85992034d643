/*
 * Gives data access to WeighbridgeSetting through BaseDB. It adds only a constructor and a static
 * Instance accessor.
 */
using SydaDor.Entity;

namespace SydaDor.BLL
{
    public class WeighbridgeSettingBLL : BaseDB<WeighbridgeSetting>
    {
        #region 构造函数
        public WeighbridgeSettingBLL()
        {
        }
        #endregion
        #region Instance 实例属性

        public static WeighbridgeSettingBLL Instance => Instance<WeighbridgeSettingBLL>.Create();

        #endregion
    }
}
