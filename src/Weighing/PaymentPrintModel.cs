/*
 * Carries payment-ticket data for printing. PaymentPrintModel holds one ticket, and
 * PaymentPrintDownLoad wraps a list of tickets together with a code and a message. Both are plain
 * data holders whose properties only store and return values.
 */
using System.Collections.Generic;

namespace Weighing {
    public class PaymentPrintModel {
        /// <summary>
        /// The first group of values sits behind explicit properties. Weights and receipts are
        /// decimals, so amounts keep their exact decimal digits.
        /// </summary>
        private string _carNumber;
        private decimal _chargedWeight;
        private string _firstWeighingId;
        private decimal _firstWeight;
        private string _id;
        private decimal _receipts;
        private string _stationId;
        /// <summary>
        /// weighingTime is text, not a DateTime, so ordering or comparing times needs parsing.
        /// </summary>
        private string _weighingTime;
        private int _weighingTimes;
        private decimal _weight;

        public string carNumber {
            get {
                return _carNumber;
            }

            set {
                _carNumber = value;
            }
        }

        public decimal chargedWeight {
            get {
                return _chargedWeight;
            }

            set {
                _chargedWeight = value;
            }
        }

        public string firstWeighingId {
            get {
                return _firstWeighingId;
            }

            set {
                _firstWeighingId = value;
            }
        }

        public decimal firstWeight {
            get {
                return _firstWeight;
            }

            set {
                _firstWeight = value;
            }
        }

        public string id {
            get {
                return _id;
            }

            set {
                _id = value;
            }
        }

        public decimal receipts {
            get {
                return _receipts;
            }

            set {
                _receipts = value;
            }
        }

        public string stationId {
            get {
                return _stationId;
            }

            set {
                _stationId = value;
            }
        }

        public string weighingTime {
            get {
                return _weighingTime;
            }

            set {
                _weighingTime = value;
            }
        }

        public int weighingTimes {
            get {
                return _weighingTimes;
            }

            set {
                _weighingTimes = value;
            }
        }

        public decimal weight {
            get {
                return _weight;
            }

            set {
                _weight = value;
            }
        }

        // The ticket values of the cloud price-scale version (DownloadData.PaymentPrintDownLoad).
        public int PaymentKind { get; set; }
        public string VehicleNo { get; set; }
        public string PaymentSerial { get; set; }
        /// <summary>
        /// PaymentDate is a non-nullable DateTime, so a ticket that never sets it reports
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime PaymentDate { get; set; }
        /// <summary>
        /// The amounts from here on are float, unlike the decimals above. Near 1234567.89,
        /// consecutive float values are 0.125 apart, so cents are lost in large amounts, and
        /// converting between the two groups can change the last digits.
        /// </summary>
        public float VAmount { get; set; }
        public float Luogg { get; set; }
        public string Jzbilie { get; set; }
        public float Hsl { get; set; }
        public float ChangShen { get; set; }
        public float CarTare { get; set; }
        public float VTare { get; set; }
        public int LuoNum { get; set; }
        public string CompanyName { get; set; }
        public string PerName { get; set; }
        public string GoodsName { get; set; }
        public float Price { get; set; }
        public string UintType { get; set; }
        public string Buyer { get; set; }
        public float Fee { get; set; }
        public string Fy { get; set; }
        public string Newm { get; set; }
        public string Kg { get; set; }
    }
    public class PaymentPrintDownLoad {
        private int _code;
        /// <summary>
        /// data stays null until it is assigned, since the constructor sets nothing; check it
        /// before iterating.
        /// </summary>
        private List<PaymentPrintModel> _data;
        private string _msg;
        public PaymentPrintDownLoad() {
        }
        /// <summary>
        /// code and msg are stored as given, and this class attaches no meaning to any code value.
        /// </summary>
        public int code {
            get {
                return _code;
            }

            set {
                _code = value;
            }
        }

        public List<PaymentPrintModel> data {
            get {
                return _data;
            }

            set {
                _data = value;
            }
        }

        public string msg {
            get {
                return _msg;
            }

            set {
                _msg = value;
            }
        }
    }
}
