/*
 * Response shape with a numeric code, a message and a list of WeightInfoModel records.
 */
using System.Collections.Generic;

namespace Weighing
{
    public class WeightInfoDownLoad
    {
        public int code { get; set; }

        public List<WeightInfoModel> data { get; set; }

        public string msg { get; set; }
    }

}
