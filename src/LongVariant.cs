/*
 * Holds a 64-bit integer as a ValueNode of type code 4. SetValue2 converts a boxed object into it,
 * and Merge copies another node's value and CLR type into this one by switching on that node's
 * type code. Copy returns a new node with the same number and CLR type.
 */
using System;

internal sealed class LongVariant : ValueNode
{
    private long number;

    /// <summary>
    /// The code 4 given to the base is the one Merge matches in order to read another node as a
    /// LongVariant.
    /// </summary>
    public LongVariant() : base(4)
    {
    }

    public LongVariant(long value) : this()
    {
        this.number = value;
    }

    public long GetValue()
    {
        return this.number;
    }

    public void SetValue(long value)
    {
        this.number = value;
    }

    public override object GetValue5()
    {
        return GetValue();
    }

    public override void SetValue2(object value)
    {
        // ulong, float and double use explicit casts: ulong.MaxValue wraps to -1, and 2.9
        // truncates to 2, where Convert.ToInt64 would give 3.
        if (value is ulong)
        {
            SetValue((long)(ulong)value);
            return;
        }
        if (value is float)
        {
            SetValue((long)(float)value);
            return;
        }
        if (value is double)
        {
            SetValue((long)(double)value);
            return;
        }
        // Any other value goes through Convert.ToInt64: null gives 0, numeric strings are parsed,
        // and values that cannot be converted throw.
        SetValue(Convert.ToInt64(value));
    }

    public override ValueNode Copy()
    {
        var ret = new LongVariant();
        ret.SetValue(this.number);
        ret.SetClrType(this.GetClrType());
        return ret;
    }

    /// <summary>
    /// Merge overwrites this node in place and returns it instead of building a new node; a type
    /// code it does not list throws ArgumentOutOfRangeException.
    /// </summary>
    public override ValueNode Merge(ValueNode value)
    {
        this.SetClrType(value.GetClrType());
        switch (value.GetTypeCode()) {
            case 23:
                // A boolean becomes 0 or 1.
                SetValue(Convert.ToByte(((BoolVariant2)value).GetValue()));
                break;
            case 24:
                SetValue(((ByteValue)value).GetValue3());
                break;
            case 11:
                SetValue(((Int16Holder)value).ShortValue());
                break;
            case 10:
                SetValue(((IntVariant)value).Value());
                break;
            case 0:
                SetValue((long)((BoolVariant)value).jai());
                break;
            case 18:
                SetValue((long)((DateVariant)value).avi());
                break;
            case 1:
                SetValue(((UIntValue)value).GetValue4());
                break;
            case 4:
                SetValue(((LongVariant)value).GetValue());
                break;
            case 16:
                SetValue((long)((BinaryValueNode)value).gfq());
                break;
            case 7:
                SetValue(Convert.ToInt64((object)((EnumHolder)value).GetValue()));
                break;
            case 14:
                SetValue(Convert.ToInt64(((CloneableValueNode)value).GetValue()));
                break;
            case 5:
                SetValue((long)((PointerValue)value).Value());
                break;
            case 25:
                // The handle passes through ulong first, so values above long.MaxValue wrap to
                // negative numbers.
                SetValue((long)(ulong)((HandleValue)value).Handle());
                break;
            case 9:
                SetValue((long)((FloatValue)value).GetValue2());
                break;
            case 19:
                SetValue((long)((DoubleVariant)value).Amount());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
