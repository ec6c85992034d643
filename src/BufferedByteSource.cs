/*
 * Provides an in-memory byte stream over one array: either a growable array owned from the start,
 * or a fixed window into a caller's array. _origin, _position, _length and _capacity are all
 * absolute indices into that array. The public length and position getters subtract _origin, so
 * callers see the window as starting at 0. Writing past the end zeroes any gap left by seeking
 * and, when the stream is expandable, regrows the array to at least double its size. Dispose only
 * marks the stream closed, after which reads, writes and seeks throw while the array stays in
 * place.
 */
using System;
using System.IO;
using Weighing;

internal sealed class BufferedByteSource : StreamBase, IDisposable
{
    private byte[] _buf;       //The array that is backing us
    private int _origin;       //The index at which the stream data starts
    private int _position;     //read/write head.
    private int _length;       //If capacity is _length, _buf must be reallocated before any more writes.
    private int _capacity;     //The length of the array that is backing us
    private bool _expandable;  //Can the backing array grow?
    private bool _writable;    //Can user write to this stream?
    private bool _isOpen;      //Is this stream open or closed?
    private bool _disposed;

    /// <summary>
    /// Starts with a zero-length array, so the first write allocates at least 256 bytes.
    /// </summary>
    public BufferedByteSource()
        : this(0) { }

    // Constructs a BufferedByteSource given a byte array's length. The
    // new BufferedByteSource will be expandable and start at position 0.
    // 
    public BufferedByteSource(int capacity)
    {
        if (capacity < 0)
            throw new ArgumentOutOfRangeException();
        _buf = new byte[capacity];
        _capacity = capacity;
        _expandable = true;
        _writable = true;
        _origin = 0;
        _isOpen = true;
    }

    // Constructs a BufferedByteSource this is non-resizable and not expandable.
    // 
    public BufferedByteSource(byte[] buffer)
        : this(buffer, true) { }

    // Constructs a BufferedByteSource given a byte array and specifying whether we 
    // have write permissions on the buffer. Will throw for a null buffer.
    // 
    public BufferedByteSource(byte[] buffer, bool writable)
    {
        if (buffer == null)
            throw new ArgumentNullException();
        _buf = buffer;
        // Length equals the array size, so the existing bytes are readable from position 0;
        // _expandable keeps its default of false, so writes cannot grow past the array.
        _length = _capacity = buffer.Length;
        _writable = writable;
        _origin = 0;
        _isOpen = true;
    }

    public BufferedByteSource(byte[] buffer, int index, int count)
        : this(buffer, index, count, true) { }

    /// <summary>
    /// A 100-byte array with index 10 and count 50 gives origin and position 10 and length and
    /// capacity 60, so GetLength returns 50 and reads start at byte 10.
    /// </summary>
    public BufferedByteSource(byte[] buffer, int index, int count, bool writable)
    {
        if (buffer == null)
            throw new ArgumentNullException();
        if (index < 0)
            throw new ArgumentOutOfRangeException();
        if (count < 0)
            throw new ArgumentOutOfRangeException();
        if (buffer.Length - index < count)
            throw new ArgumentException();
        _buf = buffer;
        _origin = _position = index;
        _length = _capacity = index + count;
        _writable = writable;
        _expandable = false;
        _isOpen = true;
    }

    // Returns a value indicating whether the stream position can be changed.
    // 
    public override bool CanReadStream()
    {
        return _isOpen;
    }

    // Returns a value indicating whether you can read
    // from this stream.
    // 
    public override bool CanRead()
    {
        return _isOpen;
    }

    public override bool CanWrite()
    {
        return _writable;
    }

    /// <summary>
    /// Only the disposing path closes the stream; a call with false just marks it disposed, and any
    /// second call does nothing.
    /// </summary>
    protected override void Dispose2(bool disposing)
    {
        if (!_disposed)
        {
            if (disposing)
            {
                _isOpen = false;
                _writable = false;
                _expandable = false;
            }
            _disposed = true;
        }
    }

    /// <summary>
    /// Returns true only when it reallocated. The new size is the largest of the request, 256 and
    /// double the old capacity: capacity 300 asked for 310 grows to 600, and capacity 0 asked for 5
    /// grows to 256.
    /// </summary>
    private bool EnsureCapacity(int value)
    {
        if (value < 0)
            throw new IOException();
        if (value > _capacity)
        {
            int newCapacity = value;
            if (newCapacity < 256)
                newCapacity = 256;
            if (newCapacity < _capacity * 2)
                newCapacity = _capacity * 2;
            SetCapacity(newCapacity);
            return true;
        }
        return false;
    }

