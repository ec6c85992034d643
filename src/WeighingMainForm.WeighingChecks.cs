/*
 * Overload and business-rule checks run during weighing, together with camera, serial and
 * main-grid plumbing for the form. CheckOverload compares the measured weight with the limit
 * fields found both among the form's named controls and in the parallel fields/values lists. It
 * sets GateLocked, appends a remark, queues a spoken message and queues LED voice packets. The
 * camera code opens devices with retries, registers callbacks per channel, and polls status from
 * an endless loop. The rule checks read sysOptions and weighParams and report through ShowMsg and
 * NotifyException. Most of them return true when a violation is found; CheckTareError instead
 * returns true when the tare passes.
 */
#pragma warning disable CS0414, CS0108, CS0219, CS0169, CS0618, CS8632
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

public sealed partial class WeighingMainForm : System.Windows.Forms.Form, Weighing.BLL.Process.IProcessMessage {
	/// <summary>
	/// Returns false only on the SecondOverloadNotSaved paths, when the gate option is off or the
	/// vehicle has no axle preset. Every other path returns true after queuing speech. The
	/// overloaded argument may already be true from the caller, and the excess branch can also set
	/// it. Every path appends at least one remark, and the remark text depends only on
	/// PaymentEnabled.
	/// </summary>
	protected bool CheckOverload(Weighbridge.Weighbridge bridge, System.Collections.Generic.List<string> fields, System.Collections.Generic.List<string> values, out string remark, bool overloaded) {
		remark = string.Empty;
		string limitMessage,axleMessage,speech;
		int index;
		bool openAnyway = false;
		bool limitChecked = false;
		string value;
		byte[] packet;
		string speakModel;
		// The limit comparison runs only when both named controls exist in contentPanel2 and both
		// names appear in fields. values is indexed in parallel with fields.
		if(this.contentPanel2.Controls.Find(StringResources.gwx(1031794519),false).Length != 0 && fields.IndexOf(StringResources.gwx(1031794519)) > -1 && this.contentPanel2.Controls.Find(StringResources.gwx(1031792007),false).Length != 0 && fields.IndexOf(StringResources.gwx(1031792007)) > -1) {
			limitChecked = true;
			float measured;
			// A failed TryParse leaves 0. With both values unreadable, 0 > 0 is false and the
			// not-over branch runs.
			float.TryParse(values[fields.IndexOf(StringResources.gwx(1031794519))],out measured);
			float limit;
			float.TryParse(values[fields.IndexOf(StringResources.gwx(1031792007))],out limit);
			if(measured > limit) {
				if(this.sysOptions.PaymentEnabled) {
					remark = remark + StringResources.gwx(1031727517);
				}
				else {
					remark = remark + StringResources.gwx(1031716297);
				}

				// With IsOverloadGateOpen false, GateLocked becomes false. With it true,
				// GateLocked becomes true and openAnyway is set. Either way, the extra suffix is
				// added to the speech further down.
				if(!this.sysOptions.IsOverloadGateOpen) {
					this.GateLocked = false;
					Weighing.LogHelper.Trace(StringResources.gwx(1031764584));
				}
				else {
					this.GateLocked = true;
					openAnyway = true;
					Weighing.LogHelper.Trace(StringResources.gwx(1031764557));
				}

				// These returns skip speech and LED queueing entirely. The first refusal happens
				// before any vehicle lookup; the second happens when CheckVehicleOverload finds no
				// preset.
				if(this.sysOptions.SecondOverloadNotSaved) {
					limitMessage = string.Empty;
					if(!this.sysOptions.IsOverloadGateOpen) {
						limitMessage = StringResources.gwx(1031764514);
						Weighing.LogHelper.Trace(limitMessage);
						this.ShowMsg(limitMessage);
						this.CheckGateStatusAndOpen();
						return false;
					}

					// This lookup assumes the plate field is in fields. If IndexOf returns -1,
					// indexing values throws.
					if(!this.CheckVehicleOverload(values[fields.IndexOf(StringResources.gwx(1031676983))])) {
						limitMessage = StringResources.gwx(1031764723);
						Weighing.LogHelper.Trace(limitMessage);
						this.ShowMsg(limitMessage);
						this.CheckGateStatusAndOpen();
						return false;
					}

					limitMessage = StringResources.gwx(1031764674);
					Weighing.LogHelper.Trace(limitMessage);
					this.ShowMsg(limitMessage);
					return true;
				}
			}
			else {
				if(this.sysOptions.PaymentEnabled) {
					remark = remark + StringResources.gwx(1031727517);
				}
				else {
					remark = remark + StringResources.gwx(1031716297);
				}

				this.GateLocked = true;
			}
		}
		else if(this.contentPanel2.Controls.Find(StringResources.gwx(1031794535),false).Length != 0 && fields.IndexOf(StringResources.gwx(1031794535)) > -1) {
			float excess;
			float.TryParse(values[fields.IndexOf(StringResources.gwx(1031794535))],out excess);
			if(excess > 0) {
				overloaded = true;
			}
		}

		// If the limit branch already found an overload and overloaded is also true, the remark is
		// appended a second time and GateLocked is set again to the same value.
		if(overloaded) {
			if(this.sysOptions.PaymentEnabled) {
				remark = remark + StringResources.gwx(1031727517);
			}
			else {
				remark = remark + StringResources.gwx(1031716297);
			}

			if(!this.sysOptions.IsOverloadGateOpen) {
				this.GateLocked = false;
				Weighing.LogHelper.Trace(StringResources.gwx(1031764627));
			}
			else {
				this.GateLocked = true;
				openAnyway = true;
				Weighing.LogHelper.Trace(StringResources.gwx(1031764344));
			}

			if(this.sysOptions.SecondOverloadNotSaved) {
				axleMessage = string.Empty;
				if(!this.sysOptions.IsOverloadGateOpen) {
					axleMessage = StringResources.gwx(1031764335);
					Weighing.LogHelper.Trace(axleMessage);
					this.ShowMsg(axleMessage);
					this.CheckGateStatusAndOpen();
					return false;
				}

				if(!this.CheckVehicleOverload(values[fields.IndexOf(StringResources.gwx(1031676983))])) {
					axleMessage = StringResources.gwx(1031764284);
					Weighing.LogHelper.Trace(axleMessage);
					this.ShowMsg(axleMessage);
					this.CheckGateStatusAndOpen();
					return false;
				}

				axleMessage = StringResources.gwx(1031764235);
				Weighing.LogHelper.Trace(axleMessage);
				this.ShowMsg(axleMessage);
				return true;
			}
		}
		else if(!limitChecked) {
			if(this.sysOptions.PaymentEnabled) {
				remark = remark + StringResources.gwx(1031727517);
			}
			else {
				remark = remark + StringResources.gwx(1031716297);
			}

			this.GateLocked = true;
		}

		// RecentPlates[2] is the speech template. Each field whose cleaned name occurs in it has
		// the delimited placeholder replaced by its value.
		speech = this.RecentPlates[2];
		for(index = 0; index < fields.Count; index++) {
			if(speech.IndexOf(fields[index].Replace(StringResources.gwx(1031712629),string.Empty)) > -1) {
				value = values[index];
				float weightValue;
				// When the template contains the marker and the instrument unit in
				// InstrumentSignal[1] matches, a numeric value is divided by 1000. For example,
				// 25000 becomes 25.
				if(this.RecentPlates[2].Contains(StringResources.gwx(1031745871)) && bridge.InstrumentSignal[1].ToLower() == StringResources.gwx(1031699561) && float.TryParse(value,out weightValue)) {
					value = (weightValue / 1000f).ToString();
				}

				speech = speech.Replace(StringResources.gwx(1031712603) + fields[index].Replace(StringResources.gwx(1031712629),string.Empty) + StringResources.gwx(1031712595),value);
			}
		}

		// The non-short-circuit | evaluates both sides. The suffix is added when the gate is
		// unlocked or when opening is forced, which happens only on an overload path.
		if(!this.GateLocked | openAnyway) {
			speech = speech + (StringResources.gwx(1031764452));
		}

		this.messageQueue.Enqueue(speech);
		if(this.sysOptions.LEDSpeakEnable) {
			// One packet is queued per LED device. The text comes from RecentCodes[2], not from
			// the composed speech. An unrecognised speak model uses the same builder as the first
			// model, and IsCustomized matters only to the second builder.
			foreach (Weighing.Entity.Device_LedEntity led in this.ledDevices) {
				speakModel = this.sysOptions.LEDSpeakModel;
				if(speakModel == StringResources.gwx(1031675271)) {
					packet = Weighing.LedDll.GetvoiceStr(this.FillTemplateValues(this.RecentCodes[2]));
				}
				else if(speakModel == StringResources.gwx(1031674971)) {
					packet = Weighing.LedDll.GetvoiceStr_KD8000(this.FillTemplateValues(this.RecentCodes[2]),led.IsCustomized);
				}
				else {
					packet = Weighing.LedDll.GetvoiceStr(this.FillTemplateValues(this.RecentCodes[2]));
				}

				this.PendingPackets.Enqueue(packet);
			}
		}

		return true;
	}

