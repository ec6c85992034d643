/*
 * Supplies a minimal stream abstraction and an XOR-masking wrapper over a System.IO.Stream, plus a
 * factory that turns a CLR value and type into a VmValue subclass chosen by a type code from
 * ci.ieq, and several plain data holders. XorStream masks each byte with a key mixed from the seed
 * and the byte's position in the inner stream, so a read at the same position undoes a write.
 * VmLimits compares by its five integer parameters and shares one default instance.
 * MethodDescriptor exposes bits 1, 2 and 4 of Flags as separate booleans.
 */
using System;
using System.IO;

/// <summary>
/// Close and Dispose both lead to Dispose(bool), which is empty here. XorStream does not override
/// it, so disposing an XorStream leaves the inner stream open.
/// </summary>
internal abstract class StreamBase : IDisposable
{
    public abstract bool CanRead { get; }
    public abstract bool CanSeek { get; }
    public abstract bool CanWrite { get; }
    public abstract long Length { get; }
    public abstract long Position { get; set; }
    public abstract void Flush();
    public abstract int Read(byte[] buffer, int offset, int count);
    public abstract void Write(byte[] buffer, int offset, int count);
    public abstract long Seek(long offset, int origin);
    public abstract void SetLength(long value);

    protected StreamBase()
    {
    }

    public virtual void Close()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void Dispose()
    {
        Close();
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// Returns -1 at end of stream and otherwise the byte as 0 to 255. It allocates a new one-byte
    /// buffer on each call.
    /// </summary>
    public virtual int ReadByte()
    {
        byte[] buffer = new byte[1];
        if (Read(buffer, 0, 1) == 0)
        {
            return -1;
        }
        return buffer[0];
    }

    public virtual void WriteByte(byte value)
    {
        byte[] buffer = new byte[1];
        buffer[0] = value;
        Write(buffer, 0, 1);
    }
}

internal sealed class XorStream : StreamBase
{
    /// <summary>
    /// The seed is mixed with a fixed constant; only the low byte of the result reaches the mask in
    /// Apply.
    /// </summary>
    private readonly int key;
    private readonly Stream inner;

    public XorStream(Stream inner, int seed)
    {
        this.inner = inner;
        key = seed ^ -559030707;
    }

    public Stream BaseStream
    {
        get { return inner; }
    }

    public override bool CanRead
    {
        get { return BaseStream.CanRead; }
    }

    public override bool CanSeek
    {
        get { return BaseStream.CanSeek; }
    }

    public override bool CanWrite
    {
        get { return BaseStream.CanWrite; }
    }

    public override void Flush()
    {
        BaseStream.Flush();
    }

    public override long Length
    {
        get { return BaseStream.Length; }
    }

    public override long Position
    {
        get { return BaseStream.Position; }
        set { BaseStream.Position = value; }
    }

    /// <summary>
    /// The mask is the low byte of key XOR position, so the pattern repeats every 256 bytes. XOR is
    /// its own inverse, so the same call encodes and decodes. Example: a key low byte of 0x10 at
    /// position 3 gives mask 0x13.
    /// </summary>
    private byte Apply(byte value, uint position)
    {
        byte mask = (byte)(key ^ (int)position);
        return (byte)(value ^ mask);
    }

    /// <summary>
    /// Masks each byte by the inner position it will land at, and encodes into a fresh array so the
    /// caller's buffer stays unchanged.
    /// </summary>
    public override void Write(byte[] buffer, int offset, int count)
    {
        // Casting to uint drops the high bits of large positions, but the low byte that Apply uses
        // stays the same.
        uint position = (uint)Position;
        byte[] encoded = new byte[count];
        for (uint i = 0u; i < count; i++)
        {
            encoded[(int)i] = Apply(buffer[offset + (int)i], position + i);
        }
        BaseStream.Write(encoded, 0, count);
    }