    public override void Flush() { }

    internal byte[] GetBuffer()
    {
        return _buf;
    }

    internal void GetOriginAndLength(out int origin, out int length)
    {
        if (!_isOpen)
            throw new Exception();
        origin = _origin;
        length = _length;
    }

    internal int GetOffset()
    {
        if (!_isOpen)
            throw new Exception();
        return _position;
    }

    /// <summary>
    /// Moves the position forward by at most the bytes left and returns how far it moved: length
    /// 20, position 18 and count 5 move it by 2, and a negative count moves it by 0.
    /// </summary>
    public int Advance(int count)
    {
        if (!_isOpen)
            throw new Exception();
        int n = _length - _position;
        if (n > count) n = count;
        if (n < 0) n = 0;
        _position += n;
        return n;
    }

    /// <summary>
    /// Measured from the start of the window, not from the position.
    /// </summary>
    public int RemainingCapacity()
    {
        if (!_isOpen)
            throw new Exception();
        return _capacity - _origin;
    }

    /// <summary>
    /// Copies the first _length bytes from index 0, which includes any bytes before the origin. A
    /// size of 0 leaves no array. A stream that is not expandable throws unless the size is
    /// unchanged.
    /// </summary>
    public void SetCapacity(int value)
    {
        if (!_isOpen)
            throw new Exception();
        if (value == _capacity) return;
        if (!_expandable)
            throw new Exception();
        if (value < _length)
            throw new ArgumentOutOfRangeException();

        if (value > 0)
        {
            byte[] newBuf = new byte[value];
            if (_length > 0) Buffer.BlockCopy(_buf, 0, newBuf, 0, _length);
            _buf = newBuf;
        }
        else
        {
            _buf = null;
        }
        _capacity = value;
    }

    public override long GetLength()
    {
        if (!_isOpen)
            throw new Exception();
        return _length - _origin;
    }

    public override long GetPosition()
    {
        if (!_isOpen)
            throw new Exception();
        return _position - _origin;
    }

    /// <summary>
    /// Moves the position to the origin plus the value and leaves the length alone. A position past
    /// the length reads nothing, and a later write zeroes the gap.
    /// </summary>
    public override void SetLength2(long value)
    {
        if (!_isOpen)
            throw new Exception();
        if (value < 0)
            throw new ArgumentOutOfRangeException();
        if (value > int.MaxValue)
            throw new ArgumentOutOfRangeException();
        _position = _origin + (int)value;
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        if (!_isOpen)
            throw new Exception();
        if (buffer == null)
            throw new ArgumentNullException();
        if (offset < 0)
            throw new ArgumentOutOfRangeException();
        if (count < 0)
            throw new ArgumentOutOfRangeException();
        if (buffer.Length - offset < count)
            throw new ArgumentException();
        int n = _length - _position;
        if (n > count)
            n = count;
        if (n <= 0)
            return 0;
        // Eight bytes or fewer are copied one at a time, from the last byte back; larger reads use
        // Buffer.BlockCopy.
        if (n <= 8)
        {
            int byteCount = n;
            while (--byteCount >= 0)
                buffer[offset + byteCount] = _buf[_position + byteCount];
        }
        else
        {
            Buffer.BlockCopy(_buf, _position, buffer, offset, n);
        }
        _position += n;
        return n;
    }

    public override int ReadByte()
    {
        if (!_isOpen)
            throw new Exception();
        if (_position >= _length)
            return -1;
        return _buf[_position++];
    }

    /// <summary>
    /// Returns the absolute index into the array, not the position within the window, and allows
    /// seeking past the length.
    /// </summary>
    public override long Seek2(long offset, int loc)
    {
        if (!_isOpen)
            throw new Exception();
        if (offset > int.MaxValue)
            throw new ArgumentOutOfRangeException();
        switch (loc)
        {
            case (int)SeekOrigin.Begin:
                {
                    if (offset < 0)
                        throw new IOException();
                    _position = _origin + (int)offset;
                    break;
                }
            case (int)SeekOrigin.Current:
                {
                    if (offset + _position < _origin)
                        throw new IOException();
                    _position += (int)offset;
                    break;
                }
            case (int)SeekOrigin.End:
                {
                    if (_length + offset < _origin)
                        throw new IOException();
                    _position = _length + (int)offset;
                    break;
                }
            default:
                throw new ArgumentException();
        }
        return _position;
    }

