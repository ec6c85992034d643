/*
 * Holds a list of orders that starts empty, so it reads as non-null until replaced.
 */
using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing {
	public class OrderList {
		private List<OrderModel> _list;

		public OrderList() {
			list = new List<OrderModel>();

		}
		public List<OrderModel> list {
			get {
				return _list;
			}
			set {
				_list = value;
			}
		}
	}
}
