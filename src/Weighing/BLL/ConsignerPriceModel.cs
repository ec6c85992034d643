/*
 * Data holder for one consigner's price for a variety, with its effect time and sync version as
 * text.
 */
namespace Weighing.BLL
{
    public class ConsignerPriceModel
    {
		public string consignerId { get; set; }
		public string effectTime { get; set; }
		public string id { get; set; }
		public string price { get; set; }
		public string syncVersion { get; set; }
		public string varietyId { get; set; }
	}
}
