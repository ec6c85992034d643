/*
 * Stores bytes in a growable list, passing each byte and its position through _memoryTransfer on
 * write and through _transfer on read.
 */
using System;
using System.Collections.Generic;

internal sealed partial class ByteBuffer : ByteStorageBase, IDisposable
{
	private List<byte> _vector = new List<byte>();

	public int length
	{
		get
		{
			return _vector.Count;
		}
	}

	public void clean()
	{
		_vector.Clear();
	}

	public ByteStorageBase clone()
	{
		// Returns a new empty buffer; no bytes are copied.
		return new ByteBuffer();
	}

	public void Dispose()
	{
		clean();
		_vector = null;
	}

	public void ReadAt(int position, out byte by)
	{
		by = _transfer(_vector[position], position);
	}

	/// <summary>
	/// Writing past the end first pads the gap with transformed zeros: with 2 bytes stored and
	/// position 4, slots 2 and 3 get transformed 0 and slot 4 gets the byte.
	/// </summary>
	public void setByte(int position, ref byte by)
	{
		int count = _vector.Count;
		while (true)
		{
			if (count > position)
			{
				_vector[position] = _memoryTransfer(by, position);
			}
			else if (count == position)
			{
				_vector.Add(_memoryTransfer(by, count));
			}
			else
			{
				_vector.Add(_memoryTransfer(0, count));
				count++;
				continue;
			}
			break;
		}
	}
}
