using Weighing.Comm;

namespace Weighing.Entity
{
    public partial class FieldOptionEntity
    {
        /// <summary>
        /// Whether the field can be searched in the list (kept as Int like IsShowInList).
        /// </summary>
        [ColumnInfo(ColumnName = "IsListSearchable", ColumnType = ColumnType.Int)]
        public bool IsListSearchable { get; set; }

        /// <summary>
        /// The field's data type, as a FieldDataType member name.
        /// </summary>
        [ColumnInfo(ColumnName = "FieldType", ColumnType = ColumnType.String)]
        public string FieldType { get; set; }

        [ColumnInfo(ColumnName = "Remark", ColumnType = ColumnType.String)]
        public string Remark { get; set; }
    }
}
