/*
 * Maps the ShowFieldsView table: one row per field name (the primary key, at most 50 characters)
 * holding its display position and whether it is shown.
 */
using FreeSql.DataAnnotations;

namespace SydaDor.Entity
{
    [Table(Name = "ShowFieldsView")]
    public class FieldsViewModel
    {
        private string _FieldsName;
        private int _DisplayOrder;
        private bool _ShowFlag;

        [Column(IsIdentity = false, IsPrimary = true, StringLength = 50)]
        public string FieldsName { get => _FieldsName; set => _FieldsName = value; }
        public int DisplayOrder { get => _DisplayOrder; set => _DisplayOrder = value; }
        public bool ShowFlag { get => _ShowFlag; set => _ShowFlag = value; }
    }
}
