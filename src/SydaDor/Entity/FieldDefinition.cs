/*
 * A FreeSql-mapped definition of one configurable field. It records whether the field shows on the
 * form and in the grid, an optional formula, associated and synchronization fields, minimum,
 * maximum and default values, and flags such as required, unique, auto-clear and save, plus a
 * linked preset-info field name. With no Table attribute, FreeSql takes the table name from the
 * class. Each property only reads or writes its backing field, so no validation or conversion
 * happens here.
 */
using FreeSql.DataAnnotations;
using System.Collections.Generic;

namespace SydaDor.Entity
{
    public class FieldDefinition
    {
        private string _fieldName;
        private bool _is_dispaly;
        private bool _is_griddispaly;
        private bool _is_UsingFormula;
        private string _Formula;
        private string _AssociatedField;
        private string _SynchronizationUpdate;
        private string _MinValue;
        private string _MaxValue;
        private string _Ficyvirensname;
        private int _fclassid;
        private int _forderid;
        private string _SynchronizationUpdate1;
        private string _SynchronizationUpdate2;
        private string _defaultValue;
        private bool _is_Presetinfoautosave;
        private bool _is_required;
        private bool _is_autoclear;
        private bool _is_uniqueness;
        private bool _is_Donotchange;
        private bool _is_Save;
        private string _PresetInfoFieldName;
        private List<string> _PresetInfoDropdownList;
        private bool _IsRefresh;

        /// <summary>
        /// FieldName is the primary key, up to 50 characters and not generated. It must be set
        /// before insert, and two definitions cannot share a name.
        /// </summary>
        [Column(IsIdentity = false, IsPrimary = true, StringLength = 50)]
        public string FieldName { get => _fieldName; set => _fieldName = value; }
        public bool is_dispaly { get => _is_dispaly; set => _is_dispaly = value; }
        public bool is_griddispaly { get => _is_griddispaly; set => _is_griddispaly = value; }
        public bool is_UsingFormula { get => _is_UsingFormula; set => _is_UsingFormula = value; }
        public string Formula { get => _Formula; set => _Formula = value; }
        public string AssociatedField { get => _AssociatedField; set => _AssociatedField = value; }
        public string SynchronizationUpdate { get => _SynchronizationUpdate; set => _SynchronizationUpdate = value; }
        /// <summary>
        /// MinValue and MaxValue are kept as text. Nothing here checks that they are numeric or
        /// that MinValue is not above MaxValue.
        /// </summary>
        public string MinValue { get => _MinValue; set => _MinValue = value; }
        public string MaxValue { get => _MaxValue; set => _MaxValue = value; }
        public string Ficyvirensname { get => _Ficyvirensname; set => _Ficyvirensname = value; }
        public int fclassid { get => _fclassid; set => _fclassid = value; }
        public int forderid { get => _forderid; set => _forderid = value; }
        public string SynchronizationUpdate1 { get => _SynchronizationUpdate1; set => _SynchronizationUpdate1 = value; }
        public string SynchronizationUpdate2 { get => _SynchronizationUpdate2; set => _SynchronizationUpdate2 = value; }
        public string defaultValue { get => _defaultValue; set => _defaultValue = value; }
        public bool is_Presetinfoautosave { get => _is_Presetinfoautosave; set => _is_Presetinfoautosave = value; }
        public bool is_required { get => _is_required; set => _is_required = value; }
        public bool is_autoclear { get => _is_autoclear; set => _is_autoclear = value; }
        public bool is_uniqueness { get => _is_uniqueness; set => _is_uniqueness = value; }
        public bool is_Donotchange { get => _is_Donotchange; set => _is_Donotchange = value; }
        public bool is_Save { get => _is_Save; set => _is_Save = value; }
        public string PresetInfoFieldName { get => _PresetInfoFieldName; set => _PresetInfoFieldName = value; }
        /// <summary>
        /// Not a column, so FreeSql neither saves nor loads it. It stays null on loaded rows until
        /// code fills it.
        /// </summary>
        [Column(IsIgnore = true)]
        public List<string> PresetInfoDropdownList { get => _PresetInfoDropdownList; set => _PresetInfoDropdownList = value; }
        /// <summary>
        /// Also ignored by FreeSql, so it is false on every row read from the database.
        /// </summary>
        [Column(IsIgnore = true)]
        public bool IsRefresh { get => _IsRefresh; set => _IsRefresh = value; }
    }
}
