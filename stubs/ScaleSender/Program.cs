// Stand-in for a weighing indicator on a serial line: writes the D2008F-style frame of a weight
// ten times a second to a file or pseudo-terminal (the other end of a socat pair), until stopped.
// Frame (12 bytes): STX, sign, six weight digits, decimal places, two hex XOR check characters, ETX.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace ScaleSender
{
    public static class Program
    {
        public static byte[] Frame(long weight)
        {
            string body = (weight < 0 ? "-" : "+") + Math.Abs(weight).ToString("000000") + "0";
            byte check = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(body)) check ^= b;
            return Encoding.ASCII.GetBytes("\u0002" + body + check.ToString("X2") + "\u0003");
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ScaleSender <serial line> <weight> [frames]");
                return 2;
            }
            long weight = long.Parse(args[1]);
            int frames = args.Length > 2 ? int.Parse(args[2]) : int.MaxValue;
            using (var line = new FileStream(args[0], FileMode.Open, FileAccess.Write))
            {
                for (int i = 0; i < frames; i++)
                {
                    byte[] frame = Frame(weight);
                    line.Write(frame, 0, frame.Length);
                    line.Flush();
                    Thread.Sleep(100);
                }
            }
            return 0;
        }
    }
}
