/*
 * Response wrapper holding a result code, a message and a consigner price list.
 */
namespace Weighing.BLL
{
    public class ConsignerPriceResult
    {
		public int code { get; set; }
		public ConsignerPriceListModel data { get; set; }
		public string msg { get; set; }
	}
}
