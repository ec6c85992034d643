using System;
using System.IO;
using System.Net;
using System.Text;

namespace WeighingComm
{
    /// <summary>
    /// Field names of the weighing record row (DataRow columns, matched without regard to case)
    /// and the date formats that the upload classes write.
    /// </summary>
    public static class Sys_Constant
    {
        public const string DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public const string USER_DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public const string FIELD_TICKET_NUMBER = "TICKET_NUMBER";
        public const string FIELD_SYS_TIME = "SYS_TIME";
        public const string FIELD_TIME = "TIME";
        public const string FIELD_OUT_TIME = "OUT_TIME";
        public const string FIELD_GOOD_NAME = "GOOD_NAME";
        public const string FIELD_CARD_NUMBER = "CARD_NUMBER";
        public const string FIELD_VEHICLE_NUMBER = "VEHICLE_NUMBER";
        public const string FIELD_VEHICLE_COLOR = "VEHICLE_COLOR";
        public const string FIELD_AXIS_NUMBER = "AXIS_NUMBER";
        public const string FIELD_GROSS_WEIGHT = "GROSS_WEIGHT";
        public const string FIELD_CERTAINLY_LOAD = "CERTAINLY_LOAD";
        public const string FIELD_OVER_LOAD = "OVER_LOAD";
        public const string FIELD_WEIGHING_TOTAL_WEIGHT = "WEIGHING_TOTAL_WEIGHT";
        public const string FIELD_LIMIT_TOTAL = "LIMIT_TOTAL";
        public const string FIELD_WEIGHT_UNIT = "WEIGHT_UNIT";
    }

    /// <summary>
    /// Table (TB_) and column (CL_) names of the overload-check record, each named as the
    /// constant after its prefix, and the date filter format written into them.
    /// </summary>
    public static class DbDefine
    {
        public const string DATE_TIME_FILTER = "yyyy-MM-dd HH:mm:ss";

        public const string TB_weight_information = "weight_information";

        public const string CL_WeighingRecordId = "WeighingRecordId";
        public const string CL_WeighingTimeEnd = "WeighingTimeEnd";
        public const string CL_VehicleThreeID = "VehicleThreeID";
        public const string CL_VehiclePlateColor = "VehiclePlateColor";
        public const string CL_AxleCount = "AxleCount";
        public const string CL_ActualWeight = "ActualWeight";
        public const string CL_LimitWeight = "LimitWeight";
        public const string CL_GrossWeight = "GrossWeight";
        public const string CL_Overproof = "Overproof";
        public const string CL_RedundantWeight = "RedundantWeight";
        public const string CL_VehicleLength = "VehicleLength";
        public const string CL_VehicleWidth = "VehicleWidth";
        public const string CL_VehicleHeight = "VehicleHeight";
        public const string CL_WeighingResult = "WeighingResult";
        public const string CL_WeightUnit = "WeightUnit";
        public const string CL_EntryWtyID = "EntryWtyID";
        public const string CL_DealZcTimes = "DealZcTimes";
        public const string CL_deal_zc_time = "deal_zc_time";
        public const string CL_ZCResult = "ZCResult";
        public const string CL_ZCDetectCode = "ZCDetectCode";
    }

    /// <summary>
    /// The shared loggers of the platform uploads: PriberaLog for the normal trace, PriberaErrLog
    /// for failures (NLog targets named after them).
    /// </summary>
    public static class Logger
    {
        public static readonly NLog.Logger PriberaLog = NLog.LogManager.GetLogger("PriberaLog");
        public static readonly NLog.Logger PriberaErrLog = NLog.LogManager.GetLogger("PriberaErrLog");
    }

    /// <summary>
    /// HTTP calls of the overload-platform uploads.
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// Posts request as JSON and reads the reply as T (default(T) when there is no reply).
        /// </summary>
        public static T PostResponse<T>(string url, object request)
        {
            string reply = PostJson(url, Newtonsoft.Json.JsonConvert.SerializeObject(request), true, false, 0);
            return string.IsNullOrEmpty(reply) ? default(T) : Newtonsoft.Json.JsonConvert.DeserializeObject<T>(reply);
        }

        /// <summary>
        /// Posts data as a JSON body (an empty body when hasData is false) and returns the reply
        /// text, or an empty string when the request fails. With keepAlive false the connection is
        /// closed after the call. timeoutSeconds of 0 or less leaves the default timeout.
        /// </summary>
        public static string PostJson(string url, string data, bool hasData, bool keepAlive, int timeoutSeconds)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json;charset=UTF-8";
                request.KeepAlive = keepAlive;
                if (timeoutSeconds > 0)
                {
                    request.Timeout = timeoutSeconds * 1000;
                }
                byte[] body = hasData && data != null ? Encoding.UTF8.GetBytes(data) : new byte[0];
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Logger.PriberaErrLog.Error("PostJson " + url + " : " + ex.Message);
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// The parts of a weighing protocol frame that a field definition belongs to.
    /// </summary>
    public enum ProtocolPartEnum
    {
        Common
    }

    /// <summary>
    /// The value type of a protocol field.
    /// </summary>
    public enum FieldValueType
    {
        String
    }

    /// <summary>
    /// One field of a protocol part: its part, its letter code, its value type, its length and
    /// decimal places, and its name (OverloadVer's 'C' 超重标志).
    /// </summary>
    public class PartDefinition
    {
        public PartDefinition(ProtocolPartEnum part, char code, FieldValueType valueType, int length, int decimals, string name)
        {
            Part = part;
            Code = code;
            ValueType = valueType;
            Length = length;
            Decimals = decimals;
            Name = name;
        }

        public ProtocolPartEnum Part { get; }
        public char Code { get; }
        public FieldValueType ValueType { get; }
        public int Length { get; }
        public int Decimals { get; }
        public string Name { get; }
    }

    /// <summary>
    /// A record-list field of an edition: whether the list filters by it, and its positions in the
    /// list and in the ticket.
    /// </summary>
    public class ShowItemDefEntity
    {
        public bool FilterBy { get; set; }
        public int Listindex { get; set; }
        public int SterilIndex { get; set; }
    }

    /// <summary>
    /// The user-facing log (NLog target named UserLog).
    /// </summary>
    public static class UserLog
    {
        public static readonly NLog.Logger Instance = NLog.LogManager.GetLogger("UserLog");
    }
}
