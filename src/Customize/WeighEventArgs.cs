using System;
using Weighing;

namespace Customize
{
	/// <summary>
	/// 一称二称都会触发
	/// </summary>
	public class WeighEventArgs : EventArgs
	{
		/// <summary>
		/// Raised for both first and second weighing; IsFirstWeight tells them apart.
		/// </summary>
		public string CarNumber { get; set; }
		public InOutDirection Direction { get; set; }
		/// <summary>
		/// 是否是第一次称重
		/// </summary>
		public bool IsFirstWeight { get; set; }
	}
}
