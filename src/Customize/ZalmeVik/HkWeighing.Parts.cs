using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.ZalmeVik
{
    public partial class HkWeighing
    {
        /// <summary>
        /// The fields the vehicle's length, width and height go into (VicService_OnReceiveVehicleInfo
        /// writes them to memo13, memo14 and memo15).
        /// </summary>
        private const string WEIGH_CHANGE_MEMO13 = nameof(weight_informationEntity.memo13);
        private const string WEIGH_CHANGE_MEMO14 = nameof(weight_informationEntity.memo14);
        private const string WEIGH_CHANGE_MEMO15 = nameof(weight_informationEntity.memo15);

        /// <summary>
        /// The fields that keep the payment's way, code and id. Their names are not shown: hidden
        /// strings, taken through the part's hidden-string stand-in (an empty string).
        /// </summary>
        private static readonly string PaymentMethodKey = az.sf(0);
        private static readonly string XPaymentCodeKey = az.sf(0);
        private static readonly string BusinessCrIdKey = az.sf(0);

        /// <summary>
        /// 付款过程, run on every save attempt before the amount is recomputed. What it does there
        /// is not shown; a payment is made only when a payment code is scanned
        /// (PaymentProcess(code)), so here it does nothing.
        /// </summary>
        private void PaymentProcess()
        {
        }
    }

    /// <summary>
    /// 价格规则 of a price preset (PresetInfo15): Field1 the car length it covers, Field2 the price,
    /// Field3 the sales price that orders the rules (the seeded rows are 8/800/130 and
    /// 15/1500/120).
    /// </summary>
    public class PriceRule
    {
        public PriceRule()
        {
        }

        public PriceRule(string carLength, string price, string salesPrice)
        {
            CarLength = int.TryParse(carLength, out var len) ? len : null;
            Level = carLength;
            Price = decimal.TryParse(price, out var p) ? p : null;
            SalesPrice = decimal.TryParse(salesPrice, out var sp) ? sp : null;
        }

        public int Id { get; set; }

        /// <summary>
        /// 等级 (the car length, as text)
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        /// 车长
        /// </summary>
        public int? CarLength { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal? Price { get; set; }

        public decimal? SalesPrice { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }

    /// <summary>
    /// The payments of one weighing (明细 on the grid): WeightPaymentBLL.GetPaymentBySn.
    /// </summary>
    public class FormViewPayments : Form
    {
        private readonly DataGridView dgvPayments;

        public FormViewPayments()
        {
            dgvPayments = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };
            Controls.Add(dgvPayments);
            ClientSize = new System.Drawing.Size(800, 400);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "支付明细";
            Shown += (s, e) => dgvPayments.DataSource = WeightPaymentBLL.Instance.GetPaymentBySn(WeightSerialNumber)?.ToList();
            this.EscapeToQuit();
        }

        /// <summary>
        /// 磅单号
        /// </summary>
        public string WeightSerialNumber { get; set; }
    }
}
