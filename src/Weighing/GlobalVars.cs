using System;
using System.Drawing;

namespace Weighing
{
    /// <summary>
    /// Program-wide state: the IO board's input (X) and output (Y) signals, the upload token and
    /// its expiry, the licence expiry date and the application icon.
    /// </summary>
    public class GlobalVars
    {
        public static GlobalVars Current { get; } = new GlobalVars();

        /// <summary>Input signals of the 8-channel IO board.</summary>
        public bool[] IOControlSignal_X { get; } = new bool[8];

        /// <summary>Output signals of the 8-channel IO board (Y[0], Y[1] drive the traffic lights).</summary>
        public bool[] IOControlSignal_Y { get; } = new bool[8];

        public static string uploadTokenId { get; set; } = string.Empty;

        public static DateTime uploadExpiresTime { get; set; }

        public static DateTime ExpireDate { get; set; }

        public static Icon AppIcon { get; set; }

        /// <summary>The ini file the forms keep their choices in (the one SydaDor.Common.GlobalVars names).</summary>
        public static string IniFilePath => SydaDor.Common.GlobalVars.IniFilePath;

        /// <summary>Folder of the statistical report templates (*.rpx); its path is a hidden string.</summary>
        public static string StatisticalReportDir { get; } = Weighing.Comm.Extensions.JoinStr();

        /// <summary>Folder of the detail report templates (*.rpx); its path is a hidden string.</summary>
        public static string DetailReportDir { get; } = Weighing.Comm.Extensions.JoinStr();

        /// <summary>Folder of the print report templates (*.frx); its path is a hidden string.</summary>
        public static string PrintReportDir { get; } = Weighing.Comm.Extensions.JoinStr();
    }
}
