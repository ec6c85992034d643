/*
 * Describes one device's name, status and remark, stamped with a timestamp.
 */
namespace Weighing.Entity
{
     public class DeviceModel
    {
        public DeviceModel()
        {

        }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 设备状态
        /// </summary>
        public DeviceStatusEnum DeviceStatus { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
         public string Remark { get; set; }

        /// <summary>
        /// Evaluated once per instance during construction, then fixed unless a caller sets it.
        /// </summary>
        public long Timestamp { get; set; } = Utils.GetTimestamp(true);
    }
}
