/*
 * JSON shapes for the AI service's replies, mapped to the wire names by JsonProperty. Both replies
 * wrap code, msg and data. Codes are kept as strings such as "200", "201" and "500" and compared
 * as text.
 */
using System;
using Newtonsoft.Json;

namespace Customize.GarmeRenAIShiBieHuoWu
{
    public class Models
    {
    }

    // 统一响应数据
    public class ImageAnalysisResponse
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        /// <summary>
        /// Null when the reply has no data object; the recognition path tolerates this.
        /// </summary>
        [JsonProperty("data")]
        public ImageAnalysisData Data { get; set; }
    }
    
    // 统一响应数据
    public class ImageAnalysisData
    {
        [JsonProperty("carPlate")]
        public string CarPlate { get; set; }

        /// <summary>
        /// This value, not CarPlate, is what recognition writes into CargoCategory.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }
    }

    // 统一响应数据
    public class HealthCheckResponse
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("msg")]
        public string Msg { get; set; }

        /// <summary>
        /// Null in every synthetic failure response that CheckHealth builds.
        /// </summary>
        [JsonProperty("data")]
        public HealthCheckData Data { get; set; }
    }

    // 健康检查参数
    public class HealthCheckData
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("timestamp")]
        public string Timestamp { get; set; }

        [JsonProperty("service")]
        public string Service { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }
    }
}
