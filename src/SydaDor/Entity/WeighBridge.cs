/*
 * Holds one weighing instrument's readings and configuration, all as plain strings. It has no
 * attributes mapping it to a database table and no base class. Each member is a private string
 * field paired with a public property that reads or writes it directly, so the object does no
 * parsing, conversion or checking. The code that fills it decides the text format of each value,
 * and the code that reads it must parse weights, flags and addresses itself.
 */
namespace SydaDor.Entity
{
    public  class WeighBridge
    {
        private string _rtcClock;
        private string _status;
        /// <summary>
        /// Gross, tare and net weights are stored independently. Setting GrossWeight or TareWeight
        /// does not update NetWeight, so a gross of 1500 and a tare of 500 shows a net of 1000 only
        /// if the writer also sets NetWeight to that text.
        /// </summary>
        private string _grossWeight;
        private string _tareWeight;
        private string _netWeight;
        private string _sensorNumber;
        private string _sensorStatus;
        private string _weightRecord;
        private string _sensorBind;
        private string _lockStatus;
        /// <summary>
        /// _unit here and _weight_Unit further down are separate fields. Writing one leaves the
        /// other unchanged, so code that shows a unit must read the one its writer fills.
        /// </summary>
        private string _unit;
        private string _sealStatus;
        private string _overloadStatus;
        private string _steadyStatus;
        private string _zeroStatus;
        private string _powerZeroStatus;
        /// <summary>
        /// The decimal place count is kept as text, and this class does not apply it to any weight
        /// string; formatting with it is left to callers.
        /// </summary>
        private string _decimalPlace;
        private string _shutdownStatus;
        private string _wifiStatus;
        private string _autoPrint;
        private string _printType;
        private string _zeroLimit;
        private string _number;
        private string _minPrint;
        private string _spacing;
        private string _printFormat;
        private string _carNumber;
        private string _cargo;
        private string _remark;
        private string _firstStorage;
        private string _ph;
        private string _pg;
        private string _pe;
        private string _pa;
        private string _pb;
        private string _pf;
        private string _printRecord;
        private string _lineNumber;
        private string _microMode;
        private string _title;
        private string _address;
        /// <summary>
        /// The communication and network settings are plain strings. BaudRate is not a number, and
        /// IPAddress, Gateway and NetMask are not parsed, so any text, malformed or empty, is held
        /// exactly as given.
        /// </summary>
        private string _baudRate;
        private string _readMode;
        private string _checkMode;
        private string _iPAddress;
        private string _gateway;
        private string _netMask;
        private string _completeRecord;
        private string _incompleteRecord;
        private string _division;
        private string _weight_Unit;
        private string _filterMode;
        private string _tradeMode;
        private string _zero_NetWeight;
        private string _zero_Trace;
        private string _zero_Manual;
        private string _zero_Power;
        private string _maxWeight;
        private string _emptyCode;
        private string _secondCode;
        private string _slop0;
        private string _slop1;

        /// <summary>
        /// The constructor assigns nothing, so every property of a new instance returns null until
        /// set; readers that call string methods on a value must test for null first.
        /// </summary>
        public WeighBridge() { }
        
