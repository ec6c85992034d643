/*
 * Holds one v_fg3_enterprise row: its phid, an update time and a company name. Each value is kept
 * in a private field behind an unchecked get/set property.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
	/// <summary>
	/// 单位实体映射
	/// </summary>
	[Table("v_fg3_enterprise")]
	[PrimaryKey("phid")]
    public class SupplierModel : BaseEntity
    {
		private long _phid;
		/// <summary>
		/// Non-nullable DateTime, so an unset value reads as DateTime.MinValue.
		/// </summary>
		private DateTime _ng_update_dt;
		private string _compname;

		public SupplierModel()
		{
		}
		#region Property Sets and Gets
		/// <summary>
        /// phid
		/// </summary>		
		
		public long phid
		{
			get{ return _phid; }
			set{ _phid=value;}
		}
		/// <summary>
        /// ng_update_dt
		/// </summary>		
		
		public DateTime ng_update_dt
		{
			get{ return _ng_update_dt; }
			set{ _ng_update_dt=value;}
		}
		/// <summary>
        /// compname
		/// </summary>		
		
		public string compname
		{
			get{ return _compname; }
			set{ _compname=value;}
		}
		#endregion
	}
}