	/// <summary>
	/// This loop never returns, so it must run on its own thread. Every 10 seconds it checks
	/// channels 0 and 1; channels 2 and 3 have no IP and are skipped.
	/// </summary>
	private void PollDeviceStatus() {
		while(true) {
			System.Threading.Thread.Sleep(10000);
			for(int channel = 0; channel < 4; channel++) {
				try {
					string ip = string.Empty;
					if(channel == 0) {
						ip = this.Lane1CameraIpA;
					}
					else if(channel == 1) {
						ip = this.Lane1CameraIpB;
					}
					else {
						continue;
					}

					System.IntPtr handle = this.deviceHandles[channel];
					// Status is read when a handle exists or the channel is flagged active. The
					// log line is rate-limited to once every 30 seconds per channel through
					// axleTimestamps.
					if(handle != System.IntPtr.Zero || this.channelActive[channel]) {
						this.alarmMasks[channel] = Weighing.ipcsdk.ICE_IPCSDK_GetStatus(handle);
						if(this.axleTimestamps[channel].AddSeconds(30) < System.DateTime.Now) {
							Weighing.LogHelper.Plc(string.Format(StringResources.gwx(1031764425),ip,handle,this.alarmMasks[channel]));
							this.axleTimestamps[channel] = System.DateTime.Now;
						}
					}
				}
				catch (Exception ex) {
					Weighing.LogHelper.Error(StringResources.gwx(1031764368) + ex.Message);
				}
			}
		}
	}

