namespace Weighing.Entity
{
    /// <summary>
    /// Table and column names of weight_information that the upload classes write into their SQL
    /// (UpLoadGdZalbeRoData): the ticket number is serial_number; the others are named as the
    /// columns they stand for.
    /// </summary>
    public partial class weight_informationEntity
    {
        public const string TABLE_NAME = "weight_information";
        public const string TICKET_NUMBER = "serial_number";
        public const string IS_UPLOAD = "is_upload";
        public const string IS_UPLOAD_STATE = "is_upload_state";
        public const string ZalbeRo_state = "ZalbeRo_state";
    }
}
