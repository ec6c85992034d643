/*
 * Holds one v_bd_wbs row whose public property names differ from their backing fields: 项目id stores
 * _phid_pr, 单体id stores _phid and 单体名称 stores _wbsname. Unlike the other models here, it carries
 * no PrimaryKey attribute.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
	/// <summary>
	/// 单体实体映射
	/// </summary>
	[Table("v_bd_wbs")]
    public class WbsModel : BaseEntity
    {
		private long _phid_pr;
		private long _phid;
		private string _wbsname;

		public WbsModel()
		{
		}
		#region Property Sets and Gets
		/// <summary>
        /// 项目id
		/// </summary>		
		
		public long 项目id
		{
			get{ return _phid_pr; }
			set{ _phid_pr=value;}
		}
		/// <summary>
        /// 单体id
		/// </summary>		
		
		public long 单体id
		{
			get{ return _phid; }
			set{ _phid=value;}
		}
		/// <summary>
        /// 单体名称
		/// </summary>		
		
		public string 单体名称
		{
			get{ return _wbsname; }
			set{ _wbsname=value;}
		}
		#endregion
	}
}
