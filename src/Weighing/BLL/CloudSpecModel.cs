/*
 * Data holder for one specification record: its station, update time, delete flag and hopper and
 * proportion text.
 */
namespace Weighing.BLL
{
    public class CloudSpecModel
    {
		public string id { get; set; }
		public string stationId { get; set; }
		public string updateTime { get; set; }
		public string specification { get; set; }
		public int isDelete { get; set; }
		/// <summary>料仓 (uploaded with its proportion by DownloadData.UploadSpecToCloud)</summary>
		public string hopper { get; set; }
		/// <summary>配比</summary>
		public string proportion { get; set; }
    }
}
