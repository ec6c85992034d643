/*
 * Holds the default values of the station settings that SettingHelper loads and saves. Each
 * property carries a DBKey attribute that names its row in SystemSettings. Backing fields with
 * initializers give defaults that stay in effect when no row exists or a row's value is null.
 * Fields without an initializer start as null, and the save methods skip null values, so those
 * settings are not written while still unset.
 */
namespace SydaDor.BLL
{
    public class SettingModel
    {
        private string _stationid;
        /// <summary>
        /// The key matches the property name, so this attribute does not change the lookup.
        /// </summary>
        [DBKey("stationid")]
        public string stationid { get => _stationid; set => _stationid = value; }


        private string _StationName;
        /// <summary>
        /// The key is lower case while the property is not. Loading ignores case, but SaveOption
        /// still needs the exact property name StationName.
        /// </summary>
        [DBKey("stationname")]
        public string StationName { get => _StationName; set => _StationName = value; }


        private string _StationSite;
        [DBKey("StationSite")]
        public string StationSite { get => _StationSite; set => _StationSite = value; }


        private string _LaneNum = string.Empty;
        [DBKey("LaneNum")]
        public string LaneNum { get => _LaneNum; set => _LaneNum = value; }


        /// <summary>
        /// A relative path, so where it resolves depends on the process's current directory.
        /// </summary>
        private string _PicturePath = @"Images\Temp";
        [DBKey("PicturePath")]
        public string PicturePath { get => _PicturePath; set => _PicturePath = value; }


        private string _VideoPath = @"D:\Videos\TestVideos";
        [DBKey("VideoPath")]
        public string VideoPath { get => _VideoPath; set => _VideoPath = value; }


        /// <summary>
        /// The default endpoint stays in use until a stored value for this key is loaded.
        /// </summary>
        private string _DordadorURL = "http://10.10.10.190:8082/api/UploadKETC";
        [DBKey("DordadorURL")]
        public string DordadorURL { get => _DordadorURL; set => _DordadorURL = value; }


        private string _DordadorImageURL = "http://10.10.10.190:8082/api/UploadKETCPic";
        [DBKey("DordadorImageURL")]
        public string DordadorImageURL { get => _DordadorImageURL; set => _DordadorImageURL = value; }

        /// <summary>
        /// Starts as null with no default, so until it is set no row for this key is saved.
        /// </summary>
        private string _DordadorUrlV2;
        [DBKey("DordadorUrlV2")]
        public string DordadorUrlV2 { get => _DordadorUrlV2; set => _DordadorUrlV2 = value; }

        private string _CzUploadUrl;
        [DBKey("CzUploadUrl")]
        public string CzUploadUrl { get => _CzUploadUrl; set => _CzUploadUrl = value; }

        private string _DordadorStationId;
        [DBKey("DordadorStationId")]
        public string DordadorStationId { get => _DordadorStationId; set => _DordadorStationId = value; }
    }
}
