/*
 * Holds one weighing record in the shape of the JSON body pushed to the upload API, with each
 * field backing a snake_case property. Several fields carry defaults, so a fresh object is already
 * complete: station id and name, scale type, empty photo addresses and an upload time taken at
 * construction. CreateWeightModel fills in the rest from a stored ticket.
 */
using System;

namespace Customize.DrasaZa
{
    /// <summary>
    /// 过磅推送数据模型
    /// </summary>
    public class WeightModel
    {
        /// <summary>
        /// CreateWeightModel sets this to one fixed number for every record.
        /// </summary>
        private int _id;
        /// <summary>
        /// CreateWeightModel replaces both station defaults with values from Options.
        /// </summary>
        private string _stationid = "长安物流园区工程渣土弃置站";
        private string _stationname = "长安物流园区工程渣土弃置站东门下料";
        /// <summary>
        /// Holds the serial number shortened and suffixed by Detach, so the first and second pushes
        /// of one ticket differ, ending _1 and _2.
        /// </summary>
        private string _ticketsn;
        private string _lorrynumber;
        /// <summary>
        /// Nullable weights stay null until set; CreateWeightModel sets all three, using zero for
        /// the gross and net of a first push.
        /// </summary>
        private decimal? _roughweight;
        private decimal? _tareweight;
        private decimal? _netweight;
        /// <summary>
        /// The time and photo addresses start empty rather than null; AttachPhotoFiles overwrites
        /// only the photos it finds.
        /// </summary>
        private string _roughtime = string.Empty;
        private string _photofront = string.Empty;
        private string _photobehind = string.Empty;
        private string _photolornumber = string.Empty;
        private string _photogoods = string.Empty;
        private string _addtime;
        /// <summary>
        /// CreateWeightModel sets neither the upload status nor the retry count, so both go out as
        /// 0.
        /// </summary>
        private Int32 _uploadstatus;
        private Int32 _uploadretry;
        /// <summary>
        /// Captured when the object is built; CreateWeightModel overwrites it with its own current
        /// time.
        /// </summary>
        private string _uploadtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        private string _clientticketid;
        /// <summary>
        /// No shown code changes the scale type, so every push carries this default.
        /// </summary>
        private string _dbtype = "四川邛崃磅";

        /// <summary>
        /// 记录id 
        /// </summary>
        public int id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// 站点ID
        /// </summary>
        public string station_id { get { return _stationid; } set { _stationid = value; } }
        /// <summary>
        /// 站点名称
        /// </summary>
        public string station_name { get { return _stationname; } set { _stationname = value; } }
        /// <summary>
        /// 称重单号 
        /// </summary>
        public string ticket_sn { get { return _ticketsn; } set { _ticketsn = value; } }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string lorry_number { get { return _lorrynumber; } set { _lorrynumber = value; } }
        /// <summary>
        /// 毛重
        /// </summary>
        public decimal? rough_weight { get { return _roughweight; } set { _roughweight = value; } }

        /// <summary>
        /// 皮重
        /// </summary>
        public decimal? tare_weight { get { return _tareweight; } set { _tareweight = value; } }
       
        /// <summary>
        /// 净重
        /// </summary>
        public decimal? net_weight { get { return _netweight; } set { _netweight = value; } }
  
        /// <summary>
        /// 毛重时间
        /// </summary>
        public string rough_time { get { return _roughtime; } set { _roughtime = value; } }
        /// <summary>
        /// 称重单前置图片(车在地磅上)
        /// </summary>
        public string photo_front { get { return _photofront; } set { _photofront = value; } }

        /// <summary>
        /// 称重单后置图片(车离开地磅)
        /// </summary>
        public string photo_behind { get { return _photobehind; } set { _photobehind = value; } }
        /// <summary>
        /// 带车牌图片
        /// </summary>
        public string photo_lorry_number { get { return _photolornumber; } set { _photolornumber = value; } }
        /// <summary>
        /// 物资照片
        /// </summary>
        public string photo_goods { get { return _photogoods; } set { _photogoods = value; } }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string add_time { get { return _addtime; } set { _addtime = value; } }

        /// <summary>
        /// 上传状态 (0，1成功,2)
        /// </summary>
        public int upload_status { get { return _uploadstatus; } set { _uploadstatus = value; } }
        /// <summary>
        /// 上传重试次数
        /// </summary>
        public int upload_retry { get { return _uploadretry; } set { _uploadretry = value; } }

        /// <summary>
        /// 上传时间
        /// </summary>
        public string upload_time { get { return _uploadtime; } set { _uploadtime = value; } }

        /// <summary>
        /// 客户端称重单ID，ticket_sn最后五位转换为int类型，此为必传，否则称重单无法识别
        /// </summary>
        public string client_ticket_id { get { return _clientticketid; } set { _clientticketid = value; } }
        /// <summary>
        /// 地磅类型
        /// </summary>
        public string db_type { get { return _dbtype; } set { _dbtype = value; } }
    }
}
