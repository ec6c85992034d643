/*
 * Static network helpers: a ping check that reports only success or failure, this machine's IPv4
 * addresses and host name, and an IP text check. The methods share no state, so they can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Weighing
{
    public class NetworkHelper
    {
        public NetworkHelper()
        {

        }

        /// <summary>
        /// Ping测试
        /// </summary>
        public static bool PIngTest(string host)
        {
            // The result stays false for a null, empty or whitespace host and for any exception
            // while pinging, so bad input and an unreachable host look the same.
            bool result = false;
            if (!string.IsNullOrWhiteSpace(host))
            {
                Ping ping = new Ping();
                try
                {
                    PingReply pingReply = ping.Send(host);
                    result = (pingReply?.Status == IPStatus.Success);
                }
                catch { }
            }
            return result;
        }

        /// <summary>
        /// 获取本地IP地址信息
        /// </summary>
        public static IEnumerable<System.Net.IPAddress> GetLocalIPList()
        {
            // Only IPv4 entries are kept and IPv6 ones are dropped; the Where filter runs when the
            // result is enumerated.
            return Dns.GetHostAddresses(Dns.GetHostName()).Where(i => i.AddressFamily == AddressFamily.InterNetwork);
        }

        /// <summary>
        /// 返回本地计算机名
        /// </summary>
        public static String GetComputerName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// 获取本机名
        /// </summary>
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// 判断字符串是否是IP地址格式
        /// </summary>
        public static bool IsIPAddress(string ip)
        {
            IPAddress dummy;
            // Any text the framework parses counts, IPv6 included, so true does not imply IPv4.
            return IPAddress.TryParse(ip, out dummy);
        }
    }
}
