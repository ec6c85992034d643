/*
 * Holds one row of the UserRole table, linking a UserId to a RoleId along with who last changed it
 * and when. The key attribute marks Id as not auto-incremented, so Create fills Id with a new GUID
 * string, and Modify sets Id to a key the caller passes in.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity {
	[Table("UserRole")]
    [PrimaryKey("Id", AutoIncrement = false)]
    [ExplicitColumns]
    public class UserRoleEntity : BaseEntity { 
        public UserRoleEntity() {
        }
        [Column("Id")]
        public  string  Id
        {
            get {return _id;}
            set {_id = value;}
        }
        [Column("UserId")]
        public  string  UserId
        {
            get {return _userid;}
            set {_userid = value;}
        }
        [Column("RoleId")]
        public  string  RoleId
        {
            get {return _roleid;}
            set {_roleid = value;}
        }
        [Column("Updator")]
        public  string  Updator
        {
            get {return _updator;}
            set {_updator = value;}
        }
        [Column("UpdateTime")]
        public  DateTime?  UpdateTime
        {
            get {return _updatetime;}
            set {_updatetime = value;}
        }
        private  string  _id;
        private  string  _userid;
        private  string  _roleid;
        private  string  _updator;
        private  DateTime?  _updatetime;
        public override void Create()
        {
            this.Id = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// keyValue is dynamic, so the assignment to the string Id is bound at run time; a string
        /// is stored as is, while a value of another type, such as an int, throws there instead of
        /// being converted.
        /// </summary>
        public override void Modify(dynamic keyValue) {
            this.Id = keyValue;
        }
    }
}
