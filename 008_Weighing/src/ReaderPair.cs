using System.Windows.Forms;

/// <summary>
/// Pairs a device with its session state.
/// </summary>
public sealed class ReaderPair
{
    public CdromRipper Device;
    public CdromRipState Session;

    public ReaderPair(CdromRipper a, CdromRipState b)
    {
        Device = a;
        Session = b;
    }
}
