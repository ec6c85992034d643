using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Threading.Tasks;
using AForge.Controls;
using SydaDor.Common;
using WeighParams = DeviceKit.Device.WeighParams;

namespace Weighing
{
    /// <summary>
    /// The scale as the kiosk pages read it: the latest reading of weighbridge 1 in the shared
    /// weighing state (WeighParams.MainParams, which the main window's meter ports fill).
    /// </summary>
    public sealed class ScaleHelper
    {
        private static readonly ScaleHelper _instance = new ScaleHelper();

        private ScaleHelper() { }

        public static ScaleHelper GetInstance()
        {
            return _instance;
        }

        /// <summary>The latest reading (the newest value of the reading window).</summary>
        public double GetWeightValue()
        {
            double[] values = WeighParams.MainParams.ContinuousValue1;
            return values.Length == 0 ? 0d : values[values.Length - 1];
        }

        /// <summary>Whether weighbridge 1's meter port is set up.</summary>
        public bool IsConnected()
        {
            return WeighParams.MainParams.sp1_DataParam != null;
        }
    }

    /// <summary>The serial devices of the kiosk: the scale's current weight and whether a printer is there.</summary>
    public sealed class SerialPortUtil
    {
        public static SerialPortUtil Instance { get; } = new SerialPortUtil();

        private SerialPortUtil() { }

        /// <summary>The scale's current weight (ScaleHelper's reading).</summary>
        public double CurrentWeight => ScaleHelper.GetInstance().GetWeightValue();

        /// <summary>Whether the default printer is installed.</summary>
        public bool IsPrinter => new PrinterSettings().IsValid;
    }

    /// <summary>
    /// The kiosk's local camera, shown in a page's VideoSourcePlayer: its current frame can be saved
    /// as a picture (a face capture, or the record's lane picture under SysOptions.PicturePath).
    /// </summary>
    public sealed class CameraHelper
    {
        private static readonly CameraHelper _instance = new CameraHelper();
        private VideoSourcePlayer _player;

        private CameraHelper() { }

        public static CameraHelper GetInstance()
        {
            return _instance;
        }

        /// <summary>Shows the camera in player (the page's player until Close).</summary>
        public void InitVideoPlayer(VideoSourcePlayer player)
        {
            _player = player;
        }

        /// <summary>Saves the current frame to path as a JPEG; false when there is no player or the save fails.</summary>
        public bool GetCurrentFrame(string path)
        {
            var player = _player;
            if (player == null || player.IsDisposed || player.Width <= 0 || player.Height <= 0)
            {
                return false;
            }
            try
            {
                using (var bitmap = new Bitmap(player.Width, player.Height))
                {
                    player.Invoke(new Action(() => player.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height))));
                    bitmap.Save(path, ImageFormat.Jpeg);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(Weighing.Comm.Extensions.JoinStr(), ex);
                return false;
            }
        }

        /// <summary>Saves the current frame as the record's picture: {PicturePath}/{serial number}_{port}.jpg.</summary>
        public void Capture(string serialNumber, string port)
        {
            string folder = SydaDor.BLL.OptionsHelper.Options.PicturePath;
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }
            Directory.CreateDirectory(folder);
            GetCurrentFrame(Path.Combine(folder, serialNumber + "_" + port + ".jpg"));
        }

        /// <summary>Stops showing the camera.</summary>
        public void Close()
        {
            if (_player != null)
            {
                _player.VideoSource = null;
                _player = null;
            }
        }
    }

    /// <summary>Speaks a text with the program's voice (SpeakVoiceUtil) without waiting for it.</summary>
    public static class SpeakUtil
    {
        public static void SpeechAsync(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Task.Run(() => new SpeakVoiceUtil().Speak(text));
        }
    }

    /// <summary>
    /// The face engine of the kiosk (ArcSoft, which is not part of this build): no face feature can
    /// be taken from a picture here, so none is added.
    /// </summary>
    public sealed class ArcFaceManage
    {
        public static ArcFaceManage Instance { get; } = new ArcFaceManage();

        private ArcFaceManage() { }

        /// <summary>Adds the face in image to the known faces (ClientData.FeatureList); false when no face feature is taken.</summary>
        public bool AddFeature(Image image)
        {
            return false;
        }
    }

    /// <summary>
    /// Compares a picture with the known faces (ArcSoft, which is not part of this build) and tells
    /// the result through MatchCompleted: the names that match with their scores (none here).
    /// </summary>
    public sealed class FaceEngineHelper
    {
        private static readonly FaceEngineHelper _instance = new FaceEngineHelper();

        private FaceEngineHelper() { }

        public static FaceEngineHelper GetInstance()
        {
            return _instance;
        }

        public event EventHandler<MessageArgs> MatchCompleted;

        public void Match(Image image)
        {
            MatchCompleted?.Invoke(this, new MessageArgs(new Dictionary<string, float>()));
        }
    }
}

namespace Weighing
{
    using System.Net.Sockets;
    using SydaDor.Entity;

    /// <summary>Sending to the devices on the network ports.</summary>
    public static class NetPortExtensions
    {
        /// <summary>
        /// Sends hexData (hex bytes separated by spaces) to the device at ip:port, the port's own IP and
        /// Port when they are empty; a failure is logged.
        /// </summary>
        public static void SendData(this NetPortEntity netPort, string ip, string port, string hexData)
        {
            string host = string.IsNullOrEmpty(ip) ? netPort.IP : ip;
            string portText = string.IsNullOrEmpty(port) ? netPort.Port : port;
            try
            {
                byte[] bytes = Weighing.Comm.CityIoTHelper.StrToHexByte(hexData);
                using (var client = new TcpClient(host, int.Parse(portText)))
                {
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(Weighing.Comm.Extensions.JoinStr(host, portText), ex);
            }
        }
    }
}
