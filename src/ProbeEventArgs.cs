using System;

/// <summary>
/// One reading of a weighbridge meter: the raw bytes received and the weight parsed from them.
/// WeighbridgeService raises it itself to its MessageReceived handlers: OverlayController reads
/// the event args as the reading, ScaleSettingsForm reads the reading as the Object of the
/// MessageArgs, so the reading is a MessageArgs whose Object is the same reading.
/// </summary>
public sealed class ProbeEventArgs : Weighing.Comm.MessageArgs
{
    private readonly byte[] data;
    private readonly decimal amount;

    public ProbeEventArgs(byte[] data, decimal amount)
        : base(new ProbeEventArgs(data, amount, null))
    {
        this.data = data;
        this.amount = amount;
    }

    /// <summary>The reading that the outer one carries as its Object.</summary>
    private ProbeEventArgs(byte[] data, decimal amount, object none)
        : base(none)
    {
        this.data = data;
        this.amount = amount;
    }

    public byte[] GetData()
    {
        return data;
    }

    public decimal GetAmount()
    {
        return amount;
    }
}
