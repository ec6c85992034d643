/*
 * Maps a SyncVersion row that pairs a table name, the non-incremented primary key, with a string
 * holding that table's last version.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 某张表最后一次数据的版本号
    /// </summary>
    [TableAttribute("SyncVersion")]
    [PrimaryKeyAttribute("TableName", AutoIncrement = false)]
    [ExplicitColumns]
    public class SyncVersionEntity:BaseEntity
    {
        private string _TableName;
        private string _LastVersion;

        public SyncVersionEntity() { }

        [ColumnAttribute("TableName")]
        public string TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                _TableName = value;
            }
        }

        [ColumnAttribute("LastVersion")]
        public string LastVersion
        {
            get
            {
                return _LastVersion;
            }
            set
            {
                _LastVersion = value;
            }
        }

        public override void Create()
        {
        }

        /// <summary>
        /// Create sets nothing, so TableName comes only from the caller or from this method, which
        /// stores the key as given; a non-string key throws at the dynamic conversion.
        /// </summary>
        public override void Modify(object keyValue)
        {
            TableName = (dynamic)keyValue;
        }
    }
}
