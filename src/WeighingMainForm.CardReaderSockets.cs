using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
using UHFReader18demomain;
using Image = System.Drawing.Image;
using Customize;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.SocketUtil;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
	private void CacheRows(DataRow[] b)
	{
		if (string.IsNullOrEmpty(b[0]["HOST"].ToString()) || string.IsNullOrEmpty(b[0]["M_TYPE"].ToString()))
		{
			return;
		}
		cachedRows[b[0]["M_TYPE"].ToString()] = b;
	}
	public void ConfigureConnections(DataRow[] b)
	{
		ConfigureState state = new ConfigureState();
		state.Owner = this;
		state.Rows = b;
		Logger logger = LogManager.GetLogger("Info_NetPortCommunicationConnected");
		if (b.Length < 1)
		{
			return;
		}
		if (b[0]["TEL"].ToString() == "禁用")
		{
			return;
		}
		Logger logger2 = LogManager.GetLogger("Info_NetPortCommunicationRecv");
		if (b.Length < 1)
		{
			return;
		}
		if (b[0]["TEL"].ToString() == "禁用")
		{
			return;
		}
		string text = b[0]["PORT_COM"].ToString();
		if (!(text == "COM6") && !(text == "COM5"))
		{
			if (!(text == "COM3"))
			{
				return;
			}
		}
		else
		{
			if (b[0]["M_TYPE"].ToString() == ("客户端"))
			{
				string iP = b[0]["HOST"].ToString();
				int port = Convert.ToInt32(b[0]["HOST_PORT"]);
				PrinterSocket = new SocketClient();
				PrinterSocket.Ip = iP;
				PrinterSocket.Port = port;
				PrinterSocket.StartClient();
				PrinterSocket.SocketRevData += state.SendToFirstChannel;
				return;
			}
			string iP2 = b[0]["HOST"].ToString();
			int port2 = Convert.ToInt32(b[0]["HOST_PORT"]);
			PlcSocket2 = new SocketClient();
			PlcSocket2.Ip = iP2;
			PlcSocket2.Port = port2;
			PlcSocket2.StartClient();
			PlcSocket2.SocketRevData += state.SendToSecondChannel;
			return;
		}
		if (b[0]["M_TYPE"].ToString() == ("客户端"))
		{
			try
			{
				IPEndPoint localEP = new IPEndPoint(IPAddress.Parse(b[0]["HOST"].ToString()), Convert.ToInt32(b[0]["HOST_PORT"]));
				CameraServer = new AsyncSocketTCPServer(localEP);
				CameraServer.DataReceived += OnServerDataReceived;
				CameraServer.Start(2);
				return;
			}
			catch
			{
				return;
			}
		}
		try
		{
			IPEndPoint localEP2 = new IPEndPoint(IPAddress.Parse(b[0]["HOST"].ToString()), Convert.ToInt32(b[0]["HOST_PORT"]));
			AlarmServer = new AsyncSocketTCPServer(localEP2);
			AlarmServer.DataReceived += OnServerDataReceived;
			AlarmServer.Start(2);
		}
		catch
		{
		}
	}
	private void ReceiveLoop(ref Socket b)
	{
		Logger logger = LogManager.GetLogger("Info_NetPortCommunicationRecv");
		while (true)
		{
			byte[] recvDataBuffer = new byte[b.ReceiveBufferSize];
			int num = 0;
			try
			{
				num = b.Receive(recvDataBuffer);
				string value = DateTime.Now.ToString("HH:mm:ss ");
				BitConverter.ToString(recvDataBuffer).Replace('-', ' ');
				if (num == 0)
				{
					DataRow[] array;
					if (b.Equals(PrinterSocket))
					{
						array = NetPortBLL.Instance.GetDataTable("NET_PORT=0", new object[0])
							.Select("TEL='启用' AND M_TYPE='客户端' AND (NAV_ID=0 OR PORT_COM='COM3')");
					}
					else
					{
						array = NetPortBLL.Instance.GetDataTable("NET_PORT=0", new object[0])
							.Select("TEL='启用' AND M_TYPE='客户端' AND (NAV_ID=0 OR PORT_COM='COM3')");
					}
					ConfigureConnections(array);
					break;
				}
			}
			catch (Exception ex)
			{
				LogManager.GetLogger("ERROR_LOG").Trace(string.Concat(new object[]
				{
					"[错误信息],来源Radar,内容:",
					ex,
					"输入重试"
				}));
				DataRow[] array2;
				if (b.Equals(PrinterSocket))
				{
					array2 = weight_informationBLL.Instance.GetDataTable("NET_PORT=0", new object[0])
						.Select("TEL='启用' AND M_TYPE='客户端' AND (NAV_ID=0 OR PORT_COM='COM3')");
				}
				else
				{
					array2 = weight_informationBLL.Instance.GetDataTable("NET_PORT=0", new object[0])
						.Select("TEL='启用' AND M_TYPE='客户端' AND (NAV_ID=0 OR PORT_COM='COM3')");
				}
				ConfigureConnections(array2);
				break;
			}
			byte[] array3 = recvDataBuffer.Take(num).ToArray<byte>();
			if (array3.Length >= 5)
			{
				if (b.Equals(PrinterSocket))
				{
					string text = ServerAddress;
					if (text == ("COM6"))
					{
						if (Information.uiCrc16Cal(array3.Take(array3.Length - 2).ToArray<byte>()) == (array3[array3.Length - 1] << 8) + array3[array3.Length - 2])
						{
							switch (array3[2])
							{
							case 238:
								this.IsCaptured = true;
								byte[] array4 = array3.Skip(4).Take(array3.Length - 6).ToArray<byte>();
								string text2 = string.Empty;
								int cardSuffix = Information.IsKDCard(array4);
								text2 = BitConverter.ToString(array4.Take(array4.Length - cardSuffix).ToArray<byte>()).Replace("-", string.Empty);
								this.HandleCarArrival(1, ref this.CarContextOne, text2, ("Info_WeightCard"));
								logger.Trace("[绑定射频模块数据]" + BitConverter.ToString(array4.ToArray<byte>()).Replace("-", string.Empty));
								logger.Trace("[得到的卡号码]" + text2);
								this.IsCaptured = false;
								break;
							case 33:
								try
								{
									DeviceSettingsForm settingsForm = FormHelper.FindOpenedForm<DeviceSettingsForm>();
									if (settingsForm != null)
									{
										this.SetControlProperty(settingsForm.Reader1AddressBox, "Text", string.Format("{0}", array3[1]));
									}
								}
								catch
								{
								}
								break;
							case 54:
								if (array3.Length < 18)
								{
									continue;
								}
								try
								{
									foreach (Form form in Application.OpenForms)
									{
										if (form.Name == ("ea"))
										{
											DeviceSettingsForm settingsForm = (DeviceSettingsForm)form;
											this.SetControlProperty(settingsForm.Reader1ModeCombo, "Text", array3[8].ToString());
											if ((array3[9] & 1) == 0)
											{
												this.SetControlProperty(settingsForm.Reader1ExtraRadio, "BackColor", ("WhiteSmoke"));
											}
											else
											{
												this.SetControlProperty(settingsForm.Reader1BitOneRadio, "BackColor", ("WhiteSmoke"));
											}
											if ((array3[9] & 4) == 0)
											{
												this.SetControlProperty(settingsForm.Reader1BitOtherRadio, "BackColor", ("WhiteSmoke"));
											}
											else
											{
												this.SetControlProperty(settingsForm.Reader1BitFourRadio, "BackColor", ("WhiteSmoke"));
											}
											switch (array3[10])
											{
											case 0:
												this.SetControlProperty(settingsForm.Reader1Level0Radio, "BackColor", ("WhiteSmoke"));
												break;
											case 1:
												this.SetControlProperty(settingsForm.Reader1Level1Radio, "BackColor", ("WhiteSmoke"));
												break;
											case 2:
												this.SetControlProperty(settingsForm.Reader1Level2Radio, "BackColor", ("WhiteSmoke"));
												break;
											case 3:
												this.SetControlProperty(settingsForm.Reader1Level3Radio, "BackColor", ("WhiteSmoke"));
												break;
											case 4:
												this.SetControlProperty(settingsForm.Reader1Level4Radio, "BackColor", ("WhiteSmoke"));
												break;
											case 5:
												this.SetControlProperty(settingsForm.Reader1Level5Radio, "BackColor", ("WhiteSmoke"));
												break;
											case 6:
												this.SetControlProperty(settingsForm.Reader1Level6Radio, "BackColor", ("WhiteSmoke"));
												break;
											}
											if (array3[13] < 10)
											{
												this.SetControlProperty(settingsForm.Reader1OutputCombo, "Text", array3[13].ToString());
											}
										}
									}
								}
								catch
								{
								}
								break;
							}
						}
					}
					else if (text == ("COM5"))
					{
						if (Information.CheckSum(array3.Take(array3.Length - 2).ToArray<byte>()) != array3[array3.Length - 2])
						{
							continue;
						}
						if (array3[0] != 0)
						{
							continue;
						}
						if (array3[1] != 0)
						{
							continue;
						}
						byte[] array5 = new byte[array3.Length - 5];
						for (int i = 0; i < array5.Length; i++)
						{
							array5[i] = array3[2 + i];
						}
						this.IsCaptured = true;
						string text3 = string.Empty;
						int num2 = Information.IsKDCard(array5);
						text3 = BitConverter.ToString(array5.Take(array5.Length - num2).ToArray<byte>()).Replace("-", string.Empty);
						logger.Trace("[得到的卡号码]" + text3);
						this.HandleCarArrival(1, ref this.CarContextOne, text3, ("Info_WeightCard"));
						logger.Trace("[CRC通过，绑定射频模块数据]" + BitConverter.ToString(array5.ToArray<byte>()).Replace("-", string.Empty));
						this.IsCaptured = false;
					}
				}
				if (b.Equals(PlcSocket2))
				{
					string text = LocalAddress;
					if (text == ("COM6"))
					{
						if (Information.uiCrc16Cal(array3.Take(array3.Length - 2).ToArray<byte>()) == (array3[array3.Length - 1] << 8) + array3[array3.Length - 2])
						{
							switch (array3[2])
							{
							case 238:
								this.IsCaptured = true;
								byte[] array6 = array3.Skip(4).Take(array3.Length - 6).ToArray<byte>();
								string text4 = string.Empty;
								int cardSuffix2 = Information.IsKDCard(array6);
								text4 = BitConverter.ToString(array6.Take(array6.Length - cardSuffix2).ToArray<byte>()).Replace("-", string.Empty);
								logger.Trace("[得到的卡号码]" + text4);
								this.HandleCarArrival(1, ref this.CarContextOne, text4, ("Info_WeightCard"));
								this.IsCaptured = false;
								break;
							case 33:
								try
								{
									foreach (Form form2 in Application.OpenForms)
									{
										if (form2.Name == "ea")
										{
											DeviceSettingsForm settingsForm2 = (DeviceSettingsForm)form2;
											this.SetControlProperty(settingsForm2.Reader2AddressBox, "Text", string.Format("{0}", array3[1]));
										}
									}
								}
								catch
								{
								}
								break;
							case 54:
								if (array3.Length < 18)
								{
									continue;
								}
								try
								{
									foreach (Form form in Application.OpenForms)
									{
										if (form.Name == "ea")
										{
											DeviceSettingsForm settingsForm = (DeviceSettingsForm)form;
											this.SetControlProperty(settingsForm.Reader2ModeCombo, "Text", array3[8].ToString());
											if ((array3[9] & 1) == 0)
											{
												this.SetControlProperty(settingsForm.Reader2ExtraRadio, "BackColor", "WhiteSmoke");
											}
											else
											{
												this.SetControlProperty(settingsForm.Reader2BitOneRadio, "BackColor", "WhiteSmoke");
											}
											if ((array3[9] & 4) == 0)
											{
												this.SetControlProperty(settingsForm.Reader2BitOtherRadio, "BackColor", "WhiteSmoke");
											}
											else
											{
												this.SetControlProperty(settingsForm.Reader2BitFourRadio, "BackColor", "WhiteSmoke");
											}
											switch (array3[10])
											{
											case 0:
												this.SetControlProperty(settingsForm.Reader2Level0Radio, "BackColor", "WhiteSmoke");
												break;
											case 1:
												this.SetControlProperty(settingsForm.Reader2Level1Radio, "BackColor", "WhiteSmoke");
												break;
											case 2:
												this.SetControlProperty(settingsForm.Reader2Level2Radio, "BackColor", "WhiteSmoke");
												break;
											case 3:
												this.SetControlProperty(settingsForm.Reader2Level3Radio, "BackColor", "WhiteSmoke");
												break;
											case 4:
												this.SetControlProperty(settingsForm.Reader2Level4Radio, "BackColor", "WhiteSmoke");
												break;
											case 5:
												this.SetControlProperty(settingsForm.Reader2Level5Radio, "BackColor", "WhiteSmoke");
												break;
											case 6:
												this.SetControlProperty(settingsForm.Reader2Level6Radio, "BackColor", "WhiteSmoke");
												break;
											}
											if (array3[13] < 10)
											{
												this.SetControlProperty(settingsForm.Reader2OutputCombo, "Text", array3[13].ToString());
											}
										}
									}
								}
								catch
								{
								}
								break;
							}
						}
					}
					else if (text == ("COM5"))
					{
						if (Information.CheckSum(array3.Take(array3.Length - 2).ToArray<byte>()) != array3[array3.Length - 2])
						{
							continue;
						}
						if (array3[0] != 0)
						{
							continue;
						}
						if (array3[1] != 0)
						{
							continue;
						}
						byte[] array7 = new byte[array3.Length - 5];
						for (int j = 0; j < array7.Length; j++)
						{
							array7[j] = array3[2 + j];
						}
						this.IsCaptured = true;
						string text5 = string.Empty;
						int num3 = Information.IsKDCard(array7);
						text5 = BitConverter.ToString(array7.Take(array7.Length - num3).ToArray<byte>()).Replace("-", string.Empty);
						this.HandleCarArrival(1, ref this.CarContextOne, text5, ("Info_WeightCard"));
						logger.Trace("[得到的卡号码]" + text5);
						this.IsCaptured = false;
					}
				}
				Thread.Sleep(100);
			}
		}
	}
	private void OnServerDataReceived(object b, AsyncSocketEventArgs c)
	{
		try
		{
			DeviceSettingsForm.ShowStatusOnOpenForm((b == CameraServer) ? 1 : 2, BitConverter.ToString(c._state.RecvDataBuffer, 0, c.Recv).Replace('-', ' '));
			ProcessFrame(b, c._state.RecvDataBuffer, c.Recv);
		}
		catch (Exception obj)
		{
			LogHelper.Error("[不能处理的错误]" + obj.ToString());
			ShowMsg("启备模式中");
			LedSpeak("启备模式中");
			LedDisplay("智慧地磅", "系统启备", "", "");
		}
	}
	public void AddMessageHandler(MessageHandler value)
	{
		MessageHandler handler = this.messageHandlers;
		MessageHandler handler2;
		do
		{
			handler2 = handler;
			MessageHandler handler3 = (MessageHandler)Delegate.Combine(handler2, value);
			handler = Interlocked.CompareExchange<MessageHandler>(ref this.messageHandlers, handler3, handler2);
		}
		while (handler != (object)handler2);
	}
	public void RemoveMessageHandler(MessageHandler value)
	{
		MessageHandler handler = this.messageHandlers;
		MessageHandler handler2;
		do
		{
			handler2 = handler;
			MessageHandler handler3 = (MessageHandler)Delegate.Remove(handler2, value);
			handler = Interlocked.CompareExchange<MessageHandler>(ref this.messageHandlers, handler3, handler2);
		}
		while (handler != (object)handler2);
	}
	private void ProcessFrame(object b, byte[] c, int d)
	{
		if (d < 2)
		{
			return;
		}
		if (d < c[1])
		{
			return;
		}
		if (!BitConverter.ToString(c.Take(5).ToArray<byte>()).Replace("-", " ").Equals("FF AA BB 01 00"))
		{
			return;
		}
		byte b2 = 0;
		for (int i = 0; i < c[1] - 1; i++)
		{
			b2 ^= c[i];
		}
		b2 = (byte)~b2;
		if (b2 != c[c[1] - 1])
		{
			return;
		}
		string text;
		if (this.sysOptions.ReverseCardNumber)
		{
			text = BitConverter.ToString(c.Skip(7).Take(4).Reverse<byte>().ToArray<byte>()).Replace("-", string.Empty);
		}
		else
		{
			text = BitConverter.ToString(c.Skip(7).Take(4).ToArray<byte>()).Replace("-", string.Empty);
		}
		if (this.messageHandlers != null)
		{
			this.messageHandlers(text);
		}
		AsyncSocketTCPServer server = (AsyncSocketTCPServer)b;
		Logger logger = LogManager.GetLogger("Info_NetPortCommunicationRecv");
		if (server.Equals(this.CameraServer))
		{
			this.HandleCarArrival(1, ref this.CarContextOne, text, ("Info_WeightCard"));
			logger.Trace("[得到的卡号码]" + text);
		}
		else
		{
			this.HandleCarArrival(1, ref this.CarContextOne, text, ("Info_WeightCard"));
			logger.Trace("[CRC通过，绑定射频模块数据]" + text);
		}
		if (!this.IsPoundType6Selected() && this.sysOptions.MustSelectGoods && this.sysOptions.IsInOut && !this.goodsSelector.GoodsSelected)
		{
			this.ShowMsg("请选取货物");
			this.messageQueue.Enqueue("请选取货物");
			this.LedDisplay("选取货物", string.Empty, string.Empty, string.Empty);
			this.goodsSelector.BeginSelect();
		}
	}
	public Customize.CustomizerBase GetCustomizer()
	{
		return this.customizer;
	}
	private void SetCustomizer(Customize.CustomizerBase b)
	{
		this.customizer = b;
	}

	public void InitCustomizer()
	{
		if (this.GetCustomizer() == null && !string.IsNullOrWhiteSpace(this.sysOptions.CustomizerKey))
		{
			this.SetCustomizer(Customize.CustomizerBase.LoadCustomizer(this.sysOptions.CustomizerKey));
			if (this.GetCustomizer() != null)
			{
				this.GetCustomizer().IMain = this;
				LogHelper.Trace("加载定制化模块" + this.sysOptions.CustomizerKey + "成功!");
				return;
			}
			LogHelper.Trace("加载定制化模块" + this.sysOptions.CustomizerKey + "失败!");
		}
	}
	public void ClearCustomizer()
	{
		this.SetCustomizer(null);
	}
	private void ResetCustomizer()
	{
		try
		{
			if (this.GetCustomizer() != null)
			{
				this.GetCustomizer().Reset();
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error(ex.Message);
		}
	}
	private void NotifyBeforeSaving(Dictionary<string, object> b)
	{
		try
		{
			var kvd = GetCustomizer();
			if (kvd != null)
			{
				kvd.DataProcessBeforSaving(b);
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error("业务模块执行DataProcessBeforSaving异常:" + ex.Message);
		}
	}
	private void ShowAndDisplay(string b, string c, string d)
	{
		LedTextContext context = new LedTextContext();
		context.Lines = c;
		context.Owner = this;
		context.Speech = d;
		if (!string.IsNullOrWhiteSpace(context.Lines))
		{
			Task.Run(new Action(context.ShowLedLines));
		}
		if (!string.IsNullOrWhiteSpace(context.Speech))
		{
			Task.Run(new Action(context.Speak2));
		}
		if (!string.IsNullOrWhiteSpace(b))
		{
			this.ShowMsg(b);
		}
	}
	public void TurnGreenLight(bool b, bool c)
	{
		IOmodule.IOmodule iomodule = new IOmodule.IOmodule();
		List<Weighing.Entity.Device_LedEntity> list = DeviceLedCache.GetInstance().GetCachedList();
		string text = string.Empty;
		int num = -1;
		if (b)
		{
			switch (this.MaxRetries)
			{
				case 0:
					this.PendingCoilCommands.Enqueue(iomodule.WriteCoil(this.GateIds[0], 1285, 0, ("LedLight")));
					break;
				case 1:
					this.ControlAlarm("绿灯");
					this.IsAlarm = true;
					break;
				case 2:
					this.IsAlarm = true;
					break;
				case 3:
					this.IsAlarm = true;
					break;
				case 4:
					this.IsAlarm = true;
					break;
			}
			foreach (Weighing.Entity.Device_LedEntity device_LedEntity in list)
			{
				if (this.ChannelSettings[0]["COMPORT"] == "COM6")
				{
					text = "网络[是否执行的TurnGreenLight,true]";
					num = 0;
				}
				if (this.ChannelSettings[0]["COMPORT"] == "COM6")
				{
					text = "继电器[是否执行的TurnGreenLight,true]";
					num = 0;
				}
				if (device_LedEntity.F_Model == "COM6" && num > -1 && this.deviceHandles[num] != IntPtr.Zero)
				{
					byte[] array = LedDll.TrafficLightOpen(false);
					if (text == "继电器[是否执行的TurnGreenLight,true]")
					{
						ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(this.deviceHandles[num], array, (uint)array.Length);
					}
					else
					{
						ipcsdk.ICE_IPCSDK_TransSerialPort(this.deviceHandles[num], array, (uint)array.Length);
					}
				}
				if (this.ChannelSettings[0]["COMPORT"] == "红灯")
				{
					text = "网络[是否执行的TurnGreenLight,true]";
					num = 0;
				}
				if (this.ChannelSettings[0]["COMPORT"] == "红灯")
				{
					text = "继电器[是否执行的TurnGreenLight,true]";
					num = 0;
				}
				if (device_LedEntity.F_Model == "红灯" && num > -1 && this.deviceHandles[num] != IntPtr.Zero)
				{
					this.OpenTrafficLight(0, 255, text, num);
				}
			}
		}
		if (c)
		{
			switch (this.MaxRetries)
			{
				case 0:
					this.PendingCoilCommands.Enqueue(iomodule.WriteCoil(this.GateIds[0], 1287, 0, ("LedLight")));
					break;
				case 1:
					this.ControlAlarm("绿灯");
					this.IsUnderload = true;
					break;
				case 2:
					this.IsUnderload = true;
					break;
				case 3:
					this.IsUnderload = true;
					break;
				case 4:
					this.IsUnderload = true;
					break;
			}
			foreach (Weighing.Entity.Device_LedEntity device_LedEntity2 in list)
			{
				if (this.ChannelSettings[1]["COMPORT"] == "COM6")
				{
					text = "网络[是否执行的TurnGreenLight,true]";
					num = 1;
				}
				if (this.ChannelSettings[1]["COMPORT"] == "COM6")
				{
					text = "继电器[是否执行的TurnGreenLight,true]";
					num = 1;
				}
				if (device_LedEntity2.F_Model == "COM6" && num > -1 && this.deviceHandles[num] != IntPtr.Zero)
				{
					byte[] array2 = LedDll.TrafficLightOpen(false);
					if (text == "继电器[是否执行的TurnGreenLight,true]")
					{
						ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(this.deviceHandles[num], array2, (uint)array2.Length);
					}
					else
					{
						ipcsdk.ICE_IPCSDK_TransSerialPort(this.deviceHandles[num], array2, (uint)array2.Length);
					}
				}
				if (this.ChannelSettings[1]["COMPORT"] == "红灯")
				{
					text = "网络[是否执行的TurnGreenLight,true]";
					num = 1;
				}
				if (this.ChannelSettings[1]["COMPORT"] == "红灯")
				{
					text = "继电器[是否执行的TurnGreenLight,true]";
					num = 1;
				}
				if (device_LedEntity2.F_Model == "红灯" && num > -1 && this.deviceHandles[num] != IntPtr.Zero)
				{
					this.OpenTrafficLight(0, 255, text, num);
				}
			}
		}
	}
	public void ControlAlarm(string b)
	{
		IntPtr intPtr = IntPtr.Zero;
		int num = -1;
		uint num2 = 99u;
		int num3 = 99;
		string b2 = DeviceKit.Device.WeighParams.MainParams.CaptureCamera.Select("=1")[0]["E_TYPE"].ToString();
		IntPtr intPtr2 = IntPtr.Zero;
		int num4 = 0;
		if (b2 == "C1")
		{
			intPtr2 = this.deviceHandles[0];
		}
		else
		{
			num4 = this.deviceIndexes[0];
		}
		string b3 = DeviceKit.Device.WeighParams.MainParams.CaptureCamera.Select("=2")[0]["E_TYPE"].ToString();
		IntPtr intPtr3 = IntPtr.Zero;
		int num5 = 0;
		if (b3 == "C1")
		{
			intPtr3 = this.deviceHandles[1];
		}
		else
		{
			num5 = this.deviceIndexes[1];
		}
		intPtr = IntPtr.Zero;
		num = -1;
		num2 = 99u;
		num3 = 99;
		if (b2 == "C1")
		{
			if (this.ChannelSettings[Array.IndexOf<IntPtr>(this.deviceHandles, intPtr2)]["GREEN_LIGHT_STATE"] == b)
			{
				intPtr = intPtr2;
				num2 = 0u;
			}
			if (this.ChannelSettings[Array.IndexOf<IntPtr>(this.deviceHandles, intPtr2)]["RED_LIGHT_STATE"] == b)
			{
				intPtr = intPtr2;
				num2 = 1u;
			}
		}
		else
		{
			if (this.ChannelSettings[Array.IndexOf<int>(this.deviceIndexes, num4)]["GREEN_LIGHT_STATE"] == b)
			{
				num = num4;
				num3 = 0;
			}
			if (this.ChannelSettings[Array.IndexOf<int>(this.deviceIndexes, num4)]["RED_LIGHT_STATE"] == b)
			{
				num = num4;
				num3 = 1;
			}
		}
		if (b3 == "C1")
		{
			if (this.ChannelSettings[Array.IndexOf<IntPtr>(this.deviceHandles, intPtr3)]["GREEN_LIGHT_STATE"] == b)
			{
				intPtr = intPtr3;
				num2 = 0u;
			}
			if (this.ChannelSettings[Array.IndexOf<IntPtr>(this.deviceHandles, intPtr3)]["RED_LIGHT_STATE"] == b)
			{
				intPtr = intPtr3;
				num2 = 1u;
			}
		}
		else
		{
			if (this.ChannelSettings[Array.IndexOf<int>(this.deviceIndexes, num5)]["GREEN_LIGHT_STATE"] == b)
			{
				num = num5;
				num3 = 0;
			}
			if (this.ChannelSettings[Array.IndexOf<int>(this.deviceIndexes, num5)]["RED_LIGHT_STATE"] == b)
			{
				num = num5;
				num3 = 1;
			}
		}
		if (intPtr != IntPtr.Zero && num2 != 99u)
		{
			ipcsdk.ICE_IPCSDK_ControlAlarmOut(intPtr, num2);
		}
		if (num != 0 && num3 != 99)
		{
			VzClientSDK.VzLPRClient_SetIOOutputAuto(num, num3, 1000);
		}
	}
	public void SaveShot(Image b, string c)
	{
		string photoFullPath = FileNaming.BuildRecordPath(CaptureKind.Face, 1, ShotKind.CloseShot, EntryDirection.Out, DefaultPlate, false);
		b.Save(photoFullPath);
		StaticClass.ImageToBase64(photoFullPath, true);
	}
	public void RecordPin(Log b)
	{
		if (b.status == ("正常"))
		{
			LogHelper.Trace(string.Format("[2种方式_开始闸机]二维码设备传入的数据{0}", b.pin));
			this.HandleFacePin(1, ref this.CarContextOne, b.pin);
		}
	}
}
