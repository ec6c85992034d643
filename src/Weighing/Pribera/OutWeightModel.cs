/*
 * Holds one outbound weighing record as a flat set of get/set properties, each backed by its own
 * private field. The properties cover material and station identifiers, the weights, water and
 * deduction values, price and tax amounts, and the vehicle, sender and receiver details. Nothing
 * is computed, validated or cross-checked here, so whatever code fills an instance decides how its
 * values fit together.
 */
namespace Weighing.Pribera
{
    public class OutWeightModel
    {
        /// <summary>
        /// The date is kept as text and no format is parsed or enforced, so any string is accepted,
        /// including null.
        /// </summary>
        private string _weighdate;
        private string _poundstationnum;
        private string _poundordernum;
        private string _materialcode;
        private string _pk_material;
        private string _materialname;
        private string _unit;
        /// <summary>
        /// The numeric fields start at 0 on a new instance, so an unset weight or price cannot be
        /// told apart from a real zero.
        /// </summary>
        private double _grossweight;
        private double _tare;
        /// <summary>
        /// netweight is stored, not derived. Setting grossweight to 30 and tare to 12 leaves
        /// netweight at its previous value (0 on a new instance) until 18 is assigned to it.
        /// </summary>
        private double _netweight;
        /// <summary>
        /// pounddiff is also a plain stored value, and nothing here computes it from the other
        /// weights.
        /// </summary>
        private double _pounddiff;
        /// <summary>
        /// bucklemis and watercontent are held as text, so nothing here checks that they contain
        /// numbers.
        /// </summary>
        private string _bucklemis;
        private string _watercontent;
        private string _planbillno;
        private double _includtaxprice;
        /// <summary>
        /// The tax values are not tied together: changing taxrate or a price leaves includtaxmny,
        /// excludtaxprice and excludtaxmny as they were.
        /// </summary>
        private double _includtaxmny;
        private double _taxrate;
        private double _excludtaxprice;
        private double _excludtaxmny;
        /// <summary>
        /// The string fields stay null, not empty, until they are assigned.
        /// </summary>
        private string _construteam;
        private string _vmemo;
        private string _carnumber;
        private string _sendaddr;
        private string _recaddr;
        private string _sendorg;
        private string _recorg;
        private string _vdef18;

        public string weighdate
        {
            get { return _weighdate; }
            set { _weighdate = value; }
        }
        public string poundstationnum
        {
            get { return _poundstationnum; }
            set { _poundstationnum = value; }
        }
        public string poundordernum
        {
            get { return _poundordernum; }
            set { _poundordernum = value; }
        }
        public string materialcode
        {
            get { return _materialcode; }
            set { _materialcode = value; }
        }
        public string pk_material
        {
            get { return _pk_material; }
            set { _pk_material = value; }
        }
        public string materialname
        {
            get { return _materialname; }
            set { _materialname = value; }
        }
        public string unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        public double grossweight
        {
            get { return _grossweight; }
            set { _grossweight = value; }
        }
        public double tare
        {
            get { return _tare; }
            set { _tare = value; }
        }
        public double netweight
        {
            get { return _netweight; }
            set { _netweight = value; }
        }
        public double pounddiff
        {
            get { return _pounddiff; }
            set { _pounddiff = value; }
        }
        public string bucklemis
        {
            get { return _bucklemis; }
            set { _bucklemis = value; }
        }
        public string watercontent
        {
            get { return _watercontent; }
            set { _watercontent = value; }
        }
        public string planbillno
        {
            get { return _planbillno; }
            set { _planbillno = value; }
        }
        public double includtaxprice
        {
            get { return _includtaxprice; }
            set { _includtaxprice = value; }
        }
        public double includtaxmny
        {
            get { return _includtaxmny; }
            set { _includtaxmny = value; }
        }
        public double taxrate
        {
            get { return _taxrate; }
            set { _taxrate = value; }
        }
        public double excludtaxprice
        {
            get { return _excludtaxprice; }
            set { _excludtaxprice = value; }
        }
        public double excludtaxmny
        {
            get { return _excludtaxmny; }
            set { _excludtaxmny = value; }
        }
        public string construteam
        {
            get { return _construteam; }
            set { _construteam = value; }
        }
        public string vmemo
        {
            get { return _vmemo; }
            set { _vmemo = value; }
        }
        public string carnumber
        {
            get { return _carnumber; }
            set { _carnumber = value; }
        }
        public string sendaddr
        {
            get { return _sendaddr; }
            set { _sendaddr = value; }
        }
        public string recaddr
        {
            get { return _recaddr; }
            set { _recaddr = value; }
        }
        public string sendorg
        {
            get { return _sendorg; }
            set { _sendorg = value; }
        }
        public string recorg
        {
            get { return _recorg; }
            set { _recorg = value; }
        }
        public string vdef18
        {
            get { return _vdef18; }
            set { _vdef18 = value; }
        }
    }
}
