/*
 * Holds one row of the FieldOption table, which gives the options for one field of one table: its
 * display text, whether and in what order it appears in a list and in an editor, whether it must
 * be filled, and a dropdown text. Each property pairs a backing field with ColumnInfo metadata
 * that gives the column name and type and, for the key, the primary-key and auto-increment flags.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 表字段选项的实体类
    /// </summary>
    [TableAttribute("FieldOption")]
    [PrimaryKey("Id", AutoIncrement = true)]
    public partial class FieldOptionEntity : BaseEntity
    {
        #region Attributes

        private int _Id;
        /// <summary>
        /// Id is marked auto-increment both here and in the class-level PrimaryKey attribute, so
        /// the two declarations must be changed together.
        /// </summary>
        [ColumnInfo(ColumnName = "Id", IsPk = true, ColumnType = ColumnType.Int, AutoIncrement = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _TableName;
        [ColumnInfo(ColumnName = "TableName", ColumnType = ColumnType.String)]
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
        private string _FieldName;
        [ColumnInfo(ColumnName = "FieldName", ColumnType = ColumnType.String)]
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }
        private string _FieldText;
        [ColumnInfo(ColumnName = "FieldText", ColumnType = ColumnType.String)]
        public string FieldText
        {
            get { return _FieldText; }
            set { _FieldText = value; }
        }
        private bool _IsShowInList;
        /// <summary>
        /// IsShowInList, IsShowInEditor and NotEmpty are bool properties declared with
        /// ColumnType.Int, so their columns hold a number rather than a boolean.
        /// </summary>
        [ColumnInfo(ColumnName = "IsShowInList", ColumnType = ColumnType.Int)]
        public bool IsShowInList
        {
            get { return _IsShowInList; }
            set { _IsShowInList = value; }
        }
        /// <summary>
        /// OrderInList and OrderInEditor are plain ints, so an option that never gets an order
        /// value has order 0.
        /// </summary>
        private int _OrderInList;
        [ColumnInfo(ColumnName = "OrderInList", ColumnType = ColumnType.Int)]
        public int OrderInList
        {
            get { return _OrderInList; }
            set { _OrderInList = value; }
        }
        private bool _IsShowInEditor;
        [ColumnInfo(ColumnName = "IsShowInEditor", ColumnType = ColumnType.Int)]
        public bool IsShowInEditor
        {
            get { return _IsShowInEditor; }
            set { _IsShowInEditor = value; }
        }
        private int _OrderInEditor;
        [ColumnInfo(ColumnName = "OrderInEditor", ColumnType = ColumnType.Int)]
        public int OrderInEditor
        {
            get { return _OrderInEditor; }
            set { _OrderInEditor = value; }
        }
        private bool _NotEmpty;
        [ColumnInfo(ColumnName = "NotEmpty", ColumnType = ColumnType.Int)]
        public bool NotEmpty
        {
            get { return _NotEmpty; }
            set { _NotEmpty = value; }
        }
        private string _DropDownList;
        /// <summary>
        /// DropDownList is the only column given a Length (255), so option text longer than 255
        /// characters exceeds the declared column size.
        /// </summary>
        [ColumnInfo(ColumnName = "DropDownList", ColumnType = ColumnType.String,Length = 255)]
        public string DropDownList
        {
            get { return _DropDownList; }
            set { _DropDownList = value; }
        }
        #endregion
    }
}
