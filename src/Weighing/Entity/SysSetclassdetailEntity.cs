/*
 * Maps one SysSetclassdetail row, keyed by an integer ID that is not auto-incremented. Each row
 * names a setting in Options and can hold its value in a nullable bool, int or string slot, plus
 * Remarks and an optional classid. Create leaves the row untouched and Modify only sets ID from
 * the supplied key.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 【班次参数】表
    /// </summary>
    [TableAttribute("SysSetclassdetail")]
    [PrimaryKeyAttribute("ID", AutoIncrement = false)]
    [ExplicitColumns]
    public class SysSetclassdetailEntity:BaseEntity
    {
        private int _ID;
        private string _Options;
        /// <summary>
        /// All three typed value slots are nullable, so a row can leave any of them empty.
        /// </summary>
        private bool?  _bool;
        private int?  _int;
        private string _string;
        private string _Remarks;
        private int?  _classid;

        public SysSetclassdetailEntity()
        {
        }

        [ColumnAttribute("ID")]
        public int ID
        {
            get
            {
				return _ID;
            }
            set {
				this._ID = value;
            }
        }

        [ColumnAttribute("Options")]
        public string Options
        {
            get
            {
				return _Options;
            }
            set {
				this._Options = value;
            }
        }

        [ColumnAttribute("@bool")]
        public bool?   @bool
        {
            get
            {
				return _bool;
            }
            set {
				this._bool = value;
            }
        }

        [ColumnAttribute("@int")]
        public int?   @int
        {
            get
            {
				return _int;
            }
            set {
				this._int = value;
            }
        }

        [ColumnAttribute("@string")]
        public string @string
        {
            get
            {
				return _string;
            }
            set {
				this._string = value;
            }
        }

        [ColumnAttribute("Remarks")]
        public string Remarks
        {
            get
            {
				return _Remarks;
            }
            set {
				this._Remarks = value;
            }
        }

        [ColumnAttribute("classid")]
        public int?  classid
        {
            get
            {
				return _classid;
            }
            set {
				this._classid = value;
            }
        }

        /// <summary>
        /// No key is generated and AutoIncrement is off, so ID must be assigned before an insert.
        /// </summary>
        public override void Create()
        {
        }

        public override void Modify(object keyValue)
        {
            // The run-time conversion to int succeeds for a boxed int such as 7, but a string "7"
            // or a boxed long throws.
            ID = (dynamic)keyValue;
        }
    }
}
