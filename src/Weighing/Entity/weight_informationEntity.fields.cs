namespace Weighing.Entity
{
    /// <summary>
    /// Column names of weight_information as the SQL that DeductionForm builds names them (field_X
    /// is the column X; some are columns of other versions' table).
    /// </summary>
    public partial class weight_informationEntity
    {
        public const string field_serial_number = "serial_number";
        public const string field_consignee = "consignee";
        public const string field_data_status = "data_status";
        public const string field_capacity = "capacity";
        public const string field_coefficient = "coefficient";
        public const string field_memo11 = "memo11";
        public const string field_customizename = "customizename";
        public const string field_bill_declare = "bill_declare";
        public const string field_deduct = "deduct";
        public const string field_bank_status = "bank_status";
        public const string field_ProcessTime = "ProcessTime";
        public const string field_OutRetValue1 = "OutRetValue1";
        public const string field_OutRetValue2 = "OutRetValue2";
        public const string field_OutRetValue3 = "OutRetValue3";
        public const string field_Out_RetTime = "Out_RetTime";
        public const string field_OutMissingReason = "OutMissingReason";
    }
}
