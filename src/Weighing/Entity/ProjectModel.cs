/*
 * Holds one v_project_table row: an id, a pc code, the project name, a company name, phid_org and
 * an update time. Each value is stored in a private field behind an unchecked get/set property.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
	/// <summary>
	/// 项目实体映射
	/// </summary>
	[Table("v_project_table")]
	[PrimaryKey("phid")]
    public class ProjectModel : BaseEntity
    {
		private long _phid;
		/// <summary>
		/// Unlike ConsigneeModel.pc, which is a long, pc here is a string, so comparing the two
		/// needs a conversion.
		/// </summary>
		private string _pc;
		private string _project_name;
		private string _compname;
		private long _phid_org;
		/// <summary>
		/// Reads as DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime _ng_update_dt;

		public ProjectModel()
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
        /// pc
		/// </summary>		
		
		public string pc
		{
			get{ return _pc; }
			set{ _pc=value;}
		}
		/// <summary>
        /// project_name
		/// </summary>		
		
		public string project_name
		{
			get{ return _project_name; }
			set{ _project_name=value;}
		}
		/// <summary>
        /// compname
		/// </summary>		
		
		public string compname
		{
			get{ return _compname; }
			set{ _compname=value;}
		}
		/// <summary>
        /// phid_org
		/// </summary>		
		
		public long phid_org
		{
			get{ return _phid_org; }
			set{ _phid_org=value;}
		}
		/// <summary>
        /// ng_update_dt
		/// </summary>		
		
		public DateTime ng_update_dt
		{
			get{ return _ng_update_dt; }
			set{ _ng_update_dt=value;}
		}
		#endregion
	}
}
