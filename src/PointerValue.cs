/// <summary>
/// Holds an IntPtr as a value node with type code 5. Copy duplicates the pointer and the CLR type.
/// Merge takes another node's CLR type, then converts that node's value to an IntPtr based on its
/// type code. GetValue5 and SetValue2 give untyped access to the same field.
/// </summary>
internal sealed class PointerValue : ValueNode {
    private System.IntPtr m_val;
    /// <summary>
    /// Code 5 is the same code Merge treats as another PointerValue.
    /// </summary>
    public PointerValue() : base(5) {
    }
    public System.IntPtr Value() {
        return this.m_val;
    }
    public void Value(System.IntPtr value) {
        this.m_val = value;
    }
    public override ValueNode Copy() {
        PointerValue res = new PointerValue();
        res.Value(this.m_val);
        res.SetClrType(this.GetClrType());
        return res;
    }
    public override object GetValue5() {
        return this.Value();
    }
    public override void SetValue2(object value) {
        this.Value((System.IntPtr)value);
    }
    public override ValueNode Merge(ValueNode value) {
        // The CLR type is taken from value before the switch runs.
        this.SetClrType(value.GetClrType());
        switch (value.GetTypeCode()) {
        case 5:
            this.Value(((PointerValue)value).Value());
            break;
        case 24:
            // Small integer values are widened through int before they become a pointer.
            this.Value((System.IntPtr)(int)((ByteValue)value).GetValue3());
            break;
        case 11:
            this.Value((System.IntPtr)(int)((Int16Holder)value).ShortValue());
            break;
        case 10:
            this.Value((System.IntPtr)((IntVariant)value).Value());
            break;
        case 0:
            this.Value((System.IntPtr)(int)((BoolVariant)value).Value());
            break;
        case 18:
            this.Value((System.IntPtr)(int)((DateVariant)value).Value());
            break;
        case 1:
            // The unsigned value goes through long, so values above the int range keep their size.
            // In a 32-bit process, a long that does not fit makes the IntPtr conversion throw
            // OverflowException.
            this.Value((System.IntPtr)(long)((UIntValue)value).GetValue4());
            break;
        case 4:
            this.Value((System.IntPtr)((LongVariant)value).GetValue());
            break;
        case 16:
            this.Value((System.IntPtr)(long)((BinaryValueNode)value).Value());
            break;
        case 14:
            this.Value((System.IntPtr)((CloneableValueNode)value).GetValue());
            break;
        case 9:
            // The cast to long drops any fractional part before the pointer is built.
            this.Value((System.IntPtr)(long)((FloatValue)value).GetValue2());
            break;
        case 7:
            // Convert.ToInt64 turns the boxed enum into its underlying integer.
            this.Value(new System.IntPtr(System.Convert.ToInt64((object)((EnumHolder)value).GetValue())));
            break;
        case 19:
            this.Value((System.IntPtr)(long)((DoubleVariant)value).Amount());
            break;
        case 2:
            MethodReference reference = (MethodReference)value;
            // A method reference is stored as its function pointer.
            this.Value(reference.GetFunctionPointer());
            break;
        default:
            // Any type code not listed here throws.
            throw new System.ArgumentOutOfRangeException();
        }
        return this;
    }
}
