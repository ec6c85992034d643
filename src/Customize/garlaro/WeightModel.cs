/*
 * Request body for one weighing upload. WeightModel holds a ticket's station, plate, weights,
 * times and photo URLs, each exposed as a lower-case public property over a private backing
 * member. ZhengShuJu.CreateUploadModel fills it before it is serialized and posted. GrossInfoModel
 * adds nothing to it.
 */
using System;

namespace Customize.garlaro
{
    public class GrossInfoModel : WeightModel { }
    /// <summary>
    /// 上传称重信息数据模型
    /// </summary>
    public class WeightModel
    {
        private int _id;

        /// <summary>
        /// Default station id; CreateUploadModel replaces it with the configured one.
        /// </summary>
        private string _station_id = "00000000-0000-0000-0000-000000000000";

        private string _station_name = "未命名";

        private string _ticket_sn;
        private string _lorry_number;

        /// <summary>
        /// Weights are nullable, so a ticket value that is missing stays null; the first send sets
        /// rough and net weight to 0 explicitly.
        /// </summary>
        private decimal? _rough_weight { get; set; }

        private decimal? _tare_weight { get; set; }

        private decimal? _net_weight { get; set; }

        /// <summary>
        /// Photo and time strings start empty rather than null, so a photo that GetPicture cannot
        /// find stays an empty string.
        /// </summary>
        private string _rough_time { get; set; } = String.Empty;

        private string _photo_front { get; set; } = String.Empty;

        private string _photo_behind { get; set; } = String.Empty;

        private string _photo_lorry_number { get; set; } = String.Empty;

        private string _photo_goods { get; set; } = String.Empty;

        private string _add_time { get; set; }

        private int _upload_status;

        private int _upload_retry;

        /// <summary>
        /// Set when the object is built; CreateUploadModel overwrites it with the current time in
        /// the same format.
        /// </summary>
        private string _upload_time { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        private string _client_ticket_id;
        public int id { get => _id; set => _id = value; }
        public string station_id { get => _station_id; set => _station_id = value; }
        public string station_name { get => _station_name; set => _station_name = value; }
        public string ticket_sn { get => _ticket_sn; set => _ticket_sn = value; }
        public string lorry_number { get => _lorry_number; set => _lorry_number = value; }
        public decimal? rough_weight { get => _rough_weight; set => _rough_weight = value; }
        public decimal? tare_weight { get => _tare_weight; set => _tare_weight = value; }
        public decimal? net_weight { get => _net_weight; set => _net_weight = value; }
        public string rough_time { get => _rough_time; set => _rough_time = value; }
        public string photo_front { get => _photo_front; set => _photo_front = value; }
        public string photo_behind { get => _photo_behind; set => _photo_behind = value; }
        public string photo_lorry_number { get => _photo_lorry_number; set => _photo_lorry_number = value; }
        public string photo_goods { get => _photo_goods; set => _photo_goods = value; }
        public string add_time { get => _add_time; set => _add_time = value; }
        public int upload_status { get => _upload_status; set => _upload_status = value; }
        public int upload_retry { get => _upload_retry; set => _upload_retry = value; }
        public string upload_time { get => _upload_time; set => _upload_time = value; }
        public string client_ticket_id { get => _client_ticket_id; set => _client_ticket_id = value; }
        /// <summary>
        /// CreateUploadModel never assigns this, so every upload it builds keeps this default.
        /// </summary>
        private string _db_type = "模型地磅";

        public string db_type { get => _db_type; set => _db_type = value; }
    }
}
