/*
 * Reads bytes from several serial ports and routes each chunk by which port object raised the
 * event. Weighbridge indicator ports go to WeighbridgeService with per-port parameter arrays and
 * byte lists that persist between events. The card port goes to a handler picked by MaxRetries,
 * the two UHF reader ports go through a CRC check and command dispatch, and two further ports go
 * to ProcessReceivedData. ProcessBufferedFrames assembles weight frames across calls, and
 * BuildResponseFrame decodes CRC-framed messages into form state and builds the reply.
 * ClassifyWeightSeries slides a sample window and classifies the weight trend by spread and
 * regression slope.
 */
using DeviceKit.Device;
using NLog;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using UHFReader18demomain;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, Weighing.BLL.Process.IProcessMessage
{
	/// <summary>
	/// Routing compares sender by reference with each port field, in independent if blocks rather
	/// than an else-if chain. When the port is closed and equipment alarms are enabled, an
	/// exception status and an alarm are raised for the known ports instead.
	/// </summary>
	public void OnSerialDataReceived(object sender, SerialDataReceivedEventArgs e)
	{
		string logText = string.Empty;
		SerialPort serialPort = (SerialPort)sender;
		// The 300 ms pause lets more of a frame arrive before the read, so fewer frames are split
		// across two events. Bytes that arrive after the read wait for the next event.
		System.Threading.Thread.Sleep(300);
		if (serialPort.IsOpen)
		{
			try
			{
				// The buffer is sized from the byte count at this moment. If nothing is buffered,
				// param is a zero-length array.
				byte[] receivedBytes = new byte[serialPort.BytesToRead];
				serialPort.Read(receivedBytes, 0, serialPort.BytesToRead);
				byte[] param = receivedBytes;
				// Relay heartbeat check: a frame longer than 23 bytes with bytes 0 and 1 equal to
				// 0xAA 0xB0 and byte 23 equal to 0xFF raises an alarm model whose message reports
				// no fault. Shorter non-empty data is only logged.
				if (sysOptions.RemoteControlMonitor && sender.Equals(RelayPort))
				{
					var bytes = param;
					if (bytes.Length > 23)
					{
						if (bytes[0] == 170 && bytes[1] == 176 && bytes[23] == 255)
						{
							LogHelper.Trace("心跳");
							var alarmModel = new AlarmModel();
							alarmModel.ExceptionType = ExceptionTypeEnum.现场设备故障;
							alarmModel.AlarmType = AlarmTypeEnum.设备故障;
							alarmModel.Message = "地磅远程监控器设备故障：地磅远程监控器发送心跳上位机保持亮绿灯，无故障";
							RaiseAlarm(alarmModel);
						}
					}
					else if (bytes.Length != 0)
					{
						LogHelper.Debug("收到远程监控发来的数据：");
					}
				}
				CommPortBLL.Instance.GetList(fu => fu.ID > 0);
				// Each weighbridge port has its own weighbridge object, parameter array and
				// receive list. The list is passed by ref, so a partial frame left by one event is
				// joined with bytes from the next.
				if (sender.Equals(Port1))
				{
					WeighbridgeService.GetInstance().HandleSerialData(weighbridgeOne, param, weighParams.sp1_DataParam, CommPortDeviceID.一次表, ref weighParams.sp1ReceiveddataList);
				}
				if (sender.Equals(Port2))
				{
					WeighbridgeService.GetInstance().HandleSerialData(weighbridgeTwo, param, weighParams.sp2_DataParam, CommPortDeviceID.二次表, ref weighParams.sp2ReceiveddataList);
				}
				if (sender.Equals(BarcodePort))
				{
					WeighbridgeService.GetInstance().HandleSerialData(weighbridgeThree, param, weighParams.sp3_DataParam, CommPortDeviceID.LED大屏, ref weighParams.sp3ReceiveddataList);
				}
				if (sender.Equals(FourthSerialPort))
				{
					WeighbridgeService.GetInstance().HandleSerialData(weighbridgeFour, param, weighParams.sp4_DataParam, CommPortDeviceID.OCX语音播报, ref weighParams.sp4ReceiveddataList);
				}
				if (sender.Equals(CardPort))
				{
					// The log text is a millisecond timestamp followed directly by the bytes in
					// spaced hex, with no separator. For example, the bytes 0x01 0xAB end the text
					// with "01 AB".
					logText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + BitConverter.ToString(param).Replace('-', ' ');
					if (sysOptions.IsWriteComLog)
					{
						NLog.LogManager.GetLogger("Com").Trace("身份证阅读器：" + logText);
					}
					SendToCommPort(CommPortDeviceID.身份证阅读器, logText);
					// MaxRetries picks the frame handler for this port: 0 for IO module status, 3
					// for relay polling, 4 for the generic receive frame. Any other value only
					// logs and forwards the text.
					switch (MaxRetries)
					{
					case 0:
						HandleIoModuleStatus(param);
						break;
					case 3:
						PollRelayStatus(param);
						break;
					case 4:
						HandleRecvFrame(param);
						break;
					}
				}
				#region UHF通讯
				if (sender.Equals(CardReaderPort))
				{
					logText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + BitConverter.ToString(param).Replace('-', ' ');
					if (sysOptions.IsWriteComLog)
					{
						NLog.LogManager.GetLogger("Com").Trace("主机UHF阅读器：" + logText);
					}
					SendToCommPort(CommPortDeviceID.主机UHF阅读器, logText);
					// This return leaves the whole handler, not just this block, so no later port
					// block runs for this event.
					if (param.Length < 5)
					{
						return;
					}
					// The last two bytes carry the CRC low byte first. For example, trailing bytes
					// 0x34 0x12 compare against 0x1234. A frame with a mismatched CRC is dropped
					// without any log.
					if (Information.uiCrc16Cal(param.Take(param.Length - 2).ToArray()) == (param[param.Length - 1] << 8) + param[param.Length - 2])
					{
						// Byte 2 is the command code. 238 (0xEE) carries a tag, 33 (0x21) carries
						// the reader address, and 54 (0x36) carries reader settings. Other codes
						// are ignored.
						switch (param[2])
						{
						case 238:
							// IsCaptured is raised while the card is handled and lowered after
							// HandleCarArrival returns.
							IsCaptured = true;
							// The card bytes run from index 4 up to, but not including, the two
							// CRC bytes. For example, a 20-byte frame yields the 14 bytes at
							// indexes 4 to 17.
							var cardBytes = param.Skip(4).Take(param.Length - 6).ToArray();
							string cardNumber = string.Empty;
							// IsKDCard returns how many trailing bytes to strip. Only a positive
							// result is accepted; the remaining bytes become an uppercase hex
							// string without dashes.
							int suffixLength = Information.IsKDCard(cardBytes);
							if (suffixLength > 0)
							{
								cardNumber = BitConverter.ToString(cardBytes.Take(cardBytes.Length - suffixLength).ToArray()).Replace("-", string.Empty);
							}
							else
							{
								return;
							}
							LogHelper.Trace("主机UHF阅读器：" + cardNumber);
							// Both UHF reader ports report into lane 1 and share CarContextOne.
							HandleCarArrival(1, ref CarContextOne, cardNumber, "开卡");
							IsCaptured = false;
							break;
						case 33:
							try
							{
								// The address reply is written into the open form named "UHF" as a
								// command string. For example, param[1] = 0x05 gives "FE 01 21 01
								// 20 05 ". Exceptions, including a failed cast of that form, are
								// swallowed.
								foreach (Form openForm in Application.OpenForms)
								{
									if (openForm.Name == "UHF")
									{
										PortSettingsForm serialHelperForm = (PortSettingsForm)openForm;
										SetControlProperty(serialHelperForm.ReaderAddressBox, "textBox_UHF_HexCmd", string.Format("FE 01 21 01 20 {0:X2} ", param[1]));
									}
								}
								break;
							}
							catch
							{
								break;
							}
						case 54:
							// The settings reply is read up to index 13, so frames shorter than 18
							// bytes are rejected first.
							if (param.Length < 18)
							{
								return;
							}
							try
							{
								PortSettingsForm serialHelperForm = FormHelper.FindOpenedForm<PortSettingsForm>();
								// Settings are shown only when the open port-settings form belongs
								// to this reader.
								if (serialHelperForm != null && serialHelperForm.PortId == CommPortDeviceID.主机UHF阅读器)
								{
									SetControlProperty(serialHelperForm.RegionCombo, "textBox_UHF_iReadCount", param[8].ToString());
									// Byte 9 holds two flags: bit 0 chooses between OptionRadio9
									// and OptionRadio8, and bit 2 between ProtocolRadio2 and
									// ProtocolRadio1. For example, 0x05 sets both bits and selects
									// OptionRadio8 and ProtocolRadio1.
									if ((param[9] & 1) == 0)
									{
										SetControlProperty(serialHelperForm.OptionRadio9, "checkState", "True");
									}
									else
									{
										SetControlProperty(serialHelperForm.OptionRadio8, "checkState", "True");
									}
									if ((param[9] & 4) == 0)
									{
										SetControlProperty(serialHelperForm.ProtocolRadio2, "checkState", "True");
									}
									else
									{
										SetControlProperty(serialHelperForm.ProtocolRadio1, "checkState", "True");
									}
									// Values 0 to 6 in byte 10 select OptionRadio7 down to
									// OptionRadio1. Any other value leaves all seven radio buttons
									// unchanged.
									switch (param[10])
									{
									case 0:
										SetControlProperty(serialHelperForm.OptionRadio7, "checkState", "True");
										break;
									case 1:
										SetControlProperty(serialHelperForm.OptionRadio6, "checkState", "True");
										break;
									case 2:
										SetControlProperty(serialHelperForm.OptionRadio5, "checkState", "True");
										break;
									case 3:
										SetControlProperty(serialHelperForm.OptionRadio4, "checkState", "True");
										break;
									case 4:
										SetControlProperty(serialHelperForm.OptionRadio3, "checkState", "True");
										break;
									case 5:
										SetControlProperty(serialHelperForm.OptionRadio2, "checkState", "True");
										break;
									case 6:
										SetControlProperty(serialHelperForm.OptionRadio1, "checkState", "True");
										break;
									}
									// Byte 13 is shown only when it is below 10.
									if (param[13] < 10)
									{
										SetControlProperty(serialHelperForm.WorkModeCombo, "textBox_UHF_iReadCount", param[13].ToString());
									}
								}
								break;
							}
							catch
							{
								break;
							}
						}
					}
				}
				// This external reader port follows the same frame rules as the host UHF block. It
				// differs in its device ID, in logging the card after HandleCarArrival, and in
				// checking PortId before writing the address reply.
				if (sender.Equals(BarrierPort))
				{
					logText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + BitConverter.ToString(param).Replace('-', ' ');
					if (sysOptions.IsWriteComLog)
					{
						NLog.LogManager.GetLogger("Com").Trace("主机UHF阅读器：" + logText);
					}
					SendToCommPort(CommPortDeviceID.外接UHF阅读器, logText);
					if (param.Length < 5)
					{
						return;
					}
					if (Information.uiCrc16Cal(param.Take(param.Length - 2).ToArray()) == (param[param.Length - 1] << 8) + param[param.Length - 2])
					{
						switch (param[2])
						{
						case 238:
							IsCaptured = true;
							var cardBytes = param.Skip(4).Take(param.Length - 6).ToArray();
							string cardNumber = string.Empty;
							int suffixLength = Information.IsKDCard(cardBytes);
							if (suffixLength > 0)
							{
								cardNumber = BitConverter.ToString(cardBytes.Take(cardBytes.Length - suffixLength).ToArray()).Replace("-", string.Empty);
							}
							else
							{
								return;
							}
							HandleCarArrival(1, ref CarContextOne, cardNumber, "开卡");
							LogHelper.Trace("外接UHF阅读器：" + cardNumber);
							IsCaptured = false;
							break;
						case 33:
							try
							{
								foreach (Form openForm in Application.OpenForms)
								{
									if (openForm.Name == "UHF")
									{
										PortSettingsForm serialHelperForm = (PortSettingsForm)openForm;
										if (serialHelperForm.PortId == CommPortDeviceID.外接UHF阅读器)
										{
											SetControlProperty(serialHelperForm.ReaderAddressBox, "textBox_UHF_HexCmd", string.Format("FE 01 21 01 20 {0:X2} ", param[1]));
										}
									}
								}
								break;
							}
							catch
							{
								break;
							}
						case 54:
							if (param.Length < 18)
							{
								return;
							}
							try
							{
								PortSettingsForm serialHelperForm = FormHelper.FindOpenedForm<PortSettingsForm>();
								if (serialHelperForm != null && serialHelperForm.PortId == CommPortDeviceID.外接UHF阅读器)
								{
									SetControlProperty(serialHelperForm.RegionCombo, "textBox_UHF_iReadCount", param[8].ToString());
									if ((param[9] & 1) == 0)
									{
										SetControlProperty(serialHelperForm.OptionRadio9, "checkState", "True");
									}
									else
									{
										SetControlProperty(serialHelperForm.OptionRadio8, "checkState", "True");
									}
									if ((param[9] & 4) == 0)
									{
										SetControlProperty(serialHelperForm.ProtocolRadio2, "checkState", "True");
									}
									else
									{
										SetControlProperty(serialHelperForm.ProtocolRadio1, "checkState", "True");
									}
									switch (param[10])
									{
									case 0:
										SetControlProperty(serialHelperForm.OptionRadio7, "checkState", "True");
										break;
									case 1:
										SetControlProperty(serialHelperForm.OptionRadio6, "checkState", "True");
										break;
									case 2:
										SetControlProperty(serialHelperForm.OptionRadio5, "checkState", "True");
										break;
									case 3:
										SetControlProperty(serialHelperForm.OptionRadio4, "checkState", "True");
										break;
									case 4:
										SetControlProperty(serialHelperForm.OptionRadio3, "checkState", "True");
										break;
									case 5:
										SetControlProperty(serialHelperForm.OptionRadio2, "checkState", "True");
										break;
									case 6:
										SetControlProperty(serialHelperForm.OptionRadio1, "checkState", "True");
										break;
									}
									if (param[13] < 10)
									{
										SetControlProperty(serialHelperForm.WorkModeCombo, "textBox_UHF_iReadCount", param[13].ToString());
									}
								}
								break;
							}
							catch
							{
								break;
							}
						}
					}
				}
				#endregion
				// These two ports feed ProcessReceivedData as channels 1 and 2 respectively.
				if (sender.Equals(NinthSerialPort))
				{
					ProcessReceivedData(param, param.Length, 1);
				}
				if (sender.Equals(GatePort))
				{
					ProcessReceivedData(param, param.Length, 2);
				}
			}
			catch (Exception ex)
			{
				// Any exception from the routed handlers ends processing of this event. Only the
				// port name and the message are logged.
				LogHelper.Error(serialPort?.PortName + " 端口数据接收异常：" + ex.Message);
			}
		}
		else if (sysOptions.IsEquipmentAbnormalAlarm)
		{
			if (sender.Equals(Port1))
			{
				DeviceStatusReporter.GetInstance().PublishDeviceStatus(weighParams.sp1_DataParam[8], DeviceStatusEnum.Exception, "端口没有打开");
				downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, $"端口没有打开: {serialPort?.PortName}");
				return;
			}
			if (sender.Equals(Port2))
			{
				DeviceStatusReporter.GetInstance().PublishDeviceStatus(weighParams.sp2_DataParam[8], DeviceStatusEnum.Exception, "端口没有打开");
				downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, $"端口没有打开: {serialPort?.PortName}");
				return;
			}
			if (sender.Equals(BarcodePort))
			{
				DeviceStatusReporter.GetInstance().PublishDeviceStatus(weighParams.sp3_DataParam[8], DeviceStatusEnum.Exception, "端口没有打开");
				downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, $"端口没有打开: {serialPort?.PortName}");
				return;
			}
			if (sender.Equals(FourthSerialPort))
			{
				DeviceStatusReporter.GetInstance().PublishDeviceStatus(weighParams.sp4_DataParam[8], DeviceStatusEnum.Exception, "端口没有打开");
				downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, $"端口没有打开: {serialPort?.PortName}");
				return;
			}
			if (sender.Equals(CardPort))
			{
				DeviceStatusReporter.GetInstance().PublishDeviceStatus("身份证阅读器", DeviceStatusEnum.Exception, "端口没有打开");
				downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, $"端口没有打开: {serialPort?.PortName}");
				return;
			}
			if (sender.Equals(CardReaderPort))
			{
				DeviceStatusReporter.GetInstance().PublishDeviceStatus("主机UHF阅读器", DeviceStatusEnum.Exception, "端口没有打开");
				downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, $"端口没有打开: {serialPort?.PortName}");
				return;
			}
			if (sender.Equals(BarrierPort))
			{
				DeviceStatusReporter.GetInstance().PublishDeviceStatus("外接UHF阅读器", DeviceStatusEnum.Exception, "端口没有打开");
				downloadData.AlarmMessageUpload(AlarmTypeEnum.设备故障, $"端口没有打开: {serialPort?.PortName}");
			}
		}
	}

	/// <summary>
	/// This lighter handler serves only the two ProcessReceivedData ports. It waits 1000 ms to
	/// gather a fuller frame and raises no alarm when the port is closed.
	/// </summary>
	public void OnRawDataReceived(object sender, SerialDataReceivedEventArgs e)
	{
		SerialPort sp = (System.IO.Ports.SerialPort)sender;
		System.Threading.Thread.Sleep(1000);
		if (sp.IsOpen)
		{
			try
			{
				int bytesToRead = sp.BytesToRead;
				byte[] buffer = new byte[bytesToRead];
				sp.Read(buffer, 0, bytesToRead);
				if (sender.Equals(this.NinthSerialPort))
				{
					this.ProcessReceivedData(buffer, buffer.Length, 1);
				}
				if (sender.Equals(this.GatePort))
				{
					this.ProcessReceivedData(buffer, buffer.Length, 2);
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.Error(sp?.PortName + " 端口数据接收异常：" + ex.Message);
			}
		}
	}

	/// <summary>
	/// Every call adds another subscription to each of the four singleton events, so calling it
	/// twice makes each handler run twice per event.
	/// </summary>
	private void SubscribeDeviceEvents()
	{
		WeighbridgeService.GetInstance().RawReceived += new WeighbridgeService.RawDataHandler(this.HandleWeighbridgeData);
		WeighbridgeService.GetInstance().WeightUpdated += new WeighbridgeService.WeightHandler(this.ForwardWeight);
		WeighbridgeService.GetInstance().MeterReceived += new WeighbridgeService.MeterHandler(this.SendWeightToDevice);
		WeighbridgeService.GetInstance().WeighingReceived += new WeighbridgeService.WeighingHandler(this.UpdateMaxWeight);
	}

	/// <summary>
	/// The caller's list keeps unfinished bytes between calls. dataParam[0] is the minimum length,
	/// and dataParam[1] and dataParam[2] are the head and tail bytes as decimal strings;
	/// Convert.ToByte throws if either is not a number from 0 to 255. The method returns "-1" until
	/// a parse takes place.
	/// </summary>
	private string ProcessBufferedFrames(byte[] data, string[] dataParam, ref System.Collections.Generic.List<byte> buffer)
	{
		WeightDataHelper weightDataHelper = new WeightDataHelper();
		string result = "-1";
		int minLength;
		// Length, head and tail come from the parameters passed for the port the data came
		// from. When the length fails to parse, minLength is 0.
		int.TryParse(dataParam[0], out minLength);
		buffer.AddRange(data);
		byte headByte = System.Convert.ToByte(dataParam[1]);
		byte tailByte = System.Convert.ToByte(dataParam[2]);
		int headIndex = buffer.IndexOf(headByte);
		int tailIndex = buffer.IndexOf(tailByte);
		if (this.sysOptions.IsWriteComLog)
		{
			LogHelper.Com(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + System.BitConverter.ToString(data).Replace('-', ' '));
			string pendingHex = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + System.BitConverter.ToString(buffer.ToArray()).Replace('-', ' ');
			LogHelper.Com(string.Format("Sp1待解析数据：{0} 头字节：{1} 尾字节：{2}", pendingHex, headIndex, tailIndex));
			LogHelper.Com(string.Format("称灵敏度：{0} 头字节：{1} 尾字节：{2} 发送 {3} 接收", new object[]
			{
				dataParam[0],
				dataParam[1],
				dataParam[2],
				buffer.Count
			}));
		}
		// Head and tail only need to appear somewhere in the buffer; their order is not checked,
		// and ParseWeight receives the whole buffer. For example, with a minimum length of 12, any
		// 12 buffered bytes that contain both markers are parsed.
		if (buffer.Count >= minLength && headIndex >= 0 && tailIndex >= 0)
		{
			byte[] bufferBytes = buffer.ToArray();
			result = weightDataHelper.ParseWeight(bufferBytes, dataParam).ToString();
			if (this.sysOptions.IsWriteComLog)
			{
				LogHelper.Com(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + System.BitConverter.ToString(bufferBytes).Replace('-', ' ') + "解析的数据为：" + result);
			}
		}
		// Everything up to and including each tail byte is removed until no tail is left. For
		// example, with tail 0x03, the buffer 02 31 03 02 32 keeps 02 32 for the next call.
		while (buffer.Contains(tailByte))
		{
			tailIndex = buffer.IndexOf(tailByte);
			for (int i = tailIndex; i >= 0; i--)
			{
				buffer.RemoveAt(i);
			}
		}
		// The bytes left after trimming stay in the list for the next call; this log only records
		// them.
		if (this.sysOptions.IsWriteComLog && buffer.Count > 0)
		{
			byte[] discardedBytes = buffer.ToArray();
			string discardedHex = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + System.BitConverter.ToString(discardedBytes).Replace('-', ' ');
			LogHelper.Com("该接收数据丢弃：" + discardedHex);
		}
		return result;
	}

	/// <summary>
	/// A frame shorter than 6 bytes or with a bad CRC gets the one-byte reply {0}. Here the CRC is
	/// stored high byte first, unlike the UHF frames. Command codes without a case also get {0}.
	/// </summary>
	private byte[] BuildResponseFrame(byte[] frame)
	{
		byte[] replyFrame = new byte[1];
		if (frame.Length < 6)
		{
			replyFrame = new byte[1];
			return replyFrame;
		}
		int crc = ComputeCrc16(frame.Take(frame.Length - 2).ToArray<byte>());
		if ((frame[frame.Length - 2] << 8) + frame[frame.Length - 1] != crc)
		{
			replyFrame = new byte[1];
			return replyFrame;
		}
		Logger logger = NLog.LogManager.GetLogger("Logistics");
		switch (frame[2])
		{
		case 2:
			{
				// Command 2 layout: alarm flags at byte 12, tare at bytes 13-14, and signed gross
				// at byte 15. Byte 16 counts the index entries and byte 17 counts the values.
				byte alarmFlags = frame[12];
				this.ReportAlarmFlags(alarmFlags);
				// The tare is big-endian in tenths. For example, 0x01 0x2C is 300, which gives
				// 30.0.
				this.TareValue = ((frame[13] << 8) + frame[14]) * 0.1;
				// Byte 15 is a two's-complement signed byte, decoded by hand. For example, 0xFE
				// gives (~0xFE & 127) + 1 = 2, so -2, which becomes -0.2 after scaling; 0x80 gives
				// -128.
				if ((frame[15] & 128) > 0)
				{
					byte magnitude = (byte)(~frame[15] & 127);
					magnitude += 1;
					this.GrossValue = 0 - magnitude;
				}
				else
				{
					this.GrossValue = frame[15] & 127;
				}
				this.GrossValue *= 0.1;
				this.ChannelIndexes.Clear();
				for (int i = 0; i < frame[16]; i++)
				{
					// Index entries start at byte 19, two bytes each, big-endian, multiplied by
					// 10. Byte 18 is skipped.
					this.ChannelIndexes.Add(((frame[19 + 2 * i] << 8) + frame[20 + 2 * i]) * 10);
				}
				this.ChannelValues.Clear();
				int valueOffset = 19 + frame[16] * 2;
				for (int j = 0; j < frame[17]; j++)
				{
					this.ChannelValues.Add(((frame[valueOffset + 2 * j] << 8) + frame[valueOffset + 1 + 2 * j]) * 10);
				}
				this.ChannelCodes.Clear();
				int codeOffset = 19 + frame[16] * 2 + frame[17] * 2;
				for (int k = 0; k < frame[17]; k++)
				{
					this.ChannelCodes.Add(frame[codeOffset + k]);
				}
				this.ItemFactors.Clear();
				// The sections follow one another. For example, with 3 indexes and 2 values, the
				// indexes use bytes 19-24, the values 25-28, the codes 29-30, and the factors
				// start at 31 = 19 + 3*2 + 2*3, with 3 - 1 = 2 factors in hundredths. No section
				// is checked against the frame length.
				int factorOffset = 19 + frame[16] * 2 + frame[17] * 3;
				for (int l = 0; l < frame[16] - 1; l++)
				{
					this.ItemFactors.Add((double)(((frame[factorOffset + 2 * l] << 8) + frame[factorOffset + 1 + 2 * l]) * 0.01));
				}
				this.StatusFlags["称量数据正确"] = true;
				// The acknowledgement is FF, the address, the command and 00, followed by a CRC
				// over those four bytes, high byte first.
				replyFrame = new byte[]
				{
					255,
					frame[1],
					frame[2],
					0,
					0,
					0
				};
				crc = ComputeCrc16(replyFrame.Take(replyFrame.Length - 2).ToArray<byte>());
				replyFrame[4] = (byte)((65280 & crc) >> 8);
				replyFrame[5] = (byte)crc;
				break;
			}
		// This layout matches command 2 but is shifted one byte later.
		case 3:
			{
				byte alarmFlags = frame[13];
				this.ReportAlarmFlags(alarmFlags);
				this.TareValue = ((frame[14] << 8) + frame[15]) * 0.1;
				if ((frame[16] & 128) > 0)
				{
					byte magnitude = (byte)(~frame[16] & 127);
					magnitude += 1;
					this.GrossValue = 0 - magnitude;
				}
				else
				{
					this.GrossValue = frame[16] & 127;
				}
				this.GrossValue *= 0.1;
				this.ChannelIndexes.Clear();
				for (int m = 0; m < frame[17]; m++)
				{
					this.ChannelIndexes.Add(((frame[20 + 2 * m] << 8) + frame[21 + 2 * m]) * 10);
				}
				this.ChannelValues.Clear();
				int offset = 20 + frame[17] * 2;
				for (int n = 0; n < frame[18]; n++)
				{
					this.ChannelValues.Add(((frame[offset + 2 * n] << 8) + frame[offset + 1 + 2 * n]) * 10);
				}
				offset = 20 + frame[17] * 2 + frame[18] * 2;
				this.ChannelCodes.Clear();
				for (int k = 0; k < frame[18]; k++)
				{
					this.ChannelCodes.Add(frame[offset + k]);
				}
				this.ItemFactors.Clear();
				int factorOffset = 20 + frame[17] * 2 + frame[18] * 3;
				for (int l = 0; l < frame[17] - 1; l++)
				{
					this.ItemFactors.Add((double)(((frame[factorOffset + 2 * l] << 8) + frame[factorOffset + 1 + 2 * l]) * 0.01));
				}
				// Unlike command 2, the weighing-correct flag is set only when byte 5 equals 1.
				if (frame[5] == 1)
				{
					this.StatusFlags["称量数据正确"] = true;
				}
				replyFrame = new byte[]
				{
					255,
					frame[1],
					frame[2],
					0,
					0,
					0
				};
				crc = ComputeCrc16(replyFrame.Take(replyFrame.Length - 2).ToArray<byte>());
				replyFrame[4] = (byte)((65280 & crc) >> 8);
				replyFrame[5] = (byte)crc;
				break;
			}
		case 1:
			{
				// Bytes 4-5 form one big-endian number, and bytes 6 to 10 are logged as raw values
				// before the acknowledgement is built.
				string frameDetails = string.Concat(new object[]
				{
                    (frame[4] << 8) + frame[5],
					"  总重量: ",
					frame[6],
					"  提货量: ",
					frame[7],
					"  提货泵期间后该计量泵通信计量正常 : ",
					frame[8],
					"  提货量被计算为%下线小数点前数据 : ",
					frame[9],
					" 上线小数点后数据: ",
					frame[10],
					" (大数据)下线小数点前数据: "
				});
				logger.Trace(frameDetails + " 炉端反馈数据，返回具体数据");
				replyFrame = new byte[]
				{
					255,
					frame[1],
					frame[2],
					0,
					0,
					0
				};
				crc = ComputeCrc16(replyFrame.Take(replyFrame.Length - 2).ToArray<byte>());
				replyFrame[4] = (byte)((65280 & crc) >> 8);
				replyFrame[5] = (byte)crc;
				break;
			}
		case 5:
			{
				// Command 5 carries its alarm flags in byte 3 and is answered with the command
				// byte alone.
				byte alarmFlags = frame[3];
				this.ReportAlarmFlags(alarmFlags);
				replyFrame = new byte[]
				{
					frame[2]
				};
				break;
			}
		case 4:
			{
				string frameDetails = string.Concat(new object[]
				{
                    (frame[4] << 8) + frame[5],
					"  总重量: ",
					frame[6],
					"  提货量: ",
					frame[7],
					"  提货泵期间后该计量泵通信计量正常 : ",
					frame[8],
					"  提货量被计算为%下线小数点前数据 : ",
					frame[9],
					" 上线小数点后数据: ",
					frame[10],
					" (大数据)下线小数点前数据: "
				});
				logger.Trace(frameDetails + " ------主机发送数据，炉端发送线上数据 0X06");
				replyFrame = new byte[]
				{
					255,
					frame[1],
					frame[2],
					0,
					0,
					0
				};
				crc = ComputeCrc16(replyFrame.Take(replyFrame.Length - 2).ToArray<byte>());
				replyFrame[4] = (byte)((65280 & crc) >> 8);
				replyFrame[5] = (byte)crc;
				break;
			}
		case 7:
			{
				string frameDetails = string.Concat(new object[]
				{
                    (frame[4] << 8) + frame[5],
					"  总重量: ",
					frame[6],
					"  提货量: ",
					frame[7],
					"  提货泵期间后该计量泵通信计量正常 : ",
					frame[8],
					"  提货量被计算为%下线小数点前数据 : ",
					frame[9],
					" 上线小数点后数据: ",
					frame[10],
					" (大数据)下线小数点前数据: "
				});
				logger.Trace(frameDetails + " ------主机发送数据，炉端发送线上数据 0X06");
				replyFrame = new byte[]
				{
					255,
					frame[1],
					frame[2],
					0,
					0,
					0
				};
				crc = ComputeCrc16(replyFrame.Take(replyFrame.Length - 2).ToArray<byte>());
				replyFrame[4] = (byte)((65280 & crc) >> 8);
				replyFrame[5] = (byte)crc;
				break;
			}
		// Command 9 is only logged and echoed back as its command byte.
		case 9:
			logger.Trace("主机发送数据，炉端返回主机应答数据 0X09");
			replyFrame = new byte[]
			{
				frame[2]
			};
			break;
		}
		return replyFrame;
	}

	/// <summary>
	/// The heartbeat is sent only when Port1 is open and element 4 of its parameters is "2". The
	/// frame is FF 00 0C followed by a CRC over those three bytes, high byte first. The return
	/// value says whether the frame was written.
	/// </summary>
	private bool SendHeartbeat()
	{
		bool result;
		if (!this.Port1.IsOpen || this.weighParams.sp1_DataParam[4] != "2")
		{
			result = false;
		}
		else
		{
			byte[] heartbeatFrame = new byte[]
			{
				255,
				0,
				12,
				0,
				0
			};
			int crc = ComputeCrc16(heartbeatFrame.Take(heartbeatFrame.Length - 2).ToArray<byte>());
			heartbeatFrame[3] = (byte)((65280 & crc) >> 8);
			heartbeatFrame[4] = (byte)crc;
			this.Port1.Write(heartbeatFrame, 0, heartbeatFrame.Length);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// The window shifts left in place, dropping the oldest sample and appending value at the end.
	/// Samples sit at x = 0.1, 0.2 and so on; variance divides by n, and slope and intercept are
	/// least squares. Result: code, indexMean, mean, variance, stdDev, slope, intercept,
	/// correlation.
	/// </summary>
	public double[] ClassifyWeightSeries(ref double[] samples, double value, float upperLimit, float lowerLimit, float stableThreshold)
	{
		for (int i = 0; i < samples.Length - 1; i++)
		{
			samples[i] = samples[i + 1];
		}
		samples[samples.Length - 1] = value;
		double sum = 0.0;
		double indexSum = 0.0;
		for (int j = 0; j < samples.Length; j++)
		{
			sum += samples[j];
			indexSum += (j + 1) * 0.1;
		}
		double mean = sum / samples.Length;
		double indexMean = indexSum / samples.Length;
		double variance = 0.0;
		for (int j = 0; j < samples.Length; j++)
		{
			variance += Math.Pow(samples[j] - mean, 2.0);
		}
		variance /= samples.Length;
		double stdDev = Math.Sqrt(variance);
		double covariance = 0.0;
		double indexVariance = 0.0;
		for (int j = 0; j < samples.Length; j++)
		{
			covariance += ((j + 1) * 0.1 - indexMean) * (samples[j] - mean);
			indexVariance += Math.Pow((j + 1) * 0.1 - indexMean, 2.0);
		}
		double slope = covariance / indexVariance;
		double intercept = mean - slope * indexMean;
		double correlation = 0.0;
		if (indexVariance != 0.0 && variance != 0.0)
		{
			// Multiplying by the sample count turns the population variance back into a sum, so
			// this is Pearson's r. It stays 0 when either series is constant.
			correlation = covariance / Math.Sqrt(indexVariance * variance * samples.Length);
		}
		double[] result;
		// Codes: a spread below the threshold gives 3 at or above upperLimit, 4 at or below
		// lowerLimit, and 0 otherwise. Otherwise a slope of 300 or more gives 6, a slope from 0 up
		// to 300 gives 2, and a negative slope gives 5. For example, [100,100,100] plus 130 gives
		// [100,100,130], mean 110, slope 150 and stdDev ≈14.1, so a threshold of 5 yields 2.
		if (stdDev < (double)stableThreshold)
		{
			if (mean >= (double)upperLimit)
			{
				result = new double[]
				{
					3.0,
					indexMean,
					mean,
					variance,
					stdDev,
					slope,
					intercept,
					correlation
				};
			}
			else if (mean <= (double)lowerLimit)
			{
				result = new double[]
				{
					4.0,
					indexMean,
					mean,
					variance,
					stdDev,
					slope,
					intercept,
					correlation
				};
			}
			else
			{
				result = new double[]
				{
					0.0,
					indexMean,
					mean,
					variance,
					stdDev,
					slope,
					intercept,
					correlation
				};
			}
		}
		else if (slope >= 0.0)
		{
			if (Math.Abs(slope) >= 300.0)
			{
				result = new double[]
				{
					6.0,
					indexMean,
					mean,
					variance,
					stdDev,
					slope,
					intercept,
					correlation
				};
			}
			else
			{
				result = new double[]
				{
					2.0,
					indexMean,
					mean,
					variance,
					stdDev,
					slope,
					intercept,
					correlation
				};
			}
		}
		else if (slope <= 300.0)
		{
			result = new double[]
			{
				5.0,
				indexMean,
				mean,
				variance,
				stdDev,
				slope,
				intercept,
				correlation
			};
		}
		else
		{
			result = new double[]
			{
				1.0,
				indexMean,
				mean,
				variance,
				stdDev,
				slope,
				intercept,
				correlation
			};
		}
		return result;
	}

	/// <summary>
	/// This only returns the stored analysis code; nothing is recomputed here.
	/// </summary>
	public int GetDataAnalysisResult()
	{
		return this.weighParams._DataAnalysisResults1;
	}
}
