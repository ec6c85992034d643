using System;

/// <summary>
/// Value node for enum values; type code 7 in the base marks this kind.
/// </summary>
internal sealed class EnumHolder : ValueNode
{
    private Enum value;

    public EnumHolder() : base(7)
    {
    }

    public EnumHolder(Enum value) : this()
    {
        // A null argument falls back to DefaultValueSource.Value, so the held value is never null
        // through this path.
        this.value = value ?? (Enum)DefaultValueSource.Value;
    }

    public Enum GetValue()
    {
        return value;
    }

    public void SetValue(Enum value)
    {
        if (value == null)
        {
            throw new ArgumentException();
        }
        this.value = value;
    }

    public override object GetValue5()
    {
        return GetValue();
    }

    /// <summary>
    /// Parses the text as a member of the current value's enum type, so the value must already be
    /// set.
    /// </summary>
    public override void SetValue2(object value)
    {
        SetValue((Enum)Enum.Parse(GetValue().GetType(), value.ToString()));
    }

    /// <summary>
    /// Converts the other node's value into this node's current enum type; the type code decides
    /// how the number is read.
    /// </summary>
    public override ValueNode Merge(ValueNode other)
    {
        SetClrType(other.GetClrType());
        int typeCode = other.GetTypeCode();
        switch (typeCode)
        {
            case 7:
                Type enumType = value.GetType();
                Enum otherValue = ((EnumHolder)other).GetValue();
                if (otherValue.GetType() == enumType)
                {
                    SetValue(otherValue);
                }
                else
                {
                    // An enum of a different type is moved over by its underlying number.
                    SetValue((Enum)Enum.ToObject(enumType, otherValue));
                }
                break;
            case 11:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((Int16Holder)other).ShortValue()));
                break;
            case 10:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((IntVariant)other).Value()));
                break;
            case 4:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((LongVariant)other).GetValue()));
                break;
            case 18:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((DateVariant)other).avi()));
                break;
            case 1:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((UIntValue)other).GetValue4()));
                break;
            case 16:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((BinaryValueNode)other).gfq()));
                break;
            case 0:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((BoolVariant)other).jai()));
                break;
            case 24:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((ByteValue)other).GetValue3()));
                break;
            case 14:
                SetValue((Enum)Enum.ToObject(value.GetType(), ((CloneableValueNode)other).GetValue()));
                break;
            default:
                // Type codes not listed here have no conversion and are rejected.
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    /// <summary>
    /// Copies both the value and the stored CLR type.
    /// </summary>
    public override ValueNode Copy()
    {
        EnumHolder copy = new EnumHolder(value);
        copy.SetClrType(GetClrType());
        return copy;
    }

    private enum DefaultValueSource
    {
        Value = 0,
    }
}
