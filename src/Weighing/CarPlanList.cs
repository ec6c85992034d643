/*
 * Wraps a list of CarPlanModel records, used as the data payload of CarPlanDownLoad.
 */
using System.Collections.Generic;


namespace Weighing
{
    public class CarPlanList
    {
        public CarPlanList()
        {
            // Starting with an empty list lets a response without plans be read without a null
            // check, unless a deserialiser or caller sets it to null.
            list = new List<CarPlanModel>(); 
        }

        private List<CarPlanModel> _list;

        public List<CarPlanModel> list
        {
            get { return _list; }
            set { _list = value; }
        }
    }
}
