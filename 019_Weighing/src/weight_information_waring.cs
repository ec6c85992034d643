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
    }
}
