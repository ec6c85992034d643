// Stand-in for the IO module that drives the gates and traffic lights and reads the ground coils
// and gratings: a Modbus RTU slave on a file or pseudo-terminal (the other end of a socat pair).
// It answers function 0x01 (read coils) with the coil states, 0x05 (write single coil) with
// the echo of the request and 0x0F (write multiple coils) with its start and count, all with the
// Modbus CRC, and keeps the coil states and the single-coil writes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace IoDevice
{
    public class Device
    {
        public readonly byte Address;
        public readonly bool[] Coils = new bool[65536];
        /// <summary>Every single-coil write received, in order: { coil, value } (0xFF00 on, 0x0000 off).</summary>
        public readonly List<int[]> Writes = new List<int[]>();

        public Device(byte address)
        {
            Address = address;
        }

        /// <summary>Answers the requests of the line on a background thread until the line closes.</summary>
        public Thread Start(string path)
        {
            var thread = new Thread(() => Run(path)) { IsBackground = true, Name = "IoDevice " + path };
            thread.Start();
            return thread;
        }

        public void Run(string path)
        {
            // One stream reads the requests and another writes the replies, so that neither
            // has to switch direction on a line that cannot seek.
            using (var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (var output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                var received = new List<byte>();
                byte[] buffer = new byte[256];
                while (true)
                {
                    int count;
                    try { count = input.Read(buffer, 0, buffer.Length); }
                    catch (IOException) { return; }
                    if (count <= 0) return;
                    for (int i = 0; i < count; i++) received.Add(buffer[i]);
                    // Requests are 8 bytes, those of 0x0F 9 more than their data bytes; a frame
                    // whose CRC does not match loses its first byte, so the reading finds the
                    // next frame start.
                    while (received.Count >= 8)
                    {
                        int length = received[1] == 0x0F ? 9 + received[6] : 8;
                        if (received.Count < length) break;
                        byte[] request = received.GetRange(0, length).ToArray();
                        if (!CrcMatches(request))
                        {
                            received.RemoveAt(0);
                            continue;
                        }
                        received.RemoveRange(0, length);
                        byte[] reply = Answer(request);
                        if (reply == null) continue;
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                    }
                }
            }
        }

        /// <summary>The reply to one request, or null when it is not for this module.</summary>
        public byte[] Answer(byte[] request)
        {
            if (!CrcMatches(request) || request[0] != Address) return null;
            int register = (request[2] << 8) | request[3];
            int value = (request[4] << 8) | request[5];
            switch (request[1])
            {
                case 0x01:
                    int bytes = (value + 7) / 8;
                    byte[] reply = new byte[5 + bytes];
                    reply[0] = Address;
                    reply[1] = 0x01;
                    reply[2] = (byte)bytes;
                    lock (Coils)
                        for (int i = 0; i < value; i++)
                            if (Coils[(register + i) & 0xFFFF]) reply[3 + i / 8] |= (byte)(1 << (i % 8));
                    return WithCrc(reply);
                case 0x05:
                    lock (Coils)
                    {
                        Coils[register] = value == 0xFF00;
                        Writes.Add(new[] { register, value });
                    }
                    return (byte[])request.Clone();
                case 0x0F:
                    lock (Coils)
                        for (int i = 0; i < value; i++)
                            Coils[(register + i) & 0xFFFF] = (request[7 + i / 8] & (1 << (i % 8))) != 0;
                    byte[] written = new byte[8];
                    Array.Copy(request, written, 6);
                    return WithCrc(written);
                default:
                    return null;
            }
        }

        private static bool CrcMatches(byte[] frame)
        {
            ushort crc = IOmodule.IOmodule.Crc16(frame, frame.Length - 2);
            return frame[frame.Length - 2] == (byte)crc && frame[frame.Length - 1] == (byte)(crc >> 8);
        }

        private static byte[] WithCrc(byte[] frame)
        {
            ushort crc = IOmodule.IOmodule.Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            return frame;
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: IoDevice <serial line> [address, default 1]");
                return 2;
            }
            new Device(args.Length > 1 ? byte.Parse(args[1]) : (byte)1).Run(args[0]);
            return 0;
        }
    }
}
