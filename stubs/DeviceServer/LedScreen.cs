// Stand-in for an LED screen's control card on the network (a device): takes the programs that
// stubs/LedDll's LV_Send writes over TCP (lines SCREEN, PROGRAM, AREA, TEXT, CLOCK, up to END; see
// lv_led.c), keeps them and answers OK. Started in-process by the tests or by Program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceServer
{
    public sealed class LedScreen : IDisposable
    {
        private readonly TcpListener listener;
        public readonly int Port;
        /// <summary>The address to put in an LED program's ScreenIP.</summary>
        public string Address => "127.0.0.1:" + Port;
        /// <summary>Every program received, as its lines (texts unescaped), in order.</summary>
        public readonly List<List<string[]>> Programs = new List<List<string[]>>();

        public LedScreen(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true, Name = "LedScreen" }.Start();
        }

        /// <summary>The texts of the areas of the last program received.</summary>
        public List<string> Texts
        {
            get
            {
                var texts = new List<string>();
                lock (Programs)
                    if (Programs.Count > 0)
                        foreach (string[] line in Programs[Programs.Count - 1])
                            if (line[0] == "TEXT") texts.Add(line[5]);
                return texts;
            }
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                using (client)
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, new UTF8Encoding(false));
                    var program = new List<string[]>();
                    string line;
                    try
                    {
                        while ((line = reader.ReadLine()) != null && line != "END")
                        {
                            string[] fields = line.Split('\t');
                            for (int i = 0; i < fields.Length; i++) fields[i] = Unescape(fields[i]);
                            program.Add(fields);
                        }
                        if (line == null) continue;
                        lock (Programs) Programs.Add(program);
                        stream.Write(Encoding.ASCII.GetBytes("OK"), 0, 2);
                    }
                    catch (IOException) { }
                }
            }
        }

        private static string Unescape(string field)
        {
            var text = new StringBuilder();
            for (int i = 0; i < field.Length; i++)
            {
                if (field[i] != '\\' || i + 1 == field.Length) { text.Append(field[i]); continue; }
                char c = field[++i];
                text.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c);
            }
            return text.ToString();
        }

        public void Dispose() => listener.Stop();
    }
}
