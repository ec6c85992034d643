/*
 * Holds one row of v_warehouse data: a numeric pc, a warehouse id, its name and an insert time.
 * Each value is kept in a private field behind a plain get/set property with no checks.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
	/// <summary>
	/// 接收人实体映射
	/// </summary>
	[Table("v_warehouse")]
	[PrimaryKey("phid")]
    public class ConsigneeModel : BaseEntity
    {
		private long _pc;
		private long _warehouse;
		private string _whname;
		/// <summary>
		/// This is a non-nullable DateTime, so it reads as DateTime.MinValue until it is set.
		/// </summary>
		private DateTime _ng_insert_dt;

		public ConsigneeModel()
		{
		}
		#region Property Sets and Gets
		/// <summary>
        /// pc
		/// </summary>		
		
		public long pc
		{
			get{ return _pc; }
			set{ _pc=value;}
		}
		/// <summary>
        /// warehouse
		/// </summary>		
		
		public long warehouse
		{
			get{ return _warehouse; }
			set{ _warehouse=value;}
		}
		/// <summary>
        /// whname
		/// </summary>		
		
		public string whname
		{
			get{ return _whname; }
			set{ _whname=value;}
		}
		/// <summary>
        /// ng_insert_dt
		/// </summary>		
		
		public DateTime ng_insert_dt
		{
			get{ return _ng_insert_dt; }
			set{ _ng_insert_dt=value;}
		}
		#endregion
	}
}