        public string RtcClock { get => _rtcClock; set => _rtcClock = value; }
        public string Status { get => _status; set => _status = value; }
        public string GrossWeight { get => _grossWeight; set => _grossWeight = value; }
        public string TareWeight { get => _tareWeight; set => _tareWeight = value; }
        public string NetWeight { get => _netWeight; set => _netWeight = value; }
        public string SensorNumber { get => _sensorNumber; set => _sensorNumber = value; }
        public string SensorStatus { get => _sensorStatus; set => _sensorStatus = value; }
        public string WeightRecord { get => _weightRecord; set => _weightRecord = value; }
        public string SensorBind { get => _sensorBind; set => _sensorBind = value; }
        public string LockStatus { get => _lockStatus; set => _lockStatus = value; }
        public string Unit { get => _unit; set => _unit = value; }
        public string SealStatus { get => _sealStatus; set => _sealStatus = value; }
        public string OverloadStatus { get => _overloadStatus; set => _overloadStatus = value; }
        public string SteadyStatus { get => _steadyStatus; set => _steadyStatus = value; }
        public string ZeroStatus { get => _zeroStatus; set => _zeroStatus = value; }
        public string PowerZeroStatus { get => _powerZeroStatus; set => _powerZeroStatus = value; }
        public string DecimalPlace { get => _decimalPlace; set => _decimalPlace = value; }
        public string ShutdownStatus { get => _shutdownStatus; set => _shutdownStatus = value; }
        public string WifiStatus { get => _wifiStatus; set => _wifiStatus = value; }
        public string AutoPrint { get => _autoPrint; set => _autoPrint = value; }
        public string PrintType { get => _printType; set => _printType = value; }
        public string ZeroLimit { get => _zeroLimit; set => _zeroLimit = value; }
        public string Number { get => _number; set => _number = value; }
        public string MinPrint { get => _minPrint; set => _minPrint = value; }
        public string Spacing { get => _spacing; set => _spacing = value; }
        public string PrintFormat { get => _printFormat; set => _printFormat = value; }
        public string CarNumber { get => _carNumber; set => _carNumber = value; }
        public string Cargo { get => _cargo; set => _cargo = value; }
        public string Remark { get => _remark; set => _remark = value; }
        public string FirstStorage { get => _firstStorage; set => _firstStorage = value; }
        public string PH { get => _ph; set => _ph = value; }
        public string PG { get => _pg; set => _pg = value; }
        public string PE { get => _pe; set => _pe = value; }
        public string PA { get => _pa; set => _pa = value; }
        public string PB { get => _pb; set => _pb = value; }
        public string PF { get => _pf; set => _pf = value; }
        public string PrintRecord { get => _printRecord; set => _printRecord = value; }
        public string LineNumber { get => _lineNumber; set => _lineNumber = value; }
        public string MicroMode { get => _microMode; set => _microMode = value; }
        public string Title { get => _title; set => _title = value; }
        public string Address { get => _address; set => _address = value; }
        public string BaudRate { get => _baudRate; set => _baudRate = value; }
        public string ReadMode { get => _readMode; set => _readMode = value; }
        public string CheckMode { get => _checkMode; set => _checkMode = value; }
        /// <summary>
        /// IPAddress is a string property, not a System.Net.IPAddress value; callers that need an
        /// address object must parse it themselves.
        /// </summary>
        public string IPAddress { get => _iPAddress; set => _iPAddress = value; }
        public string Gateway { get => _gateway; set => _gateway = value; }
        public string NetMask { get => _netMask; set => _netMask = value; }
        public string CompleteRecord { get => _completeRecord; set => _completeRecord = value; }
        public string IncompleteRecord { get => _incompleteRecord; set => _incompleteRecord = value; }
        public string Division { get => _division; set => _division = value; }
        public string Weight_Unit { get => _weight_Unit; set => _weight_Unit = value; }
        public string FilterMode { get => _filterMode; set => _filterMode = value; }
        public string TradeMode { get => _tradeMode; set => _tradeMode = value; }
        /// <summary>
        /// The Zero_ properties are stored separately from ZeroStatus and PowerZeroStatus above.
        /// The class links none of them, so changing one never changes another.
        /// </summary>
        public string Zero_NetWeight { get => _zero_NetWeight; set => _zero_NetWeight = value; }
        public string Zero_Trace { get => _zero_Trace; set => _zero_Trace = value; }
        public string Zero_Manual { get => _zero_Manual; set => _zero_Manual = value; }
        public string Zero_Power { get => _zero_Power; set => _zero_Power = value; }
        /// <summary>
        /// MaxWeight is text like the weight readings. Comparing a weight against it needs both
        /// values parsed by the caller, because ordinal string comparison puts "900" after "1000".
        /// </summary>
        public string MaxWeight { get => _maxWeight; set => _maxWeight = value; }
        public string EmptyCode { get => _emptyCode; set => _emptyCode = value; }
        public string SecondCode { get => _secondCode; set => _secondCode = value; }
        /// <summary>
        /// Slop0 and Slop1 pass through untouched, like every other member, and the class gives
        /// them no relation to the weight values.
        /// </summary>
        public string Slop0 { get => _slop0; set => _slop0 = value; }
        public string Slop1 { get => _slop1; set => _slop1 = value; }
    }
}
