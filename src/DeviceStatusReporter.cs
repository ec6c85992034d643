/*
 * Keeps a map of device IP addresses to remarks and publishes each device's online state as a JSON
 * DeviceModel over MQTT. PublishDeviceStatuses pings every registered address and publishes one
 * message per device. PublishDeviceStatus publishes a single status supplied by the caller. Both
 * use the same topic: a resource prefix, the station id and the lane number, followed by "/Heart".
 * One lazily created instance holds the map, so the devices registered through AddDevice are the
 * ones later polled.
 */
using System;
using System.Collections.Generic;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

/// <summary>
/// 设备心跳信号
/// </summary>
public sealed class DeviceStatusReporter
{
    private DeviceStatusReporter()
    {
    }

    /// <summary>
    /// Created on the first GetInstance call; the second null check inside the lock on syncRoot
    /// stops two racing threads from each building an instance.
    /// </summary>
    private static DeviceStatusReporter instance;

    /// <summary>
    /// The key is the device IP and the value is its remark; AddDevice and RemoveDevice change the
    /// map, and PublishDeviceStatuses reads it.
    /// </summary>
    private Dictionary<string, string> devices = new Dictionary<string, string>();

    /// <summary>
    /// Captured once, when the single instance is built, so every topic uses the station id and
    /// lane number from that options object.
    /// </summary>
    private SysOptions options = OptionsHelper.Options;

    private static readonly object syncRoot = new object();

    /// <summary>
    /// 单实例
    /// </summary>
    public static DeviceStatusReporter GetInstance()
    {
        if (instance == null)
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new DeviceStatusReporter();
                }
            }
        }
        return instance;
    }

    /// <summary>
    /// 增加心跳检测
    /// </summary>
    /// <param name="ip"></param>
    /// <param name="remark"></param>
    public void AddDevice(string ip, string remark)
    {
        // A duplicate IP is ignored, so the first remark registered for an address stays.
        if (!devices.ContainsKey(ip)&& !ip.IsEmpty())
        {
            devices.Add(ip, remark);
        }
    }

    /// <summary>
    /// 清理心跳检测
    /// </summary>
    /// <param name="ip"></param>
    public void RemoveDevice(string ip)
    {
        if (devices.ContainsKey(ip))
        {
            devices.Remove(ip);
        }
    }

    /// <summary>
    /// 循环检测设备心跳
    /// </summary>
    public void PublishDeviceStatuses()
    {
        try
        {
            // The whole loop sits in one try. An exception for one device stops publishing for the
            // remaining devices until the next call; this includes the exception raised when the
            // map changes during enumeration.
            foreach (KeyValuePair<string, string> de in devices)
            {
                DeviceModel deviceModel = new DeviceModel();
                // The stored remark goes into DeviceName, and the IP goes into Remark.
                deviceModel.DeviceName=de.Value;
                deviceModel.Remark=de.Key;
                // A device that answers the ping is reported as Online; otherwise it is reported
                // as Offline.
                if (NetHelper.Instance.Ping(de.Key))
                {
                    deviceModel.DeviceStatus=DeviceStatusEnum.Online;
                }
                else
                {
                    deviceModel.DeviceStatus=DeviceStatusEnum.Offline;
                }
                MqttBuilder.Instance.Publish(StringResources.gwx(1031705410) + options.stationid + options.LaneNum + "/Heart", Json.ToJson(deviceModel));
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("HeartBeatHelper.HeartThreadActive循环检测设备心跳失败", ex);
        }
    }

    public void SendWeighBridgeInfo(WeighBridge weighBridge)
    {
        DownloadData.Instance.DeviceInfo(StringResources.gwx(1031724349), 1, weighBridge);
    }

    /// <summary>
    /// 设备心跳
    /// </summary>
    /// <param name="devicename"></param>
    /// <param name="status"></param>
    public void PublishDeviceStatus(string devicename,DeviceStatusEnum status,string remark)
    {
        // A null or empty name publishes nothing.
        if (string.IsNullOrEmpty(devicename)) { return; }
        DeviceModel deviceModel = new DeviceModel();
        deviceModel.DeviceName= devicename;
        deviceModel.DeviceStatus= status;
        deviceModel.Remark= remark;
        MqttBuilder.Instance.Publish(StringResources.gwx(1031705410) + options.stationid + options.LaneNum + "/Heart", Json.ToJson(deviceModel));
    }
}
