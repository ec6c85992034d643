/*
 * Maps a weighing record to the weight_information table and issues access tokens over two text
 * endpoints. Each endpoint deserializes the request JSON into a UserModel and compares its
 * username and password with fixed values. On a match it fills a TokenResponse with a new GUID
 * token and stores that token as both key and value in MemoryCache.Default, expiring expires_in
 * seconds from now. That process-wide cache is the only state the endpoints share. A failed match
 * returns a TokenResponse with no token set.
 */
using System;
using System.Runtime.Caching;
using Weighing.Comm;

namespace Weighing
{
    /// <summary>
    /// Every column is typed as string, including the weights, prices and times, so values are kept
    /// as text and any arithmetic means parsing them first. AutoIncrement = false means id must be
    /// filled in before a row is inserted.
    /// </summary>
    [TableAttribute("weight_information")]
    [PrimaryKeyAttribute("id", AutoIncrement = false)]
    public class WeightInfoModel
    {
        /// <summary>
        /// Has no ColumnAttribute; it is tied to storage through the PrimaryKeyAttribute on the
        /// class, which names the same id.
        /// </summary>
        public string id { get; set; }
        [ColumnAttribute("actual_weight")]
        public string actualWeight { get; set; }
        [ColumnAttribute("capacity")]
        public string capacity { get; set; }
        [ColumnAttribute("car_number")]
        public string carNumber { get; set; }
        [ColumnAttribute("coefficient")]
        public string coefficient { get; set; }
        [ColumnAttribute("consignee")]
        public string consignee { get; set; }
        [ColumnAttribute("consigner")]
        public string consigner { get; set; }
        [ColumnAttribute("data_status")]
        public string dataStatus { get; set; }
        [ColumnAttribute("deduction_weight")]
        public string deductionWeight { get; set; }
        [ColumnAttribute("first_weighing_time")]
        public string firstWeighingTime { get; set; }
        [ColumnAttribute("gross_pound_number")]
        public string grossPoundNumber { get; set; }
        [ColumnAttribute("gross_weighman")]
        public string grossWeighman { get; set; }
        [ColumnAttribute("gross_weight")]
        public string grossWeight { get; set; }
        [ColumnAttribute("gross_weight_time")]
        public string grossWeightTime { get; set; }
        [ColumnAttribute("is_upload")]
        public string isUpload { get; set; }
        [ColumnAttribute("is_upload_cloud")]
        public string isUploadCloud { get; set; }
        [ColumnAttribute("memo1")]
        public string memo1 { get; set; }
        [ColumnAttribute("memo2")]
        public string memo2 { get; set; }
        [ColumnAttribute("memo3")]
        public string memo3 { get; set; }
        [ColumnAttribute("memo4")]
        public string memo4 { get; set; }
        [ColumnAttribute("memo5")]
        public string memo5 { get; set; }
        [ColumnAttribute("memo6")]
        public string memo6 { get; set; }
        [ColumnAttribute("memo7")]
        public string memo7 { get; set; }
        [ColumnAttribute("memo8")]
        public string memo8 { get; set; }
        [ColumnAttribute("memo9")]
        public string memo9 { get; set; }
        [ColumnAttribute("memo10")]
        public string memo10 { get; set; }
        [ColumnAttribute("memo11")]
        public string memo11 { get; set; }
        [ColumnAttribute("memo12")]
        public string memo12 { get; set; }
        [ColumnAttribute("memo13")]
        public string memo13 { get; set; }
        [ColumnAttribute("memo14")]
        public string memo14 { get; set; }
        [ColumnAttribute("memo15")]
        public string memo15 { get; set; }
        [ColumnAttribute("memo16")]
        public string memo16 { get; set; }
        [ColumnAttribute("memo17")]
        public string memo17 { get; set; }
        [ColumnAttribute("memo18")]
        public string memo18 { get; set; }
        [ColumnAttribute("money")]
        public string money { get; set; }
        [ColumnAttribute("net_weight")]
        public string netWeight { get; set; }
        [ColumnAttribute("pound_type")]
        public string poundType { get; set; }
        [ColumnAttribute("price")]
        public string price { get; set; }
        [ColumnAttribute("remarks")]
        public string remarks { get; set; }
        [ColumnAttribute("second_weighing_time")]
        public string secondWeighingTime { get; set; }
        [ColumnAttribute("serial_number")]
        public string serialNumber { get; set; }
        [ColumnAttribute("specification")]
        public string specification { get; set; }
        [ColumnAttribute("stationId")]
        public string stationId { get; set; }
        [ColumnAttribute("stationName")]
        public string stationName { get; set; }
        [ColumnAttribute("tare_pound_number")]
        public string tarePoundNumber { get; set; }//磅单号
        [ColumnAttribute("tare_weighman")]
        public string tareWeighman { get; set; }
        [ColumnAttribute("tare_weight")]
        public string tareWeight { get; set; }
        [ColumnAttribute("tare_weight_time")]
        public string tareWeightTime { get; set; }
        [ColumnAttribute("times_of_prints")]
        public string timesOfPrints { get; set; }
        [ColumnAttribute("update_time")]
        public string updateTime { get; set; }
        [ColumnAttribute("upload_time")]
        public string uploadTime { get; set; }
        [ColumnAttribute("variety")]
        public string variety { get; set; }
        [ColumnAttribute("weighing_charges")]
        public string weighingCharges { get; set; }
        [ColumnAttribute("weighing_time")]
        public string weighingTime { get; set; }

    }


