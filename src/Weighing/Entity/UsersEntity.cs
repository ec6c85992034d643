/*
 * Holds one row of the Users table: login name, password with its salt, an app secret, per-user
 * switches and limits, and mobile and device details. Each property is a plain wrapper over its
 * private field with no checks, and each carries the name of its column. The key attribute marks
 * UserID as not auto-incremented, so Create fills UserID with a new GUID string, and Modify writes
 * a key the caller passes in.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity {
	[Table("Users")]
    [PrimaryKey("UserID", AutoIncrement = false)]
    [ExplicitColumns]
    public class UsersEntity : BaseEntity { 
        public UsersEntity() {
        }
        [Column("UserID")]
        public  string  UserID
        {
            get {return _userid;}
            set {_userid = value;}
        }
        [Column("UserName")]
        public  string  UserName
        {
            get {return _username;}
            set {_username = value;}
        }
        [Column("Password")]
        public  string  Password
        {
            get {return _password;}
            set {_password = value;}
        }
        [Column("AppSecret")]
        public  string  AppSecret
        {
            get {return _appsecret;}
            set {_appsecret = value;}
        }
        [Column("Description")]
        public  string  Description
        {
            get {return _description;}
            set {_description = value;}
        }
        /// <summary>
        /// The Enable switches and Unavailable are strings, not bool, so this class enforces no
        /// allowed values; whatever text is assigned or loaded comes through unchanged, and null is
        /// possible.
        /// </summary>
        [Column("EnableDelete")]
        public  string  EnableDelete
        {
            get {return _enabledelete;}
            set {_enabledelete = value;}
        }
        [Column("EnableInsert")]
        public  string  EnableInsert
        {
            get {return _enableinsert;}
            set {_enableinsert = value;}
        }
        [Column("EnableUpdate")]
        public  string  EnableUpdate
        {
            get {return _enableupdate;}
            set {_enableupdate = value;}
        }
        [Column("EnableDDL")]
        public  string  EnableDDL
        {
            get {return _enableddl;}
            set {_enableddl = value;}
        }
        [Column("CreatedTime")]
        public  DateTime?  CreatedTime
        {
            get {return _createdtime;}
            set {_createdtime = value;}
        }
        [Column("LastUpdated")]
        public  DateTime?  LastUpdated
        {
            get {return _lastupdated;}
            set {_lastupdated = value;}
        }
        /// <summary>
        /// Nullable byte, so null (an empty column or an unset value) stays distinct from 0; a set
        /// value lies between 0 and 255.
        /// </summary>
        [Column("DBAccessMode")]
        public  byte?  DBAccessMode
        {
            get {return _dbaccessmode;}
            set {_dbaccessmode = value;}
        }
        [Column("CheckSign")]
        public  string  CheckSign
        {
            get {return _checksign;}
            set {_checksign = value;}
        }
        [Column("EnableRepeatedLogin")]
        public  string  EnableRepeatedLogin
        {
            get {return _enablerepeatedlogin;}
            set {_enablerepeatedlogin = value;}
        }
        /// <summary>
        /// MaxRowLimit is Int32? and MaxSizeLimit is Int64?, so an unset limit stays null instead
        /// of reading as a limit of 0.
        /// </summary>
        [Column("MaxRowLimit")]
        public  Int32?  MaxRowLimit
        {
            get {return _maxrowlimit;}
            set {_maxrowlimit = value;}
        }
        [Column("MaxSizeLimit")]
        public  Int64?  MaxSizeLimit
        {
            get {return _maxsizelimit;}
            set {_maxsizelimit = value;}
        }
        [Column("MobileNumber")]
        public  string  MobileNumber
        {
            get {return _mobilenumber;}
            set {_mobilenumber = value;}
        }
        [Column("EnableDeviceLocker")]
        public  string  EnableDeviceLocker
        {
            get {return _enabledevicelocker;}
            set {_enabledevicelocker = value;}
        }
        /// <summary>
        /// DeviceIDs is a single string column; any list layout inside it is left to the code that
        /// reads and writes it.
        /// </summary>
        [Column("DeviceIDs")]
        public  string  DeviceIDs
        {
            get {return _deviceids;}
            set {_deviceids = value;}
        }
        [Column("Unavailable")]
        public  string  Unavailable
        {
            get {return _unavailable;}
            set {_unavailable = value;}
        }
        /// <summary>
        /// Salt sits beside Password in the same row; this class neither creates nor applies it.
        /// </summary>
        [Column("Salt")]
        public  string  Salt
        {
            get {return _salt;}
            set {_salt = value;}
        }

        private  string  _userid;
        private  string  _username;
        private  string  _password;
        private  string  _appsecret;
        private  string  _description;
        private  string  _enabledelete;
        private  string  _enableinsert;
        private  string  _enableupdate;
        private  string  _enableddl;
        private  DateTime?  _createdtime;
        private  DateTime?  _lastupdated;
        private  byte?  _dbaccessmode;
        private  string  _checksign;
        private  string  _enablerepeatedlogin;
        private  Int32?  _maxrowlimit;
        private  Int64?  _maxsizelimit;
        private  string  _mobilenumber;
        private  string  _enabledevicelocker;
        private  string  _deviceids;
        private  string  _unavailable;
        private  string  _salt;
        /// <summary>
        /// Create overwrites any UserID already set, so calling it on a loaded row gives that row a
        /// fresh key: a 36-character lowercase string of hex digits in 8-4-4-4-12 groups joined by
        /// hyphens.
        /// </summary>
        public override void Create()
        {
            this.UserID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// keyValue is bound at run time; a string is stored as is, while a value of another type,
        /// such as a Guid, throws on assignment instead of being converted.
        /// </summary>
        public override void Modify(dynamic keyValue) {
            this.UserID = keyValue;
        }
    }
}
