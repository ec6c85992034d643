/*
 * Sets up and tears down the weighing station's main form. It registers device callbacks for each
 * configured network-port model, builds one of four weighbridge panels side by side, and loads
 * system options into form state. It also creates the face-recognition and PLC clients once.
 * LoadSettingsAndDevices reads the settings table and drives the navigation bar, menu and main
 * layout builders, while BuildWeighbridgePanels is called per bridge with a words array whose
 * first entry picks the bridge and whose second gives the number of columns. OnFormClosing
 * reverses startup: it stops timers, video and all 16 channel slots, empties packet queues,
 * releases the SDK and closes serial ports, and once closing goes ahead it always ends the
 * process; helpers cover popup throttling, screen lock, checksum and CRC computation, and decoding
 * IO-module frames into per-bridge inputs and flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL.Process;
using Weighing.Entity;
using Weighing.PLC;
using Application = System.Windows.Forms.Application;

public sealed partial class WeighingMainForm : Form, Weighing.BLL.Process.IProcessMessage
{
	/// <summary>
	///     注册前台消息接收回调
	/// </summary>
	/// <param name="model"></param>
	/// <param name="portName"></param>
	public void HandleSdkCommand(string model, string portName)
	{
		// Dispatches on the device model string. Each model branch is guarded by its own one-shot
		// flag, so calling again for a model already set up returns at once, and a model that
		// matches no branch does nothing. Any exception escaping a branch is logged with the model
		// name rather than thrown, so one bad port entry cannot stop ConnectEnabledNetPorts from
		// handling the rest.
		try
		{
			if (model == StringResources.gwx(1031678491))
			{
				if (IsDevicePresent)
				{
					return;
				}

				// The delegate is kept in a field before being handed to native code, so the
				// garbage collector cannot reclaim it while the SDK still calls back through it;
				// the null check reuses the same instance on later runs.
				if (MessageCallbackV31 == null)
				{
					MessageCallbackV31 = OnAlarm;
				}

				Weighing.CHCNetSDK.NET_DVR_SetDVRMessageCallBack_V31(MessageCallbackV31, IntPtr.Zero);
				IsDevicePresent = true;
				Weighing.LogHelper.Trace(StringResources.gwx(1031572525));
				return;
			}
			else if (model == StringResources.gwx(1031671755))
			{
				if (IsCardInserted)
				{
					return;
				}

				// If assigning these handlers throws, the error is only logged and IsCardInserted
				// is still set below, so the branch is not retried.
				try
				{
					PlateCallback = HandleRawImage;
					IoEventCallback = SetInputState;
					SerialPortCallback = DispatchChannelPayload;
					Rs232Callback = DispatchAltChannelPayload;
					CameraStatus = RecordPlate;
					Weighing.LogHelper.Trace(StringResources.gwx(1031572490));
				}
				catch (Exception ex)
				{
					Weighing.LogHelper.Trace(StringResources.gwx(1031572715) + ex.Message);
				}

				IsCardInserted = true;
				return;
			}
			else if (model == StringResources.gwx(1031678472))
			{
				if (IsDoorOpen)
				{
					return;
				}

				plateInfoCallback = OnPlateResult;
				gpioCallback = DispatchLaneSignal;
				IsDoorOpen = true;
				Weighing.LogHelper.Trace(StringResources.gwx(1031572692));
				return;
			}
			else if (model == StringResources.gwx(1031678691))
			{
				if (IsEmergency)
				{
					return;
				}

				// The snapshot callback is registered only in a 64-bit process, yet IsEmergency is
				// set either way, so a 32-bit run does not try again on a later call.
				if (Environment.Is64BitProcess)
				{
					snapCallback = SaveStreamData;
					Weighing.NETClient.SetSnapRevCallBack(snapCallback, IntPtr.Zero);
				}

				IsEmergency = true;
				Weighing.LogHelper.Trace(StringResources.gwx(1031572657));
				return;
			}
			else if (model == StringResources.gwx(1031678469) || model == StringResources.gwx(1031678718))
			{
				if (IsSimulatorOn)
				{
					return;
				}

				// Only the log line differs by whether portName contains the marker. A null
				// portName makes ToLower throw, which the inner catch logs, and IsSimulatorOn is
				// still set afterwards.
				try
				{
					if (portName.ToLower().Contains(StringResources.gwx(1031766789)))
					{
						Weighing.LogHelper.Trace(StringResources.gwx(1031572646));
					}
					else
					{
						Weighing.LogHelper.Trace(StringResources.gwx(1031572347));
					}
				}
				catch (Exception ex)
				{
					Weighing.LogHelper.Trace(StringResources.gwx(1031572316) + ex.Message);
				}

				IsSimulatorOn = true;
				return;
			}
		}
		catch (Exception ex)
		{
			Weighing.LogHelper.Trace(StringResources.gwx(1031572283) + model + StringResources.gwx(1031572278) + ex.Message);
		}
	}

	/// <summary>
	///     设置串口服务参数
	/// </summary>
	private void ConnectEnabledNetPorts()
	{
		// Only ports whose Enble flag is true are passed on; several ports of the same model set
		// that model up just once because of the one-shot flags in HandleSdkCommand.
		foreach (var item in Weighing.BLL.NetPortBLL.Instance.GetList(port => port.Enble))
		{
			// 注册前台消息接收回调
			HandleSdkCommand(item.Model, item.PortName);
		}
	}

	/// <summary>
	///     正常语音-全局
	/// </summary>
	/// <param name="message"></param>
	public void NotifyException(string message)
	{
		// Null or empty messages are dropped before any state changes.
		if (string.IsNullOrEmpty(message))
		{
			return;
		}

		// The message is stored even when both voice and LED output are off. Voice output goes
		// through messageQueue rather than being spoken here, and the LED gets the message on its
		// first line with the other three left empty.
		currentPlateNumber = message;
		if (sysOptions.ExceptionVoiceEnable)
		{
			messageQueue.Enqueue(message);
		}

		if (sysOptions.ExceptionLEDEnable)
		{
			LedDisplay(message, string.Empty, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Throttles popups: a message different from the last shown one is always shown, while a
	/// repeat is shown again only once more than five seconds have passed since it was last shown.
	/// For example "A" at 0 s is shown, "A" at 3 s is skipped, "A" at 6 s is shown again, and "B"
	/// at 1 s is shown. A skipped repeat does not move lastWeighTime, so the window is not
	/// extended.
	/// </summary>
	public void ShowMsg(string msg)
	{
		if (msg != lastCode || DateTime.Now > lastWeighTime.AddSeconds(5))
		{
			lastCode = msg;
			lastWeighTime = DateTime.Now;
			NotificationPopup.ShowNotification(msg);
		}
	}

	/// <summary>
	/// Unlike ShowMsg, opens a new popup on every call without any repeat check.
	/// </summary>
	private void ShowNoticeWindow(string popupText)
	{
		new NotificationPopup(popupText).Show();
	}

	/// <summary>
	///     屏保显示
	/// </summary>
	private void LockScreenIfIdle()
	{
		// Locks only in card mode with the ScreenLock option set. The detailPanel.Visible test
		// keeps repeated calls from running the lock steps again once the panel is up.
		if (cardRadio.Checked)
		{
			if (sysOptions.ScreenLock && !detailPanel.Visible)
			{
				// The monitor view is switched to before the lock panel is shown and the other
				// controls are disabled.
				OnMonitorClick(null, null);
				detailPanel.Visible = true;
				detailPanel.Focus();
				Weighing.LogHelper.Trace(StringResources.gwx(1031572251));
				SetControlsEnabled(false);
			}
		}
	}

	public void ResetIdleTimer()
	{
		// Restarts polling from a clean state: the retry delay returns to zero and the timer ticks
		// every second again, whatever interval it held before.
		retryDelay = 0;
		pollTimer.Interval = 1000;
		pollTimer.Start();
	}

	/// <summary>
	///     关闭程序中...
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		// While the form is busy, the confirmation is skipped and shutdown proceeds straight away.
		// Otherwise the prompt is given a 5000 ms timeout with the second button as default, and
		// any result other than Yes cancels closing before any teardown runs.
		if (!IsBusy())
		{
			if (Weighing.TimeoutMessageBox.Show(Weighing.MultiLanguage.Translate(StringResources.gwx(1031572234), StringResources.gwx(1031572478)), Weighing.MultiLanguage.Translate(StringResources.gwx(1031679232), StringResources.gwx(1031572453)), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, 5000) != DialogResult.Yes)
			{
				e.Cancel = true;
				return;
			}
		}

		// Teardown runs in a fixed order: monitor notification, timer, video, channel slots,
		// packet queues, SDK, worker thread, then serial ports. An exception at any step skips the
		// remaining steps and is logged, but the finally block still ends the process.
		try
		{
			Weighing.LogHelper.Trace(StringResources.gwx(1031572438));
			WeighbridgeMonitor.Instance().NotifyWarningB();
			if (heartbeatTimer != null)
				heartbeatTimer.Enabled = false;
			videoService.Stop();

			IsPlateMatched = true;
			// Releases all 16 channel slots. Each by-ref argument lets StopAllDevices reset the
			// array entry in place.
			for (var i = 0; i < 16; i++)
			{
				StopAllDevices(ref channelSlots[i],
					ref cameraUserIds[i],
					ref deviceHandles[i],
					ref deviceIndexes[i],
					ref channelActive[i],
					ref GlobalChannelIds[i],
					ref CameraIds[i],
					ref channels[i]);
			}

			Weighing.LogHelper.Trace(StringResources.gwx(1031572407));
			// Pending packets in all four queues are discarded before the SDK is released.
			ErrorPackets.Clear();
			AckPackets.Clear();
			CommandPackets.Clear();
			GateFourQueue.Clear();

			Weighing.LogHelper.Trace(StringResources.gwx(1031572368));

			Weighing.SDKManager.Instance.Release();

			// Only a live worker thread is aborted; a null or finished one is left alone.
			if ((WorkerThread != null) && WorkerThread.IsAlive)
			{
				WorkerThread.Abort();
			}

			Weighing.LogHelper.Trace(StringResources.gwx(1031572081));

			Weighing.LogHelper.Trace(StringResources.gwx(1031572062));
			// Each port is closed and disposed only if open, all within one try, so an exception
			// on one port skips the ports after it and only a generic line is logged.
			try
			{
				if (Port1.IsOpen)
				{
					Port1.Close();
					Port1.Dispose();
				}

				if (Port2.IsOpen)
				{
					Port2.Close();
					Port2.Dispose();
				}

				if (BarcodePort.IsOpen)
				{
					BarcodePort.Close();
					BarcodePort.Dispose();
				}

				if (FourthSerialPort.IsOpen)
				{
					FourthSerialPort.Close();
					FourthSerialPort.Dispose();
				}

				if (CardPort.IsOpen)
				{
					CardPort.Close();
					CardPort.Dispose();
				}

				Weighing.LogHelper.Trace(StringResources.gwx(1031572031));
			}
			catch
			{
				Weighing.LogHelper.Trace(StringResources.gwx(1031571990));
			}
		}
		catch (Exception ex)
		{
			Weighing.LogHelper.Error(StringResources.gwx(1031572199) + ex.ToString());
		}
		finally
		{
			// Runs on every path past the confirmation, including after an error, so logging is
			// shut down and the process is killed even when teardown failed partway.
			Weighing.LogHelper.Trace(StringResources.gwx(1031572174));
			Weighing.LogHelper.ShutDown();
			Weighing.ProcessHelper.KillSelf();
		}
	}

	/// <summary>
	/// Builds or rebuilds one weighbridge panel. words[0] picks which of the four bridges, words[1]
	/// is the number of bridges across and must parse as a non-zero Int16, and the whole array
	/// becomes the bridge's information. Before the new control is added, any existing panel with
	/// the same name is removed, and the number of other weighbridges left on the panel becomes
	/// this bridge's column index.
	/// </summary>
	public void BuildWeighbridgePanels(Size sizei,
					bool[] configuration,
					string[] words)
	{
		// The four label texts are translated once and shared by whichever bridge is built; only
		// the first bridge also copies the third label into its InstrumentSignal.
		var labelTexts = new[]
		{
				Weighing.MultiLanguage.Translate(StringResources.gwx(1031572147), string.Empty),
				Weighing.MultiLanguage.Translate(StringResources.gwx(1031572131), string.Empty),
				Weighing.MultiLanguage.Translate(StringResources.gwx(1031572126), string.Empty),
				Weighing.MultiLanguage.Translate(StringResources.gwx(1031572111), string.Empty)
			};

		var bridgeCount = 0;

		var kind = words[0];
		if (kind == StringResources.gwx(1031705532))
		{
			WeighingMainForm.ControlRemover remover;
			// Each Weighbridge is counted once, and the one carrying this bridge's name is removed
			// and uncounted, so bridgeCount ends as the number of other bridges already shown. For
			// example, with bridges one and two on screen and bridge one being rebuilt, the count
			// reaches 2 and drops back to 1, placing the new bridge one in column 1.
			foreach (var item in contentPanel.Controls.Cast<Control>().ToList())
			{
				remover = new WeighingMainForm.ControlRemover();
				remover.Owner = this;
				remover.Target = item;
				if ((remover.Target as Weighbridge.Weighbridge) != null)
				{
					bridgeCount++;
				}

				if (remover.Target.Name == StringResources.gwx(1031748964))
				{
					// Removal is marshalled through Invoke while a snapshot of contentPanel.Controls
					// is enumerated, so removing does not disturb the iteration.
					Invoke(new Action(remover.RemoveAndDisposeControl));
					bridgeCount--;
				}
			}

			var logWidth = 0; //外面带边框宽度
			var panelSize = mainFrame.Size;

			// Only the first bridge reserves room for the log text box: with ShowLogTextBox on,
			// 400 px is taken off both its panel size and its own width. For example, a 1600 px
			// frame with words[1] "2" gives 1600 / 2 − 400 = 400 px.
			if (sysOptions.ShowLogTextBox)
			{
				logWidth = 400;
				panelSize = new Size(panelSize.Width - logWidth, panelSize.Height);
			}

			weighbridgeOne = new Weighbridge.Weighbridge(SkinManager.GetColorMap())
			{
				Name = StringResources.gwx(1031748964),
				Size = new Size(mainFrame.Size.Width / Convert.ToInt16(words[1]) - logWidth, mainFrame.Size.Height),
				PanelSize = panelSize,
				WeighbridgeInformation = words,
				DeviceConfiguration = configuration,
				BackColor = Color.Transparent,
				LabelText = labelTexts,
				Tag = 1
			};
			weighbridgeOne.IsShowChar = sysOptions.ShowWeighingChart;
			weighbridgeOne.InstrumentSignal[1] = weighParams.WeightUnit1;
			weighbridgeOne.InstrumentSignal[2] = labelTexts[2];
			// The x offset multiplies before dividing so integer division loses little. With
			// sizei.Width 1632, words[1] "2" and bridgeCount 1, 1632 × 1191 / 1632 = 1191, then /
			// 2 = 595, then × 1 = 595.
			weighbridgeOne.Location = new Point(sizei.Width * 1191 / 1632 / Convert.ToInt16(words[1]) * bridgeCount, 0);
			weighbridgeOne.Lbl_SetZeroClick += OnInstrumentLabelClick;
			weighbridgeOne.Btn_DataClick += OnWeighbridgeSelected;
			contentPanel.Controls.Add(weighbridgeOne);
			weighbridgeOne.BringToFront();
			// The log text box is created and added even when ShowLogTextBox is off; that option
			// only sets its visibility.
			codeTextBox = new TextBox
			{
				Multiline = true,
				ReadOnly = true,
				Width = 300,
				Height = 120,
				BackColor = Color.FromArgb(0, 9, 40),
				ForeColor = Color.White,
				Font = new Font(StringResources.gwx(1031706560), 12f),
				ScrollBars = ScrollBars.Vertical,
				Visible = sysOptions.ShowLogTextBox
			};
			// It sits directly right of the bridge, at the same column offset plus the bridge
			// width, 80 px down.
			codeTextBox.Location = new Point((sizei.Width * 1191 / 1632 / Convert.ToInt16(words[1]) * bridgeCount) + weighbridgeOne.Width, 80);
			contentPanel.Controls.Add(codeTextBox);
			codeTextBox.BringToFront();
		}
		else if (kind == StringResources.gwx(1031669008))
		{
			// Same count-and-remove pass as for the first bridge, here matching the second
			// bridge's name.
			foreach (var item in contentPanel.Controls.Cast<Control>().ToList())
			{
				WeighingMainForm.FieldControlRemover remover = new WeighingMainForm.FieldControlRemover();
				remover.Owner = this;
				remover.Target = item;
				if ((remover.Target as Weighbridge.Weighbridge) != null)
				{
					bridgeCount++;
				}

				if (remover.Target.Name == StringResources.gwx(1031748937))
				{
					Invoke(new Action(remover.RemoveAndDisposeField));
					bridgeCount--;
				}
			}

			// Bridges two to four take the full frame size and get no log box; Tag holds the
			// bridge number 1 to 4.
			weighbridgeTwo = new Weighbridge.Weighbridge(SkinManager.GetColorMap())
			{
				Name = StringResources.gwx(1031748937),
				Size = mainFrame.Size,
				PanelSize = mainFrame.Size,
				WeighbridgeInformation = words,
				DeviceConfiguration = configuration,
				BackColor = Color.Transparent,
				LabelText = labelTexts,
				Tag = 2
			};
			weighbridgeTwo.IsShowChar = sysOptions.ShowWeighingChart;
			weighbridgeTwo.InstrumentSignal[1] = weighParams.WeightUnit2;
			weighbridgeTwo.Location = new Point(sizei.Width * 1191 / 1632 / Convert.ToInt16(words[1]) * bridgeCount, 0);
			weighbridgeTwo.Lbl_SetZeroClick += OnInstrumentLabelClick;
			weighbridgeTwo.Btn_DataClick += OnWeighbridgeSelected;
			contentPanel.Controls.Add(weighbridgeTwo);
		}
		else if (kind == StringResources.gwx(1031684004))
		{
			foreach (var item in contentPanel.Controls.Cast<Control>().ToList())
			{
				WeighingMainForm.ControlDetacher detacher = new WeighingMainForm.ControlDetacher();
				detacher.Owner = this;
				detacher.Target = item;
				if ((detacher.Target as Weighbridge.Weighbridge) != null)
				{
					bridgeCount++;
				}

				if (detacher.Target.Name == StringResources.gwx(1031748922))
				{
					Invoke(new Action(detacher.DetachAndDisposeControl));
					bridgeCount--;
				}
			}

			weighbridgeThree = new Weighbridge.Weighbridge(SkinManager.GetColorMap())
			{
				Name = StringResources.gwx(1031748922),
				Size = mainFrame.Size,
				PanelSize = mainFrame.Size,
				WeighbridgeInformation = words,
				DeviceConfiguration = configuration,
				Location = new Point(0, 0),
				BackColor = Color.Transparent,
				LabelText = labelTexts,
				Tag = 3
			};
			weighbridgeThree.IsShowChar = sysOptions.ShowWeighingChart;
			weighbridgeThree.InstrumentSignal[1] = weighParams.WeightUnit3;
			weighbridgeThree.Location = new Point(sizei.Width * 1191 / 1632 / Convert.ToInt16(words[1]) * bridgeCount, 0);
			weighbridgeThree.Lbl_SetZeroClick += OnInstrumentLabelClick;
			weighbridgeThree.Btn_DataClick += OnWeighbridgeSelected;
			contentPanel.Controls.Add(weighbridgeThree);
		}
		else if (kind == StringResources.gwx(1031699569))
		{
			foreach (var item in contentPanel.Controls.Cast<Control>().ToList())
			{
				WeighingMainForm.ControlRemover remover = new WeighingMainForm.ControlRemover();
				remover.Owner = this;
				remover.Target = item;
				if ((remover.Target as Weighbridge.Weighbridge) != null)
				{
					bridgeCount++;
				}

				if (remover.Target.Name == StringResources.gwx(1031748911))
				{
					Invoke(new Action(remover.RemoveAndDisposeControl));
					bridgeCount--;
				}
			}

			weighbridgeFour = new Weighbridge.Weighbridge(SkinManager.GetColorMap())
			{
				Name = StringResources.gwx(1031748911),
				Size = mainFrame.Size,
				PanelSize = mainFrame.Size,
				WeighbridgeInformation = words,
				DeviceConfiguration = configuration,
				BackColor = Color.Transparent,
				LabelText = labelTexts,
				Tag = 4
			};
			weighbridgeFour.IsShowChar = sysOptions.ShowWeighingChart;
			weighbridgeFour.InstrumentSignal[1] = weighParams.WeightUnit4;
			weighbridgeFour.Location = new Point(sizei.Width * 1191 / 1632 / Convert.ToInt16(words[1]) * bridgeCount, 0);
			weighbridgeFour.Lbl_SetZeroClick += OnInstrumentLabelClick;
			weighbridgeFour.Btn_DataClick += OnWeighbridgeSelected;
			contentPanel.Controls.Add(weighbridgeFour);
		}
	}

	/// <summary>
	/// Loads system options into form state, then builds the UI in order: the navigation bar, then
	/// the menu strip using the bar's left-menu setting, then the main layout, but only when pd is
	/// true. Face recognition and PLC clients are created only while their field is still null, so
	/// later calls keep the existing clients.
	/// </summary>
	public void LoadSettingsAndDevices(int didx,
					int lb,
					bool pd)
	{
		var settingsQuery = StringResources.gwx(1031571837);
		var settingsTable = Weighing.BLL.SystemSettingsBLL.Instance.GetDataTable(settingsQuery);

		// A plate format lacking the marker is cleared to empty rather than kept.
		if (!sysOptions.PlateFormat.Contains(StringResources.gwx(1031761610)))
		{
			sysOptions.PlateFormat = string.Empty;
		}

		//语言项初始化
		RecentPlates[0] = sysOptions.SpeakStr1;
		// The five voice phrases and five LED phrases fill fixed slots 0 to 4 of RecentPlates and
		// RecentCodes.
		RecentPlates[1] = sysOptions.SpeakStr2;
		RecentPlates[2] = sysOptions.SpeakStr3;
		RecentPlates[3] = sysOptions.SpeakStr4;
		RecentPlates[4] = sysOptions.SpeakStr5;

		RecentCodes[0] = sysOptions.LEDSpeakStr1;
		RecentCodes[1] = sysOptions.LEDSpeakStr2;
		RecentCodes[2] = sysOptions.LEDSpeakStr3;
		RecentCodes[3] = sysOptions.LEDSpeakStr4;
		RecentCodes[4] = sysOptions.LEDSpeakStr5;

		IsCompleted = sysOptions.StartErrProcessEnable;
		IsReady = sysOptions.StartProcessDirectly;

		SendToMainForm(Weighing.MultiLanguage.Translate(StringResources.gwx(1031571806), StringResources.gwx(1031571783)));

		//道闸自动降杆重量比例
		ScaleRatio = sysOptions.DownWeightPercent / 100;
		// A ratio that comes out as zero is replaced by 0.5.
		if (ScaleRatio == 0)
			ScaleRatio = 0.5f;
		// The title is the configured title, then the translated DogVerName between two markers
		// when it is set, then a separator and the product version.
		Text = sysOptions.MainFormTitle;
		if (!string.IsNullOrEmpty(UserLoginManager.CurrentDogInfo?.DogVerName))
		{
			this.Text += StringResources.gwx(1031700788) + Weighing.MultiLanguage.Translate(UserLoginManager.CurrentDogInfo.DogVerName, string.Empty) + StringResources.gwx(1031700780);
		}
		Text += StringResources.gwx(1031571744) + Application.ProductVersion;
		// Unset limits get defaults: 50000 when the loading overload weight is zero, and 12 rows
		// when the grid page size is below 1.
		if (sysOptions.LoadingOverLoadWeight == 0)
		{
			sysOptions.LoadingOverLoadWeight = 50000;
		}

		if (sysOptions.MainGridPageSize < 1)
		{
			sysOptions.MainGridPageSize = 12;
		}

		// IPAddress.Parse throws on a malformed address and nothing here catches it, so a bad
		// face-recognition address stops the rest of this method.
		if (FaceRecognizer == null && sysOptions.FaceR_Enble)
		{
			var middlewareIp = sysOptions.FaceR_MiddlewareIP;
			var middlewarePort = sysOptions.FaceR_MiddlewarePort;
			var receiveIp = sysOptions.FaceR_ReceiveIP;
			var receivePort = sysOptions.FaceR_ReceivePort;
			var middlewareEndPoint = new IPEndPoint(IPAddress.Parse(middlewareIp), middlewarePort);
			var receiveEndPoint = new IPEndPoint(IPAddress.Parse(receiveIp), receivePort);

			//人脸识别初始化
			var faceModel = sysOptions.FaceR_Model;
			// The FaceRecognition_ZK branch uses both endpoints and three events. The
			// FaceRecognition_HK branch uses only the middleware address and port, cast to ushort,
			// and calls SetupAlarm only after Login returns true.
			if (faceModel == StringResources.gwx(1031726579))
			{
				FaceRecognizer = new Weighing.FaceRecognition_ZK(middlewareEndPoint, receiveEndPoint)
				{
					Enble = sysOptions.FaceR_Enble,
					ClientID = sysOptions.FaceR_ClientID,
					ClientSecret = sysOptions.FaceR_ClientSecret,
					PresetTable = sysOptions.FaceR_PresetTable
				};
				((Weighing.FaceRecognition_ZK)FaceRecognizer).ReceiveVisitlog += RecordPin;
				((Weighing.FaceRecognition_ZK)FaceRecognizer).ReceiveCheckPicture += SaveShot;
				((Weighing.FaceRecognition_ZK)FaceRecognizer).ReceiveUser += SaveCardHolder;
			}
			else if (faceModel == StringResources.gwx(1031726554))
			{
				FaceRecognizer = new Weighing.FaceRecognition_HK()
				{
					Enble = sysOptions.FaceR_Enble,
					IP = IPAddress.Parse(middlewareIp),
					port = (ushort)middlewarePort,
					userName = sysOptions.FaceR_ClientID,
					passwords = sysOptions.FaceR_ClientSecret
				};

				((Weighing.FaceRecognition_HK)FaceRecognizer).ReceiveVisitlog += ReportCallbackCode;
				if (((Weighing.FaceRecognition_HK)FaceRecognizer).Login())
				{
					((Weighing.FaceRecognition_HK)FaceRecognizer).SetupAlarm();
				}
			}
		}

		// Handlers are attached before ConnectToServer, so events raised as soon as the connection
		// is up already have listeners.
		if (PlcClient == null && sysOptions.PLCEthernet_Enble)
		{
			var plcEndPoint = new IPEndPoint(IPAddress.Parse(sysOptions.PLCEthernet_IP), sysOptions.PLCEthernet_Port);
			PlcClient = new DeltaPLC_TCP(plcEndPoint)
			{
				PenetrateCOM1 = sysOptions.PLCEthernet_Com1Device,
				PenetrateCOM2 = sysOptions.PLCEthernet_Com2Device,
				PenetrateCOM3 = sysOptions.PLCEthernet_Com3Device
			};
			PlcClient.ReceiveMsg += LogZeroState;
			PlcClient.Receive += AppendHexToLog;
			PlcClient.IOEvent += TrackSelection;
			PlcClient.ConnectToServer();
		}

		SendToMainForm(Weighing.MultiLanguage.Translate(StringResources.gwx(1031571740), StringResources.gwx(1031571961)));

		var enabledItems = new List<string>();
		foreach (var item in new[]
								  {
								  StringResources.gwx(1031571948),
							  StringResources.gwx(1031571927),
							  StringResources.gwx(1031571901),
							  StringResources.gwx(1031571879),
							  StringResources.gwx(1031571842),
							  StringResources.gwx(1031571560),
							  StringResources.gwx(1031571539),
							  StringResources.gwx(1031571522),
							  StringResources.gwx(1031710757),
							  StringResources.gwx(1031571506),
							  StringResources.gwx(1031571482),
							  StringResources.gwx(1031571467),
							  StringResources.gwx(1031571710),
							  StringResources.gwx(1031571695)
								  })
		{
			// A key whose setting row is missing, or whose value does not convert to a boolean, is
			// treated as enabled: the failing Select index or conversion lands in the catch, which
			// adds the item.
			try
			{
				if (Convert.ToBoolean(settingsTable.Select(StringResources.gwx(1031571666) + item + StringResources.gwx(1031701449))[0][StringResources.gwx(1031571650)]))
				{
					enabledItems.Add(item);
				}
			}
			catch (Exception)
			{
				enabledItems.Add(item);
			}
		}

		var itemArray = enabledItems.ToArray();
		var formSize = Size;
		BuildNavigationBar(itemArray, formSize);
		SendToMainForm(Weighing.MultiLanguage.Translate(StringResources.gwx(1031571647), StringResources.gwx(1031571618)));
		enabledItems.Clear();
		foreach (var item in new[]
								  {
								  StringResources.gwx(1031571593),
							  StringResources.gwx(1031575423),
							  StringResources.gwx(1031575399),
							  StringResources.gwx(1031575373),
							  StringResources.gwx(1031575347),
							  StringResources.gwx(1031575323)
								  })
		{
			// Unlike the navigation keys, these menu keys have no try, so a missing row or a bad
			// value throws out of this method.
			if (Convert.ToBoolean(settingsTable.Select(StringResources.gwx(1031571666) + item + StringResources.gwx(1031701449))[0][StringResources.gwx(1031571650)]))
			{
				enabledItems.Add(item);
			}
		}

		// This last menu entry is always added, regardless of settings.
		enabledItems.Add(StringResources.gwx(1031575297));
		itemArray = enabledItems.ToArray();
		formSize = Size;

		// The left-menu setting is read after BuildNavigationBar has run, and the same value goes
		// to both the menu and layout builders.
		var leftMenuDisplay = navigationBar.LeftMenuDispaly;

		BuildMenuStrip(itemArray, formSize, leftMenuDisplay);
		if (pd)
		{
			BuildMainLayout(formSize, leftMenuDisplay);
		}

		if (detailPanel != null)
		{
			// While the lock panel is visible the main controls stay disabled; otherwise they are
			// enabled.
			SetControlsEnabled(!detailPanel.Visible);
		}

		// The startup notice runs on a background thread, so it does not hold up the UI thread and
		// does not keep the process alive on exit.
		new Thread(ShowStartupNotice)
		{
			IsBackground = true
		}.Start();

		// For one skin only, controls in the navigation bar and main layout whose
		// AccessibleDescription contains a marker are gathered and restyled together; blank
		// descriptions are skipped before the Contains check.
		if (SkinManager.SkinName.ToUpper().Equals(StringResources.gwx(1031575538)))
		{
			var skinControls =
				navigationBar.SubControls(false)
				   .Where(control =>
							  (!string.IsNullOrWhiteSpace(control.AccessibleDescription) &&
							   control.AccessibleDescription.Contains(StringResources.gwx(1031575534))))
				   .ToList();
			skinControls.AddRange(mainLayout.SubControls(false).Where(m => !string.IsNullOrWhiteSpace(m.AccessibleDescription) && m.AccessibleDescription.Contains(StringResources.gwx(1031575534)))
				.Select(control => control as Button).ToArray());
			SkinManager.ApplySkin(skinControls);
		}

	}

	/// <summary>
	///     扫码控制入门
	/// </summary>
	/// <param name="code"></param>
	public void ReportCallbackCode(uint code)
	{
		// Logs the received code, then hands its decimal text to the lane-1 face PIN handler with
		// CarContextOne passed by reference, so that handler can update it in place; for example
		// 1234 becomes "1234".
		Weighing.LogHelper.Trace(string.Format(StringResources.gwx(1031796570), code));
		HandleFacePin(1, ref this.CarContextOne, code.ToString());

	}

	/// <summary>
	///     关闭整个系统
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void ExitApplication(object sender, EventArgs e)
	{
		// Environment.Exit ends the process at once with code 0 without raising FormClosing, so
		// OnFormClosing's teardown does not run on this path.
		Environment.Exit(0);
	}

	/// <summary>
	///     鼠标按下后的上浮效果
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void EnlargePictureBox(object sender, EventArgs e)
	{
		// Raises the picture box by moving it 3 px up and left and growing it by 3 px.
		// ShrinkPictureBox undoes exactly this, so the two must be called in pairs or the box
		// drifts; for example (10,10) 50×50 becomes (7,7) 53×53.
		var pictureBox = (PictureBox)sender;
		pictureBox.Location = new Point(pictureBox.Location.X - 3, pictureBox.Location.Y - 3);
		pictureBox.Size = new Size(pictureBox.Size.Width + 3, pictureBox.Size.Height + 3);
	}

	/// <summary>
	///     鼠标松开后的下沉效果
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void ShrinkPictureBox(object sender, EventArgs e)
	{
		// Exact inverse of EnlargePictureBox: (7,7) 53×53 returns to (10,10) 50×50.
		var pictureBox = (PictureBox)sender;
		pictureBox.Location = new Point(pictureBox.Location.X + 3, pictureBox.Location.Y + 3);
		pictureBox.Size = new Size(pictureBox.Size.Width - 3, pictureBox.Size.Height - 3);
	}

	/// <summary>
	///     字符串转换16进制的形式
	/// </summary>
	/// <param name="code"></param>
	/// <returns></returns>
	private string ToHexString(string code)
	{
		// Each UTF-8 byte becomes a resource prefix followed by lowercase hex without zero
		// padding, so 0x41 gives "41" but 0x0A gives "a". Characters outside ASCII yield several
		// bytes each, and an empty input returns an empty string.
		var bytes = Encoding.UTF8.GetBytes(code);

		var result = string.Empty;
		for (var i = 0; i < bytes.Length; i++)
		{
			result += StringResources.gwx(1031703283) + Convert.ToString(bytes[i], 16);
		}

		return result;
	}

	private string ComputeChecksum(byte[] data)
	{
		// Returns the two's complement of the byte sum, so the data bytes plus this checksum add
		// to zero modulo 256. For example {0x01, 0x02} sums to 3, and ~3 + 1 cut to a byte is
		// 0xFD; an empty array gives 0x00.
		var index = data.Length;

		// 前面的   为数据位，后面的00 为校验位的占位符
		// 从右至左依次进行累加，忽略结果位的进位值
		byte sum = 0;
		while (index-- > 0)
		{
			sum += data[index];
		}

		// 取反加1   计算完成
		return ((byte)(~sum + 1)).ToString(StringResources.gwx(1031703288)).ToUpper();
	}

	public static int ComputeCrc16(byte[] data)
	{
		// Bitwise CRC-16 in the XMODEM form: polynomial 0x1021, initial value 0, bits taken most
		// significant first and no final XOR. Bits above 15 pile up in the int but never feed
		// back, since only bit 15 is tested, and the final mask keeps the low 16. For example, the
		// single byte 0x01 leaves crc at 0 for seven bits; the eighth bit is 1 with top bit 0,
		// giving 0x1021. An empty array returns 0.
		int crc = 0;
		int byteIndex, bitIndex;
		int polynomial = 0x1021;

		for (byteIndex = 0; byteIndex < data.Length; byteIndex++)
		{
			byte current = data[byteIndex];

			for (bitIndex = 0; bitIndex < 8; bitIndex++)
			{
				bool bit = ((current >> 7 - bitIndex) & 1) == 1;
				bool topBit = ((crc >> 15) & 1) == 1;
				crc <<= 1;
				if (topBit ^ bit)
				{
					crc ^= polynomial;
				}
			}
		}

		crc &= 0xffff;
		return crc;
	}


	/// <summary>
	/// Decodes one IO-module frame: status[0] names the gate, status[1] the frame kind, and
	/// status[2] and status[3] carry the signal. The gate checks are separate ifs, so the last
	/// matching GateIds entry picks which input collection and permission flags are written.
	/// </summary>
	private void HandleIoModuleStatus(byte[] data)
	{
		var logger = NLog.LogManager.GetLogger(StringResources.gwx(1031702616));

		var status = (new IOmodule.IOmodule()).EquipmentStatus(data, StringResources.gwx(1031675245));

		// A frame whose first field equals this marker is ignored.
		if (status[0] == StringResources.gwx(1031703296))
		{
			return;
		}

		var inputs = new ObservableCollection<bool>();
		var flags = StatusFlags;
		if (status[0] == GateIds[0].ToString())
		{
			inputs = InputStates;
			flags = StatusFlags;
		}

		if (status[0] == GateIds[1].ToString())
		{
			inputs = Lane2Signals;
			flags = BridgeTwoPermissions;
		}

		if (status[0] == GateIds[2].ToString())
		{
			inputs = AlarmStates;
			flags = BridgeThreePermissions;
		}

		if (status[0] == GateIds[3].ToString())
		{
			inputs = DoorStates;
			flags = BridgeFourPermissions;
		}

		var kind = status[1];
		// In this kind, status[3] is a bit mask: bits 12 and 13 are active-low into inputs 6 and
		// 7, and bits 14 and 15 are active-high into inputs 0 and 1. For example, "20480" (0x5000)
		// gives inputs[6] false, inputs[7] true, inputs[0] true and inputs[1] false.
		if (kind == StringResources.gwx(1031575521))
		{
			inputs[6] = !Convert.ToBoolean(Convert.ToInt32(status[3]) & 0x1000);
			flags[StringResources.gwx(1031780817)] = !inputs[6];
			// When the input reads true, a second flag is also set to true; nothing here sets it
			// back to false.
			if (inputs[6])
			{
				flags[StringResources.gwx(1031780801)] = true;
			}

			inputs[7] = !Convert.ToBoolean(Convert.ToInt32(status[3]) & 0x2000);
			flags[StringResources.gwx(1031780639)] = !inputs[7];
			if (inputs[7])
			{
				flags[StringResources.gwx(1031780776)] = true;
			}

			inputs[0] = Convert.ToBoolean(Convert.ToInt32(status[3]) & 0x4000);
			flags[StringResources.gwx(1031780696)] = inputs[0];
			inputs[1] = Convert.ToBoolean(Convert.ToInt32(status[3]) & 0x8000);
			flags[StringResources.gwx(1031797865)] = inputs[1];
		}
		else if (kind == StringResources.gwx(1031575512))
		{
			// The signal number is status[2] minus 1280, so "1283" selects case 3. Cases 1 to 4
			// set or clear inputs 4 and 5, cases 5 and 7 set inputs 2 and 3 from status[3], and
			// any other value, including 6, changes nothing. Each case only ever sets its flag to
			// true.
			int signal = Convert.ToInt16(status[2]) - 1280;
			switch (signal)
			{
				case 1: //X100+
				{
					inputs[4] = true;
					flags[StringResources.gwx(1031789873)] = true;
					logger.Trace(StringResources.gwx(1031575506));
					break;
				}
				case 2: //X100-
				{
					inputs[4] = false;
					flags[StringResources.gwx(1031789845)] = true;
					logger.Trace(StringResources.gwx(1031575493));
					break;
				}
				case 3: //X101+
				{
					inputs[5] = true;
					flags[StringResources.gwx(1031786515)] = true;
					logger.Trace(StringResources.gwx(1031575476));
					break;
				}
				case 4: //X101-
				{
					inputs[5] = false;
					flags[StringResources.gwx(1031790045)] = true;
					logger.Trace(StringResources.gwx(1031575463));
					break;
				}
				case 5: //X102
				{
					// status[3] equal to this marker clears the input; any other value sets it.
					if (status[3] == StringResources.gwx(1031705540))
					{
						inputs[2] = false;
						flags[StringResources.gwx(1031781058)] = true;
						logger.Trace(StringResources.gwx(1031575446));
					}
					else
					{
						inputs[2] = true;
						flags[StringResources.gwx(1031781036)] = true;
						logger.Trace(StringResources.gwx(1031575163));
					}

					break;
				}
				case 7: //X103
				{
					if (status[3] == StringResources.gwx(1031705540))
					{
						inputs[3] = false;
						flags[StringResources.gwx(1031781015)] = true;
						logger.Trace(StringResources.gwx(1031575148));
					}
					else
					{
						inputs[3] = true;
						flags[StringResources.gwx(1031780721)] = true;
						logger.Trace(StringResources.gwx(1031575121));
					}

					break;
				}
				default:

					break;
			}
		}
	}

	private void LaunchWorkerThread(object sender, EventArgs e)
	{
		// The shutdown notice runs on a background thread, so the caller returns at once and the
		// thread cannot keep the process alive.
		var thread = new Thread(ShowShutdownNotice)
		{
			IsBackground = true
		};
		thread.Start();
	}

}
