/*
 * Holds a downloaded order response: a numeric code, a message and an OrderList, which stays null
 * until assigned.
 */
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing {
	public class OrderDownLoad {
		private int _code;
		private OrderList _data;
		private string _msg;
		public OrderDownLoad() {
		}
		public int code {
			get {
				return _code;
			}
			set {
				_code = value;
			}
		}
		public OrderList data {
			get {
				return _data;
			}
			set {
				_data = value;
			}
		}
		public string msg {
			get {
				return _msg;
			}
			set {
				_msg = value;
			}
		}
	}

}
