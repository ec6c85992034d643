using System.Collections.Generic;
using Weighing;
using Weighing.Entity;

namespace Customize.norrenia
{
    /// <summary>
    /// data_status of a record that the platform takes: one weighed with its tare, this build's
    /// completed record (DataState.weighed). Its text is not shown in the code (hidden string).
    /// </summary>
    public static class ZcType
    {
        public static readonly KeyValuePair<string, string> WeightWithTare = new KeyValuePair<string, string>(DataState.weighed, az.sf(0));
    }

    public partial class GdDomesticContainer
    {
        /// <summary>
        /// The containers of a weighing with their pictures. A weighing record of this build
        /// holds no container data, so there are none (null): ToGateData then sends one
        /// container count and no container list.
        /// </summary>
        private List<ContainerInfo> GetContainers(weight_informationEntity model)
        {
            return null;
        }
    }
}
