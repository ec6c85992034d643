/*
 * Abstract base for RFID card readers: subclasses implement single-card reads and report card
 * numbers through RaiseCardIDReceivedEvent, which invokes the subscribers and logs any exception
 * they throw instead of passing it on.
 */
using System;

namespace Weighing
{
	/// <summary>
	/// RFID读卡器(控制向RFID发送指令，通过回调获取卡号)
	/// </summary>
	public abstract class RFIDReader : PortDevice
	{
		/// <summary>
		/// 读单次卡
		/// </summary>
		public abstract void ReadSingleCard();
			
	
		/// <summary>
		/// RFID返回的卡号
		/// </summary>
		public event EventHandler<CardIDventArgs> CardIDReceived;
		public RFIDReader()
		{
		}
		protected void RaiseCardIDReceivedEvent(object sender, CardIDventArgs e)
		{
			try
			{
                this.CardIDReceived?.Invoke(sender, e);
			}
			catch (Exception ex)
			{
				LogHelper.Error("RFIDReader RaiseRaiseCardIDReceivedEvent Error: " + ex.Message);
			}
		}
	}
}
