/*
 * Declares P/Invoke entry points into the native HvDevice library, each using the cdecl calling
 * convention and ANSI string marshaling. The open calls return an IntPtr handle that the
 * handle-taking functions receive as their first argument, including the close calls. Callbacks
 * and user data cross the boundary as raw pointers, and most calls report their outcome as an int
 * result code.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using HvResult = System.Int32;

/// <summary>
/// Holds no state; every member is a static extern import.
/// </summary>
public sealed class HvDeviceApi
{
	/// <summary>
	/// SuppressUnmanagedCodeSecurity, applied only to the first six imports, skips the runtime
	/// permission stack walk on each call where code access security is enforced.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_OpenEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern IntPtr HVAPI_OpenEx(string address, string options);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_CloseEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern HvResult HVAPI_CloseEx(IntPtr handle);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_OpenChannel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern IntPtr HVAPI_OpenChannel(string address, string options, int channel);

	/// <summary>
	/// If callback comes from Marshal.GetFunctionPointerForDelegate, that delegate must stay
	/// reachable for as long as native code may invoke it, or the call lands in a collected
	/// delegate; startTime and endTime are 64-bit values.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StartRecvResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern HvResult HVAPI_StartRecvResult(IntPtr handle, IntPtr callback, IntPtr userData, int streamType, ulong startTime, ulong endTime, uint startIndex, uint recvFlag);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StopRecvResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern HvResult HVAPI_StopRecvResult(IntPtr handle);

	/// <summary>
	/// status is an out parameter, so the caller needs no initial value, and it is separate from
	/// the returned int code.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_GetConnStatusEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern HvResult HVAPI_GetConnStatusEx(IntPtr handle, uint connectionType, out uint status);

	/// <summary>
	/// The byte[] bitmap is pinned for the call, and bitmapSize is passed by reference, so the
	/// native side both reads it and may rewrite it.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPIUTILS_SmallImageToBitmapEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPIUTILS_SmallImageToBitmapEx(IntPtr image, int width, int height, byte[] bitmap, ref int bitmapSize);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPIUTILS_GetRecordInfoFromAppenedStringEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPIUTILS_GetRecordInfoFromAppenedStringEx(byte[] appendedString, byte[] infoName, out byte[] info, out int infoLength);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPIUTILS_ParsePlateXmlStringEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPIUTILS_ParsePlateXmlStringEx(byte[] xml, byte[] plateInfo, int plateInfoLength);

	/// <summary>
	/// Both callback pointers follow the same keep-alive rule as StartRecvResult, and signalIndex
	/// is also what StopMatchResult takes.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StartMatchResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_StartMatchResult(IntPtr handle, IntPtr plateCallback, IntPtr imageCallback, IntPtr userData, uint matchMode, uint matchTimeout, uint signalType, uint signalIndex, uint reserved);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StopMatchResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_StopMatchResult(IntPtr handle, IntPtr userData, uint signalIndex);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StopAllMatchResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_StopAllMatchResult(uint reserved);

	/// <summary>
	/// Each date and time part is a separate int, so a DateTime must be split by the caller into
	/// Year, Month, Day and so on.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_SetTime", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_SetTime(IntPtr handle, int year, int month, int day, int hour, int minute, int second, int millisecond);

	/// <summary>
	/// Unlike the other open calls, this one takes a callback and userData directly instead of an
	/// options string.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_OpenStringResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern IntPtr HVAPI_OpenStringResult(string address, IntPtr callback, IntPtr userData);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_CloseStringResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_CloseStringResult(IntPtr handle);
}
