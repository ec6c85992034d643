namespace Weighing
{
	/// <summary>
	/// 订单校验返回的结果
	/// </summary>
	public class OrderCheckResult : Weighing.Entity.order_infoEntity
	{
		/// <summary>
		/// 是否校验通过，可以保存
		/// </summary>
		public bool CanSave { get; set; } = true;
		/// <summary>
		/// 校验的提示信息
		/// </summary>
		public string Message { get; set; } = string.Empty;

		/// <summary>
		/// 可以提醒
		/// </summary>
		public bool CanRemind { get; set; } = false;
		/// <summary>
		/// 可以报警
		/// </summary>
		public bool CanWarn { get; set; } = false;
	}

}
