/*
 * Reuses every weighing-record property, Create and Modify unchanged, tagged instead with the
 * weight_information_bak table name.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("weight_information_bak")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class weight_information_bakEntity : weight_informationEntity
    {
        public weight_information_bakEntity()
        {
        }
    }
}
