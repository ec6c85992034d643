/*
 * Extends RequestBase with a list of Order entries; the list stays null until a caller assigns
 * one, because the constructor does not create it.
 */
using System.Collections.Generic;

namespace Customize.SydeFen
{
    public class WbData : RequestBase
    {
        private List<Order> _orderList;



        public WbData()
        {

        }



        public List<Order> orderList
        {
            get
            {
                return _orderList;
            }
            set
            {
                _orderList = value;
            }
        }
    }
}
