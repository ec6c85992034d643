/*
 * Maps one row of the Fieldclassdetail table, a per-field record keyed by ID that holds display,
 * formula, association, range, default and validation settings. Unlike the FieldDefinition entity,
 * its flags are nullable, so an unset flag is null rather than false. It also adds AssociatedTable
 * and is_Presetinfoautosave. Create leaves the object as it is, and Modify writes the key into ID.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// The key is declared without auto-increment, so ID has to be supplied, for example through
    /// Modify, before a new row is inserted.
    /// </summary>
    [TableAttribute("Fieldclassdetail")] 
    [PrimaryKey("ID", AutoIncrement = false)]
    [ExplicitColumns]
    public class FieldclassdetailEntity : BaseEntity
    {
        private int _ID;
        [ColumnAttribute("ID")]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        [ColumnAttribute("FieldName")]
        public string FieldName { get; set; }
        /// <summary>
        /// These flags are bool?, which allows three states, so code that reads them must handle
        /// null separately, for example with GetValueOrDefault().
        /// </summary>
        [ColumnAttribute("is_dispaly")]
        public bool? is_dispaly { get; set; }
        [ColumnAttribute("is_griddispaly")]
        public bool? is_griddispaly { get; set; }
        [ColumnAttribute("is_UsingFormula")]
        public bool? is_UsingFormula { get; set; }
        [ColumnAttribute("Formula")]
        public string Formula { get; set; }
        [ColumnAttribute("AssociatedTable")]
        public string AssociatedTable { get; set; }
        [ColumnAttribute("AssociatedField")]
        public string AssociatedField { get; set; }
        [ColumnAttribute("SynchronizationUpdate")]
        public string SynchronizationUpdate { get; set; }
        [ColumnAttribute("MinValue")]
        public string MinValue { get; set; }
        [ColumnAttribute("MaxValue")]
        public string MaxValue { get; set; }
        [ColumnAttribute("Ficyvirensname")]
        public string Ficyvirensname { get; set; }
        [ColumnAttribute("fclassid")]
        public int? fclassid { get; set; }
        [ColumnAttribute("forderid")]
        public int? forderid { get; set; }
        [ColumnAttribute("SynchronizationUpdate1")]
        public string SynchronizationUpdate1 { get; set; }
        [ColumnAttribute("SynchronizationUpdate2")]
        public string SynchronizationUpdate2 { get; set; }
        [ColumnAttribute("defaultValue")]
        public string defaultValue { get; set; }
        [ColumnAttribute("is_Presetinfoautosave")]
        public bool? is_Presetinfoautosave { get; set; }
        [ColumnAttribute("is_required")]
        public bool? is_required { get; set; }
        [ColumnAttribute("is_autoclear")]
        public bool? is_autoclear { get; set; }
        [ColumnAttribute("is_uniqueness")]
        public bool? is_uniqueness { get; set; }
        [ColumnAttribute("is_Donotchange")]
        public bool? is_Donotchange { get; set; }
        public override void Create()
        {
        }
        /// <summary>
        /// As in the definition entity, keyValue is converted at runtime and must hold an int; a
        /// long or a string throws RuntimeBinderException.
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            this.ID = keyValue;
        }
    }
}
