using Weighing.Comm;
namespace Weighing.Entity
{
    using DBKeyAttribute = Weighing.Comm.DBKeyAttribute;
    	/// <summary>
	/// ValraTra_Setting实体类
	/// </summary>
	public class ValraTraModel:SettingModel
	{
		/// <summary>
		/// Each property is bound through DBKeyAttribute to the setting key named in it, so
		/// renaming a property leaves stored values intact, but changing a key string stops the old
		/// value from matching. The last-sync times are strings, not DateTime, so their format is
		/// whatever the code that writes them uses, and a blank value has to be handled by the code
		/// that reads it. IsCancelSplitLimit and TheoreticalWeightSplit default to false until a
		/// stored value is loaded.
		/// </summary>
		public ValraTraModel()
		{}
		#region Model

		/// <summary>
		/// 获取 或设置 请求地址URL 
		///</summary>		
		[DBKeyAttribute("ValraTra_Url")]
		public string ValraTra_Url{get;set;} 
		/// <summary>
		/// 获取 或设置 应用唯一编码 
		///</summary>		
		[DBKeyAttribute("ValraTra_AppKey")]
		public string ValraTra_AppKey{get;set;} 
		/// <summary>
		/// 获取 或设置 应用密钥 
		///</summary>		
		[DBKeyAttribute("ValraTra_AppSecret")]
		public string ValraTra_AppSecret{get;set;} 
		/// <summary>
		/// 获取 或设置 组织ID 
		///</summary>		
		[DBKeyAttribute("ValraTra_OrgId")]
		public string ValraTra_OrgId{get;set;} 
		/// <summary>
		/// 获取 或设置 工程ID 
		///</summary>		
		[DBKeyAttribute("ValraTra_ProjectId")]
		public string ValraTra_ProjectId{get;set;} 
		/// <summary>
		/// 获取 或设置 操作人员 
		///</summary>		
		[DBKeyAttribute("ValraTra_UserId")]
		public string ValraTra_UserId{get;set;} 
		/// <summary>
		/// 获取 或设置 终端编号 
		///</summary>		
		[DBKeyAttribute("ValraTra_WeighbridgeId")]
		public string ValraTra_WeighbridgeId{get;set;} 
		/// <summary>
		/// 获取 或设置 磅单是否允许超出采购单余量范围，如果为否，则拆单将提示磅单超出采购单余量 
		///</summary>		
		[DBKeyAttribute("IsCancelSplitLimit")]
		public bool IsCancelSplitLimit{get;set;} 
		/// <summary>
		/// 获取 或设置 是否使用理论重量拆单 
		///</summary>		
		[DBKeyAttribute("TheoreticalWeightSplit")]
		public bool TheoreticalWeightSplit{get;set;} 
		/// <summary>
		/// 获取 或设置 磅单编号前缀 
		///</summary>		
		[DBKeyAttribute("PrefixCode")]
		public string PrefixCode{get;set;} 
		/// <summary>
		/// 获取 或设置 供应商基础信息最后同步时间 
		///</summary>		
		[DBKeyAttribute("ZD_Supplier_LastTime")]
		public string ZD_Supplier_LastTime{get;set;} 
		/// <summary>
		/// 获取 或设置 材料基础信息最后同步时间 
		///</summary>		
		[DBKeyAttribute("ZD_Material_LastTime")]
		public string ZD_Material_LastTime{get;set;} 
		/// <summary>
		/// 获取 或设置 收料人基础信息最后同步时间 
		///</summary>		
		[DBKeyAttribute("ZD_Consignee_LastTime")]
		public string ZD_Consignee_LastTime{get;set;} 
		/// <summary>
		/// 获取 或设置 项目基础信息最后同步时间 
		///</summary>		
		[DBKeyAttribute("ZD_Project_LastTime")]
		public string ZD_Project_LastTime{get;set;} 
		/// <summary>
		/// 获取 或设置 采购单/单据下达 最后同步时间 
		///</summary>		
		[DBKeyAttribute("ZD_Purchase_LastTime")]
		public string ZD_Purchase_LastTime{get;set;} 
		/// <summary>
		/// 获取 或设置 任务最后同步时间 
		///</summary>		
		[DBKeyAttribute("ZD_Task_LastTime")]
		public string ZD_Task_LastTime{get;set;} 
		/// <summary>
		/// 获取 或设置 收料单/期初收料单/订单最后同步时间 
		///</summary>		
		[DBKeyAttribute("ZD_Order_LastTime")]
		public string ZD_Order_LastTime{get;set;} 
		#endregion Model

	}
}
