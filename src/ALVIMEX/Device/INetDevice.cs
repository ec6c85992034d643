/*
 * Declares a network-device contract exposing only parameterless Start and Stop methods.
 */
using System.Net.Sockets;

namespace ALVIMEX.Device
{
    /// <summary>
    /// 设备类型--网络设备
    /// </summary>
    public interface INetDevice
    {
        void Start();

        void Stop();
    }
}
