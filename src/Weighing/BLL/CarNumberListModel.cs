/*
 * Wraps the sequence of CarNumberModel entries carried in a CarNumberResult's data.
 */
using System.Collections.Generic;

namespace Weighing.BLL
{
    public class CarNumberListModel
    {
        public IEnumerable<CarNumberModel> list { get; set; }
    }
}
