/*
 * Response wrapper holding a result code, a message and a customer goods price list.
 */
namespace Weighing.BLL
{
    public class CustGoodsPriceResult
    {
		public int code { get; set; }
		public CustGoodsPriceListModel data { get; set; }
		public string msg { get; set; }
	}
}
