/*
 * Reads primitive values, length-prefixed strings, characters and byte runs from a StreamBase.
 * Text goes through a single UTF-8 Decoder whose state carries over between calls. Fixed-size
 * numbers go through FillBuffer into the small buffer and are then built from their bytes in
 * per-type orders that are neither plain little- nor big-endian. Float, double and decimal are
 * first rearranged into a shared scratch array, then read by a BinaryReader over a reused
 * MemoryStream or by DecimalFromBytes. When the source is a BufferedByteSource, ReadInt32 and the
 * multi-char reads use it directly, and once Close or Dispose runs, EnsureOpen makes reads throw.
 */
using System;
using System.Text;
using Weighing;

internal sealed class BinaryStreamReader : IDisposable
{
	private StreamBase stream;
	private byte[] buffer;
	private Decoder decoder;
	/// <summary>
	/// 128-byte staging area shared by ReadString, ReadCharsInternal and ReadCharInternal; each
	/// allocates it on first use.
	/// </summary>
	private byte[] charBytes;
	private char[] singleChar;
	private char[] charBuffer;
	/// <summary>
	/// The most chars that 128 bytes can decode to, so charBuffer always holds one full ReadString
	/// chunk.
	/// </summary>
	private int maxCharsSize;
	/// <summary>
	/// True only for UnicodeEncoding; the public constructor always passes UTF8Encoding, so on that
	/// path it is false and char reads request one byte per char.
	/// </summary>
	private bool is2BytesPerChar;
	private bool isBufferedSource;
	private byte[] scratchBytes;
	private System.IO.MemoryStream scratchStream;
	private System.IO.BinaryReader scratchReader;
	public BinaryStreamReader(StreamBase input) : this(input, new UTF8Encoding())
	{
	}
	private BinaryStreamReader(StreamBase input, Encoding encoding)
	{
		if (input == null)
		{
			throw new ArgumentNullException();
		}
		if (encoding == null)
		{
			throw new ArgumentNullException();
		}
		if (!input.CanReadStream())
		{
			throw new ArgumentException();
		}
		this.stream = input;
		this.decoder = encoding.GetDecoder();
		this.maxCharsSize = encoding.GetMaxCharCount(128);
		int bufferSize = encoding.GetMaxByteCount(1);
		// The floor of 16 lets the same buffer hold the 16 bytes that ReadDecimal fills through
		// FillBuffer.
		if (bufferSize < 16)
		{
			bufferSize = 16;
		}
		this.buffer = new byte[bufferSize];
		this.charBuffer = null;
		this.charBytes = null;
		this.is2BytesPerChar = (encoding is UnicodeEncoding);
		this.isBufferedSource = (this.stream is BufferedByteSource);
	}
	public StreamBase GetSource()
	{
		return this.stream;
	}
	public void Close()
	{
		this.Dispose(true);
	}
	/// <summary>
	/// The stream field is cleared before the old source is closed, so a second Close or Dispose
	/// finds nothing to close; the nulled fields make EnsureOpen throw afterwards.
	/// </summary>
	private void Dispose(bool disposing)
	{
		if (disposing)
		{
			StreamBase source = this.stream;
			this.stream = null;
			if (source != null)
			{
				source.Close();
			}
		}
		this.stream = null;
		this.buffer = null;
		this.decoder = null;
		this.charBytes = null;
		this.singleChar = null;
		this.charBuffer = null;
	}
	void IDisposable.Dispose()
	{
		this.Dispose(true);
	}
	public int PeekChar()
	{
		this.EnsureOpen();
		if (!this.stream.CanRead())
		{
			return -1;
		}
		long position = this.stream.GetPosition();
		int result = this.ReadChar();
		this.stream.SetLength2(position);
		return result;
	}
	public int ReadChar()
	{
		this.EnsureOpen();
		return this.ReadCharInternal();
	}
	public bool ReadBoolean()
	{
		this.FillBuffer(1);
		// Any nonzero byte reads as true.
		return this.buffer[0] != 0;
	}
	public byte ReadByte()
	{
		this.EnsureOpen();
		int value = this.stream.ReadByte();
		// End of stream throws here instead of returning -1 as ReadChar does.
		if (value == -1)
		{
			throw new Exception();
		}
		return (byte)value;
	}
	public sbyte ReadSByte()
	{
		this.FillBuffer(1);
		return (sbyte)this.buffer[0];
	}
	public char ReadCharOrThrow()
	{
		int value = this.ReadChar();
		if (value == -1)
		{
			throw new Exception();
		}
		return (char)value;
	}
	/// <summary>
	/// Bit 31 of flags gives the sign and bits 16 to 23 the scale, and the decimal constructor
	/// rejects a scale above 28; lo 12345 with flags 0x80020000 gives -123.45.
	/// </summary>
	private static decimal DecimalFromParts(int lo, int mid, int hi, int flags)
	{
		bool isNegative = (flags & -2147483648) != 0;
		byte scale = (byte)(flags >> 16);
		return new decimal(lo, mid, hi, isNegative, scale);
	}
	/// <summary>
	/// Each group of four bytes is read little-endian: bytes 0-3 form lo, 4-7 mid, 8-11 hi and
	/// 12-15 flags, so the array needs at least 16 bytes.
	/// </summary>
	internal static decimal DecimalFromBytes(byte[] bytes)
	{
		int lo = bytes[0] | bytes[1] << 8 | bytes[2] << 16 | bytes[3] << 24;
		int mid = bytes[4] | bytes[5] << 8 | bytes[6] << 16 | bytes[7] << 24;
		int hi = bytes[8] | bytes[9] << 8 | bytes[10] << 16 | bytes[11] << 24;
		int flags = bytes[12] | bytes[13] << 8 | bytes[14] << 16 | bytes[15] << 24;
		return BinaryStreamReader.DecimalFromParts(lo, mid, hi, flags);
	}
	public string ReadString()
	{
		this.EnsureOpen();
		// The prefix counts encoded bytes, not chars.
		int length = this.Read7BitEncodedInt();
		if (length < 0)
		{
			throw new System.IO.IOException();
		}
		if (length == 0)
		{
			return string.Empty;
		}
		if (this.charBytes == null)
		{
			this.charBytes = new byte[128];
		}
		if (this.charBuffer == null)
		{
			this.charBuffer = new char[this.maxCharsSize];
		}
		StringBuilder stringBuilder = null;
		int position = 0;
		// Reads at most 128 bytes per pass; a 300-byte string read in full passes takes chunks of
		// 128, 128 and 44. The decoder holds a multibyte sequence split at a chunk edge and
		// finishes it on the next pass.
		do
		{
			int chunkSize = 128;
			if (length - position < chunkSize)
			{
				chunkSize = length - position;
			}
			int bytesRead = this.stream.Read(this.charBytes, 0, chunkSize);
			// Zero bytes before the length is reached means the stream ended early, which throws.
			if (bytesRead == 0)
			{
				throw new Exception();
			}
			int count = this.decoder.GetChars(this.charBytes, 0, bytesRead, this.charBuffer, 0);
			// When the first read delivers every byte, the string is built straight from
			// charBuffer without a StringBuilder.
			if (position == 0 && bytesRead == length)
			{
				return new string(this.charBuffer, 0, count);
			}
			if (stringBuilder == null)
			{
				stringBuilder = new StringBuilder(length);
			}
			stringBuilder.Append(this.charBuffer, 0, count);
			// position counts bytes consumed, since Read may return fewer than chunkSize.
			position += bytesRead;
		}
		while (position < length);
		return stringBuilder.ToString();
	}
	public int ReadCharsInto(char[] chars, int index, int count)
	{
		if (chars == null)
		{
			throw new System.ArgumentNullException(StringResources.Get(1031701876), StringResources.Get(1031701857));
		}
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		if (count < 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		if (chars.Length - index < count)
		{
			throw new ArgumentException();
		}
		this.EnsureOpen();
		return this.ReadCharsInternal(chars, index, count);
	}
	/// <summary>
	/// Turns the chars still wanted into a byte request, doubled for two-byte chars and capped at
	/// 128, and decodes what arrives into chars at index. Returns the number decoded so far once
	/// the source yields nothing, otherwise count.
	/// </summary>
	private int ReadCharsInternal(char[] chars, int index, int count)
	{
		int charsRead = 0;
		int byteCount = 0;
		int remaining = count;
		if (this.charBytes == null)
		{
			this.charBytes = new byte[128];
		}
		while (remaining > 0)
		{
			byteCount = remaining;
			if (this.is2BytesPerChar)
			{
				byteCount <<= 1;
			}
			if (byteCount > 128)
			{
				byteCount = 128;
			}
			if (this.isBufferedSource)
			{
				BufferedByteSource source = (BufferedByteSource)this.stream;
				// The decoder reads the source buffer from the offset it had before Advance, for
				// as many bytes as Advance returned.
				int offset = source.GetOffset();
				byteCount = source.Advance(byteCount);
				if (byteCount == 0)
				{
					return count - remaining;
				}
				charsRead = this.decoder.GetChars(source.GetBuffer(), offset, byteCount, chars, index);
			}
			else
			{
				byteCount = this.stream.Read(this.charBytes, 0, byteCount);
				if (byteCount == 0)
				{
					return count - remaining;
				}
				charsRead = this.decoder.GetChars(this.charBytes, 0, byteCount, chars, index);
			}
			remaining -= charsRead;
			index += charsRead;
		}
		return count;
	}
	/// <summary>
	/// Feeds the decoder one byte per pass (two for UTF-16) until it emits a char, so a three-byte
	/// UTF-8 sequence takes three passes. Returns -1 as soon as a pass finds the stream at its end.
	/// </summary>
	private int ReadCharInternal()
	{
		int charsRead = 0;
		int byteCount = 0;
		long? startPosition = null;
		if (this.stream.CanRead())
		{
			startPosition = new long?(this.stream.GetPosition());
		}
		if (this.charBytes == null)
		{
			this.charBytes = new byte[128];
		}
		if (this.singleChar == null)
		{
			this.singleChar = new char[1];
		}
		while (charsRead == 0)
		{
			byteCount = (this.is2BytesPerChar ? 2 : 1);
			int value = this.stream.ReadByte();
			this.charBytes[0] = (byte)value;
			if (value == -1)
			{
				byteCount = 0;
			}
			if (byteCount == 2)
			{
				value = this.stream.ReadByte();
				this.charBytes[1] = (byte)value;
				if (value == -1)
				{
					byteCount = 1;
				}
			}
			if (byteCount == 0)
			{
				return -1;
			}
			try
			{
				charsRead = this.decoder.GetChars(this.charBytes, 0, byteCount, this.singleChar, 0);
			}
			catch
			{
				if (this.stream.CanRead())
				{
					// On a decode failure, seeks back by the distance read so far, putting the
					// stream where this call began, then rethrows.
					this.stream.Seek2(startPosition.Value - this.stream.GetPosition(), (int)System.IO.SeekOrigin.Current);
				}
				throw;
			}
		}
		if (charsRead == 0)
		{
			return -1;
		}
		return this.singleChar[0];
	}
	public char[] ReadChars(int count)
	{
		this.EnsureOpen();
		if (count < 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		char[] chars = new char[count];
		int charsRead = this.ReadCharsInternal(chars, 0, count);
		if (charsRead != count)
		{
			char[] trimmed = new char[charsRead];
			// BlockCopy counts bytes, hence two per char.
			Buffer.BlockCopy(chars, 0, trimmed, 0, 2 * charsRead);
			chars = trimmed;
		}
		return chars;
	}
	public int ReadBytesInto(byte[] bytes, int index, int count)
	{
		if (bytes == null)
		{
			throw new System.ArgumentNullException();
		}
		if (index < 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		if (count < 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		if (bytes.Length - index < count)
		{
			throw new ArgumentException();
		}
		this.EnsureOpen();
		// Returns whatever a single Read yields, which may be fewer than count.
		return this.stream.Read(bytes, index, count);
	}
	private void EnsureOpen()
	{
		if (this.stream == null)
		{
			throw new Exception();
		}
	}
	public byte[] ReadBytes(int count)
	{
		if (count < 0)
		{
			throw new ArgumentOutOfRangeException();
		}
		this.EnsureOpen();
		byte[] bytes = new byte[count];
		int total = 0;
		do
		{
			// Keeps reading until count bytes arrive or Read returns zero; a short stream yields a
			// shorter array instead of throwing.
			int bytesRead = this.stream.Read(bytes, total, count);
			if (bytesRead == 0)
			{
				break;
			}
			total += bytesRead;
			count -= bytesRead;
		}
		while (count > 0);
		if (total != bytes.Length)
		{
			byte[] trimmed = new byte[total];
			Buffer.BlockCopy(bytes, 0, trimmed, 0, total);
			bytes = trimmed;
		}
		return bytes;
	}
	/// <summary>
	/// Reads exactly count bytes into buffer from index 0 and throws if the stream ends first;
	/// count must not exceed the buffer length. A count of 1 takes the single ReadByte path.
	/// </summary>
	private void FillBuffer(int count)
	{
		this.EnsureOpen();
		int offset = 0;
		int bytesRead = 0;
		if (count == 1)
		{
			bytesRead = this.stream.ReadByte();
			if (bytesRead == -1)
			{
				throw new Exception();
			}
			this.buffer[0] = (byte)bytesRead;
			return;
		}
		do
		{
			bytesRead = this.stream.Read(this.buffer, offset, count - offset);
			if (bytesRead == 0)
			{
				throw new Exception();
			}
			offset += bytesRead;
		}
		while (offset < count);
	}
	/// <summary>
	/// Each byte adds its low seven bits, lowest group first, while its high bit marks another
	/// byte; 0xAC 0x02 gives 0x2C + (2 &lt;&lt; 7) = 300. A sixth byte would need shift 35 and
	/// throws FormatException.
	/// </summary>
	internal int Read7BitEncodedInt()
	{
		int result = 0;
		int shift = 0;
		byte current;
		do
		{
			if (shift == 35)
			{
				throw new FormatException();
			}
			current = this.ReadByte();
			result |= (current & 127) << shift;
			shift += 7;
		}
		while ((current & 128) != 0);
		return result;
	}
	public int ReadInt32()
	{
		// A buffered source decodes the int itself.
		if (this.isBufferedSource)
		{
			return ((BufferedByteSource)this.stream).ReadInt32();
		}
		this.FillBuffer(4);
		// Byte 0 is the lowest byte, then bytes 3, 2 and 1 upward, so bytes 01 02 03 04 give
		// 0x02030401.
		return this.buffer[1] << 24 | this.buffer[0] | this.buffer[3] << 8 | this.buffer[2] << 16;
	}
	public uint ReadUInt32()
	{
		this.FillBuffer(4);
		// Byte 0 is the top byte, then bytes 1, 3 and 2 downward, so bytes 01 02 03 04 give
		// 0x01020403.
		return (uint)this.buffer[1] << 16 | (uint)this.buffer[0] << 24 | (uint)this.buffer[3] << 8 | this.buffer[2];
	}
	public long ReadInt64()
	{
		this.FillBuffer(8);
		byte[] data = this.buffer;
		// The low word, top to bottom, is bytes 7, 6, 1, 2 and the high word bytes 5, 0, 4, 3; the
		// uint cast keeps the low word from sign-extending over the high word when byte 7 is 0x80
		// or above.
		return (uint)(data[7] << 24 | data[6] << 16 | data[1] << 8 | data[2]) | (long)(data[5] << 24 | data[4] << 8 | data[0] << 16 | data[3]) << 32;
	}
	public ulong ReadUInt64()
	{
		this.FillBuffer(8);
		byte[] data = this.buffer;
		// The low word, top to bottom, is bytes 1, 5, 6, 7 and the high word bytes 4, 3, 0, 2.
		return (uint)(data[1] << 24 | data[7] | data[5] << 16 | data[6] << 8) | (ulong)((uint)(data[2] | data[4] << 24 | data[3] << 16 | data[0] << 8)) << 32;
	}
	public short ReadInt16()
	{
		this.FillBuffer(2);
		byte[] data = this.buffer;
		// Big-endian: bytes 01 02 give 0x0102.
		return (short)(data[1] | data[0] << 8);
	}
	public ushort ReadUInt16()
	{
		this.FillBuffer(2);
		byte[] data = this.buffer;
		// Little-endian, opposite to ReadInt16: bytes 01 02 give 0x0201.
		return (ushort)(data[1] << 8 | data[0]);
	}
	/// <summary>
	/// One 16-byte array shared by ReadSingle2, ReadDouble2 and ReadDecimal; bytes a call doesn't
	/// write keep leftovers, which the 4- and 8-byte reads never look at.
	/// </summary>
	private byte[] GetScratchBuffer()
	{
		byte[] scratch = this.scratchBytes;
		if (scratch == null)
		{
			this.scratchBytes = (scratch = new byte[16]);
		}
		return scratch;
	}
	public float ReadSingle2()
	{
		this.FillBuffer(4);
		byte[] data = this.buffer;
		byte[] ordered = this.GetScratchBuffer();
		// Scratch positions 0 to 3 take bytes 3, 1, 0 and 2, which BinaryReader then reads as a
		// little-endian float.
		ordered[1] = data[1];
		ordered[3] = data[2];
		ordered[0] = data[3];
		ordered[2] = data[0];
		return this.GetScratchReader(ordered).ReadSingle();
	}
	public double ReadDouble2()
	{
		this.FillBuffer(8);
		byte[] data = this.buffer;
		byte[] ordered = this.GetScratchBuffer();
		// Scratch positions 0 to 7 take bytes 4, 6, 0, 5, 2, 3, 1 and 7 before BinaryReader reads
		// them as a little-endian double.
		ordered[6] = data[1];
		ordered[0] = data[4];
		ordered[7] = data[7];
		ordered[3] = data[5];
		ordered[2] = data[0];
		ordered[5] = data[3];
		ordered[4] = data[2];
		ordered[1] = data[6];
		return this.GetScratchReader(ordered).ReadDouble();
	}
	public decimal ReadDecimal()
	{
		this.FillBuffer(16);
		byte[] data = this.buffer;
		byte[] ordered = this.GetScratchBuffer();
		// All 16 scratch positions are filled, so DecimalFromBytes sees no leftovers.
		ordered[1] = data[8];
		ordered[5] = data[0];
		ordered[3] = data[11];
		ordered[8] = data[10];
		ordered[0] = data[4];
		ordered[10] = data[6];
		ordered[6] = data[3];
		ordered[4] = data[9];
		ordered[15] = data[5];
		ordered[11] = data[1];
		ordered[2] = data[12];
		ordered[14] = data[13];
		ordered[13] = data[15];
		ordered[7] = data[7];
		ordered[9] = data[2];
		ordered[12] = data[14];
		return BinaryStreamReader.DecimalFromBytes(ordered);
	}
	/// <summary>
	/// Creates the MemoryStream and BinaryReader once and reuses them. Each call rewinds, writes
	/// all of data from position 0 and rewinds again, so the reader starts at the first byte; the
	/// stream grows past its initial capacity of 8 as needed.
	/// </summary>
	private System.IO.BinaryReader GetScratchReader(byte[] data)
	{
		System.IO.MemoryStream memoryStream = this.scratchStream;
		System.IO.BinaryReader binaryReader = this.scratchReader;
		if (memoryStream == null)
		{
			this.scratchStream = (memoryStream = new System.IO.MemoryStream(8));
			this.scratchReader = (binaryReader = new System.IO.BinaryReader(memoryStream));
		}
		else
		{
			binaryReader.BaseStream.Position = 0L;
		}
		memoryStream.Write(data, 0, data.Length);
		memoryStream.Position = 0L;
		return binaryReader;
	}
}
