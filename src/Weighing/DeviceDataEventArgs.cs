/*
 * Carries raw bytes sent to or received from a device, tagged with the device index, id, direction
 * and encoding, and renders them for display as spaced hex or decoded text, each empty when Data
 * is null or empty.
 */
using System;
using System.Text;

namespace Weighing
{
	/// <summary>
	/// 设备接收或者发送的数据
	/// </summary>
	public class DeviceDataEventArgs : EventArgs
	{
		public DeviceDataEventArgs()
		{
			
		}

		/// <summary>
		/// 接受或者发送数据的编码
		/// </summary>
		public Encoding Encoding { get; set; } = Encoding.Default;

		/// <summary>
		/// 串口设备的编号，或者网口设备ID
		/// </summary>
		public int DeviceIndex { get; set; }

		/// <summary>
		/// 设备的唯一ID
		/// </summary>
		public string DeviceId { get; set; }

		/// <summary>
		/// 接收或发送的原始数据
		/// </summary>
		public byte[] Data { get; set; }

		/// <summary>
		/// 设备数据方向
		/// </summary>
		public global::DeviceDataDirection DataDirection { get; set; }

		/// <summary>
		/// 接收或发送的数据显示到界面的数据样式hex十六进制，每个字节之间空格分隔
		/// </summary>
		public virtual string Hex
		{
			get
			{
				string hex_string = string.Empty;
				if (Data != null && Data.Length > 0)
				{
					// BitConverter yields dash-separated pairs such as "0A-FF", which become "0A
					// FF".
					hex_string = BitConverter.ToString(Data).Replace('-', ' ');
				}

				return hex_string;
			}
		}
		/// <summary>
		/// 接收或发送的数据显示到界面的数据样式文本
		/// </summary>
		public virtual string Text
		{
			get
			{
				string text = string.Empty;

				if (Data != null && Data.Length > 0)
				{
					// A decoding exception is only written to the console, so the empty string is
					// returned instead.
					try
					{
						text = Encoding.GetString(Data);
					}
					catch(Exception e)
					{
						Console.WriteLine(e.Message);
					}
				}

				return text;
			}

		}
	}

}
