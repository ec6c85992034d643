/*
 * Connects the weighing form to network card readers and TCP endpoints, turns their byte frames
 * into card numbers and passes each number to HandleCarArrival on channel 1. ConfigureConnections
 * reads a configuration row and either starts a SocketClient (PrinterSocket or PlcSocket2) or
 * listens with an AsyncSocketTCPServer (CameraServer or AlarmServer). Server data goes through
 * OnServerDataReceived to ProcessFrame. ReceiveLoop reads a raw Socket, decodes frames in one of
 * two formats and, when the link ends or fails, reloads enabled client rows and calls
 * ConfigureConnections again. The rest manages card-number subscribers, the customizer module, LED
 * and speech output, traffic lights and alarm outputs through the camera SDKs.
 */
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
	/// <summary>
	/// Stores the rows in cachedRows under the first row's M_TYPE, so a later call with the same
	/// M_TYPE replaces the earlier array. Rows whose HOST or M_TYPE is empty are ignored. The array
	/// must hold at least one row, because rows[0] is read before any check.
	/// </summary>
	private void CacheRows(DataRow[] rows)
	{
		if (string.IsNullOrEmpty(rows[0]["HOST"].ToString()) || string.IsNullOrEmpty(rows[0]["M_TYPE"].ToString()))
		{
			return;
		}
		cachedRows[rows[0]["M_TYPE"].ToString()] = rows;
	}
	/// <summary>
	/// Only the first row is used. PORT_COM "COM5" or "COM6" starts a socket client, "COM3" starts
	/// a TCP listener, and any other value opens nothing. Inside each branch, M_TYPE "客户端" picks
	/// the first target and any other M_TYPE picks the second. For example, PORT_COM "COM6" with
	/// M_TYPE "客户端" assigns PrinterSocket and routes its data to state.SendToFirstChannel.
	/// </summary>
	public void ConfigureConnections(DataRow[] b)
	{
		// The state object keeps this form and the rows, so the socket's receive handler can reach
		// both after this method has returned.
		ConfigureState state = new ConfigureState();
		state.Owner = this;
		state.Rows = b;
		Logger logger = LogManager.GetLogger("Info_NetPortCommunicationConnected");
		if (b.Length < 1)
		{
			return;
		}
		// An empty array or a TEL value of "禁用" leaves every connection field as it was.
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
		string portCom = b[0]["PORT_COM"].ToString();
		if (!(portCom == "COM6") && !(portCom == "COM5"))
		{
			if (!(portCom == "COM3"))
			{
				return;
			}
		}
		else
		{
			// A new SocketClient replaces whatever PrinterSocket held before. The handler is
			// attached to the new instance only.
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
			// Any M_TYPE other than "客户端" uses the same HOST and HOST_PORT columns but assigns
			// PlcSocket2 and wires it to the second channel.
			string iP2 = b[0]["HOST"].ToString();
			int port2 = Convert.ToInt32(b[0]["HOST_PORT"]);
			PlcSocket2 = new SocketClient();
			PlcSocket2.Ip = iP2;
			PlcSocket2.Port = port2;
			PlcSocket2.StartClient();
			PlcSocket2.SocketRevData += state.SendToSecondChannel;
			return;
		}
		// Both listeners share OnServerDataReceived, which compares the sender with CameraServer
		// to tell them apart.
		if (b[0]["M_TYPE"].ToString() == ("客户端"))
		{
			try
			{
				// IPAddress.Parse throws on a malformed HOST and Convert.ToInt32 throws on a
				// non-numeric HOST_PORT. The empty catch then returns, and CameraServer is not
				// assigned.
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
			// Same as the camera branch, but for any M_TYPE other than "客户端". A bad address or
			// port is swallowed in the same way, and AlarmServer is left unassigned.
			IPEndPoint localEP2 = new IPEndPoint(IPAddress.Parse(b[0]["HOST"].ToString()), Convert.ToInt32(b[0]["HOST_PORT"]));
			AlarmServer = new AsyncSocketTCPServer(localEP2);
			AlarmServer.DataReceived += OnServerDataReceived;
			AlarmServer.Start(2);
		}
		catch
		{
		}
	}
	/// <summary>
	/// Blocks on socket.Receive until the link ends. A zero-byte read or an exception triggers a
	/// reconfiguration and ends the loop. Each read is decoded as exactly one frame. When the
	/// socket equals PrinterSocket, ServerAddress picks the frame format; when it equals
	/// PlcSocket2, LocalAddress picks it. Card numbers from either socket go to channel 1 with
	/// CarContextOne.
	/// </summary>
	private void ReceiveLoop(ref Socket socket)
	{
		Logger logger = LogManager.GetLogger("Info_NetPortCommunicationRecv");
		while (true)
		{
			// A new buffer the size of ReceiveBufferSize is allocated on each pass, so no bytes
			// carry over from one read to the next.
			byte[] recvDataBuffer = new byte[socket.ReceiveBufferSize];
			int receivedCount = 0;
			try
			{
				receivedCount = socket.Receive(recvDataBuffer);
				string value = DateTime.Now.ToString("HH:mm:ss ");
				BitConverter.ToString(recvDataBuffer).Replace('-', ' ');
				// A zero return from Socket.Receive means the remote side closed the connection.
				if (receivedCount == 0)
				{
					DataRow[] reconnectRows;
					if (socket.Equals(PrinterSocket))
					{
						reconnectRows = NetPortBLL.Instance.GetDataTable("NET_PORT=0", new object[0])
							.Select("TEL='启用' AND M_TYPE='客户端' AND (NAV_ID=0 OR PORT_COM='COM3')");
					}
					else
					{
						reconnectRows = NetPortBLL.Instance.GetDataTable("NET_PORT=0", new object[0])
							.Select("TEL='启用' AND M_TYPE='客户端' AND (NAV_ID=0 OR PORT_COM='COM3')");
					}
					// ConfigureConnections receives the whole filtered set but only looks at its
					// first row. If the filter matches nothing, no new connection is made.
					ConfigureConnections(reconnectRows);
					break;
				}
			}
			catch (Exception ex)
			{
				// The error is logged at Trace level. The same row filter, read through
				// weight_informationBLL instead, then drives a reconfiguration.
				LogManager.GetLogger("ERROR_LOG").Trace(string.Concat(new object[]
				{
					"[错误信息],来源Radar,内容:",
					ex,
					"输入重试"
				}));
				DataRow[] retryRows;
				if (socket.Equals(PrinterSocket))
				{
					retryRows = weight_informationBLL.Instance.GetDataTable("NET_PORT=0", new object[0])
						.Select("TEL='启用' AND M_TYPE='客户端' AND (NAV_ID=0 OR PORT_COM='COM3')");
				}
				else
				{
					retryRows = weight_informationBLL.Instance.GetDataTable("NET_PORT=0", new object[0])
						.Select("TEL='启用' AND M_TYPE='客户端' AND (NAV_ID=0 OR PORT_COM='COM3')");
				}
				ConfigureConnections(retryRows);
				break;
			}
			// Trims the buffer to the bytes actually received, so checksums and offsets below
			// count from the real end of the data.
			byte[] frame = recvDataBuffer.Take(receivedCount).ToArray<byte>();
			// Reads shorter than 5 bytes skip decoding and also skip the 100 ms pause at the end
			// of the loop.
			if (frame.Length >= 5)
			{
				if (socket.Equals(PrinterSocket))
				{
					string readerModel = ServerAddress;
					if (readerModel == ("COM6"))
					{
						// The "COM6" format carries a CRC16 of every byte except the last two,
						// stored low byte first. For a frame ending in 0x34 0x12, the computed CRC
						// must equal 0x1234.
						if (Information.uiCrc16Cal(frame.Take(frame.Length - 2).ToArray<byte>()) == (frame[frame.Length - 1] << 8) + frame[frame.Length - 2])
						{
							// frame[2] selects the action. 238 carries a card number, 33 carries
							// the reader address in frame[1], and 54 carries the reader settings.
							// Any other value is ignored.
							switch (frame[2])
							{
							case 238:
								// IsCaptured stays true for the whole time HandleCarArrival runs
								// for this card.
								this.IsCaptured = true;
								// Drops the 4 header bytes and the 2 CRC bytes. A 12-byte frame
								// yields bytes 4 to 9, which is six card bytes.
								byte[] cardBytes = frame.Skip(4).Take(frame.Length - 6).ToArray<byte>();
								string cardNo = string.Empty;
								// IsKDCard returns how many trailing bytes to drop before the hex
								// conversion. With 6 card bytes and a return of 2, the first 4
								// bytes become a string such as "0A1B2C3D".
								int cardSuffix = Information.IsKDCard(cardBytes);
								cardNo = BitConverter.ToString(cardBytes.Take(cardBytes.Length - cardSuffix).ToArray<byte>()).Replace("-", string.Empty);
								this.HandleCarArrival(1, ref this.CarContextOne, cardNo, ("Info_WeightCard"));
								logger.Trace("[绑定射频模块数据]" + BitConverter.ToString(cardBytes.ToArray<byte>()).Replace("-", string.Empty));
								logger.Trace("[得到的卡号码]" + cardNo);
								this.IsCaptured = false;
								break;
							case 33:
								try
								{
									// The address is written only when a DeviceSettingsForm is
									// open. Any error while setting it is swallowed.
									DeviceSettingsForm settingsForm = FormHelper.FindOpenedForm<DeviceSettingsForm>();
									if (settingsForm != null)
									{
										this.SetControlProperty(settingsForm.Reader1AddressBox, "Text", string.Format("{0}", frame[1]));
									}
								}
								catch
								{
								}
								break;
							case 54:
								// Frames shorter than 18 bytes are dropped through continue, which
								// also skips the pause.
								if (frame.Length < 18)
								{
									continue;
								}
								try
								{
									foreach (Form form in Application.OpenForms)
									{
										// Forms are matched by the name "ea". The cast throws if
										// some other form type carries that name, and the empty
										// catch swallows that exception.
										if (form.Name == ("ea"))
										{
											DeviceSettingsForm settingsForm = (DeviceSettingsForm)form;
											this.SetControlProperty(settingsForm.Reader1ModeCombo, "Text", frame[8].ToString());
											// Bit 0 of frame[9] chooses one radio of a pair, and
											// bit 2 (value 4) chooses one of another pair. For
											// example, frame[9] = 5 highlights Reader1BitOneRadio
											// and Reader1BitFourRadio.
											if ((frame[9] & 1) == 0)
											{
												this.SetControlProperty(settingsForm.Reader1ExtraRadio, "BackColor", ("WhiteSmoke"));
											}
											else
											{
												this.SetControlProperty(settingsForm.Reader1BitOneRadio, "BackColor", ("WhiteSmoke"));
											}
											if ((frame[9] & 4) == 0)
											{
												this.SetControlProperty(settingsForm.Reader1BitOtherRadio, "BackColor", ("WhiteSmoke"));
											}
											else
											{
												this.SetControlProperty(settingsForm.Reader1BitFourRadio, "BackColor", ("WhiteSmoke"));
											}
											// Only values 0 to 6 highlight a level radio. Any
											// other value leaves the level radios unchanged.
											switch (frame[10])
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
											// frame[13] is shown only when it is below 10.
											if (frame[13] < 10)
											{
												this.SetControlProperty(settingsForm.Reader1OutputCombo, "Text", frame[13].ToString());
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
					else if (readerModel == ("COM5"))
					{
						// The "COM5" format checks a one-byte CheckSum over all bytes except the
						// last two, compared with the second-to-last byte. The first two bytes
						// must both be zero.
						if (Information.CheckSum(frame.Take(frame.Length - 2).ToArray<byte>()) != frame[frame.Length - 2])
						{
							continue;
						}
						if (frame[0] != 0)
						{
							continue;
						}
						if (frame[1] != 0)
						{
							continue;
						}
						// The card bytes start at index 2, with 5 bytes excluded in total. A
						// 10-byte frame gives 5 card bytes at indices 2 to 6. A 5-byte frame gives
						// an empty array.
						byte[] cardBytes = new byte[frame.Length - 5];
						for (int i = 0; i < cardBytes.Length; i++)
						{
							cardBytes[i] = frame[2 + i];
						}
						this.IsCaptured = true;
						string cardNo = string.Empty;
						int cardSuffix = Information.IsKDCard(cardBytes);
						cardNo = BitConverter.ToString(cardBytes.Take(cardBytes.Length - cardSuffix).ToArray<byte>()).Replace("-", string.Empty);
						logger.Trace("[得到的卡号码]" + cardNo);
						this.HandleCarArrival(1, ref this.CarContextOne, cardNo, ("Info_WeightCard"));
						logger.Trace("[CRC通过，绑定射频模块数据]" + BitConverter.ToString(cardBytes.ToArray<byte>()).Replace("-", string.Empty));
						this.IsCaptured = false;
					}
				}
				// Decodes frames from the second client with the same formats, choosing between
				// them by LocalAddress instead of ServerAddress. Cards read here also go to
				// channel 1.
				if (socket.Equals(PlcSocket2))
				{
					string readerModel = LocalAddress;
					if (readerModel == ("COM6"))
					{
						if (Information.uiCrc16Cal(frame.Take(frame.Length - 2).ToArray<byte>()) == (frame[frame.Length - 1] << 8) + frame[frame.Length - 2])
						{
							switch (frame[2])
							{
							case 238:
								this.IsCaptured = true;
								byte[] cardBytes = frame.Skip(4).Take(frame.Length - 6).ToArray<byte>();
								string cardNo = string.Empty;
								int cardSuffix2 = Information.IsKDCard(cardBytes);
								cardNo = BitConverter.ToString(cardBytes.Take(cardBytes.Length - cardSuffix2).ToArray<byte>()).Replace("-", string.Empty);
								logger.Trace("[得到的卡号码]" + cardNo);
								this.HandleCarArrival(1, ref this.CarContextOne, cardNo, ("Info_WeightCard"));
								this.IsCaptured = false;
								break;
							// This branch finds the settings form by scanning OpenForms for the
							// name "ea" rather than calling FindOpenedForm, and it writes the
							// Reader2 controls.
							case 33:
								try
								{
									foreach (Form form2 in Application.OpenForms)
									{
										if (form2.Name == "ea")
										{
											DeviceSettingsForm settingsForm2 = (DeviceSettingsForm)form2;
											this.SetControlProperty(settingsForm2.Reader2AddressBox, "Text", string.Format("{0}", frame[1]));
										}
									}
								}
								catch
								{
								}
								break;
							case 54:
								if (frame.Length < 18)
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
											this.SetControlProperty(settingsForm.Reader2ModeCombo, "Text", frame[8].ToString());
											if ((frame[9] & 1) == 0)
											{
												this.SetControlProperty(settingsForm.Reader2ExtraRadio, "BackColor", "WhiteSmoke");
											}
											else
											{
												this.SetControlProperty(settingsForm.Reader2BitOneRadio, "BackColor", "WhiteSmoke");
											}
											if ((frame[9] & 4) == 0)
											{
												this.SetControlProperty(settingsForm.Reader2BitOtherRadio, "BackColor", "WhiteSmoke");
											}
											else
											{
												this.SetControlProperty(settingsForm.Reader2BitFourRadio, "BackColor", "WhiteSmoke");
											}
											switch (frame[10])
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
											if (frame[13] < 10)
											{
												this.SetControlProperty(settingsForm.Reader2OutputCombo, "Text", frame[13].ToString());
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
					else if (readerModel == ("COM5"))
					{
						if (Information.CheckSum(frame.Take(frame.Length - 2).ToArray<byte>()) != frame[frame.Length - 2])
						{
							continue;
						}
						if (frame[0] != 0)
						{
							continue;
						}
						if (frame[1] != 0)
						{
							continue;
						}
						byte[] cardBytes = new byte[frame.Length - 5];
						for (int j = 0; j < cardBytes.Length; j++)
						{
							cardBytes[j] = frame[2 + j];
						}
						this.IsCaptured = true;
						string cardNo = string.Empty;
						int cardSuffix = Information.IsKDCard(cardBytes);
						cardNo = BitConverter.ToString(cardBytes.Take(cardBytes.Length - cardSuffix).ToArray<byte>()).Replace("-", string.Empty);
						this.HandleCarArrival(1, ref this.CarContextOne, cardNo, ("Info_WeightCard"));
						logger.Trace("[得到的卡号码]" + cardNo);
						this.IsCaptured = false;
					}
				}
				// Paces the loop to at most one decoded frame every 100 ms.
				Thread.Sleep(100);
			}
		}
	}
	/// <summary>
	/// Shows a space-separated hex dump of the received bytes on the settings form, as channel 1
	/// for CameraServer and channel 2 for any other sender, and then parses the bytes. Any
	/// exception is logged, and the same message is sent to the status area, speech and the LED.
	/// </summary>
	private void OnServerDataReceived(object sender, AsyncSocketEventArgs e)
	{
		try
		{
			DeviceSettingsForm.ShowStatusOnOpenForm((sender == CameraServer) ? 1 : 2, BitConverter.ToString(e._state.RecvDataBuffer, 0, e.Recv).Replace('-', ' '));
			ProcessFrame(sender, e._state.RecvDataBuffer, e.Recv);
		}
		catch (Exception ex)
		{
			LogHelper.Error("[不能处理的错误]" + ex.ToString());
			ShowMsg("启备模式中");
			LedSpeak("启备模式中");
			LedDisplay("智慧地磅", "系统启备", "", "");
		}
	}
	/// <summary>
	/// Adds a handler without a lock. The loop reads the current delegate, builds the combined one
	/// and swaps it in with CompareExchange. If another thread changed the field in between, the
	/// returned value differs and the loop retries with the newer delegate.
	/// </summary>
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
	/// <summary>
	/// Uses the same compare-and-swap loop as AddMessageHandler. Delegate.Remove returns the list
	/// unchanged when the handler is not present, so removing an absent handler is harmless.
	/// </summary>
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
	/// <summary>
	/// Accepts a frame only if its header, declared length and checksum all match. It then gives
	/// the card number to the subscribers and to HandleCarArrival, and prompts for goods when the
	/// options require a selection.
	/// </summary>
	private void ProcessFrame(object sender, byte[] buffer, int length)
	{
		if (length < 2)
		{
			return;
		}
		// buffer[1] is the declared frame length, and the received length must be at least that
		// large.
		if (length < buffer[1])
		{
			return;
		}
		// Because the header puts 0xAA at index 1, every frame that passes has a declared length
		// of 170 bytes.
		if (!BitConverter.ToString(buffer.Take(5).ToArray<byte>()).Replace("-", " ").Equals("FF AA BB 01 00"))
		{
			return;
		}
		// The checksum is the XOR of bytes 0 to buffer[1]-2, bitwise inverted and compared with
		// the last byte. With buffer[1] = 170, that covers bytes 0 to 168 and checks byte 169.
		byte checksum = 0;
		for (int i = 0; i < buffer[1] - 1; i++)
		{
			checksum ^= buffer[i];
		}
		checksum = (byte)~checksum;
		if (checksum != buffer[buffer[1] - 1])
		{
			return;
		}
		string cardNo;
		// The card number is the four bytes at indices 7 to 10, written as hex. The bytes 11 22 33
		// 44 give "11223344", or "44332211" when ReverseCardNumber is set.
		if (this.sysOptions.ReverseCardNumber)
		{
			cardNo = BitConverter.ToString(buffer.Skip(7).Take(4).Reverse<byte>().ToArray<byte>()).Replace("-", string.Empty);
		}
		else
		{
			cardNo = BitConverter.ToString(buffer.Skip(7).Take(4).ToArray<byte>()).Replace("-", string.Empty);
		}
		// Subscribers get the card number before the weighing logic runs.
		if (this.messageHandlers != null)
		{
			this.messageHandlers(cardNo);
		}
		// The sender must be an AsyncSocketTCPServer, or the cast throws, which the caller
		// catches.
		AsyncSocketTCPServer server = (AsyncSocketTCPServer)sender;
		Logger logger = LogManager.GetLogger("Info_NetPortCommunicationRecv");
		if (server.Equals(this.CameraServer))
		{
			this.HandleCarArrival(1, ref this.CarContextOne, cardNo, ("Info_WeightCard"));
			logger.Trace("[得到的卡号码]" + cardNo);
		}
		else
		{
			this.HandleCarArrival(1, ref this.CarContextOne, cardNo, ("Info_WeightCard"));
			logger.Trace("[CRC通过，绑定射频模块数据]" + cardNo);
		}
		// The goods prompt appears only when pound type 6 is not selected, MustSelectGoods and
		// IsInOut are both set, and no goods have been chosen yet.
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

	/// <summary>
	/// Loads the module named by CustomizerKey only while none is loaded. If loading fails, the
	/// field stays null, so a later call tries again.
	/// </summary>
	public void InitCustomizer()
	{
		if (this.GetCustomizer() == null && !string.IsNullOrWhiteSpace(this.sysOptions.CustomizerKey))
		{
			this.SetCustomizer(Customize.CustomizerBase.LoadCustomizer(this.sysOptions.CustomizerKey));
			if (this.GetCustomizer() != null)
			{
				// Sets IMain to this form, so the loaded module can call back into it.
				this.GetCustomizer().IMain = this;
				LogHelper.Trace("加载定制化模块" + this.sysOptions.CustomizerKey + "成功!");
				return;
			}
			LogHelper.Trace("加载定制化模块" + this.sysOptions.CustomizerKey + "失败!");
		}
	}
	/// <summary>
	/// After this call, InitCustomizer will load the module again on its next call.
	/// </summary>
	public void ClearCustomizer()
	{
		this.SetCustomizer(null);
	}
	/// <summary>
	/// Errors thrown by the module's Reset are logged by message only and are not rethrown.
	/// </summary>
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
	/// <summary>
	/// Passes the record dictionary to the customizer before it is saved. Exceptions are logged and
	/// not rethrown, so the caller carries on.
	/// </summary>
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
	/// <summary>
	/// The LED lines and the speech each run on a Task.Run background task, so this method does not
	/// wait for either. The status message is shown on the calling thread. Each of the three parts
	/// is skipped when blank.
	/// </summary>
	private void ShowAndDisplay(string message, string ledLines, string speech)
	{
		LedTextContext context = new LedTextContext();
		context.Lines = ledLines;
		context.Owner = this;
		context.Speech = speech;
		if (!string.IsNullOrWhiteSpace(context.Lines))
		{
			Task.Run(new Action(context.ShowLedLines));
		}
		if (!string.IsNullOrWhiteSpace(context.Speech))
		{
			Task.Run(new Action(context.Speak2));
		}
		if (!string.IsNullOrWhiteSpace(message))
		{
			this.ShowMsg(message);
		}
	}
	/// <summary>
	/// b drives channel 0 and c drives channel 1. MaxRetries chooses the output path: 0 queues a
	/// coil write to GateIds[0] (address 1285 for b, 1287 for c). 1 calls ControlAlarm("绿灯") and
	/// sets a flag. 2 to 4 only set the flag (IsAlarm for b, IsUnderload for c). Any other value
	/// does neither. After that, each cached LED entry may also receive a traffic-light command.
	/// </summary>
	public void TurnGreenLight(bool b, bool c)
	{
		IOmodule.IOmodule iomodule = new IOmodule.IOmodule();
		List<Weighing.Entity.Device_LedEntity> cachedLeds = DeviceLedCache.GetInstance().GetCachedList();
		string serialType = string.Empty;
		int channelIndex = -1;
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
			foreach (Weighing.Entity.Device_LedEntity device_LedEntity in cachedLeds)
			{
				// When COMPORT matches, both assignments run in turn, and the second one decides
				// serialType.
				if (this.ChannelSettings[0]["COMPORT"] == "COM6")
				{
					serialType = "网络[是否执行的TurnGreenLight,true]";
					channelIndex = 0;
				}
				if (this.ChannelSettings[0]["COMPORT"] == "COM6")
				{
					serialType = "继电器[是否执行的TurnGreenLight,true]";
					channelIndex = 0;
				}
				// The command goes through the camera's serial pass-through, using the RS232
				// variant when serialType holds the "继电器" label. It is sent only when a channel
				// was chosen and that channel's device handle is non-zero.
				if (device_LedEntity.F_Model == "COM6" && channelIndex > -1 && this.deviceHandles[channelIndex] != IntPtr.Zero)
				{
					byte[] lightCommand = LedDll.TrafficLightOpen(false);
					if (serialType == "继电器[是否执行的TurnGreenLight,true]")
					{
						ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(this.deviceHandles[channelIndex], lightCommand, (uint)lightCommand.Length);
					}
					else
					{
						ipcsdk.ICE_IPCSDK_TransSerialPort(this.deviceHandles[channelIndex], lightCommand, (uint)lightCommand.Length);
					}
				}
				if (this.ChannelSettings[0]["COMPORT"] == "红灯")
				{
					serialType = "网络[是否执行的TurnGreenLight,true]";
					channelIndex = 0;
				}
				if (this.ChannelSettings[0]["COMPORT"] == "红灯")
				{
					serialType = "继电器[是否执行的TurnGreenLight,true]";
					channelIndex = 0;
				}
				// LED entries whose model is "红灯" go through OpenTrafficLight instead of a raw
				// byte command.
				if (device_LedEntity.F_Model == "红灯" && channelIndex > -1 && this.deviceHandles[channelIndex] != IntPtr.Zero)
				{
					this.OpenTrafficLight(0, 255, serialType, channelIndex);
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
			foreach (Weighing.Entity.Device_LedEntity device_LedEntity2 in cachedLeds)
			{
				if (this.ChannelSettings[1]["COMPORT"] == "COM6")
				{
					serialType = "网络[是否执行的TurnGreenLight,true]";
					channelIndex = 1;
				}
				if (this.ChannelSettings[1]["COMPORT"] == "COM6")
				{
					serialType = "继电器[是否执行的TurnGreenLight,true]";
					channelIndex = 1;
				}
				if (device_LedEntity2.F_Model == "COM6" && channelIndex > -1 && this.deviceHandles[channelIndex] != IntPtr.Zero)
				{
					byte[] lightCommand = LedDll.TrafficLightOpen(false);
					if (serialType == "继电器[是否执行的TurnGreenLight,true]")
					{
						ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(this.deviceHandles[channelIndex], lightCommand, (uint)lightCommand.Length);
					}
					else
					{
						ipcsdk.ICE_IPCSDK_TransSerialPort(this.deviceHandles[channelIndex], lightCommand, (uint)lightCommand.Length);
					}
				}
				if (this.ChannelSettings[1]["COMPORT"] == "红灯")
				{
					serialType = "网络[是否执行的TurnGreenLight,true]";
					channelIndex = 1;
				}
				if (this.ChannelSettings[1]["COMPORT"] == "红灯")
				{
					serialType = "继电器[是否执行的TurnGreenLight,true]";
					channelIndex = 1;
				}
				if (device_LedEntity2.F_Model == "红灯" && channelIndex > -1 && this.deviceHandles[channelIndex] != IntPtr.Zero)
				{
					this.OpenTrafficLight(0, 255, serialType, channelIndex);
				}
			}
		}
	}
	/// <summary>
	/// Finds which camera output is configured for state b and pulses it. GREEN_LIGHT_STATE maps to
	/// output 0 and RED_LIGHT_STATE to output 1. If both columns equal b, red is checked last and
	/// wins. A match on the second camera overrides a match on the first. The value 99 means no
	/// output was found.
	/// </summary>
	public void ControlAlarm(string b)
	{
		IntPtr iceHandle = IntPtr.Zero;
		int vzHandle = -1;
		uint iceOutput = 99u;
		int vzOutput = 99;
		// Select(...)[0] throws when no capture camera row matches. An E_TYPE of "C1" uses the
		// handle from deviceHandles; any other type uses the index from deviceIndexes.
		string firstType = DeviceKit.Device.WeighParams.MainParams.CaptureCamera.Select("=1")[0]["E_TYPE"].ToString();
		IntPtr firstHandle = IntPtr.Zero;
		int firstIndex = 0;
		if (firstType == "C1")
		{
			firstHandle = this.deviceHandles[0];
		}
		else
		{
			firstIndex = this.deviceIndexes[0];
		}
		string secondType = DeviceKit.Device.WeighParams.MainParams.CaptureCamera.Select("=2")[0]["E_TYPE"].ToString();
		IntPtr secondHandle = IntPtr.Zero;
		int secondIndex = 0;
		if (secondType == "C1")
		{
			secondHandle = this.deviceHandles[1];
		}
		else
		{
			secondIndex = this.deviceIndexes[1];
		}
		iceHandle = IntPtr.Zero;
		vzHandle = -1;
		iceOutput = 99u;
		vzOutput = 99;
		if (firstType == "C1")
		{
			if (this.ChannelSettings[Array.IndexOf<IntPtr>(this.deviceHandles, firstHandle)]["GREEN_LIGHT_STATE"] == b)
			{
				iceHandle = firstHandle;
				iceOutput = 0u;
			}
			if (this.ChannelSettings[Array.IndexOf<IntPtr>(this.deviceHandles, firstHandle)]["RED_LIGHT_STATE"] == b)
			{
				iceHandle = firstHandle;
				iceOutput = 1u;
			}
		}
		else
		{
			if (this.ChannelSettings[Array.IndexOf<int>(this.deviceIndexes, firstIndex)]["GREEN_LIGHT_STATE"] == b)
			{
				vzHandle = firstIndex;
				vzOutput = 0;
			}
			if (this.ChannelSettings[Array.IndexOf<int>(this.deviceIndexes, firstIndex)]["RED_LIGHT_STATE"] == b)
			{
				vzHandle = firstIndex;
				vzOutput = 1;
			}
		}
		if (secondType == "C1")
		{
			if (this.ChannelSettings[Array.IndexOf<IntPtr>(this.deviceHandles, secondHandle)]["GREEN_LIGHT_STATE"] == b)
			{
				iceHandle = secondHandle;
				iceOutput = 0u;
			}
			if (this.ChannelSettings[Array.IndexOf<IntPtr>(this.deviceHandles, secondHandle)]["RED_LIGHT_STATE"] == b)
			{
				iceHandle = secondHandle;
				iceOutput = 1u;
			}
		}
		else
		{
			if (this.ChannelSettings[Array.IndexOf<int>(this.deviceIndexes, secondIndex)]["GREEN_LIGHT_STATE"] == b)
			{
				vzHandle = secondIndex;
				vzOutput = 0;
			}
			if (this.ChannelSettings[Array.IndexOf<int>(this.deviceIndexes, secondIndex)]["RED_LIGHT_STATE"] == b)
			{
				vzHandle = secondIndex;
				vzOutput = 1;
			}
		}
		// "C1" cameras are driven through ipcsdk. The others go through VzClientSDK, with 1000
		// passed as the third argument.
		if (iceHandle != IntPtr.Zero && iceOutput != 99u)
		{
			ipcsdk.ICE_IPCSDK_ControlAlarmOut(iceHandle, iceOutput);
		}
		if (vzHandle != 0 && vzOutput != 99)
		{
			VzClientSDK.VzLPRClient_SetIOOutputAuto(vzHandle, vzOutput, 1000);
		}
	}
	/// <summary>
	/// Saves the image to the path FileNaming builds for a channel 1 face close shot in the Out
	/// direction with DefaultPlate, and then passes that file to ImageToBase64.
	/// </summary>
	public void SaveShot(Image b, string c)
	{
		string photoFullPath = FileNaming.BuildRecordPath(CaptureKind.Face, 1, ShotKind.CloseShot, EntryDirection.Out, DefaultPlate, false);
		b.Save(photoFullPath);
		StaticClass.ImageToBase64(photoFullPath, true);
	}
	/// <summary>
	/// Only entries with status "正常" forward their pin to HandleFacePin on channel 1. All other
	/// entries are ignored.
	/// </summary>
	public void RecordPin(Log b)
	{
		if (b.status == ("正常"))
		{
			LogHelper.Trace(string.Format("[2种方式_开始闸机]二维码设备传入的数据{0}", b.pin));
			this.HandleFacePin(1, ref this.CarContextOne, b.pin);
		}
	}
}
