/*
 * Receives callbacks from plate cameras and their I/O ports and turns them into form state, lane
 * messages and saved pictures. HandleRawImage filters each recognition callback by channel and
 * hands it to HandlePictureData. That method unpacks the native result structures, posts the plate
 * details to the UI thread through CameraStatus, and copies the full and close-up pictures into
 * managed arrays for SaveSnapshot. RecordPlate sends an accepted plate to one of four lanes by
 * channel pair, and to small per-IP queues. SetInputState and ApplyInputStates turn raw port
 * levels into shared signal collections, camera capture requests and axle-channel weighing flags.
 * The two Dispatch methods copy serial payloads and route them by each channel's configured
 * "location".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NLog;
using Weighing;
using Weighing.BLL.Process;
using Weighing.Comm;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
	/// <summary>
	/// Builds the result pointer from its two 32-bit halves and reads it into the PictureInfo and
	/// VbrResult fields. It posts a status call to the UI thread and saves the full picture and the
	/// close-up whenever their lengths are non-zero. When the combined pointer is zero, PictureInfo
	/// is not reassigned, so the pstVbrResult checks further down read whatever the previous call
	/// stored.
	/// </summary>
	public void HandlePictureData(string ip, string plateNumber, string plateColor, IntPtr picData, uint picLength, IntPtr closeUpData, uint closeUpLength, short speed, short vehicleType, short reserved1, short reserved2, float confidence, uint vehicleColor, uint plateType, uint vehicleDirection, uint alarmType, uint serialNumber, int channel, uint resultHigh, uint resultLow)
	{
		// Once IsPlateMatched is set, every later callback is dropped before any native memory is
		// read.
		if (IsPlateMatched)
		{
			return;
		}
		// The cast to long must happen before the shift: shifting a uint by 32 in C# masks the
		// count to 0, which would leave the high half in place. Example: resultHigh 1 and
		// resultLow 0x10 give 0x1_0000_0010.
		IntPtr resultPtr = new IntPtr(((long)resultHigh << 32) + resultLow);
		if (resultPtr != IntPtr.Zero)
		{
			PictureInfo = (ICE_VDC_PICTRUE_INFO_S)Marshal.PtrToStructure(resultPtr, typeof(ICE_VDC_PICTRUE_INFO_S));
			if (PictureInfo.pstVbrResult != IntPtr.Zero)
			{
				VbrResult = (ICE_VBR_RESULT_S)Marshal.PtrToStructure(PictureInfo.pstVbrResult, typeof(ICE_VBR_RESULT_S));
				// An empty log name is replaced with a fixed placeholder, so that both the status
				// call and the snapshot get a non-empty name.
				if (VbrResult.szLogName.Length == 0)
				{
					VbrResult.szLogName = "无名氏";
				}
				// BeginInvoke queues CameraStatus on the form's UI thread and returns at once, so
				// the pictures below are copied without waiting for that handler.
				BeginInvoke(CameraStatus, ip, plateNumber, plateColor, vehicleColor, alarmType, vehicleType, vehicleDirection, serialNumber, channel, VbrResult.szLogName, PictureInfo.stPlateInfo.stPlateRect);
			}
			else
			{
				BeginInvoke(CameraStatus, ip, plateNumber, plateColor, vehicleColor, alarmType, vehicleType, vehicleDirection, serialNumber, channel, string.Empty, PictureInfo.stPlateInfo.stPlateRect);
			}
		}
		else
		{
			// With no result structure at all, no log name or plate rectangle is available, so an
			// empty string and null are passed instead.
			BeginInvoke(CameraStatus, ip, plateNumber, plateColor, vehicleColor, alarmType, vehicleType, vehicleDirection, serialNumber, channel, string.Empty, null);
		}
		// A zero length skips the copy and the save. Otherwise the native buffer is copied into a
		// managed array of exactly picLength bytes before SaveSnapshot receives it.
		if (picLength > 0)
		{
			IntPtr picSource = picData;
			byte[] picture = new byte[(int)picLength];
			Marshal.Copy(picSource, picture, 0, picture.Length);
			if (PictureInfo.pstVbrResult != IntPtr.Zero)
			{
				// Only the full picture carries the recognition feature array. The close-up below
				// always passes null for it.
				SaveSnapshot(picture, ip, plateNumber, false, serialNumber, VbrResult.fResFeature, VbrResult.szLogName);
			}
			else
			{
				SaveSnapshot(picture, ip, plateNumber, false, serialNumber, null, string.Empty);
			}
		}
		// Same copy-and-save step for the close-up, flagged by passing true as the fourth
		// argument.
		if (closeUpLength > 0)
		{
			IntPtr closeUpSource = closeUpData;
			byte[] closeUp = new byte[(int)closeUpLength];
			Marshal.Copy(closeUpSource, closeUp, 0, closeUp.Length);
			if (PictureInfo.pstVbrResult != IntPtr.Zero)
			{
				SaveSnapshot(closeUp, ip, plateNumber, true, serialNumber, null, VbrResult.szLogName);
			}
			else
			{
				SaveSnapshot(closeUp, ip, plateNumber, true, serialNumber, null, string.Empty);
			}
		}
	}

	/// <summary>
	/// The param value carries the channel index, which is used both to index channelActive and to
	/// pass on as the channel. The serial number is always forwarded as 0. RecordPlate below acts
	/// only when the serial number is 0.
	/// </summary>
	public void HandleRawImage(IntPtr param, [In][MarshalAs(UnmanagedType.LPStr)] string ip, [In][MarshalAs(UnmanagedType.LPStr)] string plateNumber, [In][MarshalAs(UnmanagedType.LPStr)] string plateColor, IntPtr picData, uint picLength, IntPtr closeUpData, uint closeUpLength, short speed, short vehicleType, short reserved1, short reserved2, float confidence, uint vehicleColor, uint plateType, uint vehicleDirection, uint alarmType, uint serialNumber, uint captureTime, uint resultHigh, uint resultLow)
	{
		int channel = (int)param;
		// A channel whose channelActive entry is true ignores recognitions. The trace records both
		// blocking flags so the log shows which one caused the drop.
		if (IsPlateMatched || channelActive[channel])
		{
			LogHelper.Trace(string.Format("辨识回调：isClosing={0},isPause={1}", IsPlateMatched, channelActive[channel]));
			return;
		}
		HandlePictureData(ip, plateNumber, plateColor, picData, picLength, closeUpData, closeUpLength, speed, vehicleType, reserved1, reserved2, confidence, vehicleColor, plateType, vehicleDirection, alarmType, 0u, channel, resultHigh, resultLow);
	}

	/// <summary>
	/// Acts only when the channel has a non-zero device handle and the serial number is 0. Each
	/// accepted call increments ConnectionId. A plate counts when PlateUtils matches it against the
	/// configured area code. The filter argument is "_" unless FilterCarNumber is set, in which
	/// case it is empty. The literal plate "ABCDE1234" is also accepted while NoCarNumNotWeight is
	/// off.
	/// </summary>
	public void RecordPlate(string ip, string plateNumber, string plateColor, uint vehicleColor, uint alarmType, short vehicleType, uint vehicleDirection, uint serialNumber, int channel, string logName, ICE_RECT_S plateRect)
	{
		LogHelper.Trace("IProcessMessag.ReceiveMsg:" + ip + "," + plateNumber);
		if (deviceHandles[channel] != IntPtr.Zero && serialNumber == 0)
		{
			ConnectionId += 1L;
			bool matched = PlateUtils.IsPlateMatch(plateNumber, sysOptions.AreaCode, sysOptions.FilterCarNumber ? string.Empty : "_");
			// IsCaptured stays true only while this plate is routed to the lanes and queues, and
			// is reset below once routing finishes.
			IsCaptured = true;
			// Channels pair up into lanes: 0–1 go to lane 1, 2–3 to lane 2, 4–5 to lane 3 and 6–7
			// to lane 4, each with its own car context.
			if (channel == 0 || channel == 1)
			{
				if (matched || (plateNumber == "ABCDE1234" && !sysOptions.NoCarNumNotWeight))
				{
					LogHelper.Trace("arriveTime:" + ip + ",license:" + plateNumber);
					SendToLaneAsync(1, CarContextOne, plateNumber, ip, plateColor, 0u, 0u, 0u, string.Empty, string.Empty);
				}
			}
			if (channel == 2 || channel == 3)
			{
				if (matched || (plateNumber == "ABCDE1234" && !sysOptions.NoCarNumNotWeight))
				{
					LogHelper.Trace("arriveTime:" + ip + ",license:" + plateNumber);
					SendToLaneAsync(2, CarContextTwo, plateNumber, ip, plateColor, 0u, 0u, 0u, string.Empty, string.Empty);
				}
			}
			if (channel == 4 || channel == 5)
			{
				if (matched || (plateNumber == "ABCDE1234" && !sysOptions.NoCarNumNotWeight))
				{
					LogHelper.Trace("arriveTime:" + ip + ",license:" + plateNumber);
					SendToLaneAsync(3, CarContextThree, plateNumber, ip, plateColor, 0u, 0u, 0u, string.Empty, string.Empty);
				}
			}
			if (channel == 6 || channel == 7)
			{
				if (matched || (plateNumber == "ABCDE1234" && !sysOptions.NoCarNumNotWeight))
				{
					LogHelper.Trace("arriveTime:" + ip + ",license:" + plateNumber);
					SendToLaneAsync(4, CarContextFour, plateNumber, ip, plateColor, 0u, 0u, 0u, string.Empty, string.Empty);
				}
			}
			if (CurrentOperator == ip || CurrentGoods == ip)
			{
				// Since & binds tighter than ||, this reads as (Count <= 5 & matched) || literal
				// plate. A matched plate is therefore queued while the queue holds at most five
				// entries, giving up to six. The literal plate is queued regardless of count. Each
				// entry is plate, IP, colour and time of day.
				if (ErrorPackets.Count <= 5 & matched || (plateNumber == "ABCDE1234" && !sysOptions.NoCarNumNotWeight))
				{
					ErrorPackets.Enqueue(new string[]
					{
						plateNumber,
						ip,
						plateColor,
						DateTime.Now.ToString("HH:mm:ss")
					});
				}
			}
			if (CurrentVehicle == ip || CurrentDriver == ip)
			{
				if (AckPackets.Count <= 5 & matched || (plateNumber == "ABCDE1234" && !sysOptions.NoCarNumNotWeight))
				{
					AckPackets.Enqueue(new string[]
					{
						plateNumber,
						ip,
						plateColor,
						DateTime.Now.ToString("HH:mm:ss")
					});
				}
			}
			if (CurrentCustomer == ip || CurrentTicket == ip)
			{
				if (CommandPackets.Count <= 5 & matched || (plateNumber == "ABCDE1234" && !sysOptions.NoCarNumNotWeight))
				{
					CommandPackets.Enqueue(new string[]
					{
						plateNumber,
						ip,
						plateColor,
						DateTime.Now.ToString("HH:mm:ss")
					});
				}
			}
			if (CurrentRecord == ip || CurrentNote == ip)
			{
				if (GateFourQueue.Count <= 5 & matched || (plateNumber == "ABCDE1234" && !sysOptions.NoCarNumNotWeight))
				{
					GateFourQueue.Enqueue(new string[]
					{
						plateNumber,
						ip,
						plateColor,
						DateTime.Now.ToString("HH:mm:ss")
					});
				}
			}
			IsCaptured = false;

			// With an axle meter, the plate also starts background work and is queued for capture
			// through QueueCaptureIfUnlocked.
			if (sysOptions.IsAxleMeter)
			{
				StartBackgroundWork(null, plateNumber, false);
				QueueCaptureIfUnlocked(plateNumber);
			}
		}
	}

	/// <summary>
	/// Converts the four port levels so that 0 becomes true, which makes the inputs active-low.
	/// Example: states 0,1,1,0 give true,false,false,true. Handles pair up the same way as in
	/// RecordPlate: 0–1 share InputStates and StatusFlags, 2–3, 4–5 and 6–7 share their own pair.
	/// Each handle still passes its own ChannelSettings entry. Any other handle is ignored.
	/// </summary>
	public void SetInputState(IntPtr handle, [In][MarshalAs(UnmanagedType.LPStr)] string ip, uint eventType, uint state1, uint state2, uint state3, uint state4)
	{
		bool[] inputs = new bool[4];
		if (state1 == 0)
		{
			inputs[0] = true;
		}
		else
		{
			inputs[0] = false;
		}
		if (state2 == 0)
		{
			inputs[1] = true;
		}
		else
		{
			inputs[1] = false;
		}
		if (state3 == 0)
		{
			inputs[2] = true;
		}
		else
		{
			inputs[2] = false;
		}
		if (state4 == 0)
		{
			inputs[3] = true;
		}
		else
		{
			inputs[3] = false;
		}
		// Only the handle number is traced here. The four levels are not logged.
		Logger logger = LogManager.GetLogger("Supplier.abi.cameraTrigerHandler");
		string tracePrefix = "java_cameraTrigerHandler: handle=";
		int index = (int)handle;
		logger.Trace(tracePrefix + index.ToString());
		int handleNumber = (int)handle;
		switch (handleNumber)
		{
			case 0:
				ApplyInputStates(ref InputStates, ref StatusFlags, ChannelSettings[0], inputs);
				return;
			case 1:
				ApplyInputStates(ref InputStates, ref StatusFlags, ChannelSettings[1], inputs);
				return;
			case 2:
				ApplyInputStates(ref Lane2Signals, ref BridgeTwoPermissions, ChannelSettings[2], inputs);
				return;
			case 3:
				ApplyInputStates(ref Lane2Signals, ref BridgeTwoPermissions, ChannelSettings[3], inputs);
				return;
			case 4:
				ApplyInputStates(ref AlarmStates, ref BridgeThreePermissions, ChannelSettings[4], inputs);
				return;
			case 5:
				ApplyInputStates(ref AlarmStates, ref BridgeThreePermissions, ChannelSettings[5], inputs);
				return;
			case 6:
				ApplyInputStates(ref DoorStates, ref BridgeFourPermissions, ChannelSettings[6], inputs);
				return;
			case 7:
				ApplyInputStates(ref DoorStates, ref BridgeFourPermissions, ChannelSettings[7], inputs);
				return;
			default:
				return;
		}
	}

	/// <summary>
	/// Runs two passes. settings["handle"] selects how the first switch treats the inputs, mostly
	/// inputs[0]. settings["handle2"] selects the second switch, mostly inputs[1]. Both keys must
	/// exist, because the dictionary indexer throws when a key is missing. The states collection is
	/// indexed at 0, 1, 6 and 7, so it needs at least eight entries. Unrecognised setting values do
	/// nothing in either pass.
	/// </summary>
	public void ApplyInputStates(ref ObservableCollection<bool> states, ref Dictionary<string, bool> flags, Dictionary<string, string> settings, bool[] inputs)
	{
		Logger logger = LogManager.GetLogger("Supplier.abi.cameraTrigerHandler");
		bool signal = inputs[0];
		DataRow[] cameraRows;
		string handleSetting = settings["handle"];
		switch (handleSetting)
		{
			case "HANDLE_SIGLAMP_ST_DRV_LF":
				flags["CURRENT_SIGNAL"] = inputs[0];
				// The camera work runs only on a change from the stored state. A rising signal
				// starts real-play processing for the capture cameras whose PhotoSign matches, on
				// the currently selected weighbridge. A falling signal marks those cameras'
				// capture requests instead.
				if (states[0] != inputs[0])
				{
					logger.Trace("红绿灯信号变化：到位信号：" + inputs[0].ToString() + " " + DateTime.Now.ToString("HH:mm:ss.fff"));
					cameraRows = weighParams.CaptureCamera.Select("PhotoSource=" + weighParams.Weighbridge_Clicked + " AND PhotoSign='上磅'");
					if (inputs[0])
					{
						ProcessRealPlayRecords(cameraRows, "车辆到位", false);
					}
					else
					{
						for (int i = 0; i < cameraRows.Length; i++)
						{
							// LogicChannel holds values like "C3". Removing "C" and subtracting
							// one gives the zero-based index 2 into captureRequested.
							int index = Convert.ToInt32(cameraRows[i]["LogicChannel"].ToString().Replace("C", string.Empty)) - 1;
							captureRequested[index] = true;
						}
					}
				}
				states[0] = inputs[0];
				// An axle channel whose deviceId equals the string tied to this input follows the
				// input as its weighing flag. Each signal kind below checks its own string.
				if (LeftAxleChannel.deviceId == "语音播报")
				{
					LeftAxleChannel.SetWeighing(inputs[0]);
				}
				if (RightAxleChannel.deviceId == "语音播报")
				{
					RightAxleChannel.SetWeighing(inputs[0]);
				}
				break;
			case "HANDLE_SIGLAMP_ST_DRV_LB":
				flags["PREV_SIGNAL"] = inputs[0];
				if (states[1] != inputs[0])
				{
					logger.Trace("红绿灯信号变化：到位信号：" + inputs[0].ToString() + " " + DateTime.Now.ToString("HH:mm:ss.fff"));
					cameraRows = weighParams.CaptureCamera.Select("PhotoSource=" + weighParams.Weighbridge_Clicked + " AND PhotoSign='下磅'");
					if (inputs[0])
					{
						ProcessRealPlayRecords(cameraRows, "车辆到位", false);
					}
					else
					{
						for (int i = 0; i < cameraRows.Length; i++)
						{
							int index = Convert.ToInt32(cameraRows[i]["LogicChannel"].ToString().Replace("C", string.Empty)) - 1;
							captureRequested[index] = true;
						}
					}
				}
				states[1] = inputs[0];
				if (LeftAxleChannel.deviceId == "语音播报2")
				{
					LeftAxleChannel.SetWeighing(inputs[0]);
				}
				if (RightAxleChannel.deviceId == "语音播报2")
				{
					RightAxleChannel.SetWeighing(inputs[0]);
				}
				break;
			case "HANDLE_SIGLAMP_ST_DRV_BR":
				if (LeftAxleChannel.deviceId == "语音播报3")
				{
					LeftAxleChannel.SetWeighing(inputs[0]);
				}
				if (RightAxleChannel.deviceId == "语音播报3")
				{
					RightAxleChannel.SetWeighing(inputs[0]);
				}
				break;
			case "HANDLE_SIGLAMP_ST_DRV_BL":
				if (LeftAxleChannel.deviceId == "语音播报4")
				{
					LeftAxleChannel.SetWeighing(inputs[0]);
				}
				if (RightAxleChannel.deviceId == "语音播报4")
				{
					RightAxleChannel.SetWeighing(inputs[0]);
				}
				break;
			// With IsOpenInfraRed the level is inverted first. states[6] stores the negation of
			// the last signal, so equality here means the signal has changed. Example: the last
			// signal was false, so states[6] is true. A new true signal then equals it and
			// triggers the camera step.
			case "HANDLE_SIGLAMP_ST_DRV_TL":
				signal = inputs[0];
				if (sysOptions.IsOpenInfraRed)
				{
					signal = !signal;
				}
				if (states[6] == signal)
				{
					logger.Trace("红绿灯信号变化：到位信号：" + signal.ToString() + " " + DateTime.Now.ToString("HH:mm:ss.fff"));
					cameraRows = weighParams.CaptureCamera.Select("PhotoSource=" + weighParams.Weighbridge_Clicked + " AND PhotoSign='倒车'");
					if (signal)
					{
						ProcessRealPlayRecords(cameraRows, "车辆到位", false);
					}
					else
					{
						for (int i = 0; i < cameraRows.Length; i++)
						{
							int index = Convert.ToInt32(cameraRows[i]["LogicChannel"].ToString().Replace("C", string.Empty)) - 1;
							captureRequested[index] = true;
						}
					}
				}
				flags["TL_SIGNAL"] = signal;
				states[6] = !signal;
				// This method only ever sets ON_CLOSE_SIGNAL to true. It never clears it.
				if (!signal)
				{
					flags["ON_CLOSE_SIGNAL"] = true;
				}
				if (LeftAxleChannel.deviceId == "HANDLE_SIGLAMP_ST_DRV_TL")
				{
					// Axle channels bound to this handle receive the negated signal, unlike the
					// signal-lamp cases above, which pass the input directly.
					LeftAxleChannel.SetWeighing(!signal);
				}
				if (RightAxleChannel.deviceId == "HANDLE_SIGLAMP_ST_DRV_TL")
				{
					RightAxleChannel.SetWeighing(!signal);
				}
				break;
			// Same change detection as the case above, on states[7] with the '到位' cameras. When
			// the signal goes low, ON_OPEN_SIGNAL is set instead.
			case "HANDLE_SIGLAMP_ST_DRV_TC":
				signal = inputs[0];
				if (sysOptions.IsOpenInfraRed)
				{
					signal = !signal;
				}
				if (states[7] == signal)
				{
					logger.Trace("红绿灯信号变化：到位信号：" + signal.ToString() + " " + DateTime.Now.ToString("HH:mm:ss.fff"));
					cameraRows = weighParams.CaptureCamera.Select("PhotoSource=" + weighParams.Weighbridge_Clicked + " AND PhotoSign='到位'");
					if (signal)
					{
						ProcessRealPlayRecords(cameraRows, "车辆到位", false);
					}
					else
					{
						for (int i = 0; i < cameraRows.Length; i++)
						{
							int index = Convert.ToInt32(cameraRows[i]["LogicChannel"].ToString().Replace("C", string.Empty)) - 1;
							captureRequested[index] = true;
						}
					}
				}
				flags["TC_SIGNAL"] = signal;
				states[7] = !signal;
				if (!signal)
				{
					flags["ON_OPEN_SIGNAL"] = true;
				}
				if (LeftAxleChannel.deviceId == "HANDLE_SIGLAMP_ST_DRV_TC")
				{
					LeftAxleChannel.SetWeighing(!signal);
				}
				if (RightAxleChannel.deviceId == "HANDLE_SIGLAMP_ST_DRV_TC")
				{
					RightAxleChannel.SetWeighing(!signal);
				}
				break;
			//驾驶室倒车视频抓拍触发
			case "HANDLE_SIGLAMP_ST_OTHER_IND":
				// Only a true input does anything here. When ActiveCarSlot is 2, the first
				// recording flag is set and the second is cleared. In any other slot the event is
				// only logged.
				if (inputs[0])
				{
					if (ActiveCarSlot == 2)
					{
						weighParams.SaveFirstButtonSignal = inputs[0];
						weighParams.SaveSecondButtonSignal = false;
						LogHelper.Trace("驾驶室倒车视频抓拍触发,保存第1段录像！");
					}
					else
					{
						LogHelper.Trace("首次触发驾驶室倒车视频抓拍！");
					}
				}
				break;
			case "HANDLE_SIGLAMP_ST_OTHER_EXCE2":
				// Reads inputs[1] rather than inputs[0]. When ActiveCarSlot is 2, it sets only the
				// second recording flag and leaves the first as it was.
				if (inputs[1])
				{
					if (ActiveCarSlot == 2)
					{
						weighParams.SaveSecondButtonSignal = inputs[1];
						LogHelper.Trace("驾驶室倒车视频抓拍触发,保存第2段录像！");
					}
					else
					{
						LogHelper.Trace("首次触发驾驶室倒车视频抓拍！");
					}
				}
				break;
		}
		// The second pass repeats the cases above for settings["handle2"]. Each case returns as
		// soon as it is handled.
		handleSetting = settings["handle2"];
		switch (handleSetting)
		{
			case "HANDLE_SIGLAMP_ST_DRV_LF":
				flags["CURRENT_SIGNAL"] = inputs[1];
				if (states[0] != inputs[1])
				{
					logger.Trace("红绿灯信号变化：到位信号：" + inputs[1].ToString() + " " + DateTime.Now.ToString("HH:mm:ss.fff"));
					cameraRows = weighParams.CaptureCamera.Select("PhotoSource=" + weighParams.Weighbridge_Clicked + " AND PhotoSign='上磅'");
					if (inputs[1])
					{
						ProcessRealPlayRecords(cameraRows, "车辆到位", false);
					}
					else
					{
						for (int i = 0; i < cameraRows.Length; i++)
						{
							int index = Convert.ToInt32(cameraRows[i]["LogicChannel"].ToString().Replace("C", string.Empty)) - 1;
							captureRequested[index] = true;
						}
					}
				}
				states[0] = inputs[1];
				if (LeftAxleChannel.deviceId == "语音播报")
				{
					LeftAxleChannel.SetWeighing(inputs[1]);
				}
				if (RightAxleChannel.deviceId == "语音播报")
				{
					RightAxleChannel.SetWeighing(inputs[1]);
				}
				return;
			case "HANDLE_SIGLAMP_ST_DRV_LB":
				flags["PREV_SIGNAL"] = inputs[1];
				if (states[1] != inputs[1])
				{
					logger.Trace("红绿灯信号变化：到位信号：" + inputs[1].ToString() + " " + DateTime.Now.ToString("HH:mm:ss.fff"));
					cameraRows = weighParams.CaptureCamera.Select("PhotoSource=" + weighParams.Weighbridge_Clicked + " AND PhotoSign='下磅'");
					if (inputs[1])
					{
						ProcessRealPlayRecords(cameraRows, "车辆到位", false);
					}
					else
					{
						for (int i = 0; i < cameraRows.Length; i++)
						{
							int index = Convert.ToInt32(cameraRows[i]["LogicChannel"].ToString().Replace("C", string.Empty)) - 1;
							captureRequested[index] = true;
						}
					}
				}
				states[1] = inputs[1];
				if (LeftAxleChannel.deviceId == "语音播报2")
				{
					LeftAxleChannel.SetWeighing(inputs[1]);
				}
				if (RightAxleChannel.deviceId == "语音播报2")
				{
					RightAxleChannel.SetWeighing(inputs[1]);
				}
				return;
			case "HANDLE_SIGLAMP_ST_DRV_BR":
				if (LeftAxleChannel.deviceId == "语音播报3")
				{
					LeftAxleChannel.SetWeighing(inputs[1]);
				}
				if (RightAxleChannel.deviceId == "语音播报3")
				{
					RightAxleChannel.SetWeighing(inputs[1]);
				}
				return;
			case "HANDLE_SIGLAMP_ST_DRV_BL":
				if (LeftAxleChannel.deviceId == "语音播报4")
				{
					LeftAxleChannel.SetWeighing(inputs[1]);
				}
				if (RightAxleChannel.deviceId == "语音播报4")
				{
					RightAxleChannel.SetWeighing(inputs[1]);
				}
				return;
			case "HANDLE_SIGLAMP_ST_DRV_TL":
				signal = inputs[1];
				if (sysOptions.IsOpenInfraRed)
				{
					signal = !signal;
				}
				if (states[6] == signal)
				{
					logger.Trace("红绿灯信号变化：到位信号：" + signal.ToString() + " " + DateTime.Now.ToString("HH:mm:ss.fff"));
					cameraRows = weighParams.CaptureCamera.Select("PhotoSource=" + weighParams.Weighbridge_Clicked + " AND PhotoSign='倒车'");
					if (signal)
					{
						ProcessRealPlayRecords(cameraRows, "车辆到位", false);
					}
					else
					{
						for (int i = 0; i < cameraRows.Length; i++)
						{
							int index = Convert.ToInt32(cameraRows[i]["LogicChannel"].ToString().Replace("C", string.Empty)) - 1;
							captureRequested[index] = true;
						}
					}
				}
				flags["TL_SIGNAL"] = signal;
				states[6] = !signal;
				if (!signal)
				{
					flags["ON_CLOSE_SIGNAL"] = true;
				}
				if (LeftAxleChannel.deviceId == "HANDLE_SIGLAMP_ST_DRV_TL")
				{
					LeftAxleChannel.SetWeighing(!signal);
				}
				if (RightAxleChannel.deviceId == "HANDLE_SIGLAMP_ST_DRV_TL")
				{
					RightAxleChannel.SetWeighing(!signal);
				}
				return;
			case "HANDLE_SIGLAMP_ST_DRV_TC":
				signal = inputs[1];
				if (sysOptions.IsOpenInfraRed)
				{
					signal = !signal;
				}
				if (states[7] == signal)
				{
					logger.Trace("红绿灯信号变化：到位信号：" + signal.ToString() + " " + DateTime.Now.ToString("HH:mm:ss.fff"));
					cameraRows = weighParams.CaptureCamera.Select("PhotoSource=" + weighParams.Weighbridge_Clicked + " AND PhotoSign='到位'");
					if (signal)
					{
						ProcessRealPlayRecords(cameraRows, "车辆到位", false);
					}
					else
					{
						for (int i = 0; i < cameraRows.Length; i++)
						{
							int index = Convert.ToInt32(cameraRows[i]["LogicChannel"].ToString().Replace("C", string.Empty)) - 1;
							captureRequested[index] = true;
						}
					}
				}
				// TC_SIGNAL is stored from inputs[1] directly, while states[7] and the axle
				// channels use the possibly inverted signal.
				flags["TC_SIGNAL"] = inputs[1];
				states[7] = !signal;
				if (!signal)
				{
					flags["ON_OPEN_SIGNAL"] = true;
				}
				if (LeftAxleChannel.deviceId == "HANDLE_SIGLAMP_ST_DRV_TC")
				{
					LeftAxleChannel.SetWeighing(!signal);
				}
				if (RightAxleChannel.deviceId == "HANDLE_SIGLAMP_ST_DRV_TC")
				{
					RightAxleChannel.SetWeighing(!signal);
				}
				return;
			case "HANDLE_SIGLAMP_ST_OTHER_IND":
				if (inputs[0])
				{
					if (ActiveCarSlot == 2)
					{
						weighParams.SaveFirstButtonSignal = inputs[0];
						weighParams.SaveSecondButtonSignal = false;
						LogHelper.Trace("驾驶室倒车视频抓拍触发,保存第1段录像！");
					}
					else
					{
						LogHelper.Trace("首次触发驾驶室倒车视频抓拍！");
					}
				}
				return;
			case "HANDLE_SIGLAMP_ST_OTHER_EXCE2":
				if (inputs[1])
				{
					if (ActiveCarSlot == 2)
					{
						weighParams.SaveSecondButtonSignal = inputs[1];
						LogHelper.Trace("驾驶室倒车视频抓拍触发,保存第2段录像！");
						return;
					}
					LogHelper.Trace("首次触发驾驶室倒车视频抓拍！");
				}
				return;
		}
	}

	/// <summary>
	/// Dropped entirely once IsPlateMatched is set. Otherwise the payload is copied into a managed
	/// array of length bytes, and a zero length gives an empty array. The channel's "location"
	/// setting then picks the route. LF and LB go to an axle controller. REND and QUIT send an
	/// output frame tagged with a text label. EXCE2 and ZIP go to ProcessReceivedData with mode 1
	/// or 2.
	/// </summary>
	[Aop]
	public void DispatchChannelPayload(IntPtr handle, [In][MarshalAs(UnmanagedType.LPStr)] string ip, IntPtr payload, uint length)
	{
		if (IsPlateMatched)
		{
			return;
		}
		int channel = (int)handle;
		IntPtr source = payload;
		byte[] data = new byte[(int)length];
		Marshal.Copy(source, data, 0, data.Length);
		// ChannelSettings must contain an entry for this handle with a "location" key, otherwise
		// the indexers throw before routing starts. An unknown location drops the payload.
		string location = ChannelSettings[channel]["location"];
		switch (location)
		{
			case "HANDLE_SIGLAMP_ST_DRV_LF":
				SendToController(channel, data);
				return;
			case "HANDLE_SIGLAMP_ST_DRV_LB":
				SendToController(channel, data);
				return;
			case "HANDLE_SIGLAMP_ST_DRV_LF_REND":
				SendOutputFrame(channel, data, "仅语音播报");
				return;
			case "HANDLE_SIGLAMP_ST_DRV_LB_QUIT":
				LogAndSendFrame(channel, data, "仅语音播报");
				return;
			case "HANDLE_SIGLAMP_ST_OTHER_EXCE2":
				ProcessReceivedData(data, data.Length, 1);
				return;
			case "HANDLE_SIGLAMP_ST_OTHER_ZIP":
				ProcessReceivedData(data, data.Length, 2);
				return;
		}
	}

	/// <summary>
	/// Same routing as DispatchChannelPayload. The only difference is the text label passed to the
	/// two output-frame routes.
	/// </summary>
	[Aop]
	public void DispatchAltChannelPayload(IntPtr handle, [In][MarshalAs(UnmanagedType.LPStr)] string ip, IntPtr payload, uint length)
	{
		if (IsPlateMatched)
		{
			return;
		}
		int channel = (int)handle;
		IntPtr source = payload;
		byte[] data = new byte[(int)length];
		Marshal.Copy(source, data, 0, data.Length);
		string location = ChannelSettings[channel]["location"];
		switch (location)
		{
			case "HANDLE_SIGLAMP_ST_DRV_LF":
				SendToController(channel, data);
				return;
			case "HANDLE_SIGLAMP_ST_DRV_LB":
				SendToController(channel, data);
				return;
			case "HANDLE_SIGLAMP_ST_DRV_LF_REND":
				SendOutputFrame(channel, data, "取消语音播报");
				return;
			case "HANDLE_SIGLAMP_ST_DRV_LB_QUIT":
				LogAndSendFrame(channel, data, "取消语音播报");
				return;
			case "HANDLE_SIGLAMP_ST_OTHER_EXCE2":
				ProcessReceivedData(data, data.Length, 1);
				return;
			case "HANDLE_SIGLAMP_ST_OTHER_ZIP":
				ProcessReceivedData(data, data.Length, 2);
				return;
		}
	}

	/// <summary>
	/// Channel 0 feeds the left axle channel. Every other channel, not only 1, feeds the right one.
	/// </summary>
	private void SendToController(int channel, byte[] data)
	{
		if (channel == 0)
		{
			LeftAxleChannel.ProcessBytes(data);
			return;
		}
		RightAxleChannel.ProcessBytes(data);
	}
}
