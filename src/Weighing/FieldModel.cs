/*
 * Describes one table column: it extends TableModel with the field's name, type and length, all
 * stored as strings.
 */
namespace Weighing
{
    public class FieldModel: TableModel
    {
        private string fieldName;
        private string fieldType;
        private string fieldLength;
        public FieldModel()
        {

        }
        public string FieldName { get => fieldName; set => fieldName = value; }
        public string FieldType { get => fieldType; set => fieldType = value; }
        public string FieldLength { get => fieldLength; set => fieldLength = value; }
    }
}