    /// <summary>
    /// Sets the window length to value bytes. Growing within the current array zeroes the bytes it
    /// exposes, since an earlier shorter length may have left old data there; a newly allocated
    /// array is already zeroed. The position is pulled back if it lies past the new end.
    /// </summary>
    public override void Truncate(long value)
    {
        if (!_writable)
            throw new Exception();
        if (value > int.MaxValue)
            throw new ArgumentOutOfRangeException();
        if (value < 0 || value > int.MaxValue - _origin)
            throw new ArgumentOutOfRangeException();
        int newLength = _origin + (int)value;
        if (!EnsureCapacity(newLength) && newLength > _length)
            Array.Clear(_buf, _length, newLength - _length);
        _length = newLength;
        if (_position > newLength) _position = newLength;
    }

    /// <summary>
    /// Copies only the window, and does not check whether the stream is open.
    /// </summary>
    public byte[] ToArray()
    {
        byte[] copy = new byte[_length - _origin];
        Buffer.BlockCopy(_buf, _origin, copy, 0, _length - _origin);
        return copy;
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        if (!_isOpen)
            throw new Exception();
        if (!_writable)
            throw new Exception();
        if (buffer == null)
            throw new ArgumentNullException();
        if (offset < 0)
            throw new ArgumentOutOfRangeException();
        if (count < 0)
            throw new ArgumentOutOfRangeException();
        if (buffer.Length - offset < count)
            throw new ArgumentException();
        // Position plus count past int.MaxValue wraps to a negative number, which is caught below.
        int i = _position + count;
        // Check for overflow
        if (i < 0)
            throw new IOException();
        if (i > _length)
        {
            // Bytes between the old length and the position, left by seeking past the end, are
            // zeroed unless a fresh array was allocated.
            bool mustZero = _position > _length;
            if (i > _capacity)
            {
                bool allocatedNewArray = EnsureCapacity(i);
                if (allocatedNewArray)
                    mustZero = false;
            }
            if (mustZero)
                Array.Clear(_buf, _length, i - _length);
            _length = i;
        }
        if (count <= 8)
        {
            int byteCount = count;
            while (--byteCount >= 0)
                _buf[_position + byteCount] = buffer[offset + byteCount];
        }
        else
        {
            Buffer.BlockCopy(buffer, offset, _buf, _position, count);
        }
        _position = i;
    }

    public override void WriteByte(byte value)
    {
        if (!_isOpen)
            throw new Exception();
        if (!_writable)
            throw new Exception();
        if (_position >= _length)
        {
            int newLength = _position + 1;
            bool mustZero = _position > _length;
            // Works like Write for a single byte; only the gap up to the position is cleared,
            // since the byte itself fills the next slot.
            if (newLength >= _capacity)
            {
                bool allocatedNewArray = EnsureCapacity(newLength);
                if (allocatedNewArray)
                    mustZero = false;
            }
            if (mustZero)
                Array.Clear(_buf, _length, _position - _length);
            _length = newLength;
        }
        _buf[_position++] = value;
    }

    /// <summary>
    /// Writes the whole window, from the origin to the length, whatever the position.
    /// </summary>
    public void WriteTo(Stream stream)
    {
        if (!_isOpen)
            throw new Exception();
        if (stream == null)
            throw new ArgumentNullException();
        stream.Write(_buf, _origin, _length - _origin);
    }

    internal int ReadInt32()
    {
        if (!_isOpen)
            throw new Exception();
        // The position is advanced before the bounds check, so with fewer than four bytes left it
        // ends at the length and the call throws.
        _position = _position + 4;
        int t = _position;
        if (t > _length)
        {
            _position = _length;
            throw new Exception();
        }
        // Bytes 01 02 03 04 give 0x04030201: the first byte is the low byte, the second supplies
        // bits 8 to 15, the third bits 16 to 23, the fourth bits 24 to 31.
        return _buf[t - 2] << 16 | _buf[t - 3] << 8 | _buf[t - 4] | _buf[t - 1] << 24;
    }
}
