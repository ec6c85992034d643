/// <summary>
/// Holds one mutable sequence number, exposed as a public field.
/// </summary>
public sealed class SequenceHolder {
    public int sequence;
    public SequenceHolder(int value) {
        sequence = value;
    }
}
