/*
 * Wrapper holding a list of consigner price records.
 */
using System.Collections.Generic;

namespace Weighing.BLL
{
    public class ConsignerPriceListModel
    {
		public IEnumerable<ConsignerPriceModel> list { get; set; }
    }
}
