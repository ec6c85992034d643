using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    //汇总类
    public class WeightSummaryData
    {
        /// <summary>
        /// Summary row holding a variety, a data status and a count.
        /// </summary>
        private string _variety;

        public string variety
        {
            get { return _variety; }
            set { _variety = value; }
        }
        private string _data_status;

        public string data_status
        {
            get { return _data_status; }
            set { _data_status = value; }
        }
        private int _qty;

        public int qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

    }
}
