using Weighing.Comm;
using Weighing.Entity;


namespace Weighing
{
	/// <summary>
	/// Maps to its own table with the base entity's columns; Id is not auto-incremented, so the
	/// caller must supply it.
	/// </summary>
	[Table("weight_information_waring")]
	[PrimaryKey("Id", AutoIncrement = false)]
    public class weight_information_waring : weight_informationEntity
    {
        public weight_information_waring()
        {
        }

        // The alarm values of the cloud price-scale version (DownloadData.CloudPriceScale). They are fields, not
        // properties, so that the table mapping takes none of them as a column.
        public System.DateTime startAlarmTime;
        public System.DateTime endAlarmTime;
        public string category;
        public string alarmType;
        public string deviceCode;
    }
}
