/*
 * Holds one weighbridge's readings and settings as a plain property bag with no behavior: weights,
 * sensor data, status flags, printing options, serial and network settings and calibration values.
 * Nearly every value is kept as a string, so callers parse and format them themselves; only the
 * sensor list and the two nullable error flags are typed. Nothing here checks or links the fields,
 * so any consistency between them is up to the code that fills and reads the object.
 */
using Weighing.Comm;
using System.Collections.Generic;

namespace Weighing.Entity
{
    /// <summary>
    /// Every property starts as null until it is set, including Sensors, so readers must check for
    /// null before enumerating the list or parsing any value.
    /// </summary>
    public class WeighBridge
    {
        public string RtcClock { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Gross, tare and net weights are held as text, so no relation such as net equals gross
        /// minus tare is kept here; callers must parse them before doing any arithmetic.
        /// </summary>
        public string GrossWeight { get; set; }
        public string TareWeight { get; set; }
        public string NetWeight { get; set; }
        public string SensorNumber { get; set; }
        public string SensorStatus { get; set; }
        public List<SensorModel> Sensors { get; set; }
        public string WeightRecord { get; set; }
        public string SensorBind { get; set; }
        public string LockStatus { get; set; }
        public string Unit { get; set; }
        public string SealStatus { get; set; }
        public string OverloadStatus { get; set; }
        public string SteadyStatus { get; set; }
        public string ZeroStatus { get; set; }
        public string PowerZeroStatus { get; set; }
        public string DecimalPlace { get; set; }
        public string ShutdownStatus { get; set; }
        public string WifiStatus { get; set; }
        public string AutoPrint { get; set; }
        public string PrintType { get; set; }
        public string ZeroLimit { get; set; }
        public string Number { get; set; }
        public string MinPrint { get; set; }
        public string Spacing { get; set; }
        public string PrintFormat { get; set; }

        public string CarNumber { get; set; }

        public string Cargo { get; set; }

        public string Remark { get; set; }

        /// <summary>视频/设备故障状态 (null: unknown), reported by DownloadData.DeviceInfo.</summary>
        public bool? VideoErrorState { get; set; }
        /// <summary>
        /// Has the same three states as VideoErrorState: null until a report sets it, then true or
        /// false, so null must be handled apart from false.
        /// </summary>
        public bool? DeviceErrorState { get; set; }

        public string FirstStorage { get; set; }
        public string PH { get; set; }
        public string PG { get; set; }
        public string PE { get; set; }
        public string PA { get; set; }
        public string PB { get; set; }
        public string PF { get; set; }

        public string PrintRecord { get; set; }

        public string  LineNumber { get; set; }

        public string MicroMode { get; set; }
        public string  Title { get; set; }
        public string  Address { get; set; }
        public string  BaudRate { get; set; }
        public string ReadMode { get; set; }
        public string CheckMode { get; set; }

        public string  IPAddress { get; set; }
        public string  Gateway { get; set; }
        public string  NetMask { get; set; }
        public string CompleteRecord { get; set; }

        public string IncompleteRecord { get; set; }

        public string Division { get; set; }
        public string Weight_Unit { get; set; }
        public string  FilterMode { set; get; }  

        public string TradeMode { get; set; }
        public string Zero_NetWeight { get; set; }
        public string Zero_Trace { get; set; }

        public string Zero_Manual { get; set; }
        public string Zero_Power { get; set; }
        public string MaxWeight { get; set; }
        public string EmptyCode { get; set; }

        public string SecondCode { get; set; }
        public string Slop0 { get; set; }
        public string Slop1 { get; set; }
    }
}
