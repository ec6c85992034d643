using System;
using NLog;

namespace Weighing
{
    /// <summary>
    /// Byte conversions used by the port test forms (NetPortSettingsForm, MainForm2).
    /// </summary>
    public static class ConvertExt
    {
        /// <summary>
        /// Uppercase hex pairs separated by spaces, e.g. {0x0A, 0xFF} gives "0A FF"; null gives "".
        /// </summary>
        public static string ToHexStringWithSep(byte[] data)
        {
            return data == null ? string.Empty : BitConverter.ToString(data).Replace('-', ' ');
        }
    }

    /// <summary>
    /// Logs the data seen on the numbered test ports (1 to 3) of NetPortSettingsForm, one NLog
    /// logger per port ("COM1" ...).
    /// </summary>
    public static class LogWach
    {
        public static void WriteLogCom(int index, string data)
        {
            LogManager.GetLogger("COM" + index).Info(data);
        }
    }
}