	/// <summary>
	/// Closes any existing handle and clears it before opening again, so a failed open leaves the
	/// caller's handle at zero.
	/// </summary>
	private void ReopenDevice(ref System.IntPtr handle, ref bool reconnecting, int channel, string ip) {
		if(handle != System.IntPtr.Zero) {
			Weighing.LogHelper.Trace(ip + StringResources.gwx(1031764359));
			Weighing.ipcsdk.ICE_IPCSDK_Close(handle);
		}

		handle = System.IntPtr.Zero;
		Weighing.LogHelper.Trace(ip + StringResources.gwx(1031764066));
		this.OpenDevice(out handle, ref reconnecting, channel, ip);
	}

	private void OpenDevice(out System.IntPtr handle, ref bool reconnecting, int channel, string ip) {
		handle = System.IntPtr.Zero;
		System.IntPtr opened = System.IntPtr.Zero;
		int attempts = 0;
		// The open is tried up to three times, 100 ms apart, and each failure logs its attempt
		// count from 1 to 3.
		while(attempts < 3) {
			opened = Weighing.ipcsdk.ICE_IPCSDK_OpenDevice(ip);
			if(opened != System.IntPtr.Zero) {
				break;
			}

			System.Threading.Thread.Sleep(100);
			attempts += 1;
			Weighing.LogHelper.Trace(string.Format(StringResources.gwx(1031764043),ip,attempts));
		}

		string password;
		byte[] license = System.Text.Encoding.Default.GetBytes(StringResources.gwx(1031763992));
		Weighing.ipcsdk.ICE_IPCSDK_CheckLicense(opened,license);
		// On failure, handle stays zero and reconnecting is left unchanged. An alarm is uploaded
		// only when IsEquipmentAbnormalAlarm is set.
		if(opened == System.IntPtr.Zero) {
			Weighing.LogHelper.Error(ip + StringResources.gwx(1031785530));
			if(this.sysOptions.IsEquipmentAbnormalAlarm) {
				this.downloadData.AlarmMessageUpload(Weighing.AlarmTypeEnum.Vidicon,ip + StringResources.gwx(1031763990));
			}

			return;
		}

		Weighing.ICE_CameraInfo cameraInfo;
		cameraInfo = default(Weighing.ICE_CameraInfo);
		Weighing.ipcsdk.ICE_IPCSDK_GetCameraInfo(opened,ref cameraInfo);
		int encrypted = cameraInfo.szIsEnc;
		// For an encrypted camera, an MD5 value is derived from the dongle customer when IsOutSide
		// is true, otherwise from a fixed resource string. That value and the initial password go
		// to ModifyEncPwd. EnableEnc with 0 is attempted only when ModifyEncPwd returns 1, and
		// either outcome is logged.
		if(encrypted == 1) {
			password = string.Empty;
			if(Weighing.UserLoginManager.CurrentDogInfo != null && Weighing.UserLoginManager.CurrentDogInfo.IsOutSide) {
				password = Weighing.LicenseManage.MD5(Weighing.UserLoginManager.CurrentDogInfo.Customer);
			}
			else {
				password = Weighing.LicenseManage.MD5(StringResources.gwx(1031702922));
			}

			if(1 == Weighing.ipcsdk.ICE_IPCSDK_ModifyEncPwd(opened,System.Text.Encoding.ASCII.GetBytes(password),System.Text.Encoding.ASCII.GetBytes(Weighing.LicenseManage.KdInitPwd))) {
				if(Weighing.ipcsdk.ICE_IPCSDK_EnableEnc(opened,0,System.Text.Encoding.ASCII.GetBytes(Weighing.LicenseManage.KdInitPwd)) == 1) {
					Weighing.LogHelper.Trace(string.Format(StringResources.gwx(1031763937) + ip + StringResources.gwx(1031764207)));
				}
				else {
					Weighing.LogHelper.Trace(string.Format(StringResources.gwx(1031763937) + ip + StringResources.gwx(1031764188)));
				}
			}
		}

		// handle is published only after a successful open. Each callback receives the channel
		// number as its context pointer, so one handler can serve several cameras.
		handle = opened;
		Weighing.LogHelper.Trace(string.Format(StringResources.gwx(1031763937) + ip + StringResources.gwx(1031764110)));
		reconnecting = false;
		Weighing.ipcsdk.ICE_IPCSDK_SetPlateCallback(handle,this.PlateCallback,new System.IntPtr(channel));
		Weighing.ipcsdk.ICE_IPCSDK_SetIOEventCallBack(handle,this.IoEventCallback,new System.IntPtr(channel));
		Weighing.ipcsdk.ICE_IPCSDK_SetSerialPortCallBack(handle,this.SerialPortCallback,new System.IntPtr(channel));
		Weighing.ipcsdk.ICE_IPCSDK_SetSerialPortCallBack_RS232(handle,this.Rs232Callback,new System.IntPtr(channel));
	}

