/*
 * Wrapper holding a list of customer goods price records.
 */
using System.Collections.Generic;

namespace Weighing.BLL
{
    public class CustGoodsPriceListModel
    {
		public List<CustGoodsPriceModel> list { get; set; }
    }
}
