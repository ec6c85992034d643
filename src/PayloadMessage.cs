internal sealed class PayloadMessage : DynamicPropertyBase {
    private ValueNode payload;
    /// <summary>
    /// 13 is the type code this node reports, and Merge only accepts a node with that same code.
    /// </summary>
    public PayloadMessage() : base(13) {
    }
    public ValueNode GetPayload() {
        return payload;
    }
    public void SetPayload(ValueNode value) {
        payload = value;
    }
    /// <summary>
    /// Takes the other node's CLR type before checking its code, so that type is already set when
    /// the exception is thrown.
    /// </summary>
    public override ValueNode Merge(ValueNode other) {
        this.SetClrType(other.GetClrType());
        if (other.GetTypeCode() == 13) {
            SetPayload(((PayloadMessage)other).GetPayload());
        } else {
            throw new System.ArgumentOutOfRangeException();
        }

        return this;
    }
    public override ValueNode Copy() {
        PayloadMessage copy = new PayloadMessage();
        copy.SetPayload(GetPayload());
        copy.SetClrType(GetClrType());
        return copy;
    }
}