	/// <summary>
	/// Nothing happens without a selection. The option is saved and the grid reloaded only when the
	/// sort field actually changes, which avoids needless reloads.
	/// </summary>
	private void OnSortFieldChanged(object sender, EventArgs e) {
		if(this.portComboBox.SelectedIndex < 0) {
			return;
		}

		string sortField = this.portComboBox.SelectedValue?.ToString();
		if(sortField != this.sysOptions.MainGridSortField) {
			this.sysOptions.MainGridSortField = sortField;
			Weighing.OptionsHelper.SaveOption(StringResources.gwx(1031571327));
			this.LoadMainGridAsync(StringResources.gwx(1031705540));
		}
	}

	private void OnRefreshClick2(object sender, EventArgs e) {
		this.LoadMainGridAsync(StringResources.gwx(1031705540));
	}

	/// <summary>
	/// Creates the timer at most once, while mainGridTimer is null. Interval is in seconds, so 30
	/// becomes 30000 ms. A WinForms Timer rejects an Interval below 1, so a setting of 0 throws
	/// here.
	/// </summary>
	public void StartAutoRefresh() {
		if(this.sysOptions.AutoRefreshMainGrid && this.mainGridTimer == null) {
			this.mainGridTimer = new System.Windows.Forms.Timer(){Interval = this.sysOptions.MainGridRefreshInterval * 1000};
			this.mainGridTimer.Tick += new EventHandler(this.OnRefreshTimerTick);
			this.mainGridTimer.Enabled = true;
		}
	}

	/// <summary>
	/// The timer is disabled while the reload starts. The setting is raised to at least 10 seconds,
	/// so 5 becomes 10 and then 10000 ms. If AutoRefreshMainGrid is off, the timer stays disabled
	/// but is not cleared, so StartAutoRefresh will not recreate it.
	/// </summary>
	private void OnRefreshTimerTick(object sender, EventArgs e) {
		this.mainGridTimer.Enabled = false;
		if(this.sysOptions.MainGridRefreshInterval < 10) {
			this.sysOptions.MainGridRefreshInterval = 10;
		}

		this.LoadMainGridAsync(StringResources.gwx(1031705540));
		if(this.sysOptions.AutoRefreshMainGrid) {
			this.mainGridTimer.Interval = this.sysOptions.MainGridRefreshInterval * 1000;
			this.mainGridTimer.Enabled = true;
		}
	}

	private void OnDataReceived(object sender, byte[] data) {
		try {
			// BitConverter gives text such as "01-AB", which becomes "01 AB" after the dash
			// replacement, prefixed by the timestamp. The frame is logged before HandleRecvFrame
			// parses it, so parse errors are caught after the raw data is already recorded.
			string hex = BitConverter.ToString(data);
			string line = DateTime.Now.ToString(StringResources.gwx(1031756616)) + hex.Replace('-',' ');
			MainForm2.AppendLogToOpenForm(1,line);
			this.HandleRecvFrame(data);
		}
		catch (Exception ex) {
			Weighing.LogHelper.Error(StringResources.gwx(1031571303) + ex.ToString());
		}
	}

	private void SendSerialCommand(System.IO.Ports.SerialPort port) {
		CommPortDataLogger logger = new CommPortDataLogger();
		System.Collections.Generic.List<byte> addresses = new System.Collections.Generic.List<byte>();
		logger.DeviceId = DeviceKit.Device.CommPortDeviceID.sp1;
		// Port1 polls bridge 1 when its parameter slot 4 matches. It also polls bridges 2–4 when
		// their own port parameters are null. Each other port polls only its own bridge, and an
		// unknown port sends an empty address list.
		if(port.Equals(this.Port1)) {
			if(this.weighbridgeOne != null && this.weighbridgeOne.Enabled && this.weighParams.sp1_DataParam != null && this.weighParams.sp1_DataParam[4] == StringResources.gwx(1031571270)) {
				addresses.Add(1);
			}

			if(this.weighbridgeTwo != null && this.weighbridgeTwo.Enabled && this.weighParams.sp2_DataParam == null) {
				addresses.Add(2);
			}

			if(this.weighbridgeThree != null && this.weighbridgeThree.Enabled && this.weighParams.sp3_DataParam == null) {
				addresses.Add(3);
			}

			if(this.weighbridgeFour != null && this.weighbridgeFour.Enabled && this.weighParams.sp4_DataParam == null) {
				addresses.Add(4);
			}

			logger.DeviceId = DeviceKit.Device.CommPortDeviceID.sp1;
		}
		else if(port.Equals(this.Port2)) {
			if(this.weighbridgeTwo != null && this.weighbridgeTwo.Enabled && this.weighParams.sp2_DataParam != null && this.weighParams.sp2_DataParam[4] == StringResources.gwx(1031571270)) {
				addresses.Add(2);
			}

			logger.DeviceId = DeviceKit.Device.CommPortDeviceID.sp2;
		}
		else if(port.Equals(this.BarcodePort)) {
			if(this.weighbridgeThree != null && this.weighbridgeThree.Enabled && this.weighParams.sp3_DataParam != null && this.weighParams.sp3_DataParam[4] == StringResources.gwx(1031571270)) {
				addresses.Add(3);
			}

			logger.DeviceId = DeviceKit.Device.CommPortDeviceID.sp3;
		}
		else if(port.Equals(this.FourthSerialPort)) {
			if(this.weighbridgeFour != null && this.weighbridgeFour.Enabled && this.weighParams.sp4_DataParam != null && this.weighParams.sp4_DataParam[4] == StringResources.gwx(1031571270)) {
				addresses.Add(4);
			}

			logger.DeviceId = DeviceKit.Device.CommPortDeviceID.sp4;
		}

		DeviceKit.Device.BeltScaleSXLC.MeterSXLC.SendCommandThread(port,addresses.ToArray(),DeviceKit.Device.BeltScaleSXLC.StartAddress.SP_Faivarite);
		// The logger is attached after the send thread has started, and each call adds another
		// handler to the event.
		DeviceKit.Device.BeltScaleSXLC.MeterSXLC.SXLCAfterSended += new DeviceKit.Device.BeltScaleSXLC.SXLCAfterSendedHandle(logger.AppendTimestampedLog);
	}

