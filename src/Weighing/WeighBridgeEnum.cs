/*
 * Four weighbridges with values 0 to 3; each Description counts from 1, so Weighbridge1 at 0 shows
 * as 称台1.
 */
using System.ComponentModel;

namespace Weighing
{
    public enum WeighBridgeEnum
    {
        [Description("称台1")]
        Weighbridge1 =0,
        [Description("称台2")]
        Weighbridge2,
        [Description("称台3")]
        Weighbridge3,
        [Description("称台4")]
        Weighbridge4
    }
}
