/*
 * Holds one v_itemdata row: an id, item number, name, spec, a unit id with its unit text, an
 * update time and an integer if_rop. Each value is stored in a private field behind an unchecked
 * get/set property.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
	/// <summary>
	/// 物料实体映射
	/// </summary>
	[Table("v_itemdata")]
	[PrimaryKey("phid")]
    public class MaterialModel : BaseEntity
    {
		private long _phid;
		private string _itemno;
		private string _itemname;
		private string _spec;
		/// <summary>
		/// phid_msunit and unit are separate fields, and nothing in this class ties them together,
		/// so setting one leaves the other unchanged.
		/// </summary>
		private long _phid_msunit;
		private string _unit;
		/// <summary>
		/// Non-nullable, so an unset time reads as DateTime.MinValue.
		/// </summary>
		private DateTime _ng_update_dt;
		/// <summary>
		/// A plain int, so an unset value reads as 0.
		/// </summary>
		private int _if_rop;

		public MaterialModel()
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
        /// itemno
		/// </summary>		
		
		public string itemno
		{
			get{ return _itemno; }
			set{ _itemno=value;}
		}
		/// <summary>
        /// itemname
		/// </summary>		
		
		public string itemname
		{
			get{ return _itemname; }
			set{ _itemname=value;}
		}
		/// <summary>
        /// spec
		/// </summary>		
		
		public string spec
		{
			get{ return _spec; }
			set{ _spec=value;}
		}
		/// <summary>
        /// phid_msunit
		/// </summary>		
		
		public long phid_msunit
		{
			get{ return _phid_msunit; }
			set{ _phid_msunit=value;}
		}
		/// <summary>
        /// unit
		/// </summary>		
		
		public string unit
		{
			get{ return _unit; }
			set{ _unit=value;}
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
        /// if_rop
		/// </summary>		
		
		public int if_rop
		{
			get{ return _if_rop; }
			set{ _if_rop=value;}
		}
		#endregion
	}
}
