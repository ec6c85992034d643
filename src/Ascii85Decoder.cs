/*
 * Decodes an Ascii85 string into bytes. Decode reads each five-character group as a base-85
 * number, most significant digit first, and WriteGroup writes it as four big-endian bytes,
 * dropping bytes at the end for a short final group.
 */
using System;
using System.IO;

internal static class Ascii85Decoder
{
	/// <summary>
	/// Place values 85^4 down to 85^0, indexed by a character's position within its group.
	/// </summary>
	private static readonly uint[] powers;

	static Ascii85Decoder()
	{
		uint[] array = new uint[5];
		array[0] = 52200625u;
		array[1] = 614125u;
		array[2] = 7225u;
		array[3] = 85u;
		array[4] = 1u;
		Ascii85Decoder.powers = array;
	}

	public static byte[] Decode(string encoded)
	{
		if (encoded == null)
		{
			throw new Exception();
		}
		int count = 0;
		checked
		{
			byte[] result;
			using (MemoryStream stream = new MemoryStream(encoded.Length * 4 / 5))
			{
				uint value = 0u;
				for (int i = 0; i < encoded.Length; i++)
				{
					char c = encoded[i];
					// 'z' stands for four zero bytes only between groups; inside a group it is
					// outside '!'..'u' and throws.
					if (c == 'z' && count == 0)
					{
						Ascii85Decoder.WriteGroup(stream, value, 0);
					}
					else
					{
						if (c < '!' || c > 'u')
						{
							throw new Exception();
						}
						value += (uint)(unchecked(Ascii85Decoder.powers[count] * (c - '!')));
						count++;
						if (count == 5)
						{
							Ascii85Decoder.WriteGroup(stream, value, 0);
							count = 0;
							value = 0u;
						}
					}
				}
				if (count == 1)
				{
					throw new Exception();
				}
				// A final group of n characters is padded with 'u' (digit 84) and yields n-1
				// bytes, e.g. three characters give padding 2 and two bytes.
				if (count > 1)
				{
					for (int j = count; j < 5; j++)
					{
						value += 84u * Ascii85Decoder.powers[j];
					}
					Ascii85Decoder.WriteGroup(stream, value, 5 - count);
				}
				result = stream.ToArray();
			}
			return result;
		}
	}

	private static void WriteGroup(Stream stream, uint value, int padding)
	{
		stream.WriteByte((byte)(value >> 24));
		if (padding == 3)
		{
			return;
		}
		stream.WriteByte((byte)(value >> 16));
		if (padding == 2)
		{
			return;
		}
		stream.WriteByte((byte)(value >> 8));
		if (padding == 1)
		{
			return;
		}
		stream.WriteByte((byte)value);
	}
}
