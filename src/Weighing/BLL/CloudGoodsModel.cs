/*
 * Data holder for one goods variety record, keeping price, times and flags as given, plus a
 * weighing info id and its upload status.
 */
namespace Weighing.BLL
{
    public class CloudGoodsModel
    {
		public string id { get; set; }
		public string stationId { get; set; }
		public string updateTime { get; set; }
		public string variety { get; set; }
		public string isStockout { get; set; }
		public string price { get; set; }
		public int isDelete { get; set; }
		public string varietyNo { get; set; }
		/// <summary>磅单 id and its stock upload status (DownloadData.UploadStockStatus)</summary>
		public long weighingInfoId { get; set; }
		public int uploadStatus { get; set; }
	}
}
