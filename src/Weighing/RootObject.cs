/*
 * Data holder for a weighing record envelope. The parameterless constructor leaves every property
 * at its default, and the full constructor fills the eight capitalised properties.
 */
namespace Weighing
{
    public class RootObject
    {
        public RootObject()
        {
        }

        /// <summary>
        /// The envelope a weighing record is reported in (UpLoadGdData_YaZhuYun).
        /// </summary>
        public RootObject(WeightInfo data, string dateTimes, string pushSeq, string stationId, string hardCode, int version, string appCode, string appSecret)
        {
            Data = data;
            DateTimes = dateTimes;
            PushSeq = pushSeq;
            StationId = stationId;
            HardCode = hardCode;
            Version = version;
            AppCode = appCode;
            AppSecret = appSecret;
        }

        /// <summary>
        /// Neither constructor sets code, data or msg. Here data is a plain string, separate from
        /// the WeightInfo-typed Data.
        /// </summary>
        public string code { get; set; }
        public string data { get; set; }
        public string msg { get; set; }

        public WeightInfo Data { get; set; }
        public string DateTimes { get; set; }
        public string PushSeq { get; set; }
        public string StationId { get; set; }
        public string HardCode { get; set; }
        public int Version { get; set; }
        public string AppCode { get; set; }
        public string AppSecret { get; set; }
    }
}
