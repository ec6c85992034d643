using System.Data;

/// <summary>
/// The axle-counter input of the model the WeighingMainForm version names RecordFrameParser. Its
/// frames are the checksummed records that its base ScaleDevice collects and turns into axle
/// chunk states, so it adds nothing to the base.
/// </summary>
public sealed class RecordFrameParser : ScaleDevice
{
    public RecordFrameParser(DataRow row)
        : base(row)
    {
    }
}
