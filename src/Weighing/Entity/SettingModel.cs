namespace Weighing.Entity
{
    /// <summary>
    /// 系统设置实体
    /// </summary>
    public class SettingModel
    {
        /// <summary>
        /// 称重站点id
        /// </summary>
        [Option("stationid")]
        public string stationid { get; set; }
        /// <summary>
        /// 称重站点名称
        /// </summary>
        [Option("StationName")]
        public string StationName { get; set; }
        /// <summary>
        /// 称重站点所属地区
        /// </summary>
        [Option("StationSite")]
        public string StationSite { get; set; }
        /// <summary>
        /// 称重道
        /// </summary>
        [Option("LaneNum")]
        public string LaneNum { get; set; } = string.Empty;
        /// <summary>
        /// 图片地址
        /// </summary>
        [Option("PicturePath")]
        public string PicturePath { get; set; } = @"D:\WeighImages";
        /// <summary>
        /// 视频地址
        /// </summary>
        [Option("VideoPath")]
        public string VideoPath { get; set; } = @"D:\WeighVideo";
        /// <summary>
        /// 一次最大上传数据量
        /// </summary>
        [Option("MaxUploadCount")]
        public int MaxUploadCount { get; set; } = 50;
        /// <summary>
        /// 地磅数据上传地址
        /// </summary>
        [Option("CzUploadUrl")]
        public string CzUploadUrl { get; set; }
        /// <summary>
        /// 上传平台站点Id
        /// </summary>
        [Option("DordadorStationId")]
        public string DordadorStationId { get; set; }
        /// <summary>
        /// 上传平台调用接口地址
        /// </summary>
        [Option("DordadorURL")]
        public string DordadorURL { get; set; } = @"http://203.0.113.10:88/CallInterface/";
        /// <summary>
        /// 上传平台图片上传地址
        /// </summary>
        [Option("DordadorImageURL")]
        public string DordadorImageURL { get; set; } = @"http://203.0.113.10:99/upload";
        /// <summary>
        /// 上传平台是否上传数据
        /// </summary>
        [Option("DordadorUpLoadData")]
        public bool DordadorUpLoadData { get; set; }
        /// <summary>
        /// 上传平台上传账户
        /// </summary>
        [Option("DordadorUserName")]
        public string DordadorUserName { get; set; } = @"station_user";
        /// <summary>
        /// 上传平台上传账户密码
        /// </summary>
        [Option("DordadorPassword")]
        public string DordadorPassword { get; set; } = @"YOUR_PASSWORD";
        /// <summary>
        /// 上传平台是否上传图片
        /// </summary>
        [Option("DordadorUpLoadPicture")]
        public bool DordadorUpLoadPicture { get; set; }
        /// <summary>
        /// 上传平台是否上传视频
        /// </summary>
        [Option("DordadorUpLoadVideo")]
        public bool DordadorUpLoadVideo { get; set; }
        /// <summary>
        /// 当前界面名称
        /// </summary>
        [Option("WeightInfoViewName")]
        public string WeightInfoViewName { get; set; }
    }
}