    /// <summary>
    /// Both methods work on the shared MemoryCache.Default, so tokens from either endpoint live in
    /// the same store.
    /// </summary>
    [WebApiAttribute("GalsaVia")]
    public class GalsaViaMeterApi
    {
        [TextApiAttribute("token", "")]
        public object GetToken(string json)
        {
            // Created before the check so a rejected request still returns an object, with null
            // access_token and token_type and an expires_in of 0.
            TokenResponse result = new TokenResponse();
            UserModel user = json.DeserializeObject<UserModel>();
            // The null-conditional turns a null deserialization result into a failed check instead
            // of an exception.
            if (user?.username == "galsavia" && user.password == "<password>")
            {
                // Format N gives 32 hex digits with no hyphens, which serve as both the token text
                // and the cache key.
                string accessToken = Guid.NewGuid().ToString("N");
                result.access_token = accessToken;
                result.token_type = "access_token";
                //24小时会自动过期
                result.expires_in = 86399;
                // 86399 seconds is 23 h 59 min 59 s; AddSeconds(86399) sets an absolute expiry,
                // after which the cache drops the entry by itself.
                MemoryCache.Default.Set(accessToken, accessToken, DateTime.Now.AddSeconds(result.expires_in));
            }
            return result;
        }

        /// <summary>
        /// Repeats GetToken step for step under another route, so a change to the credentials,
        /// token format or lifetime in one method does not reach the other.
        /// </summary>
        [TextApiAttribute("api/device/online", "")]
        public object Online(string json) 
        {
            TokenResponse result = new TokenResponse();
            UserModel user = json.DeserializeObject<UserModel>();
            if (user?.username == "galsavia" && user.password == "<password>")
            {
                string accessToken = Guid.NewGuid().ToString("N");
                result.access_token = accessToken;
                result.token_type = "access_token";
                //24小时会自动过期
                result.expires_in = 86399;
                MemoryCache.Default.Set(accessToken, accessToken, DateTime.Now.AddSeconds(result.expires_in));
            }
            return result;
        }

        /// <summary>
        /// Generic envelope pairing a numeric code and message with a payload of type T; neither
        /// endpoint here wraps its result in it.
        /// </summary>
        public class Responese<T>
        {
            public int code { get; set; }
            public string message { get; set; }
            public T data { get; set; }
        }

        /// <summary>
        /// The snake-case names are the token fields returned to the caller. expires_in is the same
        /// number used for the cache expiry, so the lifetime the client is told matches how long
        /// the cache keeps the token.
        /// </summary>
        public class TokenResponse
        {
            public string access_token { get; set; }
            public string token_type { get; set; }
            /// <summary>
            /// 单位：秒
            /// </summary>
            public int expires_in { get; set; }
        }
        /// <summary>
        /// Target of the request JSON; only username and password are read, and both must equal the
        /// fixed values for a token to be issued.
        /// </summary>
        public class UserModel
        {
            public string username { get; set; }
            public string password { get; set; }
        }
    }
}
