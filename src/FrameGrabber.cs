/*
 * Receives weighing results from a native device library through a callback, copies each result
 * and its image buffers into managed FrameRecord objects, and hands them to a background thread
 * for saving and publishing. Open stores the device handle that every other instance method checks
 * against IntPtr.Zero. StartCapture registers OnRecordResult with the device and starts
 * ProcessQueue, and StopCapture clears _running so that loop ends. The native callback and the
 * worker thread share only _queue, a ConcurrentQueue, so neither blocks the other. The worker
 * writes images to disk through the static save helpers, fills a WeighRecord with file paths and
 * parsed text, and raises the FrameReady subscribers; the expected call order is Open,
 * StartCapture, StopCapture, Release.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using NLog;
using Weighing;

/// <summary>
/// Instance state covers a single device handle. The static helpers keep no state and can be called
/// on their own.
/// </summary>
public sealed class FrameGrabber
{
	/// <summary>
	/// Shared by instance and static members for error logging; the logger name comes from the
	/// resource table.
	/// </summary>
	private static readonly Logger log = LogManager.GetLogger(StringResources.gwx(1031709473));

	/// <summary>
	/// Set by Open and read by ProcessQueue to choose which images are saved and how.
	/// </summary>
	private CaptureMode _mode;

	/// <summary>
	/// Kept in a field because native code holds only the raw function pointer made from it, which
	/// the garbage collector does not track; the delegate must stay reachable for as long as the
	/// device may call back.
	/// </summary>
	private NativeRecordCallback _callback;

	/// <summary>
	/// True between a successful StartCapture and StopCapture. StartCapture returns early while it
	/// is set, so a second worker thread is not started. ProcessQueue rechecks it only between
	/// items.
	/// </summary>
	private bool _running;

	/// <summary>
	/// Multicast list of subscribers, changed only through the lock-free loops in
	/// SubscribeFrameReady and UnsubscribeFrameReady.
	/// </summary>
	private FrameReadyHandler _frameReady;

	/// <summary>
	/// IntPtr.Zero means no device is open; Release resets it only when the close call succeeds.
	/// </summary>
	private IntPtr _handle = IntPtr.Zero;

	/// <summary>
	/// Copied into every published record through Unit2.
	/// </summary>
	private string _deviceName = string.Empty;

	/// <summary>
	/// Filled on the native callback thread and drained on the worker thread.
	/// </summary>
	private ConcurrentQueue<FrameRecord> _queue = new ConcurrentQueue<FrameRecord>();

	/// <summary>
	/// Creates the callback delegate once, so the same delegate backs every function pointer passed
	/// to the device.
	/// </summary>
	public FrameGrabber()
	{
		NativeRecordCallback value = OnRecordResult;
		_callback = value;
	}

	/// <summary>
	/// Compare-and-swap loop: it combines the handler into the list it read, then swaps only if the
	/// field still holds that list. If another thread changed the field in between, CompareExchange
	/// returns the newer list and the loop retries with it, so no concurrent subscription is lost.
	/// </summary>
	public void SubscribeFrameReady(FrameReadyHandler handler)
	{
		FrameReadyHandler current;
		FrameReadyHandler obj = _frameReady;
		do
		{
			current = obj;
			Delegate combined = Delegate.Combine(current, handler);
			obj = Interlocked.CompareExchange(ref _frameReady, (FrameReadyHandler)combined, current);
		}
		while ((object)obj != current);
	}

	/// <summary>
	/// Same retry loop as subscribing. Removing a handler that is not in the list leaves the list
	/// unchanged; removing the last one leaves the field null.
	/// </summary>
	public void UnsubscribeFrameReady(FrameReadyHandler handler)
	{
		FrameReadyHandler current;
		FrameReadyHandler obj = _frameReady;
		do
		{
			current = obj;
			Delegate value = Delegate.Remove(current, handler);
			obj = Interlocked.CompareExchange(ref _frameReady, (FrameReadyHandler)value, current);
		}
		while ((object)obj != current);
	}

	public IntPtr GetHandle()
	{
		return _handle;
	}

	/// <summary>
	/// Rejects a null or empty name, or one that fails the pattern check, before touching any
	/// state. Only the two listed modes issue an open call. The name and mode are stored even when
	/// the open call returns IntPtr.Zero, and the result is true only for a non-zero handle.
	/// </summary>
	public bool Open(string lpDevName, CaptureMode protocolType)
	{
		if (lpDevName == null || lpDevName == string.Empty || !ImageFormatChecker.MatchesPattern(lpDevName))
		{
			return false;
		}
		if (protocolType == CaptureMode.hina200_v8_big_board)
		{
			_handle = HvDeviceApi.HVAPI_OpenEx(lpDevName, null);
		}
		else if (protocolType == CaptureMode.iseeding)
		{
			_handle = HvDeviceApi.HVAPI_OpenChannel(lpDevName, null, 0);
		}
		_deviceName = lpDevName;
		_mode = protocolType;
		return _handle != IntPtr.Zero;
	}

	/// <summary>
	/// Returns false when nothing is open or when the close call returns non-zero. The handle is
	/// cleared only on success, so a failed close can be retried.
	/// </summary>
	public bool Release()
	{
		if (_handle == IntPtr.Zero)
		{
			return false;
		}
		int num = HvDeviceApi.HVAPI_CloseEx(_handle);
		if (num == 0)
		{
			_handle = IntPtr.Zero;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true at once if capture is already running. The window handle and the callback
	/// pointer go to the device together with fixed numeric arguments. The worker thread is started
	/// only when the device call returns 0.
	/// </summary>
	public bool StartCapture(IntPtr hwnd)
	{
		if (_handle == IntPtr.Zero)
		{
			return false;
		}
		if (_running)
		{
			return true;
		}
		int num = HvDeviceApi.HVAPI_StartRecvResult(_handle, Marshal.GetFunctionPointerForDelegate(_callback), hwnd, 0, 0uL, 0uL, 0u, 4294903040u);
		if (num == 0)
		{
			_running = true;
			// A background thread does not keep the process alive at exit. Each successful start
			// after a stop creates a fresh worker.
			new Thread(ProcessQueue)
			{
				IsBackground = true
			}.Start();
			return true;
		}
		return false;
	}

	/// <summary>
	/// _running is cleared before the device call, so the worker stops after its current item or
	/// within one 100 ms sleep even if the stop call fails. Frames still queued stay in _queue and
	/// are handled after the next successful StartCapture.
	/// </summary>
	public bool StopCapture()
	{
		if (_handle == IntPtr.Zero)
		{
			return false;
		}
		_running = false;
		int num = HvDeviceApi.HVAPI_StopRecvResult(_handle);
		if (num == 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// pDWORD starts at uint.MaxValue so a value is always defined. A failed query reports not
	/// ready. After a successful query, the three listed status values mean not ready and any other
	/// value means ready.
	/// </summary>
	public bool IsDeviceReady()
	{
		if (_handle == IntPtr.Zero)
		{
			return false;
		}
		uint pDWORD = uint.MaxValue;
		int num = HvDeviceApi.HVAPI_GetConnStatusEx(_handle, 4294901763u, out pDWORD);
		if (num == 0)
		{
			if (pDWORD == 4294902786u || pDWORD == 4294902784u || pDWORD == 4294902787u)
			{
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Sends the local clock, split into its fields down to milliseconds; true only when the device
	/// call returns 0.
	/// </summary>
	public bool SyncTime()
	{
		if (_handle == IntPtr.Zero)
		{
			return false;
		}
		DateTime now = DateTime.Now;
		int num = HvDeviceApi.HVAPI_SetTime(_handle, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond);
		if (num == 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The epoch value has an unspecified kind, so TimeZone.ToLocalTime treats it as UTC and adds
	/// the local offset before the milliseconds are added. For example, at UTC+8 an input of 1000
	/// gives 08:00:01 on the epoch day in local time.
	/// </summary>
	public static DateTime FromUnixMilliseconds(ulong miniSeconds)
	{
		DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
		return TimeZone.CurrentTimeZone.ToLocalTime(dt).AddMilliseconds(miniSeconds);
	}

	/// <summary>
	/// Runs on the thread the native library calls back on. It returns 1 for any device type or
	/// weigh type other than the single accepted pair and creates no frame for them. It returns 0
	/// after queueing. It only copies data; file writing is left to ProcessQueue so the callback
	/// returns quickly.
	/// </summary>
	private int OnRecordResult(IntPtr userdata, uint DEVTYPE, uint PWEIGHTTYPE, uint stationnumber, string carNumber, string stationdata, ulong uint64_dt, RegionInfo frontpic, RegionInfo backpic, RegionInfo video1, RegionInfo video2, RegionInfo video3, RegionInfo video4, RegionInfo cameraConnect)
	{
		if (DEVTYPE != 4294903297u)
		{
			return 1;
		}
		if (PWEIGHTTYPE != 4294902529u)
		{
			return 1;
		}
		FrameRecord frame = new FrameRecord();
		frame.Time = FromUnixMilliseconds(uint64_dt);
		frame.SetDeviceType(DEVTYPE);
		frame.SetWeighType(PWEIGHTTYPE);
		frame.SetStationNumber(stationnumber);
		frame.SetTimestamp(uint64_dt);
		// An empty plate, or one containing the ※ marker, is kept whole with an empty colour.
		// Otherwise the first character is the colour and the rest is the plate: "ABC123" gives
		// colour "A" and plate "BC123".
		if (carNumber.Length == 0 || carNumber.IndexOf("※") > -1)
		{
			frame.SetPlate(carNumber);
			frame.SetPlateColor(string.Empty);
		}
		else
		{
			int length = carNumber.Length;
			frame.SetPlateColor(carNumber.Substring(0, 1));
			frame.SetPlate(carNumber.Substring(1, length - 1));
		}
		string text = string.Empty;
		try
		{
			// The parser fills a fixed 10240-byte buffer. GetString decodes the whole buffer, so
			// the text carries trailing NUL characters, which ProcessQueue strips with
			// TrimEnd(default(char)). Substring(1) drops the first decoded character. A failure
			// leaves the station text empty and is logged.
			byte[] array = new byte[10240];
			HvDeviceApi.HVAPIUTILS_ParsePlateXmlStringEx(Encoding.Default.GetBytes(stationdata), array, 10240);
			text = Encoding.Default.GetString(array);
			frame.SetStationText(text.Substring(1, text.Length - 1));
			array = null;
		}
		catch (Exception ex)
		{
			frame.SetStationText(string.Empty);
			log.Error($"实时称重数据拆分工号失败：stationdata:{stationdata},Stationnumber:{frame.GetPlate()}, Exception:{ex.Message}");
		}
		try
		{
			// Each region is copied only when Status is 1 and Length is positive. Marshal.Copy
			// moves the bytes from the native pointer into a managed array, so the worker thread
			// never reads native memory. Each region has its own try block, so one failed copy
			// sets only that slot to null and the other regions are still kept.
			if (frontpic.Status == 1 && frontpic.Length > 0)
			{
				frame.SetFront(new ImagePayload());
				frame.GetFront().Token = frontpic.Token;
				frame.GetFront().Length = frontpic.Length;
				frame.GetFront().Depth = frontpic.Depth;
				frame.GetFront().Height = frontpic.Height;
				frame.GetFront().Width = frontpic.Width;
				frame.GetFront().Data = new byte[frontpic.Length];
				Marshal.Copy(frontpic.Handle, frame.GetFront().Data, 0, (int)frontpic.Length);
			}
		}
		catch (Exception ex2)
		{
			frame.SetFront(null);
			log.Error($"获取前置摄像头图片失败：静态数据:{frame.GetPlate()},{frontpic.Length},{frontpic.Depth},{frontpic.Height},{frontpic.Width}, Exception:{ex2.Message}");
		}
		try
		{
			if (backpic.Status == 1 && backpic.Length > 0)
			{
				frame.SetBack(new ImagePayload());
				frame.GetBack().Token = backpic.Token;
				frame.GetBack().Length = backpic.Length;
				frame.GetBack().Depth = backpic.Depth;
				frame.GetBack().Height = backpic.Height;
				frame.GetBack().Width = backpic.Width;
				frame.GetBack().Data = new byte[backpic.Length];
				Marshal.Copy(backpic.Handle, frame.GetBack().Data, 0, (int)backpic.Length);
			}
		}
		catch (Exception ex3)
		{
			frame.SetBack(null);
			log.Error($"获取后置摄像头图片失败：静态数据:{frame.GetPlate()},{backpic.Length},{backpic.Depth},{backpic.Height},{backpic.Width}, Exception:{ex3.Message}");
		}
		try
		{
			if (video1.Status == 1 && video1.Length > 0)
			{
				frame.SetVideo1(new ImagePayload());
				frame.GetVideo1().Token = video1.Token;
				frame.GetVideo1().Length = video1.Length;
				frame.GetVideo1().Depth = video1.Depth;
				frame.GetVideo1().Height = video1.Height;
				frame.GetVideo1().Width = video1.Width;
				frame.GetVideo1().Data = new byte[video1.Length];
				Marshal.Copy(video1.Handle, frame.GetVideo1().Data, 0, (int)video1.Length);
			}
		}
		catch (Exception ex4)
		{
			frame.SetVideo1(null);
			log.Error($"获取一号视频流失败：静态数据:{frame.GetPlate()},{video1.Length},{video1.Depth},{video1.Height},{video1.Width}, Exception:{ex4.Message}");
		}
		try
		{
			if (video2.Status == 1 && video2.Length > 0)
			{
				frame.SetVideo2(new ImagePayload());
				frame.GetVideo2().Token = video2.Token;
				frame.GetVideo2().Length = video2.Length;
				frame.GetVideo2().Depth = video2.Depth;
				frame.GetVideo2().Height = video2.Height;
				frame.GetVideo2().Width = video2.Width;
				frame.GetVideo2().Data = new byte[video2.Length];
				Marshal.Copy(video2.Handle, frame.GetVideo2().Data, 0, (int)video2.Length);
			}
		}
		catch (Exception ex5)
		{
			frame.SetVideo2(null);
			log.Error($"获取二号视频流失败：静态数据:{frame.GetPlate()},{video2.Length},{video2.Depth},{video2.Height},{video2.Width}, Exception:{ex5.Message}");
		}
		try
		{
			if (video3.Status == 1 && video3.Length > 0)
			{
				frame.SetVideo3(new ImagePayload());
				frame.GetVideo3().Token = video3.Token;
				frame.GetVideo3().Length = video3.Length;
				frame.GetVideo3().Depth = video3.Depth;
				frame.GetVideo3().Height = video3.Height;
				frame.GetVideo3().Width = video3.Width;
				frame.GetVideo3().Data = new byte[video3.Length];
				Marshal.Copy(video3.Handle, frame.GetVideo3().Data, 0, (int)video3.Length);
			}
		}
		catch (Exception ex6)
		{
			frame.SetVideo3(null);
			log.Error($"获取三号视频流失败：静态数据:{frame.GetPlate()},{video3.Length},{video3.Depth},{video3.Height},{video3.Width}, Exception:{ex6.Message}");
		}
		try
		{
			if (video4.Status == 1 && video4.Length > 0)
			{
				frame.SetVideo4(new ImagePayload());
				frame.GetVideo4().Token = video4.Token;
				frame.GetVideo4().Length = video4.Length;
				frame.GetVideo4().Depth = video4.Depth;
				frame.GetVideo4().Height = video4.Height;
				frame.GetVideo4().Width = video4.Width;
				frame.GetVideo4().Data = new byte[video4.Length];
				Marshal.Copy(video4.Handle, frame.GetVideo4().Data, 0, (int)video4.Length);
			}
		}
		catch (Exception ex7)
		{
			frame.SetVideo4(null);
			log.Error($"获取四号视频流：静态数据:{frame.GetPlate()},{video4.Length},{video4.Depth},{video4.Height},{video4.Width}, Exception:{ex7.Message}");
		}
		try
		{
			if (cameraConnect.Status == 1 && cameraConnect.Length > 0)
			{
				frame.SetCapture(new ImagePayload());
				frame.GetCapture().Token = cameraConnect.Token;
				frame.GetCapture().Length = cameraConnect.Length;
				frame.GetCapture().Depth = cameraConnect.Depth;
				frame.GetCapture().Height = cameraConnect.Height;
				frame.GetCapture().Width = cameraConnect.Width;
				frame.GetCapture().Data = new byte[cameraConnect.Length];
				Marshal.Copy(cameraConnect.Handle, frame.GetCapture().Data, 0, (int)cameraConnect.Length);
			}
		}
		catch (Exception ex8)
		{
			frame.SetCapture(null);
			log.Error($"获取摄像头抓拍照片失败：静态数据:{frame.GetPlate()},{cameraConnect.Length},{cameraConnect.Depth},{cameraConnect.Height},{cameraConnect.Width}, Exception:{ex8.Message}");
		}
		// Handing the frame to the queue ends the callback's work; the worker picks it up.
		_queue.Enqueue(frame);
		return 0;
	}

	/// <summary>
	/// Polling loop: it takes one frame at a time and sleeps 100 ms when the queue is empty. Frames
	/// are published in arrival order, each only after all its files have been written.
	/// </summary>
	private void ProcessQueue()
	{
		while (_running)
		{
			if (_queue.TryDequeue(out var result))
			{
				if (result != null)
				{
					// Base save directory taken from the resource table, the same for every frame.
					string savePath = StringResources.gwx(1031712558);
					WeighRecord record = new WeighRecord();
					string frontPath = string.Empty;
					string composedPath = string.Empty;
					string capturePath = string.Empty;
					string plateColor;
					// The board mode saves the front picture and the GetVideo2() image. Every other mode
					// saves the GetCapture() picture and a composed overview.
					if (_mode == CaptureMode.hina200_v8_big_board)
					{
						// The front picture is raw data. Its Height and Depth fill SaveRawImage's
						// width and height parameters, and the plate is used as the file-name tag.
						if (result.GetFront() != null && result.GetFront().Length > 0)
						{
							frontPath = SaveRawImage(savePath, result.GetFront().Data, result.GetFront().Length, result.GetFront().Height, result.GetFront().Depth, result.GetPlate(), string.Empty);
							if (frontPath != string.Empty)
							{
								StaticClass.ImageToBase64(frontPath, true);
							}
						}
						if (result.GetVideo2() != null && result.GetVideo2().Length > 0)
						{
							// Video2 must already be JPEG. With hwinfo false, SaveBitmap writes
							// the bytes unchanged, and its path is stored as composedPath.
							composedPath = SaveBitmap(savePath, result.GetVideo2().Data, (int)result.GetVideo2().Length, result.GetPlate(), string.Empty, string.Empty, false, result.Time);
							if (composedPath != string.Empty)
							{
								StaticClass.ImageToBase64(composedPath, true);
							}
						}
					}
					else
					{
						// The four labels are tried in order from longest to shortest. The station
						// text before the first label found is appended to the plate as the
						// composite caption. If a label starts at index 12, the first 12
						// characters are appended; if none is found, nothing is appended.
						string goodsPrefix = string.Empty;
						if (result.GetStationText() != string.Empty)
						{
							int index = result.GetStationText().IndexOf("货物名称");
							if (index == -1)
							{
								index = result.GetStationText().IndexOf("货物名");
							}
							if (index == -1)
							{
								index = result.GetStationText().IndexOf("货物");
							}
							if (index == -1)
							{
								index = result.GetStationText().IndexOf("品名");
							}
							if (index != -1)
							{
								goodsPrefix = result.GetStationText().Substring(0, index);
							}
						}
						if (result.GetCapture() != null && result.GetCapture().Length > 0)
						{
							// The file name uses the device timestamp and the zero-padded station
							// number rather than the local clock.
							capturePath = SaveRawFileWithTime(savePath, result.GetCapture().Data, (int)result.GetCapture().Length, result.GetTimestamp(), result.GetStationNumber(), result.GetPlate());
							if (capturePath != string.Empty)
							{
								StaticClass.ImageToBase64(capturePath, true);
							}
						}
						byte[] jpegdata = null;
						int jpeglen = 0;
						// Argument order sets the layout: GetVideo3() goes top left, GetVideo4() along the
						// bottom, GetCapture() top right, and GetFront() is decoded as raw data into the small
						// top-centre frame.
						if (ComposeImage(result.GetVideo3(), result.GetVideo4(), result.GetCapture(), result.GetFront(), result.GetPlate() + goodsPrefix, out jpegdata, out jpeglen))
						{
							// Stored in composedPath, so in this branch the composite replaces any
							// earlier value.
							composedPath = SaveRawFileShared(savePath, jpegdata, jpeglen, result.GetTimestamp(), result.GetStationNumber(), result.GetPlate());
							if (composedPath != string.Empty)
							{
								StaticClass.ImageToBase64(composedPath, true);
							}
						}
						jpegdata = null;
					}
					// Reset for every frame, so a colour from an earlier record is never carried
					// over.
					plateColor = string.Empty;
					string info = result.GetStationText();
					if (info != string.Empty)
					{
						// Uses the first line containing "车牌颜色" and takes the text after its first
						// colon. A line with no colon leaves the colour empty.
						string[] lines = info.Split('\n');
						foreach (string line in lines)
						{
							if (line.IndexOf("车牌颜色") > -1)
							{
								string[] parts = line.Split(':');
								plateColor = parts.Length > 1 ? parts[1] : string.Empty;
								break;
							}
						}
					}
					// Trailing NUL padding from the fixed parse buffer is removed here. Batch2
					// gets the front path (board mode only), Operator2 the capture path (other
					// modes only) and Remark2 the composed path. Any path that was not written
					// stays empty.
					record.Note2(plateColor.TrimEnd(default(char)));
					record.Device2(_mode);
					record.Sequence2(result.GetStationNumber());
					record.Unit2(_deviceName);
					record.Code2(result.GetPlate());
					record.Name2(result.GetPlateColor());
					record.Barcode2(result.GetStationText().TrimEnd(default(char)));
					record.Timestamp2(result.Time);
					record.Batch2(frontPath);
					record.Remark2(composedPath);
					record.Operator2(capturePath);
					// Subscribers run on the worker thread. The ?. operator reads the field once,
					// so a concurrent unsubscribe cannot make it null between the check and the
					// call.
					_frameReady?.Invoke(record);
					// The frame is disposed after the handlers return, so handlers get only the
					// record with paths and text, never the image buffers.
					result.Dispose();
					result = null;
					record = null;
					GC.Collect();
				}
			}
			else
			{
				Thread.Sleep(100);
			}
		}
	}

	/// <summary>
	/// Builds savepath\yyyyMMdd from dt and returns true if that folder exists or is created. On a
	/// creation failure it returns false and realpath holds the exception message, which callers
	/// log. On success realpath stays empty. Path.Combine with a single argument returns it
	/// unchanged.
	/// </summary>
	public static bool EnsureDailyFolder(string savepath, DateTime dt, out string realpath)
	{
		bool result = false;
		realpath = string.Empty;
		string folder = $"{savepath}\\{dt.ToString("yyyyMMdd")}";
		if (!Directory.Exists(folder))
		{
			string path = Path.Combine(folder);
			if (!Directory.Exists(path))
			{
				try
				{
					Directory.CreateDirectory(path);
					result = true;
				}
				catch (Exception ex)
				{
					result = false;
					realpath = ex.Message;
				}
			}
			else
			{
				result = true;
			}
		}
		else
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Converts a raw small image at a native pointer into bitmap bytes through the device utility
	/// library. The buffer is sized ((width + 4) * height * 3 + 1024): for 400 by 170 that is 404 *
	/// 170 * 3 + 1024 = 207064 bytes. The native call updates size to the bytes actually written,
	/// and only that many are copied into the result. A zero pointer, a zero dimension or a
	/// non-zero native return gives false with null data.
	/// </summary>
	public static bool ReadRawImage(IntPtr rgb32, uint width, uint height, out byte[] jpegdata, ref int jpeglen)
	{
		if (rgb32 == IntPtr.Zero || width == 0 || height == 0)
		{
			jpegdata = null;
			jpeglen = 0;
			return false;
		}
		int size = ((int)width + 4) * (int)height * 3 + 1024;
		byte[] buffer = new byte[size];
		if (HvDeviceApi.HVAPIUTILS_SmallImageToBitmapEx(rgb32, (int)width, (int)height, buffer, ref size) != 0)
		{
			jpegdata = null;
			buffer = null;
			jpeglen = 0;
			return false;
		}
		jpegdata = new byte[size];
		Array.Copy(buffer, jpegdata, size);
		jpeglen = size;
		buffer = null;
		return true;
	}

	/// <summary>
	/// Raw image data is copied into an unmanaged block because ReadRawImage takes a pointer. The
	/// block is freed in the finally on every path. A path is returned only when the converted data
	/// passes the BMP check and is written. Non-BMP output is still written under a second name,
	/// and an empty string is returned.
	/// </summary>
	public static string SaveRawImage(string savepath, byte[] picdata, uint piclen, uint width, uint height, string stationnumber, string odernumber)
	{
		IntPtr intPtr = IntPtr.Zero;
		string empty = string.Empty;
		if (picdata == null || piclen <= 0)
		{
			log.Error("图片二进制数据流为空！");
			return empty;
		}
		DateTime now = DateTime.Now;
		string realpath = string.Empty;
		if (!EnsureDailyFolder(savepath, now, out realpath))
		{
			log.Error($"保存图片文件失败：创建保存路径{realpath}失败！");
			return empty;
		}
		string fileName = string.Empty;
		// Name pattern: 18 digits of yyyyMMddHHmmssffff from the current clock, then
		// _stationnumber, then _odernumber if it is non-empty. A tag "P1" with no order gives "<18
		// digits>_P1.jpg".
		fileName = ((!(odernumber != string.Empty)) ? $"{now.ToString("yyyyMMddHHmmssffff")}_{stationnumber}.jpg" : $"{now.ToString("yyyyMMddHHmmssffff")}_{stationnumber}_{odernumber}.jpg");
		string filePath = $"{savepath}\\{fileName}";
		byte[] imageData = null;
		int imageLength = 0;
		bool converted = false;
		try
		{
			intPtr = Marshal.AllocHGlobal((int)piclen);
			if (intPtr != IntPtr.Zero)
			{
				Marshal.Copy(picdata, 0, intPtr, (int)piclen);
				converted = ReadRawImage(intPtr, width, height, out imageData, ref imageLength);
			}
			if (converted)
			{
				if (ImageFormatChecker.IsBmp(imageData, imageLength))
				{
					using (FileStream output = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
					{
						using (BinaryWriter binaryWriter = new BinaryWriter(output))
						{
							try
							{
								binaryWriter.Write(imageData, 0, imageLength);
								return filePath;
							}
							catch (Exception ex)
							{
								log.Error(string.Format(StringResources.gwx(1031778845), stationnumber, piclen, width, height, ex.Message));
								return empty;
							}
						}
					}
				}
				log.Error(string.Format(StringResources.gwx(1031778982), stationnumber, piclen, width, height));
				// The failure name puts the date before the full timestamp and always includes the
				// order part, even when it is empty.
				string failedName = $"{now.ToString("yyyyMMdd")}_{now.ToString("yyyyMMddHHmmssffff")}_{stationnumber}_{odernumber}.jpg";
				using (FileStream output2 = new FileStream($"{savepath}\\{failedName}", FileMode.Create, FileAccess.Write, FileShare.None))
				{
					using (BinaryWriter binaryWriter2 = new BinaryWriter(output2))
					{
						try
						{
							binaryWriter2.Write(imageData, 0, imageLength);
							return empty;
						}
						catch (Exception)
						{
							return empty;
						}
					}
				}
			}
			// Reached when the allocation returns zero or the conversion fails; nothing is
			// written.
			log.Error(string.Format(StringResources.gwx(1031778806), stationnumber, piclen, width, height));
			return empty;
		}
		catch (Exception ex2)
		{
			log.Error(string.Format(StringResources.gwx(1031778423), stationnumber, piclen, width, height, ex2.Message));
			return empty;
		}
		finally
		{
			if (intPtr != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(intPtr);
				intPtr = IntPtr.Zero;
			}
			imageData = null;
		}
	}

	/// <summary>
	/// Only JPEG input is accepted. Other data is dumped under a failure name and an empty string
	/// is returned. With hwinfo false the bytes are written unchanged. With hwinfo true the image
	/// is decoded, captioned and re-encoded as JPEG. Write errors in the failure dump are
	/// swallowed.
	/// </summary>
	public static string SaveBitmap(string savepath, byte[] picdata, int piclen, string stationnumber, string odernumber, string platecolor, bool hwinfo, DateTime dt)
	{
		string empty = string.Empty;
		if (picdata == null || piclen <= 0)
		{
			log.Error("图片二进制数据流为空！");
			return empty;
		}
		if (!ImageFormatChecker.IsJpeg(picdata, piclen))
		{
			log.Error(string.Format(StringResources.gwx(1031782269), stationnumber, piclen));
			string failedName = string.Format(StringResources.gwx(1031782178), dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMddHHmmssffff"), stationnumber, odernumber);
			string failedPath = $"{savepath}\\{failedName}";
			try
			{
				using (FileStream output = new FileStream(failedPath, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					using (BinaryWriter binaryWriter = new BinaryWriter(output))
					{
						try
						{
							binaryWriter.Write(picdata, 0, piclen);
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return empty;
		}
		string realpath = string.Empty;
		if (!EnsureDailyFolder(savepath, dt, out realpath))
		{
			log.Error($"保存图片文件失败：创建保存路径{realpath}失败！");
			return empty;
		}
		string fileName = string.Empty;
		fileName = ((!(odernumber != string.Empty)) ? $"{dt.ToString("yyyyMMddHHmmssffff")}_{stationnumber}.jpg" : $"{dt.ToString("yyyyMMddHHmmssffff")}_{stationnumber}_{odernumber}.jpg");
		string filePath = $"{savepath}\\{fileName}";
		if (hwinfo)
		{
			// Four bracketed fields: station, timestamp to milliseconds, order and colour. They
			// are drawn in red, 30-point bold Arial, wrapped inside a 600 by 300 box at (20, 20).
			// The transparent fill adds nothing visible.
			string caption = $"[{stationnumber}]-[{dt.ToString("yyyyMMddHHmmssfff")}]-[{odernumber}]-[{platecolor}";
			float fontSize = 30f;
			float left = 20f;
			float top = 20f;
			float boxWidth = 600f;
			float boxHeight = 300f;
			RectangleF layoutRectangle = new RectangleF(left, top, boxWidth, boxHeight);
			System.Drawing.Bitmap bitmap = null;
			Graphics graphics = null;
			Font font = null;
			SolidBrush solidBrush = null;
			SolidBrush brush = null;
			try
			{
				// GDI+ needs the source stream open for the bitmap's lifetime, so the save happens
				// inside the using block.
				using (MemoryStream stream = new MemoryStream(picdata))
				{
					bitmap = new System.Drawing.Bitmap(stream);
					graphics = Graphics.FromImage(bitmap);
					font = new Font("Arial", fontSize, FontStyle.Bold);
					solidBrush = new SolidBrush(Color.Transparent);
					brush = new SolidBrush(Color.Red);
					graphics.FillRectangle(solidBrush, left, top, boxWidth, boxHeight);
					graphics.DrawString(caption, font, brush, layoutRectangle);
					bitmap.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
					return fileName;
				}
			}
			catch (Exception ex)
			{
				log.Error($"保存图片文件失败：piclen:{piclen},Exception:{ex.Message}");
				return empty;
			}
			finally
			{
				if (bitmap != null)
				{
					bitmap.Dispose();
					bitmap = null;
				}
				if (graphics != null)
				{
					graphics.Dispose();
					graphics = null;
				}
				if (font != null)
				{
					font.Dispose();
					font = null;
				}
				if (solidBrush != null)
				{
					solidBrush.Dispose();
					solidBrush = null;
				}
				if (brush != null)
				{
					brush.Dispose();
					brush = null;
				}
			}
		}
		// Plain write path; an empty string means the file could not be opened or written.
		try
		{
			using (FileStream output2 = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				using (BinaryWriter binaryWriter2 = new BinaryWriter(output2))
				{
					try
					{
						binaryWriter2.Write(picdata, 0, piclen);
						return filePath;
					}
					catch (Exception ex2)
					{
						log.Error($"保存图片文件失败：piclen:{piclen},Exception:{ex2.Message}");
						return empty;
					}
				}
			}
		}
		catch (Exception ex3)
		{
			log.Error($"保存图片文件失败：piclen:{piclen},Exception:{ex3.Message}");
		}
		return empty;
	}

	/// <summary>
	/// Like SaveRawFileWithTime's siblings, it accepts only JPEG. The failure name holds only the
	/// date and the padded station number, and FileMode.Create replaces it, so repeated failures on
	/// one day and station leave only the latest data.
	/// </summary>
	public static string SaveRawFileWithTime(string savepath, byte[] picdata, int piclen, ulong uint64_dt, uint stationnumber, string odernumber)
	{
		string empty = string.Empty;
		if (picdata == null || piclen <= 0)
		{
			log.Error("图片二进制数据流为空！");
			return empty;
		}
		DateTime now = DateTime.Now;
		if (!ImageFormatChecker.IsJpeg(picdata, piclen))
		{
			log.Error($"图片数据处理失败：piclen:{piclen}！");
			string failedName = $"Faild_{now.ToString("yyyyMMdd")}_{stationnumber.ToString().PadLeft(8, '0')}.jpg";
			string failedPath = $"{savepath}\\{failedName}";
			try
			{
				using (FileStream output = new FileStream(failedPath, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					using (BinaryWriter binaryWriter = new BinaryWriter(output))
					{
						try
						{
							binaryWriter.Write(picdata, 0, piclen);
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return empty;
		}
		string realpath = string.Empty;
		if (!EnsureDailyFolder(savepath, now, out realpath))
		{
			log.Error($"保存图片文件失败：创建保存路径{realpath}失败！");
			return empty;
		}
		// One millisecond is 10000 ticks. An input of 1500 gives 15,000,000 ticks after the epoch,
		// that is 00:00:01.5. The result has an unspecified kind, and ToLocalTime treats that as
		// UTC.
		long milliseconds = (long)uint64_dt;
		DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		long ticks = dateTime.Ticks + milliseconds * 10000;
		DateTime utcTime = new DateTime(ticks);
		// The format string comes from the resource table and receives the timestamp, the station
		// number padded to eight digits ("42" becomes "00000042"), and the order number.
		string format = StringResources.gwx(1031781861);
		dateTime = Convert.ToDateTime(utcTime.ToLocalTime());
		string fileName = string.Format(format, dateTime.ToString("yyyyMMddHHmmssffff"), stationnumber.ToString().PadLeft(8, '0'), odernumber);
		string filePath = $"{savepath}\\{fileName}";
		try
		{
			using (FileStream output2 = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				using (BinaryWriter binaryWriter2 = new BinaryWriter(output2))
				{
					try
					{
						binaryWriter2.Write(picdata, 0, piclen);
						return filePath;
					}
					catch (Exception ex)
					{
						log.Error($"保存图片文件失败：piclen:{piclen},Exception:{ex.Message}");
						return empty;
					}
				}
			}
		}
		catch (Exception ex2)
		{
			log.Error($"保存图片文件失败：piclen:{piclen},Exception:{ex2.Message}");
		}
		return empty;
	}

	/// <summary>
	/// Draws up to four images onto a white 1920 by 1080 canvas, adds an optional red caption, and
	/// encodes the result as JPEG at quality 40. Every input is optional, and any absent or
	/// unreadable input leaves its area white. It returns true only when a JPEG encoder is found
	/// and the save succeeds. All GDI+ objects and streams are released in the finally block on
	/// every path.
	/// </summary>
	public static bool ComposeImage(ImagePayload frontpic, ImagePayload backpic, ImagePayload video3, ImagePayload video4, string realplate, out byte[] jpegdata, out int jpeglen)
	{
		jpegdata = null;
		jpeglen = 0;
		Graphics graphics = null;
		int canvasWidth = 1920;
		int canvasHeight = 1080;
		int plateX = 760;
		int plateY = 180;
		long[] quality = new long[1] { 40L };
		MemoryStream frontStream = null;
		System.Drawing.Bitmap frontImage = null;
		MemoryStream backStream = null;
		System.Drawing.Bitmap backImage = null;
		MemoryStream videoStream = null;
		System.Drawing.Bitmap videoImage = null;
		MemoryStream frameStream = null;
		System.Drawing.Bitmap frameImage = null;
		System.Drawing.Bitmap canvas = null;
		MemoryStream outputStream = null;
		SolidBrush solidBrush = null;
		Font font = null;
		System.Drawing.Imaging.EncoderParameter encoderParam = null;
		System.Drawing.Imaging.EncoderParameters encoderParameters = null;
		try
		{
			// The JPEG check comes before the Bitmap constructor, so the first three inputs are
			// skipped when they are not JPEG instead of raising an error.
			if (frontpic != null && frontpic.Data != null && frontpic.Length > 0 && ImageFormatChecker.IsJpeg(frontpic.Data, (int)frontpic.Length))
			{
				frontStream = new MemoryStream(frontpic.Data);
				frontImage = new System.Drawing.Bitmap(frontStream);
			}
			if (backpic != null && backpic.Data != null && backpic.Length > 0 && ImageFormatChecker.IsJpeg(backpic.Data, (int)backpic.Length))
			{
				backStream = new MemoryStream(backpic.Data);
				backImage = new System.Drawing.Bitmap(backStream);
			}
			if (video3 != null && video3.Data != null && video3.Length > 0 && ImageFormatChecker.IsJpeg(video3.Data, (int)video3.Length))
			{
				videoStream = new MemoryStream(video3.Data);
				videoImage = new System.Drawing.Bitmap(videoStream);
			}
			// The fourth input is raw data converted through ReadRawImage and must come out as
			// BMP. Its errors are caught here, so the composite still goes ahead without it.
			if (video4 != null && video4.Data != null && video4.Length > 0)
			{
				byte[] frameData = null;
				int frameLength = 0;
				IntPtr intPtr = IntPtr.Zero;
				try
				{
					intPtr = Marshal.AllocHGlobal((int)video4.Length);
					if (intPtr != IntPtr.Zero)
					{
						Marshal.Copy(video4.Data, 0, intPtr, (int)video4.Length);
						// Height is passed as the width and Depth as the height.
						if (ReadRawImage(intPtr, video4.Height, video4.Depth, out frameData, ref frameLength) && ImageFormatChecker.IsBmp(frameData, frameLength))
						{
							frameStream = new MemoryStream(frameData);
							frameImage = new System.Drawing.Bitmap(frameStream);
						}
					}
				}
				catch (Exception ex)
				{
					log.Error($"获取视频帧失败：video4.Length:{video4.Length},width:{video4.Height},height:{video4.Depth},{ex.Message}");
				}
				finally
				{
					if (intPtr != IntPtr.Zero)
					{
						Marshal.FreeHGlobal(intPtr);
					}
					frameData = null;
				}
			}
			// Layout: a 750 by 427 area at the top left, a 400 by 170 frame at x 760, another 750
			// by 427 area at x 1170, and a full-width strip from y 428 to 653.
			canvas = new System.Drawing.Bitmap(canvasWidth, canvasHeight);
			graphics = Graphics.FromImage(canvas);
			graphics.Clear(System.Drawing.Color.White);
			if (frontImage != null)
			{
				graphics.DrawImage(frontImage, 0, 0, 750, 427);
			}
			if (frameImage != null)
			{
				graphics.DrawImage(frameImage, 760, 0, 400, 170);
			}
			if (videoImage != null)
			{
				graphics.DrawImage(videoImage, 1170, 0, 750, 427);
			}
			if (backImage != null)
			{
				// The bottom strip uses the payload's Height as its drawn width, capped at 1920. A
				// Height of 1280 is drawn 1280 wide at (0, 428), leaving white to its right.
				if (backpic.Height >= 1920)
				{
					graphics.DrawImage(backImage, 0, 428, 1920, 653);
				}
				else
				{
					graphics.DrawImage(backImage, 0f, 428f, backpic.Height, 653f);
				}
			}
			// The caption sits at (760, 180), just below the 170-pixel-high small frame. Its font
			// is 6 mm bold.
			if (realplate != string.Empty)
			{
				solidBrush = new SolidBrush(Color.Red);
				font = new Font("幼圆", 6f, FontStyle.Bold, GraphicsUnit.Millimeter);
				graphics.DrawString(realplate, font, solidBrush, plateX, plateY);
			}
			System.Drawing.Imaging.ImageCodecInfo imageCodecInfo = null;
			// The JPEG encoder is looked up by its format description. If none matches, the method
			// falls through and returns false.
			System.Drawing.Imaging.ImageCodecInfo[] imageEncoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
			foreach (System.Drawing.Imaging.ImageCodecInfo encoder in imageEncoders)
			{
				if (encoder.FormatDescription.Equals("JPEG"))
				{
					imageCodecInfo = encoder;
					break;
				}
			}
			if (imageCodecInfo != null)
			{
				outputStream = new MemoryStream();
				encoderParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
				encoderParameters = new System.Drawing.Imaging.EncoderParameters();
				encoderParameters.Param[0] = encoderParam;
				canvas.Save(outputStream, imageCodecInfo, encoderParameters);
				// ToArray copies the encoded bytes out, so the result stays valid after the stream
				// is disposed in the finally.
				jpegdata = outputStream.ToArray();
				jpeglen = jpegdata.Length;
				return true;
			}
		}
		catch (Exception ex2)
		{
			jpegdata = null;
			jpeglen = 0;
			log.Error($"拼接视频抓拍图片失败：静态数据:{video4?.Length},{video4?.Height},{video4?.Depth},前置图高{frontpic?.Length},宽{frontpic?.Height},高{frontpic?.Depth}后置图高{backpic?.Length},宽{backpic?.Height},高{backpic?.Depth},视频图高{video3?.Length},宽{video3?.Height},高{video3?.Depth},{ex2.Message}");
			return false;
		}
		finally
		{
			if (frontImage != null)
			{
				frontImage.Dispose();
				frontImage = null;
			}
			if (frontStream != null)
			{
				frontStream.Close();
				frontStream.Dispose();
				frontStream = null;
			}
			if (backImage != null)
			{
				backImage.Dispose();
				backImage = null;
			}
			if (backStream != null)
			{
				backStream.Close();
				backStream.Dispose();
				backStream = null;
			}
			if (videoImage != null)
			{
				videoImage.Dispose();
				videoImage = null;
			}
			if (videoStream != null)
			{
				videoStream.Close();
				videoStream.Dispose();
				videoStream = null;
			}
			if (frameImage != null)
			{
				frameImage.Dispose();
				frameImage = null;
			}
			if (frameStream != null)
			{
				frameStream.Close();
				frameStream.Dispose();
				frameStream = null;
			}
			if (canvas != null)
			{
				canvas.Dispose();
				canvas = null;
			}
			if (outputStream != null)
			{
				outputStream.Close();
				outputStream.Dispose();
				outputStream = null;
			}
			if (graphics != null)
			{
				graphics.Dispose();
				graphics = null;
			}
			if (solidBrush != null)
			{
				solidBrush.Dispose();
				solidBrush = null;
			}
			if (font != null)
			{
				font.Dispose();
				font = null;
			}
			if (encoderParam != null)
			{
				encoderParam.Dispose();
				encoderParam = null;
			}
			if (encoderParameters != null)
			{
				encoderParameters.Dispose();
				encoderParameters = null;
			}
		}
		return false;
	}

	/// <summary>
	/// Same flow and timestamp arithmetic as SaveRawFileWithTime. The files are opened with
	/// OpenOrCreate and ReadWrite sharing, so other readers and writers may hold the file at the
	/// same time. The file name pattern is written inline here instead of coming from the resource
	/// table.
	/// </summary>
	public static string SaveRawFileShared(string savepath, byte[] picdata, int piclen, ulong uint64_dt, uint stationnumber, string odernumber)
	{
		string empty = string.Empty;
		if (picdata == null || piclen <= 0)
		{
			log.Error("图片二进制数据流为空！");
			return empty;
		}
		DateTime now = DateTime.Now;
		if (!ImageFormatChecker.IsJpeg(picdata, piclen))
		{
			log.Error($"图片数据处理失败：piclen:{piclen}！");
			string failedName = $"Faild_{now.ToString("yyyyMMdd")}_{stationnumber.ToString().PadLeft(8, '0')}.jpg";
			string failedPath = $"{savepath}\\{failedName}";
			try
			{
				using (FileStream output = new FileStream(failedPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
				{
					using (BinaryWriter binaryWriter = new BinaryWriter(output))
					{
						try
						{
							binaryWriter.Write(picdata, 0, piclen);
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return empty;
		}
		string realpath = string.Empty;
		if (!EnsureDailyFolder(savepath, now, out realpath))
		{
			log.Error($"保存图片文件失败：创建保存路径{realpath}失败！");
			return empty;
		}
		long milliseconds = (long)uint64_dt;
		DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		long ticks = dateTime.Ticks + milliseconds * 10000;
		DateTime utcTime = new DateTime(ticks);
		dateTime = Convert.ToDateTime(utcTime.ToLocalTime());
		// Station 42 with order "P1" gives "<18 digits>_00000042_P1.jpg".
		string fileName = $"{dateTime.ToString("yyyyMMddHHmmssffff")}_{stationnumber.ToString().PadLeft(8, '0')}_{odernumber}.jpg";
		string filePath = $"{savepath}\\{fileName}";
		try
		{
			using (FileStream output2 = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				using (BinaryWriter binaryWriter2 = new BinaryWriter(output2))
				{
					try
					{
						binaryWriter2.Write(picdata, 0, piclen);
						return filePath;
					}
					catch (Exception ex)
					{
						log.Error($"保存图片文件失败：piclen:{piclen},Exception:{ex.Message}");
						return empty;
					}
				}
			}
		}
		catch (Exception ex2)
		{
			log.Error($"保存图片文件失败：piclen:{piclen},Exception:{ex2.Message}");
		}
		return empty;
	}

	/// <summary>
	/// Signature of the subscribers raised by ProcessQueue, called once per processed frame on the
	/// worker thread.
	/// </summary>
	public delegate void FrameReadyHandler(WeighRecord record);
}
