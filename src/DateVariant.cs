/*
 * Holds a 16-bit unsigned value in a node created with type code 18. SetValue2 narrows common
 * boxed numbers with plain casts and passes anything else to Convert.ToUInt16. Merge takes the
 * value from another node, converting it according to that node's type code, and also adopts its
 * CLR type. Copy duplicates both the value and the CLR type.
 */
using System;

internal sealed class DateVariant : ValueNode
{
    private ushort _value;

    public DateVariant() : base(18) { }

    public ushort GetValue()
    {
        return _value;
    }

    public void SetValue(ushort value)
    {
        _value = value;
    }

    public override object GetValue5()
    {
        return GetValue();
    }

    public override void SetValue2(object value)
    {
        // In the default unchecked context these casts wrap instead of failing: int 70000 gives
        // 4464, short -1 gives 65535, and float 3.9 gives 3.
        if (value is short shortValue)
        {
            SetValue((ushort)shortValue);
            return;
        }
        if (value is int intValue)
        {
            SetValue((ushort)intValue);
            return;
        }
        if (value is long longValue)
        {
            SetValue((ushort)longValue);
            return;
        }
        if (value is uint uintValue)
        {
            SetValue((ushort)uintValue);
            return;
        }
        if (value is ulong ulongValue)
        {
            SetValue((ushort)ulongValue);
            return;
        }
        if (value is float floatValue)
        {
            SetValue((ushort)floatValue);
            return;
        }
        if (value is double doubleValue)
        {
            SetValue((ushort)doubleValue);
            return;
        }
        // Other values, such as a byte or the string "42", go through Convert.ToUInt16, which
        // throws for out-of-range values instead of wrapping.
        SetValue(Convert.ToUInt16(value));
    }

    public override ValueNode Copy()
    {
        var copy = new DateVariant();
        copy.SetValue(_value);
        copy.SetClrType(GetClrType());
        return copy;
    }

    public override ValueNode Merge(ValueNode other)
    {
        // The CLR type is taken before the conversion, so an unknown type code throws after the
        // type has already changed.
        SetClrType(other.GetClrType());
        switch (other.GetTypeCode())
        {
            case 23:
                SetValue(Convert.ToByte(((BoolVariant2)other).GetValue()));
                break;
            case 24:
                SetValue(((ByteValue)other).GetValue3());
                break;
            case 11:
                SetValue((ushort)((Int16Holder)other).ShortValue);
                break;
            case 10:
                SetValue((ushort)((IntVariant)other).Value);
                break;
            case 0:
                SetValue((ushort)((BoolVariant)other).jai());
                break;
            case 18:
                SetValue(((DateVariant)other).GetValue());
                break;
            case 1:
                SetValue((ushort)((UIntValue)other).GetValue4());
                break;
            case 4:
                SetValue((ushort)((LongVariant)other).GetValue());
                break;
            case 16:
                SetValue((ushort)((BinaryValueNode)other).gfq());
                break;
            case 7:
                SetValue(Convert.ToUInt16((object)((EnumHolder)other).GetValue()));
                break;
            case 14:
                SetValue(Convert.ToUInt16(((CloneableValueNode)other).GetValue()));
                break;
            case 5:
                SetValue((ushort)(int)((PointerValue)other).Value);
                break;
            case 25:
                SetValue((ushort)(uint)((HandleValue)other).Handle);
                break;
            case 9:
                SetValue((ushort)((FloatValue)other).GetValue2());
                break;
            case 19:
                SetValue((ushort)((DoubleVariant)other).Amount);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // Returns this so that calls can be chained.
        return this;
    }
}
