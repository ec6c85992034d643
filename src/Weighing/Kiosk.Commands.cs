using SydaDor.Entity;

namespace Weighing
{
    /// <summary>Commands the kiosk sends to the devices on the network ports.</summary>
    public static class ClientCommand
    {
        /// <summary>The LED screen's show-weight command ("OO" stands where the weight goes).</summary>
        public static readonly DeviceCommand OpenScreenCommand = new DeviceCommand(Weighing.Comm.Extensions.JoinStr());
    }

    /// <summary>A device command as text and as the bytes sent.</summary>
    public sealed class DeviceCommand
    {
        public DeviceCommand(string text)
        {
            Text = text;
            Bytes = System.Text.Encoding.ASCII.GetBytes(text);
        }

        public string Text { get; }
        public byte[] Bytes { get; }
    }

    /// <summary>Values the kiosk compares the weighing record with.</summary>
    public static class CommEnum
    {
        /// <summary>A vehicle's state as its record's data_status holds it.</summary>
        public static class CarStutus
        {
            /// <summary>Weighed once (DataStatusEnum.recheck, 完成一次过磅).</summary>
            public const string 一次过磅 = nameof(DataStatusEnum.recheck);
        }
    }

    /// <summary>The names the kiosk finds its devices by in the NetPort table.</summary>
    public static class PluginIn
    {
        /// <summary>Camera ports are named 摄像头1, 摄像头2, … (as Home reads them).</summary>
        public const string Camera = "摄像头";
    }
}