    /// <summary>
    /// Captures Position before reading, then unmasks only the bytes actually returned, each with
    /// its own position.
    /// </summary>
    public override int Read(byte[] buffer, int offset, int count)
    {
        uint position = (uint)Position;
        int read = BaseStream.Read(buffer, offset, count);
        for (int end = offset + read, i = offset; i < end; i++)
        {
            buffer[i] = Apply(buffer[i], position++);
        }
        return read;
    }

    /// <summary>
    /// Maps 0, 1 and 2 to Begin, Current and End; any other origin throws ArgumentException.
    /// </summary>
    public override long Seek(long offset, int origin)
    {
        SeekOrigin seekOrigin;
        switch (origin)
        {
            case 0:
                seekOrigin = SeekOrigin.Begin;
                break;
            case 1:
                seekOrigin = SeekOrigin.Current;
                break;
            case 2:
                seekOrigin = SeekOrigin.End;
                break;
            default:
                throw new ArgumentException();
        }
        return BaseStream.Seek(offset, seekOrigin);
    }

    public override void SetLength(long value)
    {
        BaseStream.SetLength(value);
    }
}

/// <summary>
/// Kind is fixed at construction. Create sets ValueType on some of the gl results it builds.
/// </summary>
internal abstract class VmValue
{
    private readonly int kind;
    private Type valueType;

    public abstract object GetValue();
    public abstract void SetValue(object value);
    public abstract VmValue Assign(VmValue other);
    public abstract VmValue Clone();

    protected VmValue(int kind)
    {
        this.kind = kind;
    }

    public int Kind
    {
        get { return kind; }
    }

    public Type ValueType
    {
        get { return valueType; }
        set { valueType = value; }
    }

    /// <summary>
    /// An existing VmValue is returned as is. With no type, the runtime type of value is used, and
    /// a null value with a null type yields a plain gl. The type is first normalized by ci.ahd, and
    /// then the code from ci.ieq picks the holder; codes not listed fall back to gl.
    /// </summary>
    public static VmValue Create(object value, Type type)
    {
        VmValue result = value as VmValue;
        if (result != null)
        {
            return result;
        }
        if (type == null)
        {
            if (value != null)
            {
                type = value.GetType();
            }
            else
            {
                return new gl();
            }
        }
        type = ci.ahd(type);
        int typeCode = ci.ieq(type);
        switch (typeCode)
        {
            case 10:
                result = new gv();
                break;
            case 8:
                result = new bq();
                break;
            case 22:
                result = new gu();
                break;
            case 15:
                result = new ar();
                break;
            case 6:
                result = new hs();
                break;
            case 14:
                result = new af();
                break;
            case 3:
                result = new aa();
                break;
            case 16:
                result = new cr();
                break;
            case 13:
                result = new df();
                break;
            case 1:
                result = new gk();
                break;
            case 26:
                result = new ao();
                break;
            case 12:
                result = new ai();
                break;
            case 17:
                result = new dh();
                break;
            case 0:
                result = new dm();
                break;
            case 20:
                result = new am();
                break;
            case 7:
                result = new gl();
                // Records the runtime type only when value is non-null and its type differs from
                // ci.agw.
                if (value != null && value.GetType() != ci.agw)
                {
                    result.ValueType = value.GetType();
                }
                break;
            case 9:
                result = new ee();
                break;
            // Enum holders receive their value in the constructor and return early, skipping
            // SetValue. A null value becomes the enum's default value; otherwise Enum.ToObject
            // converts the value to the enum type.
            case 19:
                Enum enumValue;
                if (value == null)
                {
                    enumValue = (Enum)Activator.CreateInstance(type);
                }
                else
                {
                    enumValue = (Enum)Enum.ToObject(type, value);
                }
                result = new ce(enumValue);
                return result;
            case 5:
                // A gl tagged with the declared type; any non-null value is still set below.
                gl objectValue = new gl();
                objectValue.ValueType = type;
                result = objectValue;
                break;
            // A null value is replaced by a default instance of type unless type is ci.aha. A
            // value of another type goes through Convert.ChangeType, and if that throws, the
            // original value is kept. Returns early, so SetValue is not called.
            case 25:
                if (value == null)
                {
                    if (type != ci.aha)
                    {
                        value = Activator.CreateInstance(type);
                    }
                }
                else if (value.GetType() != type)
                {
                    try
                    {
                        value = Convert.ChangeType(value, type);
                    }
                    catch
                    {
                    }
                }
                result = new ea(value);
                return result;
            default:
                result = new gl();
                break;
        }
        // A null value leaves the holder in whatever state its constructor gave it.
        if (value != null)
        {
            result.SetValue(value);
        }
        return result;
    }
}

internal sealed class MethodDescriptor
{
    public MethodDescriptor()
    {
    }

