/*
 * Response envelope with a status code, a message and a sequence of CloudGoodsModel items.
 */
using System.Collections.Generic;

namespace Weighing.BLL
{
    public class CloudGoodsListModel
    {
        public int code { get; set; }
        public string msg { get; set; }
        public IEnumerable<CloudGoodsModel> data { get; set; }
    }
}