	private void SetScaleSignal(double weight, int bridgeIndex) {
		Weighbridge.Weighbridge bridge = null;
		string stable = StringResources.gwx(1031705532);
		string unit = StringResources.gwx(1031704896);
		string message = string.Empty;
		// An index outside 1–4 leaves bridge null, so nothing is updated or logged.
		switch (bridgeIndex) {
		case 1:
			bridge = this.weighbridgeOne;
			stable = this.weighParams.StableSignal1 ? StringResources.gwx(1031705532) : StringResources.gwx(1031705540);
			unit = this.weighParams.WeightUnit1;
			message = this.weighParams.Message1;
			break;
		case 2:
			bridge = this.weighbridgeTwo;
			stable = this.weighParams.StableSignal2 ? StringResources.gwx(1031705532) : StringResources.gwx(1031705540);
			unit = this.weighParams.WeightUnit2;
			message = this.weighParams.Message2;
			break;
		case 3:
			bridge = this.weighbridgeThree;
			stable = this.weighParams.StableSignal3 ? StringResources.gwx(1031705532) : StringResources.gwx(1031705540);
			unit = this.weighParams.WeightUnit3;
			message = this.weighParams.Message3;
			break;
		case 4:
			bridge = this.weighbridgeFour;
			stable = this.weighParams.StableSignal4 ? StringResources.gwx(1031705532) : StringResources.gwx(1031705540);
			unit = this.weighParams.WeightUnit4;
			message = this.weighParams.Message4;
			break;
		}

		if(bridge != null) {
			// A weight of -1 keeps the previous InstrumentSignal but still logs. Slot 1 of the new
			// array holds the unit that CheckOverload compares.
			if(weight != -1) {
				bridge.InstrumentSignal = new string[] {weight.ToString(),unit,message,StringResources.gwx(1031705532),stable,string.Empty,string.Empty,string.Empty,string.Empty};
			}

			if(this.sysOptions.IsWriteComLog) {
				NLog.LogManager.GetLogger(StringResources.gwx(1031734078)).Trace(StringResources.gwx(1031571245) + bridge.Name + StringResources.gwx(1031571224) + weight.ToString() + StringResources.gwx(1031571445) + unit + StringResources.gwx(1031571410) + message);
			}
		}
	}

	private void ForwardCaptureWhenEnabled(string[] signal, string plate) {
		// A capture is queued only when signal[1] contains the key and the status flag for that
		// same key is false.
		if(signal[1].IndexOf(StringResources.gwx(1031734133)) > -1 && !this.StatusFlags[StringResources.gwx(1031734133)]) {
			this.QueueCaptureForPlate(plate,false);
		}
	}

	private void QueueCaptureIfUnlocked(string plate) {
		if(!this.StatusFlags[StringResources.gwx(1031734133)]) {
			this.QueueCaptureForPlate(plate,false);
		}
	}

	private void QueueCaptureForPlate(string plate, bool toAltDirectory) {
		if(this.sysOptions.IsTaoyiEnabled) {
			CameraController.GetInstance().ReleaseUnlockedSessions();
		}

		// Camera rows are filtered for the currently clicked weighbridge. The plate is passed with
		// a suffix, and toAltDirectory is passed through unchanged.
		System.Data.DataRow[] cameras = this.weighParams.CaptureCamera.Select(StringResources.gwx(1031797850) + this.weighParams.Weighbridge_Clicked.ToString() + StringResources.gwx(1031734438));
		this.ProcessRealPlayRecords(cameras,plate + StringResources.gwx(1031694623),toAltDirectory);
	}

