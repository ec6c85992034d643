using System;

namespace Customize.香港公磅
{
    public partial class HkWeighing
    {
        /// <summary>
        /// On a save attempt, asks the vehicle detector again when the weight on the bridge has
        /// moved by RedetectWeight or more since the last request (LastReWeight, cleared by Reset).
        /// </summary>
        private void DetectionLen()
        {
            if (VicService == null)
            {
                return;
            }
            double weight = IMain.BridgeWeight;
            if (LastReWeight.HasValue && Math.Abs(weight - LastReWeight.Value) < RedetectWeight)
            {
                return;
            }
            LastReWeight = weight;
            bool ok = VicService.Detect();
            TraceLog($"重新检测车长：称重（{weight}），设备{(ok ? "正常" : "异常")}");
        }
    }
}
