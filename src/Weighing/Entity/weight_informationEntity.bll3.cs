using Weighing.Comm;

namespace Weighing.Entity
{
    public partial class weight_informationEntity
    {
        /// <summary>
        /// Name of the weighing-form field that says whether the vehicle is invoiced ("true") or
        /// only weighed; the record has no such column.
        /// </summary>
        [NotMap]
        public string is_car_in_bill_name { get; set; }
    }
}