	public void LoadNetPorts(string fileName, bool flag) {
		Weighing.BLL.NetPortBLL netPortService = Weighing.BLL.NetPortBLL.Instance;
		int index;
		System.Collections.Generic.List<Weighing.Entity.NetPortEntity> ports;
		string portKeyword = StringResources.gwx(1031797564);
		// Only enabled ports whose name contains the keyword are used. Their count becomes
		// ChannelCount, and IdleLimits and Timeouts must have room for that many entries.
		ports = netPortService.GetList(p => p.PortName.Contains(portKeyword) && p.Enble == true);
		CameraController.GetInstance().ChannelCount = ports.Count;
		index = 0;
		foreach (Weighing.Entity.NetPortEntity port in ports) {
			// 10 and 15 are passed to StrToInt as its second arguments for the minimum and maximum
			// durations.
			CameraController.GetInstance().IdleLimits[index] = Weighing.Utils.StrToInt(port.MinRecordDuration,10);
			CameraController.GetInstance().Timeouts[index] = Weighing.Utils.StrToInt(port.MaxRecordDuration,15);
			index++;
		}

		CameraController.GetInstance().CaptureAllPorts(ports,fileName,flag);
	}

	/// <summary>
	/// Returns true when the tare is acceptable and false, after a message, when it deviates too
	/// much.
	/// </summary>
	private bool CheckTareError(string carNumber, decimal weight) {
		bool passed = true;
		// The check passes when it is disabled, when the percent is zero or less, when there is no
		// plate, when the weight is not positive, or when there is no earlier tare above zero.
		if(!this.sysOptions.TareErrorPercentEnable || this.sysOptions.TareErrorPercent <= 0) {
			return passed;
		}

		if(string.IsNullOrWhiteSpace(carNumber) || weight <= 0m) {
			return passed;
		}

		// The comparison uses the last completed record for this plate.
		Weighing.Entity.weight_informationEntity lastRecord = Weighing.BLL.weight_informationBLL.Instance.GetLastCompletedWeightInfo(carNumber);
		if(lastRecord != null) {
			if(lastRecord.tare_weight.HasValue && lastRecord.tare_weight.Value > 0m) {
				decimal lastTare = lastRecord.tare_weight.Value;
				// This compares the absolute difference as a percent of the last tare against the
				// percent setting. For example, with weight 16.5 and last tare 15.0, 1.5 / 15.0 × 100
				// = 10, which fails at a setting of 5. The check applies only when cardRadio is checked.
				if(this.cardRadio.Checked && this.sysOptions.TareErrorPercentEnable && this.sysOptions.TareErrorPercent > 0 && Math.Abs(weight - lastTare) / lastTare * 100m > this.sysOptions.TareErrorPercent) {
					passed = false;
					ShowMsg(string.Format(StringResources.gwx(1031571389),this.sysOptions.TareErrorPercent));
				}
			}
		}

		return passed;
	}