    public hm[] Handlers { get; set; }

    public fx[] Items { get; set; }

    public string Name { get; set; }

    public int Offset { get; set; }

    public int Size { get; set; }

    public byte Flags { get; set; }

    public bool Flag2
    {
        get { return (Flags & 2) != 0; }
    }

    public bool Flag1
    {
        get { return (Flags & 1) != 0; }
    }

    public bool Flag4
    {
        get { return (Flags & 4) != 0; }
    }
}

/// <summary>
/// Equality is by value over all five parameters. Default is one shared mutable instance, so
/// setting its properties affects every user of VmLimits.Default.
/// </summary>
internal sealed class VmLimits : IEquatable<VmLimits>
{
    private static readonly VmLimits DefaultInstance = new VmLimits();

    public VmLimits()
    {
    }

    public int ParameterA { get; set; } = 255;

    public int ParameterB { get; set; } = 12;

    public int ParameterC { get; set; } = 96;

    public int ParameterD { get; set; } = 10;

    public int ParameterE { get; set; } = 4;

    public static VmLimits Default
    {
        get { return DefaultInstance; }
    }

    public override bool Equals(object obj)
    {
        return AreEqual(this, obj as VmLimits);
    }

    public bool Equals(VmLimits other)
    {
        return AreEqual(this, other);
    }

    /// <summary>
    /// The same reference, including both null, counts as equal; a single null counts as unequal.
    /// </summary>
    public static bool AreEqual(VmLimits left, VmLimits right)
    {
        if (ReferenceEquals(left, right))
        {
            return true;
        }
        if (left == null || right == null)
        {
            return false;
        }
        return left.ParameterA == right.ParameterA
            && left.ParameterB == right.ParameterB
            && left.ParameterC == right.ParameterC
            && left.ParameterD == right.ParameterD
            && left.ParameterE == right.ParameterE;
    }

    /// <summary>
    /// Combines the five parameters in a fixed order, so equal instances give equal hashes.
    /// Changing a property after the instance is stored in a hashed collection changes its hash.
    /// </summary>
    public override int GetHashCode()
    {
        return ((((-8832819 + ParameterA.GetHashCode()) * -1521134295 + ParameterB.GetHashCode()) * -1521134295 + ParameterC.GetHashCode()) * -1521134295 + ParameterD.GetHashCode()) * -1521134295 + ParameterE.GetHashCode();
    }
}

/// <summary>
/// Plain holder; nothing here ties Offset or Count to the length of Payload.
/// </summary>
internal sealed class DataRecord : hl
{
    public DataRecord()
    {
    }

    public int Kind { get; set; }

    public byte[] Payload { get; set; }

    public long Offset { get; set; }

    public int Count { get; set; }
}

internal sealed class BufferEntry
{
    public byte[] Data;
    public int Offset;
    public int Length;
    /// <summary>
    /// Taken in UTC at construction, one tick ahead of the current time.
    /// </summary>
    public DateTime Timestamp = DateTime.UtcNow.AddTicks(1L);

    public BufferEntry()
    {
    }
}

internal sealed class NamedItem : ac
{
    public NamedItem()
    {
    }

    public string Name { get; set; }

    /// <summary>
    /// Every NamedItem reports kind 4.
    /// </summary>
    public override byte Kind
    {
        get { return 4; }
    }
}
