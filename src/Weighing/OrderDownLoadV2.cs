/*
 * Holds a downloaded order response with a code, a message, a success flag, a timestamp and the
 * orders held directly as a list rather than inside an OrderList.
 */
using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing
{

	public class OrderDownLoadV2 {
		private int _code;
		private List<OrderModel> _result;
		private string _message;
		private bool _success;
		private long _timestamp;
		public OrderDownLoadV2() {
			// The result list starts empty, so it is never null unless replaced.
			result = new List<OrderModel>();
		}
		public int code {
			get {
				return _code;
			}
			set {
				_code = value;
			}
		}
		public List<OrderModel> result {
			get {
				return _result;
			}
			set {
				_result = value;
			}
		}
		public string message {
			get {
				return _message;
			}
			set {
				_message = value;
			}
		}
		public bool success {
			get {
				return _success;
			}
			set {
				_success = value;
			}
		}
		public long timestamp {
			get {
				return _timestamp;
			}
			set {
				_timestamp = value;
			}
		}
	}

}
