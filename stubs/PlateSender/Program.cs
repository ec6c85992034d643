// Stand-in for a plate-recognition camera reading a plate: hands the plate to the stand-in of the
// camera's SDK over UDP on 127.0.0.1, as ScaleSender hands the scale's weight to the serial line.
//   PlateSender hik <ip> <port> <plate> [colour]  Hikvision (stubs/HCNetSDK): [lCommand][alarm buffer],
//       COMM_ITS_PLATE_RESULT with a NET_ITS_PLATE_RESULT built from the program's own struct type,
//       sent to the camera's ip:port of its NetPort row
//   PlateSender ice <ip[:port]> <plate> [colour]  ICE (stubs/ipcsdk): "plate\tcolour" in UTF-8, sent
//       to the camera's IP of its NetPort row (port 8117 when it names none)
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Weighing;

namespace PlateSender
{
    public static class Program
    {
        /// <summary>The ICE SDK stand-in's port for an address that names none.</summary>
        public const int IcePort = 8117;

        /// <summary>
        /// The datagram of a Hikvision plate alarm: the command, then the NET_ITS_PLATE_RESULT whose
        /// licence is the colour followed by the plate (GBK), as the camera reports it; no pictures.
        /// </summary>
        public static byte[] HikvisionAlarm(string plate, string colour = "蓝")
        {
            int size = Marshal.SizeOf(typeof(CHCNetSDK.NET_ITS_PLATE_RESULT));
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // A zeroed struct read back has every fixed array at its length, ready to marshal.
                Marshal.Copy(new byte[size], 0, buffer, size);
                var result = (CHCNetSDK.NET_ITS_PLATE_RESULT)Marshal.PtrToStructure(buffer, typeof(CHCNetSDK.NET_ITS_PLATE_RESULT));
                result.dwSize = (uint)size;
                byte[] licence = Encoding.GetEncoding("GBK").GetBytes(colour + plate);
                Array.Copy(licence, result.struPlateInfo.sLicense, Math.Min(licence.Length, result.struPlateInfo.sLicense.Length - 1));
                Marshal.StructureToPtr(result, buffer, false);
                byte[] datagram = new byte[4 + size];
                BitConverter.GetBytes(CHCNetSDK.COMM_ITS_PLATE_RESULT).CopyTo(datagram, 0);
                Marshal.Copy(buffer, datagram, 4, size);
                return datagram;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        public static void SendHikvision(string ip, int port, string plate, string colour = "蓝")
        {
            Send(ip, port, HikvisionAlarm(plate, colour));
        }

        public static void SendIce(string address, string plate, string colour = "蓝色")
        {
            string[] parts = address.Split(':');
            Send(parts[0], parts.Length > 1 ? int.Parse(parts[1]) : IcePort, Encoding.UTF8.GetBytes(plate + "\t" + colour));
        }

        private static void Send(string ip, int port, byte[] datagram)
        {
            using (var udp = new UdpClient())
                udp.Send(datagram, datagram.Length, ip, port);
        }

        public static int Main(string[] args)
        {
            if (args.Length >= 4 && args[0] == "hik")
                SendHikvision(args[1], int.Parse(args[2]), args[3], args.Length > 4 ? args[4] : "蓝");
            else if (args.Length >= 3 && args[0] == "ice")
                SendIce(args[1], args[2], args.Length > 3 ? args[3] : "蓝色");
            else
            {
                Console.Error.WriteLine("usage: PlateSender hik <ip> <port> <plate> [colour] | PlateSender ice <ip[:port]> <plate> [colour]");
                return 2;
            }
            return 0;
        }
    }
}
