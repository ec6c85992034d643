/*
 * Holds summed weighing figures. The variety, data_status and qty properties wrap private fields,
 * while the station, cargo and integer weight totals are auto-properties, and the class has no
 * logic of its own.
 */
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    //汇总类
    public class WeightSummaryData
    {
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

        // The per-station, per-cargo sums that DownloadData builds the order summaries from.
        public string stationId { get; set; }
        public string Cargo { get; set; }
        public int Actual_loss { get; set; }
        public int NetWeight { get; set; }
        public int Settle_Weight { get; set; }
        public int TotalSettle_Weight { get; set; }

    }
}