	/// <summary>
	/// The preset is matched by customer name in Field2, and Field6 holds the threshold. Presets
	/// whose Field5 contains the marker are skipped. With balance 80 and threshold 100, the
	/// reminder is shown.
	/// </summary>
	private void CheckBalanceReminder(string customer) {
		if(this.sysOptions.EnableBalanceReminder) {
			Weighing.BLL.PresetInfoBLL presetService = this.billPresetService;
			Weighing.Entity.PresetInfoEntity preset;
			preset = presetService.Get(p => p.Field2 == customer);
			if(preset != null) {
				int reminderLimit = Weighing.BaseTypeExt.ToInt32(preset.Field6);
				if(!preset.Field5.Contains(StringResources.gwx(1031699878))) {
					decimal balance = Weighing.BLL.RechangeInfoBLL.Instance.GetRechangeAmount(customer);
					if(balance <= reminderLimit) {
						this.ShowMsg(string.Format(StringResources.gwx(1031571068),customer,balance,reminderLimit));
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns true only when the tare is outside the range. It returns false when the option is
	/// off, when controls are missing, when any of label, minimum or maximum text is empty, or when
	/// an exception occurs.
	/// </summary>
	private bool CheckTareRange(decimal tare) {
		try {
			if(!this.sysOptions.IsTareException) {
				return false;
			}

			if(this.contentPanel2.Controls.Find(StringResources.gwx(1031792127),false).Length != 0) {
				string label = this.GetControlProperty(this.contentPanel2.Controls.Find(StringResources.gwx(1031792127),false)[0],StringResources.gwx(1031705348));
				if(this.contentPanel2.Controls.Find(StringResources.gwx(1031674081),false).Length != 0) {
					string minText = string.Empty;
					string maxText = string.Empty;
					if(this.contentPanel2.Controls.Find(StringResources.gwx(1031674302),false).Length != 0) {
						minText = this.GetControlProperty(this.contentPanel2.Controls.Find(StringResources.gwx(1031674302),false)[0],StringResources.gwx(1031705348));
					}

					if(string.IsNullOrEmpty(minText)) {
						return false;
					}

					if(this.contentPanel2.Controls.Find(StringResources.gwx(1031571029),false).Length != 0) {
						maxText = this.GetControlProperty(this.contentPanel2.Controls.Find(StringResources.gwx(1031571029),false)[0],StringResources.gwx(1031705348));
					}

					if(string.IsNullOrEmpty(maxText)) {
						return false;
					}

					if(string.IsNullOrEmpty(label)) {
						return false;
					}

					decimal minTare;
					// A failed parse leaves 0. An unreadable maximum therefore becomes 0, and any
					// positive tare exceeds it. With minimum 5 and maximum 8, a tare of 9 returns
					// true.
					decimal.TryParse(minText,out minTare);
					decimal maxTare;
					decimal.TryParse(maxText,out maxTare);
					if(tare < minTare || tare > maxTare) {
						string message = string.Format(StringResources.gwx(1031571012),label,minTare,maxTare);
						this.ShowMsg(message);
						this.NotifyException(message);
						return true;
					}
				}
			}
		}
		catch (Exception ex) {
			Weighing.LogHelper.Error(StringResources.gwx(1031570955) + ex.Message);
		}

		return false;
	}

	private bool CheckCustomerCarLimit() {
		try {
			if(!this.sysOptions.IsLimitCustCarCnt) {
				return false;
			}

			System.DateTime now = System.DateTime.Now;
			// The limit row is chosen by the current time of day. Its start and end columns are
			// then joined with today's date to form the counting window.
			string time = now.ToShortTimeString();
			System.Data.DataTable limits = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(StringResources.gwx(1031571180) + time + StringResources.gwx(1031718858) + time + StringResources.gwx(1031570802),null);
			if(limits.Rows.Count > 0) {
				string today = now.ToString(StringResources.gwx(1031713358));
				string startTime = today + StringResources.gwx(1031712587) + Convert.ToString(limits.Rows[0][StringResources.gwx(1031727382)]);
				string endTime = today + StringResources.gwx(1031712587) + Convert.ToString(limits.Rows[0][StringResources.gwx(1031704834)]);
				long count = Weighing.BLL.weight_informationBLL.Instance.ExecuteScalar(StringResources.gwx(1031570789) + startTime + StringResources.gwx(1031570690) + endTime + StringResources.gwx(1031701449));
				// The limit counts as reached at equality. A limit of 20 with 20 records in the
				// window already blocks.
				if(count >= Convert.ToInt64(limits.Rows[0][StringResources.gwx(1031732599)])) {
					string message = string.Format(StringResources.gwx(1031570918),Convert.ToInt64(limits.Rows[0][StringResources.gwx(1031732599)]),startTime,endTime,count);
					this.ShowMsg(message);
					this.NotifyException(message);
					return true;
				}
			}
		}
		catch (Exception ex) {
			Weighing.LogHelper.Error(StringResources.gwx(1031570827) + ex.Message);
		}

		return false;
	}

	private bool CheckArchOverload(string carNumber, decimal weight) {
		try {
			if(!this.sysOptions.IsOverloadByArchAlex) {
				return false;
			}

			Weighing.Entity.PresetInfoEntity archPreset = this.archPresets.GetModel(StringResources.gwx(1031704834),carNumber);
			if(archPreset != null) {
				string archName = archPreset.Field10;
				if(!string.IsNullOrEmpty(archName)) {
					string message;
					Weighing.Entity.PresetInfoEntity limitPreset = this.archLimitPresets.GetModel(StringResources.gwx(1031727382),archName);
					// If no limit preset exists for the arch name, the null access is caught and
					// the method returns false.
					if(weight > Convert.ToDecimal(limitPreset.Field2)) {
						message = StringResources.gwx(1031570546);
						this.ShowMsg(message);
						this.NotifyException(message);
						return true;
					}
				}
			}
		}
		catch (Exception ex) {
			Weighing.LogHelper.Error(StringResources.gwx(1031570531) + ex.Message);
		}

		return false;
	}

	/// <summary>
	/// Returns true only when the weight exceeds the remaining quantity plus tolerance. The finish
	/// and reminder outcomes still return false. Single quotes are doubled before the values go
	/// into query text.
	/// </summary>
	private bool CheckOrderOverload(string carNumber, decimal weight) {
		try {
			if(!this.sysOptions.IsOrderOverload) {
				return false;
			}

			System.Data.DataTable details = Weighing.BLL.OrderCarDetailBLL.Instance.GetDataTable(string.Format(StringResources.gwx(1031570500),carNumber?.Replace("'","''"),false));
			if(details != null && details.Rows.Count > 0) {
				string orderNumber = details.Rows[0][0].ToString();
				if(!string.IsNullOrEmpty(orderNumber)) {
					string orderNumberLiteral = orderNumber.Replace("'","''");
					System.Data.DataTable order = Weighing.BLL.order_infoBLL.Instance.GetDataTable(StringResources.gwx(1031570667) + orderNumberLiteral + StringResources.gwx(1031701449));
					if(order != null && order.Rows.Count > 0) {
						decimal orderQuantity = Weighing.BaseTypeExt.ToDecimal(order.Rows[0][0]);
						decimal remaining = Weighing.BaseTypeExt.ToDecimal(order.Rows[0][1]);
						decimal completed = Weighing.BaseTypeExt.ToDecimal(order.Rows[0][2]);
						decimal reminder = Weighing.BaseTypeExt.ToDecimal(order.Rows[0][3]);
						decimal tolerance = 0m;
						// Tolerance is OrderErrorWeight only when IsOrderErrorBurst is set,
						// otherwise 0. The messages always show OrderErrorWeight.
						if(this.sysOptions.IsOrderErrorBurst) {
							tolerance = this.sysOptions.OrderErrorWeight;
						}

						if(weight > remaining + tolerance) {
							string overMessage = string.Format(StringResources.gwx(1031570566),new object[] {orderNumber,orderQuantity,completed,remaining,weight,this.sysOptions.OrderErrorWeight,this.weighParams.WeightUnit1});
							this.ShowMsg(overMessage);
							this.NotifyException(overMessage);
							this.downloadData.AlarmMessageUpload(Weighing.AlarmTypeEnum.车辆超定额,overMessage);
							return true;
						}

						// With remaining 30 and tolerance 1, a weight of 32 is rejected above,
						// 29.5 finishes the order here, and 20 falls to the else branch.
						if(weight <= remaining + tolerance && weight >= remaining - tolerance) {
							Weighing.BLL.order_infoBLL.Instance.Execute(StringResources.gwx(1031570183) + orderNumberLiteral + StringResources.gwx(1031701449));
							// The remaining quantity shown is clamped at zero. For example, 30 −
							// 30.8 gives −0.8, which is shown as 0.
							decimal left = remaining - weight < 0m ? 0m : remaining - weight;
							string finishMessage = string.Empty;
							finishMessage = string.Format(StringResources.gwx(1031570370),new object[] {orderNumber,orderQuantity,completed + weight,left,weight,this.sysOptions.OrderErrorWeight,this.weighParams.WeightUnit1});
							this.ShowMsg(finishMessage);
							this.NotifyException(finishMessage);
							this.downloadData.AlarmMessageUpload(Weighing.AlarmTypeEnum.车辆超定额,finishMessage);
							Weighing.BLL.OrderCarDetailBLL.Instance.Execute(string.Format(StringResources.gwx(1031570005),true,orderNumberLiteral));
						}
						else {
							Weighing.BLL.order_infoBLL.Instance.Execute(StringResources.gwx(1031569931) + orderNumberLiteral + StringResources.gwx(1031701449));
							// The reminder fires when the quantity left plus tolerance reaches the
							// reminder level. For example, 30 − 20 + 1 = 11, which is at or below
							// a reminder of 12.
							if(remaining - weight + tolerance <= reminder) {
								decimal left = remaining - weight < 0m ? 0m : remaining - weight;
								string reminderMessage = string.Empty;
								reminderMessage = string.Format(StringResources.gwx(1031570134),new object[] {orderNumber,orderQuantity,completed + weight,left,weight,this.sysOptions.OrderErrorWeight,reminder,this.weighParams.WeightUnit1});
								this.ShowMsg(reminderMessage);
								this.NotifyException(reminderMessage);
								this.downloadData.AlarmMessageUpload(Weighing.AlarmTypeEnum.车辆超定额,reminderMessage);
							}
						}
					}
				}
			}
		}
		catch (Exception ex) {
			Weighing.LogHelper.Error(StringResources.gwx(1031569735) + ex.Message);
		}

		return false;
	}

	public string NextWeightNumber() {
		string number = string.Empty;
		// Numbers share a prefix of today's formatted date plus LaneNum. The query fetches the
		// last number with that prefix.
		string sql = StringResources.gwx(1031569696) + DateTime.Now.ToString(StringResources.gwx(1031703218)) + this.sysOptions.LaneNum + StringResources.gwx(1031569886);
		System.Data.DataTable lastNumber = Weighing.BLL.weight_informationBLL.Instance.GetDataTable(sql);
		if(lastNumber.Rows.Count < 1) {
			number = DateTime.Now.ToString(StringResources.gwx(1031703218)) + this.sysOptions.LaneNum + StringResources.gwx(1031774416);
		}
		else {
			// The last five characters of the previous number are parsed and incremented, so a
			// number ending 00042 continues with 43 in the resource format. Any tail that is
			// shorter or not numeric throws here.
			number = DateTime.Now.ToString(StringResources.gwx(1031703218)) + this.sysOptions.LaneNum + (Convert.ToInt32(lastNumber.Rows[0][0].ToString().Substring(lastNumber.Rows[0][0].ToString().Length - 5,5)) + 1).ToString(StringResources.gwx(1031569845));
		}

		return number;
	}

	/// <summary>
	/// Returns true only when the option is on and an axle preset exists for the plate. An
	/// exception returns false, and CheckOverload then refuses the weighing.
	/// </summary>
	private bool CheckVehicleOverload(string carNumber) {
		try {
			if(!this.sysOptions.IsOverloadVehicle) {
				return false;
			}

			if(this.axlePresetService.GetModel(StringResources.gwx(1031727382),carNumber) != null) {
				return true;
			}
		}
		catch (Exception ex) {
			Weighing.LogHelper.Error(StringResources.gwx(1031569836) + ex.Message);
		}

		return false;
	}
}
