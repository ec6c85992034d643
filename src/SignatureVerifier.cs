#nullable enable
using System;
using System.IO;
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
