#nullable enable
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;

internal static class SignatureVerifier
{
	private static FallbackTransform? transform;

	private static bool initialized;

	/// <summary>
	/// The public exponent is fixed at 65537 and built once, together with the other static fields.
	/// </summary>
	private static readonly BlockPage exponentPage = BlockPage.luj(65537ul);

	private static readonly byte[]? keyData = LoadKeyData();

	private static readonly object syncRoot = new object();

	/// <summary>
	/// Double-checked lock: the unlocked read skips the lock once set up, and the second check
	/// inside stops two threads that both saw false from building the transform twice.
	/// </summary>
	private static void EnsureInitialized()
	{
		if (initialized)
		{
			return;
		}
		lock (syncRoot)
		{
			if (initialized)
			{
				return;
			}
			BlockPage keyPage = new BlockPage(1, keyData);
			HandlerSet handlers = new HandlerSet(false, keyPage, exponentPage);
			transform = new FallbackTransform(true, handlers, false);
			// This flag is set last, so a thread that sees it true finds the transform already
			// assigned.
			initialized = true;
		}
	}

	private static byte[]? LoadKeyData()
	{
		return null;
	}

	/// <summary>
	/// A null signature or value returns false instead of throwing. Otherwise the expected bytes
	/// are recomputed from the value and counter, and compared with the signature.
	/// </summary>
	public static bool Verify(object value, byte[] signature, ulong counter)
	{
		if (signature == null)
		{
			return false;
		}
		if (value == null)
		{
			return false;
		}
		EnsureInitialized();
		byte[] expected = CipherHelper.Encrypt(value, counter, (IHashTransform)transform!, (RandomNumberGenerator?)null);
		return BytesEqual(signature, expected);
	}

	/// <summary>
	/// Arrays of different lengths are unequal. Two empty arrays compare equal.
	/// </summary>
	private static bool BytesEqual(byte[] left, byte[] right)
	{
		if (left.Length != right.Length)
		{
			return false;
		}
		for (int i = 0; i < left.Length; i++)
		{
			if (left[i] != right[i])
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Each value is turned into bytes and appended in array order, so reordering the values
	/// changes the result. An empty array gives an empty buffer.
	/// </summary>
	public static byte[] Sign(object[] values, byte[] key, ulong counter)
	{
		if (values == null)
		{
			throw new ArgumentNullException(StringResources.gwx(1031701528));
		}
		if (key == null)
		{
			throw new ArgumentNullException(StringResources.gwx(1031701525));
		}
		byte[] buffer;
		using (MemoryStream stream = new MemoryStream())
		{
			foreach (object item in values)
			{
				byte[] chunk = CipherHelper.ToBytes(item);
				stream.Write(chunk, 0, chunk.Length);
			}
			buffer = stream.ToArray();
		}
		// The counter is cast to long, so values above long.MaxValue arrive as negative numbers.
		FramedCodec codec = new FramedCodec(buffer, (long)counter);
		return codec.DecodeFrame(key);
	}
}

/// <summary>
/// These are native declarations for the plate camera library. All of them use the Cdecl calling
/// convention and pass strings as ANSI.
/// </summary>
public sealed class HvDeviceApi
{
	/// <summary>
	/// The library path is relative, so whether it loads depends on the process's working location.
	/// The returned handle is what the other calls take.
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
	/// The callback and user data are raw pointers. A managed delegate behind the callback must
	/// stay referenced while results are received, or it may be collected.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StartRecvResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern HvResult HVAPI_StartRecvResult(IntPtr handle, IntPtr callback, IntPtr userData, int streamType, ulong startTime, ulong endTime, uint startIndex, uint recvFlag);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StopRecvResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern HvResult HVAPI_StopRecvResult(IntPtr handle);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_GetConnStatusEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	[SuppressUnmanagedCodeSecurity]
	public static extern HvResult HVAPI_GetConnStatusEx(IntPtr handle, uint connectionType, out uint status);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPIUTILS_SmallImageToBitmapEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPIUTILS_SmallImageToBitmapEx(IntPtr image, int width, int height, byte[] bitmap, ref int bitmapSize);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPIUTILS_GetRecordInfoFromAppenedStringEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPIUTILS_GetRecordInfoFromAppenedStringEx(byte[] appendedString, byte[] infoName, out byte[] info, out int infoLength);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPIUTILS_ParsePlateXmlStringEx", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPIUTILS_ParsePlateXmlStringEx(byte[] xml, byte[] plateInfo, int plateInfoLength);

	/// <summary>
	/// Both callbacks are raw pointers and need the same lifetime care as in the receive call.
	/// </summary>
	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StartMatchResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_StartMatchResult(IntPtr handle, IntPtr plateCallback, IntPtr imageCallback, IntPtr userData, uint matchMode, uint matchTimeout, uint signalType, uint signalIndex, uint reserved);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StopMatchResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_StopMatchResult(IntPtr handle, IntPtr userData, uint signalIndex);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_StopAllMatchResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_StopAllMatchResult(uint reserved);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_SetTime", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_SetTime(IntPtr handle, int year, int month, int day, int hour, int minute, int second, int millisecond);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_OpenStringResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern IntPtr HVAPI_OpenStringResult(string address, IntPtr callback, IntPtr userData);

	[DllImport("..\\..\\HvDevice\\HvDevice.dll", EntryPoint = "HVAPI_CloseStringResult", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	public static extern HvResult HVAPI_CloseStringResult(IntPtr handle);
}
