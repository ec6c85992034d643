using System;

/// <summary>
/// One reading of a weighbridge meter: the raw bytes received and the weight parsed from them.
/// WeighbridgeService hands it out as the Object of its MessageArgs.
/// </summary>
public sealed class ProbeEventArgs : EventArgs
{
    private readonly byte[] data;
    private readonly decimal amount;

    public ProbeEventArgs(byte[] data, decimal amount)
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
