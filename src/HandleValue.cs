using System;

internal sealed class HandleValue : ValueNode
{

    public HandleValue() : base(ValueKind.Err)
    {
    }

    private UIntPtr handle;

    public UIntPtr Handle()
    {
        return this.handle;
    }

    public void Handle(UIntPtr value)
    {
        this.handle = value;
    }

    public override ValueNode Copy()
    {
        HandleValue lv = new HandleValue();
        lv.Handle(this.handle);
        lv.SetClrType(GetClrType());
        return lv;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override object GetValue5()
    {
        return Handle();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override void SetValue2(object value)
    {
        Handle((UIntPtr)value);
    }
    public override ValueNode Merge(ValueNode other)
    {
        SetClrType(other.GetClrType());
        switch (other.GetTypeCode())
        {
            case ValueKind.Err:
                {
                    Handle(((HandleValue)other).Handle());
                    break;
                }
            case ValueKind.Ulong:
                {
                    uint v1 = (uint)((ByteValue)other).GetValue3();
                    Handle((UIntPtr)v1);
                    break;
                }
            case ValueKind.Uint:
                {
                    ulong v1 = (ulong)((IntVariant)other).Value();
                    Handle((UIntPtr)v1);
                    break;
                }
            case ValueKind.Ushort:
                {
                    uint v1 = ((DateVariant)other).GetValue();
                    Handle((UIntPtr)v1);
                    break;
                }
            case ValueKind.Uchar:
                {
                    ulong v1 = ((UIntValue)other).GetValue4();
                    Handle((UIntPtr)v1);
                    break;
                }
            case ValueKind.Ullong:
                {
                    ulong v1 = (ulong)((LongVariant)other).GetValue();
                    Handle((UIntPtr)v1);
                    break;
                }
            case ValueKind.Float:
                {
                    uint v1 = ((BinaryValueNode)other).GetValue();
                    Handle((UIntPtr)v1);
                    break;
                }
            case ValueKind.Double:
                {
                    UIntPtr v1 = (UIntPtr)((CloneableValueNode)other).GetValue();
                    Handle(v1);
                    break;
                }
            case ValueKind.Uintptr:
                {
                    ulong v1 = (ulong)((FloatValue)other).GetValue2();
                    Handle((UIntPtr)v1);
                    break;
                }
            case ValueKind.Void:
                {
                    ulong v1 = Convert.ToUInt64(((EnumHolder)other).GetValue());
                    Handle(new UIntPtr(v1));
                    break;
                }
            case ValueKind.Guid:
                {
                    ulong v1 = (ulong)((DoubleVariant)other).Amount();
                    Handle((UIntPtr)v1);
                    break;
                }
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
