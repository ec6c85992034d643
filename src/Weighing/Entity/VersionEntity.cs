/*
 * Holds one row of the Version table: a type, a version number, a remark and an operate date, all
 * stored as strings. Its properties carry no Column attributes, unlike the other entities here.
 * Create assigns a new GUID string as Id, and Modify stores a key the caller passes in, which must
 * already be a string.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity {
	[Table("Version")]
    [PrimaryKey("Id", AutoIncrement = false)]
	public class VersionEntity : BaseEntity { 
        public VersionEntity() {
        }
		public  string  Id
		{
			get {return _id;}
			set {_id = value;}
		}
		public  string  VerType
		{
			get {return _vertype;}
			set {_vertype = value;}
		}
		public  string  VerNo
		{
			get {return _verno;}
			set {_verno = value;}
		}
		public  string  Remark
		{
			get {return _remark;}
			set {_remark = value;}
		}
		public  string  OperateDate
		{
			get {return _operatedate;}
			set {_operatedate = value;}
		}

        private  string  _id;
        private  string  _vertype;
        private  string  _verno;
        private  string  _remark;
        private  string  _operatedate;

        public override void Create()
        {
			this.Id = Guid.NewGuid().ToString();
        }

        public override void Modify(dynamic keyValue) {
			this.Id = keyValue;
        }
	}
}
