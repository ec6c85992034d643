/*
 * Lazily creates one shared data-access object for MQTT device rows; MqttBuilder reads the enabled
 * rows from it to decide which topics to subscribe to.
 */
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// MQTT设备
    /// </summary>
    public class MqttDeviceBLL : BaseDB<MqttDeviceEntity>
    {
        private MqttDeviceBLL()
        {
        }

        private static MqttDeviceBLL instance = null;
        private static readonly object lockHelper = new object();
        /// <summary>
        /// 实例化
        /// </summary>
        public static MqttDeviceBLL Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        // The instance is checked again under the lock so that concurrent first
                        // callers share one instance.
                        if (instance == null)
                            instance = new MqttDeviceBLL();
                    }
                }
                return instance;
            }
        }
    }
}
