/*
 * Data holders for downloaded order vehicle records. OrderCarNumDownLoad carries a code, a message
 * and an OrderCarNumList, whose list holds OrderCarNumModel rows. OrderCarNumModel is mapped by
 * attributes to the OrderCarDetail table, with an auto-increment Id key and each property mapped
 * to a column of the same name. All members are plain get/set properties over backing fields, with
 * no checks.
 */
using System.Collections.Generic;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing {
	public class OrderCarNumDownLoad {
		private int _code;
		private OrderCarNumList _data;
		private string _msg;
		public OrderCarNumDownLoad() {
		}
		public int code {
			get {
				return _code;
			}
			set {
				_code = value;
			}
		}
		public OrderCarNumList data {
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

	public class OrderCarNumList {
		private List<OrderCarNumModel> _list;
		/// <summary>
		/// The list starts empty, so a payload with no records still reads as an empty list rather
		/// than null.
		/// </summary>
		public OrderCarNumList() {
			list = new List<OrderCarNumModel>();
		}
		public List<OrderCarNumModel> list {
			get {
				return _list;
			}
			set {
				_list = value;
			}
		}
	}

	/// <summary>
	/// The table, key and column attributes tie this class to storage, so renaming a property does
	/// not change its column.
	/// </summary>
	[Table("OrderCarDetail")]
	[PrimaryKey("Id", AutoIncrement = true)]
	public class OrderCarNumModel {
		private int _id;
		private string _carNumber;
		private int _isEnabled;
		private string _orderId;
		private string _orderSerialNumber;
		private string _trafficDepartment;
		private string _version;
		public OrderCarNumModel() {
		}
		[Column("id")]
		public int id {
			get {
				return _id;
			}
			set {
				_id = value;
			}
		}
		[Column("carNumber")]
		public string carNumber {
			get {
				return _carNumber;
			}
			set {
				_carNumber = value;
			}
		}
		[Column("isEnabled")]
		public int isEnabled {
			get {
				return _isEnabled;
			}
			set {
				_isEnabled = value;
			}
		}
		[Column("orderId")]
		public string orderId {
			get {
				return _orderId;
			}
			set {
				_orderId = value;
			}
		}
		[Column("orderSerialNumber")]
		public string orderSerialNumber {
			get {
				return _orderSerialNumber;
			}
			set {
				_orderSerialNumber = value;
			}
		}
		[Column("trafficDepartment")]
		public string trafficDepartment {
			get {
				return _trafficDepartment;
			}
			set {
				_trafficDepartment = value;
			}
		}
		[Column("version")]
		public string version {
			get {
				return _version;
			}
			set {
				_version = value;
			}
		}
	}

}
