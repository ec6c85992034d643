/*
 * Maps one row of the ShowFieldsView table, keyed by FieldsName, which the caller supplies because
 * the key is not auto-incremented. Each property carries the attribute naming its database column.
 * Create does nothing here, and Modify only writes the given key back into FieldsName.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 界面显示字段设置
    /// </summary>
    [TableAttribute("ShowFieldsView")]
    [PrimaryKeyAttribute("FieldsName", AutoIncrement = false)]
    public class ShowFieldsViewEntity:BaseEntity
    {
        private string _fieldsname;
        private string _langname;
        /// <summary>
        /// Rows built in code without an explicit order take 200 as their display position.
        /// </summary>
        private int _displayorder = 200;
        private bool  _showflag;
        private string _poundtype;

        public ShowFieldsViewEntity()
        {
        }

        [ColumnAttribute("FieldsName")]
        public string FieldsName
        {
            get {
                return this._fieldsname;
            }
            set {
                this._fieldsname = value;
            }
        }

        [ColumnAttribute("LangName")]
        public string LangName
        {
            get {
                return this._langname;
            }
            set {
                this._langname = value;
            }
        }

        [Weighing.Comm.ColumnAttribute("DisplayOrder")]
        public int DisplayOrder
        {
            get {
                return this._displayorder;
            }
            set {
                this._displayorder = value;
            }
        }

        [Weighing.Comm.ColumnAttribute("ShowFlag")]
        public bool ShowFlag
        {
            get {
                return this._showflag;
            }
            set {
                this._showflag = value;
            }
        }

        /// <summary>
        /// Unlike its neighbours, this property is tagged with ColumnInfo rather than
        /// ColumnAttribute, naming column PoundType with a string column type.
        /// </summary>
        [ColumnInfo(ColumnName = "PoundType", ColumnType = ColumnType.String)]
        public string PoundType
        {
            get
            {
                return _poundtype;
            }
            set
            {
                _poundtype = value;
            }
        }

        [ColumnAttribute("PrimaryKey")]
        public int PrimaryKey { get; set; }

        [ColumnAttribute("C_DataItem")]
        public string C_DataItem { get; set; }

        /// <summary>
        /// The property names drop the N_ prefix their columns carry, so UseFlag reads and writes
        /// N_UseFlag and Inch reads and writes N_Inch.
        /// </summary>
        [ColumnAttribute("N_UseFlag")]
        public int UseFlag { get; set; }

        [ColumnAttribute("N_Inch")]
        public int Inch { get; set; }

        [ColumnAttribute("CurrentPoundType")]
        public string CurrentPoundType { get; set; }

        /// <summary>
        /// Leaves every field as it is, so FieldsName must be filled in before the row is saved.
        /// </summary>
        public override void Create()
        {
        }

        public override void Modify(object keyValue)
        {
            // The dynamic cast converts keyValue at run time, so a key that is not a string throws
            // instead of being formatted.
            FieldsName = (dynamic)keyValue;
        }
    }
}
