/*
 * Holds one row of the VehicleRecordInfo table: vehicle and driver details, card numbers, weights
 * and money amounts, plus version, flag and update fields. Each property wraps its private field
 * with no checks and carries the name of its column. Unlike the GUID-keyed entities, it has an int
 * ID and no primary key attribute. Its Create and Modify overrides leave the object unchanged, so
 * ID and every other value come only from the caller or from a loaded row.
 */
using Weighing.Comm;

namespace Weighing.Entity {
	[Table("VehicleRecordInfo")]
    [ExplicitColumns]
    public class VehicleRecordInfoEntity : BaseEntity { 
        public VehicleRecordInfoEntity() {
        }
        /// <summary>
        /// ID is a non-nullable int, so a new object reads 0 until something sets it.
        /// </summary>
        [Column("ID")]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        [Column("openId")]
        public  string  openId
        {
            get {return _openid;}
            set {_openid = value;}
        }
        [Column("frameNumber")]
        public  string  frameNumber
        {
            get {return _framenumber;}
            set {_framenumber = value;}
        }
        [Column("engineNumber")]
        public  string  engineNumber
        {
            get {return _enginenumber;}
            set {_enginenumber = value;}
        }
        /// <summary>
        /// buyDate, annualInspection and scrappedDate are strings, so no date parsing or format
        /// check happens here; the text is stored and returned exactly as given.
        /// </summary>
        [Column("buyDate")]
        public  string  buyDate
        {
            get {return _buydate;}
            set {_buydate = value;}
        }
        [Column("annualInspection")]
        public  string  annualInspection
        {
            get {return _annualinspection;}
            set {_annualinspection = value;}
        }
        [Column("scrappedDate")]
        public  string  scrappedDate
        {
            get {return _scrappeddate;}
            set {_scrappeddate = value;}
        }
        [Column("driverName")]
        public  string  driverName
        {
            get {return _drivername;}
            set {_drivername = value;}
        }
        [Column("driverPhone")]
        public  string  driverPhone
        {
            get {return _driverphone;}
            set {_driverphone = value;}
        }
        [Column("vehicleNum")]
        public  string  vehicleNum
        {
            get {return _vehiclenum;}
            set {_vehiclenum = value;}
        }
        [Column("electronicNumber")]
        public  string  electronicNumber
        {
            get {return _electronicnumber;}
            set {_electronicnumber = value;}
        }
        [Column("companyName")]
        public  string  companyName
        {
            get {return _companyname;}
            set {_companyname = value;}
        }
        [Column("vehicleTypeName")]
        public  string  vehicleTypeName
        {
            get {return _vehicletypename;}
            set {_vehicletypename = value;}
        }
        /// <summary>
        /// The weights and money amounts are decimal?, so null (an empty column or an unset value)
        /// stays apart from 0; for example, a null deposit is not the same value as a deposit of
        /// 0.00.
        /// </summary>
        [Column("weight")]
        public  decimal?  weight
        {
            get {return _weight;}
            set {_weight = value;}
        }
        [Column("mostWeight")]
        public  decimal?  mostWeight
        {
            get {return _mostweight;}
            set {_mostweight = value;}
        }
        [Column("deposit")]
        public  decimal?  deposit
        {
            get {return _deposit;}
            set {_deposit = value;}
        }
        [Column("remainDeposit")]
        public  decimal?  remainDeposit
        {
            get {return _remaindeposit;}
            set {_remaindeposit = value;}
        }
        [Column("balance")]
        public  decimal?  balance
        {
            get {return _balance;}
            set {_balance = value;}
        }
        /// <summary>
        /// writeCard, version and delFlag are int? values, and this class defines no set of allowed
        /// codes for them.
        /// </summary>
        [Column("writeCard")]
        public  int?  writeCard
        {
            get {return _writecard;}
            set {_writecard = value;}
        }
        [Column("version")]
        public  int?  version
        {
            get {return _version;}
            set {_version = value;}
        }
        [Column("delFlag")]
        public  int?  delFlag
        {
            get {return _delflag;}
            set {_delflag = value;}
        }
        [Column("updateState")]
        public  string  updateState
        {
            get {return _updatestate;}
            set {_updatestate = value;}
        }
        /// <summary>
        /// updateTime and vehicleUpdateTime are strings, unlike the DateTime? update times of the
        /// other entities, so ordering them compares text unless they are parsed first.
        /// </summary>
        [Column("updateTime")]
        public  string  updateTime
        {
            get {return _updatetime;}
            set {_updatetime = value;}
        }
        /// <summary>
        /// A second card-number column kept next to electronicNumber; this class sets no link
        /// between the two.
        /// </summary>
        [Column("electronicNumber2")]
        public  string  electronicNumber2
        {
            get {return _electronicnumber2;}
            set {_electronicnumber2 = value;}
        }
        [Column("vehicleUpdateTime")]
        public  string  vehicleUpdateTime
        {
            get {return _vehicleupdatetime;}
            set {_vehicleupdatetime = value;}
        }
        /// <summary>
        /// weightThreshold is int? while weight and mostWeight are decimal?, so comparing them
        /// needs a conversion, and a null threshold is a different value from 0.
        /// </summary>
        [Column("weightThreshold")]
        public  int?  weightThreshold
        {
            get {return _weightthreshold;}
            set {_weightthreshold = value;}
        }
        
        private int _id;
        private  string  _openid;
        private  string  _framenumber;
        private  string  _enginenumber;
        private  string  _buydate;
        private  string  _annualinspection;
        private  string  _scrappeddate;
        private  string  _drivername;
        private  string  _driverphone;
        private  string  _vehiclenum;
        private  string  _electronicnumber;
        private  string  _companyname;
        private  string  _vehicletypename;
        private  decimal?  _weight;
        private  decimal?  _mostweight;
        private  decimal?  _deposit;
        private  decimal?  _remaindeposit;
        private  decimal?  _balance;
        private  int?  _writecard;
        private  int?  _version;
        private  int?  _delflag;
        private  string  _updatestate;
        private  string  _updatetime;
        private  string  _electronicnumber2;
        private  string  _vehicleupdatetime;
        private  int?  _weightthreshold;

        /// <summary>
        /// Does nothing, so unlike Create in the GUID-keyed entities, ID is not assigned here and a
        /// new object keeps ID 0.
        /// </summary>
        public override void Create()
        {
        }
       
        /// <summary>
        /// Takes object rather than dynamic and does not use keyValue, so calling it leaves ID and
        /// every other property as they were.
        /// </summary>
        public override void Modify(object keyValue) {
        }
    }
}
