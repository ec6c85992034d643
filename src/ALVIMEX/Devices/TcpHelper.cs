/*
 * Sends bytes over short-lived TCP connections, and each overload opens its own TcpClient. One
 * writes a single buffer, one writes and reads one reply under a timeout, and one writes a list of
 * buffers over a single connection. Every failure is logged and turned into false or null rather
 * than thrown.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;

namespace ALVIMEX.Devices
{
    internal static class TcpHelper
    {
        /// <summary>
        /// No timeouts are set, so connect and write use the socket defaults; true means the whole
        /// buffer was written, and null data gives false.
        /// </summary>
        public static bool Send(byte[] data, string remoteHost, int remotePort)
        {
            bool success = false;
            try
            {
                if (data != null)
                {
                    using (TcpClient client = new TcpClient()) 
                    {
                        client.Connect(remoteHost, remotePort);
                        using (NetworkStream stream = client.GetStream())
                        {
                            stream.Write(data, 0, data.Length);
                        }
                        success = true;
                        client.Close();
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return success;
        }

        public static byte[] Send(byte[] data, string remoteHost, int remotePort, int timeout)
        {
            byte[] result = null;
            try
            {
                if (data != null)
                {
                    using (TcpClient client = new TcpClient())
                    {
                        // The timeout, in milliseconds, applies to the write and the read but not
                        // to Connect.
                        client.Client.ReceiveTimeout = timeout;
                        client.Client.SendTimeout = timeout;
                        client.Connect(remoteHost, remotePort);
                        using (NetworkStream stream = client.GetStream())
                        {
                            byte[] returnData = new byte[1024];
                            stream.Write(data, 0, data.Length);
                            // A single Read returns what has arrived so far, up to 1024 bytes, so
                            // a longer or split reply yields only its first part; a peer that
                            // closes without answering gives an empty array.
                            int byteCount = stream.Read(returnData, 0, returnData.Length);
                            result = new byte[byteCount];
                            Array.Copy(returnData, 0, result, 0, byteCount);
                        }
                        client.Close();
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return result;
        }

        public static bool Send(IEnumerable<byte[]> dataList, string remoteHost, int remotePort, int timeout = 3000)
        {
            bool success = false;
            try
            {
                // Null or empty lists return false without connecting.
                if (dataList != null && dataList.Count() > 0)
                {
                    TcpClient client = new TcpClient { Client = { ReceiveTimeout = timeout, SendTimeout = timeout } };
                    client.Connect(remoteHost, remotePort);
                    using (NetworkStream stream = client.GetStream())
                    {
                        foreach (var data in dataList)
                        {
                            // Null and empty buffers are skipped; success turns true after the
                            // first real write and stays true even if a later write throws.
                            if (data != null && data.Length > 0)
                            {
                                stream.Write(data, 0, data.Length);
                                success = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            return success;
        }
    }

}
