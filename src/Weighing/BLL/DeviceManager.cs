using System.Collections.Generic;

namespace Weighing.BLL
{
    /// <summary>
    /// The device models known to the BLL classes: TrafficLightLedModels are the LED screens that
    /// work as traffic lights (the two that Device_LedBLL seeds, by their F_Model).
    /// </summary>
    public static class DeviceManager
    {
        public static readonly List<string> TrafficLightLedModels = new List<string> { "T8单屏交通灯", "KD8000单屏交通灯" };
    }
}
