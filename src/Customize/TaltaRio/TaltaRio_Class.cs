/*
 * Defines the JSON shapes used with the remote API. RkResponse and its TokenResponse subtype are
 * read from replies, and RkWeighInfo is the body posted by the add and update requests.
 */
using Newtonsoft.Json;
using Weighing.Entity;

namespace Customize.TaltaRio
{
    public partial class TaltaRio
    {
        #region Classes

        public class RkResponse
        {
            /// <summary>
            /// -1 stays when a reply has no code, so every caller's test for 200 treats such a
            /// reply as a failure.
            /// </summary>
            public int code { get; set; } = -1;

            public string message { get; set; }
        }

        /// <summary>
        /// Only CreateToken reads this type; it takes token when that field is non-blank and
        /// ignores code.
        /// </summary>
        public class TokenResponse : RkResponse
        {
            public string token { get; set; }
        }

        /// <summary>
        /// Every field is a string. CreateWeighInfoDto fills the weights with ToString, and
        /// serialNumber supplies the serial used for state writes.
        /// </summary>
        public class RkWeighInfo
        {
            public string id { get; set; }
            string _serialNumber;
            public string serialNumber { get => _serialNumber; set => _serialNumber = value; }
            public string stationid { get; set; }
            public string stationname { get; set; }
            public string carNumber { get; set; }
            public string variety { get; set; }
            public string specification { get; set; }
            public string poundType { get; set; }
            public string weighingType { get; set; }
            public string grossWeighman { get; set; }
            public string grossWeightTime { get; set; }
            public string grossWeight { get; set; }
            public string tareWeighman { get; set; }
            public string tareWeightTime { get; set; }
            public string tareWeight { get; set; }
            public string netWeight { get; set; }
            public string deductionWeight { get; set; }
            public string actualWeight { get; set; }
            public string unit1 { get; set; }
            public string consigner { get; set; }
            public string consignee { get; set; }
            public string remarks { get; set; }
            public string weighingTime { get; set; }
            public string updateTime { get; set; }
            public string dataStatus { get; set; }
        }

        #endregion
    }
}
