// Runs the server stand-ins of this folder on 127.0.0.1 until Enter is pressed:
// DeviceServer <governance port> <Dordador port> <rtcMW port> <SQLite file for rtcMW> [<LED screen port>]
using System;

namespace DeviceServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: DeviceServer <governance port> <Dordador port> <rtcMW port> <SQLite file> [<LED screen port>]");
                return 2;
            }
            using (var governance = new GovernancePlatform(int.Parse(args[0])))
            using (var cloud = new DordadorCloud(int.Parse(args[1])))
            using (var middleware = new RtcMWServer(args[3], int.Parse(args[2])))
            using (var screen = args.Length > 4 ? new LedScreen(int.Parse(args[4])) : null)
            {
                Console.WriteLine("governance platform: " + governance.ServiceUrl);
                Console.WriteLine("Dordador cloud:      " + cloud.Url);
                Console.WriteLine("rtcMW middleware:    " + middleware.Url);
                if (screen != null) Console.WriteLine("LED screen:          " + screen.Address);
                Console.ReadLine();
            }
            return 0;
        }
    }
}
