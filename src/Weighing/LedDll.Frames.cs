using System.Collections.Generic;
using System.Text;

namespace Weighing
{
    /// <summary>
    /// Frames for the serial LED screens, voice modules and traffic lights (GYD00, HXZX, KD8000, XK,
    /// SS models) that WeighingMainForm, DeviceLedSettingsForm, SettingsForm and WeighbridgeForm
    /// send over a serial port or a camera's serial pass-through. Written from those callers: the
    /// wire formats of these models are not in the code, so a frame whose format cannot be inferred
    /// is an empty byte array (nothing is sent) and the protocol's control codes are empty.
    /// </summary>
    public partial class LedDll
    {
        /// <summary>Camera pass-through used for the NET setting (ICE_IPCSDK_TransSerialPort).</summary>
        public const string VoiceSerialPort_RS232 = "RS232";

        /// <summary>Camera pass-through used for the serial setting (ICE_IPCSDK_TransSerialPort_RS232).</summary>
        public const string VoiceSerialPort_TS232 = "TS232";

        /// <summary>XK first-line command, formatted with X (hex), Y (hex), font height and text.</summary>
        public const string XK_SendCodeStringByPosIndex_STOPR = "XK_SendCodeStringByPosIndex,{0},{1},{2},{3}";

        /// <summary>SS protocol control codes (start with position, ASCII font sizes, new line): unknown.</summary>
        public const string SSLED_FRONT = "";
        public const string SSLED_ASCII8 = "";
        public const string SSLED_ASCII15 = "";
        public const string SSLED_ASCII40 = "";
        public const string SSLED_HUANHANG = "";

        /// <summary>Voice entries offered for the S1 and KD8000 modules (keys are listed): none known.</summary>
        public static readonly Dictionary<string, string> voiceList = new Dictionary<string, string>();
        public static readonly Dictionary<string, string> voiceList_KD8000 = new Dictionary<string, string>();

        /// <summary>XK frames are text already framed with STX/ETX by the caller: GB2312 bytes of it.</summary>
        public static byte[] XKGetBytes(string message)
        {
            return Encoding.GetEncoding("GB2312").GetBytes(message);
        }

        public static byte[] GetvoiceStr(string text)
        {
            return new byte[0];
        }

        public static byte[] GetvoiceStr_KD8000(string text, bool isCustomized)
        {
            return new byte[0];
        }

        public static byte[] SetVolume(int volume)
        {
            return new byte[0];
        }

        public static byte[] SetVolume_KD8000(int volume, bool isCustomized)
        {
            return new byte[0];
        }

        public static byte[] GetBytes(string text, int areaId)
        {
            return new byte[0];
        }

        public static byte[] GetHXZXMessage(string text, int areaId)
        {
            return new byte[0];
        }

        public static byte[] GetMessage_KD8000(string text, int areaIndex, bool isCustomized)
        {
            return new byte[0];
        }

        public static byte[] SetScreenParams(int width, int height)
        {
            return new byte[0];
        }

        /// <summary>Partition table: one {x, y, width, height} entry per area.</summary>
        public static byte[] SetPartitionParams(List<byte[]> partitions)
        {
            return new byte[0];
        }

        public static byte[] SSGetBytes(string text, int width, int height, int fontSize)
        {
            return new byte[0];
        }

        /// <summary>Axle-sensor state shown on the screen (ready, fault), per screen model.</summary>
        public static byte[] UpdateIOStatus(bool isAxleReady, bool isAxleFault)
        {
            return new byte[0];
        }

        public static byte[] SSUpdateIOStatus(bool isAxleReady, bool isAxleFault)
        {
            return new byte[0];
        }

        public static byte[] XKUpdateIOStatus(bool isAxleReady, bool isAxleFault)
        {
            return new byte[0];
        }

        /// <summary>Traffic light on (true: green) or off through the screen's relay.</summary>
        public static byte[] TrafficLightOpen(bool open)
        {
            return new byte[0];
        }

        public static byte[] TrafficLightOpen_KD8000(int state, int deviceId, bool first)
        {
            return new byte[0];
        }
    }
}
