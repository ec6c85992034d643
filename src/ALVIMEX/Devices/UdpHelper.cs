/*
 * Request-and-reply over UDP: Send sends one datagram to a known address and returns the first
 * reply. Broadcast sends to the broadcast address and gathers replies from every responder until
 * none arrive within the timeout. Both bind an ephemeral local port and log failures instead of
 * throwing.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

namespace ALVIMEX.Devices
{

    internal static class UdpHelper
    {
        public static byte[] Send(string remoteHost, int remotePort, byte[] data, int timeout = 3000)
        {
            byte[] result = null;
            try
            {
                if (data != null)
                {
                    // IPAddress.Parse accepts only a literal address, so a host name throws, is
                    // logged and yields null.
                    IPEndPoint remoteE = new IPEndPoint(IPAddress.Parse(remoteHost), remotePort);
                    // 多网卡的时候需要绑定本地端口
                    using (var client = new UdpClient(new IPEndPoint(IPAddress.Any, 0)) { Client = { ReceiveTimeout = timeout, SendTimeout = timeout } })
                    {
                        client.Connect(remoteE);
                        client.Send(data, data.Length);
                        // Returns one datagram; if none comes within the timeout, the exception is
                        // logged and null is returned.
                        result = client.Receive(ref remoteE);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return result;
        }
        public class UdpReceivingParam
        {
            public UdpClient Client { get; set; }
            public IPEndPoint RemoteEP { get; set; }
            public int Timeout { get; set; }
            public List<KeyValuePair<IPEndPoint, byte[]>> Result { get; set; }
        }

        /// <summary>
        /// Returns an empty list when remotePort is not positive or dgram is null.
        /// </summary>
        public static IEnumerable<KeyValuePair<IPEndPoint, byte[]>> Broadcast(int remotePort, byte[] dgram,
            int timeout)
        {
            List<KeyValuePair<IPEndPoint, byte[]>> result = new List<KeyValuePair<IPEndPoint, byte[]>>();
            if (remotePort > 0 && dgram != null)
            {
                var remoteEP = new IPEndPoint(IPAddress.Broadcast, remotePort);
                try
                {
                    using (var client = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                    {
                        // The send timeout is fixed at 3000 ms, and only the receive side uses the
                        // caller's timeout.
                        client.Client.SendTimeout = 3000;
                        client.Client.ReceiveTimeout = timeout;

                        // The send runs on a separate task after 300 ms so the loop below is
                        // already in Receive when the first replies come back.
                        Task.Run(() =>
                        {
                            Thread.Sleep(300);
                            client.Send(dgram, dgram.Length, remoteEP);
                        });

                        DateTime endTime = DateTime.Now.AddMilliseconds(timeout);
                        while (DateTime.Now < endTime)
                        {
                            // Receive blocks for up to timeout ms; when it times out, the exception ends the
                            // loop and the replies gathered so far are returned.
                            byte[] buff = client.Receive(ref remoteEP);
                            // Copied so each stored entry holds its own endpoint object.
                            IPEndPoint responseEP = new IPEndPoint(remoteEP.Address, remoteEP.Port);
                            result.Add(new KeyValuePair<IPEndPoint, byte[]>(responseEP, buff));
                            // Each reply extends the window: with timeout 1000 and replies at 200
                            // and 900 ms, collection continues until 1900 ms, or until a Receive
                            // waits 1000 ms with no data.
                            if (DateTime.Now < endTime)
                            {
                                endTime = DateTime.Now.AddMilliseconds(timeout);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Error(remoteEP + e.Message);
                }
            }
            return result;
        }
    }
}
