using System.Collections.Generic;
using Weighing.Entity;

namespace Customize.Gddc
{
    public partial class GdDomesticContainer
    {
        /// <summary>
        /// 集装箱信息 of a weigh ticket. The ticket holds no container details, so there is no
        /// list: GetGateData then sends no containers and a container count of 1.
        /// </summary>
        private List<CtnInfo> GetCtnInfoList(weight_informationEntity weightInfoEntity)
        {
            return null;
        }
    }
}
