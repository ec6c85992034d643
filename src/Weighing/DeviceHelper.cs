/*
 * Keeps a map from network device IP to device ID, loaded from enabled NetPort rows when the
 * singleton is first created, and publishes device status as JSON over MQTT. CheckOnline pings
 * every mapped IP and publishes one Online or Offline message per device. Publish sends a single
 * status for a named device, with a default text chosen from the status. Both publish to one topic
 * built from the station ID and lane number, and both return early when device-status upload is
 * off in SysOptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing
{
    public class DeviceHelper
    {
        static DeviceHelper _device = null;
        static readonly object _lock = new object();

        /// <summary>
        /// Double-checked locking: the outer null test avoids taking the lock after creation. The
        /// inner test stops two threads that both saw null from building two instances.
        /// </summary>
        public static DeviceHelper Instance
        {
            get
            {
                if (_device == null)
                {
                    lock (_lock)
                    {
                        if (_device == null)
                        {
                            _device = new DeviceHelper();
                        }
                    }
                }

                return _device;
            }
        }

        SysOptions opt = SysOptions.Instance;

        /// <summary>
        /// The map is keyed by IP. Its value becomes DeviceName in the published status, and only
        /// the first name inserted for an IP is kept.
        /// </summary>
        Dictionary<string, string> ipList = new Dictionary<string, string>(); //(string IPString, string DeviceID)

        private DeviceHelper()
        {
            InitIpList();
        }

        public void Insert(string ip, string name)
        {
            // Empty IPs and IPs already present are ignored, so a second Insert with a new name
            // does not replace the old one.
            if (!ip.IsEmpty() && !ipList.ContainsKey(ip))
            {
                ipList.Add(ip, name);
            }
        }

        public void Remove(string ip)
        {
            if (ipList.ContainsKey(ip))
            {
                ipList.Remove(ip);
            }
        }

        public void CheckOnline()
        {
            if (!opt.IsUploadDeviceStatus)
            {
                return;
            }
            try
            {
                LogHelper.Mqtt("CheckOnline");
                // A blank station ID stops the check before any ping, though the trace line above
                // is still logged.
                if (string.IsNullOrWhiteSpace(opt.DordadorStationId))
                {
                    return;
                }
                foreach (var ip in ipList)
                {
                    var dm = new DeviceModel();
                    dm.DeviceName = ip.Value;
                    // Remark carries the IP address that is pinged.
                    dm.Remark = ip.Key;
                    //Ping一下IP地址
                    if (NetHelper.Instance.Ping(ip.Key))
                    {
                        dm.DeviceStatus = DeviceStatusEnum.Online;
                    }
                    else
                    {
                        dm.DeviceStatus = DeviceStatusEnum.Offline;
                    }
                    // The topic joins the station ID and lane number with no separator. For
                    // example, station "S1" and lane "2" give "mqtt/S12/DeviceStatus".
                    MqttBuilder.Instance.Publish("mqtt/" + opt.DordadorStationId + opt.LaneNum + "/DeviceStatus", Json.ToJson(dm));
                }
            }
            catch (Exception ex)
            {
                // An exception from any ping or publish ends the loop, so the remaining devices
                // get no status on that run.
                LogHelper.Error("检查网络是否ping通出错：", ex);
            }
        }

        //仪表状态
        public void Sensor(WeighBridge model)
        {
            // Reports the instrument under the fixed name "1#仪表" and number 1, and passes the
            // weighbridge model on to DownloadData.
            DownloadData.Instance.DeviceInfo("1#仪表", 1, model);
        }

        /// <summary>
        /// 发送上传 
        /// </summary>
        /// <param name="deviceName">设备名称</param>
        /// <param name="status">状态</param>
        /// <param name="message">消息</param>
        public void Publish(string deviceName, DeviceStatusEnum status, string message = "")
        {
            if (string.IsNullOrEmpty(deviceName))
            {
                return;
            }

            if (!opt.IsUploadDeviceStatus)
            {
                return;
            }

            // Only a blank message gets a default text. A status outside the four listed cases
            // keeps its blank message.
            if (string.IsNullOrWhiteSpace(message))
            {
                switch (status)
                {
                    case DeviceStatusEnum.Online:
                        message = "在线";
                        break;
                    case DeviceStatusEnum.Exception:
                        message = "异常";
                        break;
                    case DeviceStatusEnum.Offline:
                        message = "离线";
                        break;
                    case DeviceStatusEnum.Disabled:
                        message = "停用";
                        break;
                    default:
                        break;
                }
            }
            var data = new DeviceModel
            {
                DeviceName = deviceName,
                DeviceStatus = status,
                Remark = message
            };
            // Uses the same topic format as CheckOnline, but here Remark holds the status text
            // instead of an IP.
            MqttBuilder.Instance.Publish("mqtt/" + opt.DordadorStationId + opt.LaneNum + "/DeviceStatus", Json.ToJson(data));
        }

        private void InitIpList()
        {
            // Runs once, from the constructor, so NetPort rows enabled later are only seen if
            // added through Insert.
            var list = NetPortBLL.Instance.GetList().Where(x => x.Enble);
            foreach (var item in list)
            {
                Insert(item.IP, item.DeviceID);
            }
        }
    }
}
