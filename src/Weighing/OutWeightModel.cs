/*
 * Holds one outbound weighing record as plain get/set properties over private fields. The record
 * covers the weighing date, pound station and order numbers, and the material code, key and name
 * with its unit. It also holds the gross, tare and net weights, the pound difference,
 * tax-inclusive and tax-exclusive prices and amounts with the tax rate, and the plan bill number,
 * team and memo. No property validates or derives anything, so each value stays exactly as
 * assigned.
 */
namespace Weighing
{
    public class OutWeightModel
    {

        private string _weighdate;
        private string _poundstationnum;
        private string _poundordernum;
        private string _materialcode;
        private string _pk_material;
        private string _materialname;
        private string _unit;
        /// <summary>
        /// The three weights are stored independently; nothing here computes netweight from
        /// grossweight and tare, so a caller must keep them consistent.
        /// </summary>
        private double _grossweight;
        private double _tare;
        private double _netweight;
        private double _pounddiff;
        /// <summary>
        /// These two values are strings, not numbers, so no numeric format is checked.
        /// </summary>
        private string _bucklemis;
        private string _watercontent;
        private string _planbillno;
        /// <summary>
        /// Prices, amounts and the tax rate are doubles, so decimal values set here are held in
        /// binary floating point and may not be exact.
        /// </summary>
        private double _includtaxprice;
        private double _includtaxmny;
        private double _taxrate;
        private double _excludtaxprice;
        private double _excludtaxmny;
        private string _construteam;
        private string _vmemo;
        /// <summary>
        /// The date is a string with no enforced format, so its form is whatever the caller
        /// assigns.
        /// </summary>
        public string weighdate
        {
            set { _weighdate = value; }
            get { return _weighdate; }
        }
        public string poundstationnum
        {
            set { _poundstationnum = value; }
            get { return _poundstationnum; }
        }
        public string poundordernum
        {
            set { _poundordernum = value; }
            get { return _poundordernum; }
        }
        public string materialcode
        {
            set { _materialcode = value; }
            get { return _materialcode; }
        }
        public string pk_material
        {
            set { _pk_material = value; }
            get { return _pk_material; }
        }
        public string materialname
        {
            set { _materialname = value; }
            get { return _materialname; }
        }
        public string unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        public double grossweight
        {
            set { _grossweight = value; }
            get { return _grossweight; }
        }
        public double tare
        {
            set { _tare = value; }
            get { return _tare; }
        }
        public double netweight
        {
            set { _netweight = value; }
            get { return _netweight; }
        }
        public double pounddiff
        {
            set { _pounddiff = value; }
            get { return _pounddiff; }
        }
        public string bucklemis
        {
            set { _bucklemis = value; }
            get { return _bucklemis; }
        }
        public string watercontent
        {
            set { _watercontent = value; }
            get { return _watercontent; }
        }
        public string planbillno
        {
            set { _planbillno = value; }
            get { return _planbillno; }
        }
        public double includtaxprice
        {
            set { _includtaxprice = value; }
            get { return _includtaxprice; }
        }
        public double includtaxmny
        {
            set { _includtaxmny = value; }
            get { return _includtaxmny; }
        }
        public double taxrate
        {
            set { _taxrate = value; }
            get { return _taxrate; }
        }

        public double excludtaxprice
        {
            set { _excludtaxprice = value; }
            get { return _excludtaxprice; }
        }
        public double excludtaxmny
        {
            set { _excludtaxmny = value; }
            get { return _excludtaxmny; }
        }
        public string construteam
        {
            set { _construteam = value; }
            get { return _construteam; }
        }
        public string vmemo
        {
            set { _vmemo = value; }
            get { return _vmemo; }
        }
    }
}
