/*
 * Holds one row of the OutTask table: task reference, material, WBS, list, team, station and
 * specification data, plus usage counts and a creation date. The table and key attributes make id
 * the primary key with no auto-increment, so the key is set in code: Create fills it with a fresh
 * GUID string, and Modify sets it from a supplied key value. Each mapped property names its column
 * in a Column attribute. The hand-written properties only read and write a private backing field,
 * with no checks or conversion, and createDate is an auto-property.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 协同出场任务
    /// </summary>
    [Table("OutTask")]
    [PrimaryKey("id", AutoIncrement = false)]
    [ExplicitColumns]
    public class OutTaskEntity : BaseEntity
    {
        /// <summary>
        /// Backing fields for the properties below. Each is read and written by exactly one
        /// property, and none has an initializer, so strings start as null and the nullable counts
        /// start with no value.
        /// </summary>
        private string _id;
        private string _taskid;
        private string _taskcode;
        /// <summary>
        /// useamnt, limitamnt and used are int?, so they can hold no value at all, which is
        /// distinct from 0; C# lifted arithmetic then yields null, e.g. limitamnt 10 minus a
        /// useamnt with no value gives null, not 10.
        /// </summary>
        private int? _useamnt;
        private int? _limitamnt;
        /// <summary>
        /// ts is kept as text rather than as a date or number, so any ordering or comparison on it
        /// is a string comparison.
        /// </summary>
        private string _ts;
        private string _pkMaterial;
        private string _matercode;
        private string _matername;
        private string _materialspec;
        private string _unitname;
        private string _wbsid;
        private string _wbscode;
        private string _wbsname;
        private string _listid;
        private string _listcode;
        private string _listname;
        private string _teamname;
        private string _stationname;
        private string _rebarname;
        private int? _used;

        /// <summary>
        /// The empty constructor leaves every field at its default, so a new object has a null id
        /// until Create or Modify runs.
        /// </summary>
        public OutTaskEntity()
        {
        }

        /// <summary>
        /// 唯一标志
        /// </summary>
        [Column("id")]
        public string id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }
        [Column("taskid")]
        public string taskid
        {
            get
            {
                return _taskid;
            }

            set
            {
                _taskid = value;
            }
        }
        [Column("taskcode")]

        public string taskcode
        {
            get
            {
                return _taskcode;
            }

            set
            {
                _taskcode = value;
            }
        }
        /// <summary>
        /// 使用量
        /// </summary>
        [Column("useamnt")]
        public int? useamnt
        {
            get
            {
                return _useamnt;
            }

            set
            {
                _useamnt = value;
            }
        }
        [Column("limitamnt")]

        public int? limitamnt
        {
            get
            {
                return _limitamnt;
            }

            set
            {
                _limitamnt = value;
            }
        }
        [Column("ts")]

        public string ts
        {
            get
            {
                return _ts;
            }

            set
            {
                _ts = value;
            }
        }
        /// <summary>
        /// The property and its column are named pk_material while the backing field is
        /// _pkMaterial; renaming the property leaves the column name in the attribute unchanged.
        /// </summary>
        [Column("pk_material")]

        public string pk_material
        {
            get
            {
                return _pkMaterial;
            }

            set
            {
                _pkMaterial = value;
            }
        }
        [Column("matercode")]

        public string matercode
        {
            get
            {
                return _matercode;
            }

            set
            {
                _matercode = value;
            }
        }
        [Column("matername")]

        public string matername
        {
            get
            {
                return _matername;
            }

            set
            {
                _matername = value;
            }
        }
        [Column("materialspec")]

        public string materialspec
        {
            get
            {
                return _materialspec;
            }

            set
            {
                _materialspec = value;
            }
        }
        [Column("unitname")]

        public string unitname
        {
            get
            {
                return _unitname;
            }

            set
            {
                _unitname = value;
            }
        }
        [Column("wbsid")]

        public string wbsid
        {
            get
            {
                return _wbsid;
            }

            set
            {
                _wbsid = value;
            }
        }
        [Column("wbscode")]

        public string wbscode
        {
            get
            {
                return _wbscode;
            }

            set
            {
                _wbscode = value;
            }
        }
        [Column("wbsname")]

        public string wbsname
        {
            get
            {
                return _wbsname;
            }

            set
            {
                _wbsname = value;
            }
        }
        [Column("listid")]

        public string listid
        {
            get
            {
                return _listid;
            }

            set
            {
                _listid = value;
            }
        }
        [Column("listcode")]

        public string listcode
        {
            get
            {
                return _listcode;
            }

            set
            {
                _listcode = value;
            }
        }
        [Column("listname")]

        public string listname
        {
            get
            {
                return _listname;
            }

            set
            {
                _listname = value;
            }
        }
        [Column("teamname")]

        public string teamname
        {
            get
            {
                return _teamname;
            }

            set
            {
                _teamname = value;
            }
        }
        [Column("stationname")]

        public string stationname
        {
            get
            {
                return _stationname;
            }

            set
            {
                _stationname = value;
            }
        }
        /// <summary>
        /// 规格
        /// </summary>
        [Column("rebarname")]
        public string rebarname
        {
            get
            {
                return _rebarname;
            }

            set
            {
                _rebarname = value;
            }
        }
        [Column("used")]

        public int? used
        {
            get
            {
                return _used;
            }

            set
            {
                _used = value;
            }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        [Column("createDate")]
        public DateTime? createDate { get; set; }

        /// <summary>
        /// Gives a new row its key: Guid.NewGuid().ToString() yields 36 characters in the
        /// hyphenated 8-4-4-4-12 form. Because the key does not auto-increment, this is the only
        /// place in the class that produces an id, so call it before the row is first stored.
        /// </summary>
        public override void Create()
        {
            this.id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Sets the key from keyValue to address an existing row. Because keyValue is dynamic, the
        /// assignment to string is bound at run time: a value whose runtime type is not string,
        /// such as an int, throws a RuntimeBinderException, and null sets id to null.
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            this.id = keyValue;
        }
    }
}
