using System;

/// <summary>
/// One weighing result that FrameGrabber.OnRecordResult queues for ProcessQueue: the device and
/// weigh type codes, station number, time, the plate split into its leading colour character
/// (empty for an unrecognised "※" plate) and the rest, the parsed station text and up to seven
/// pictures. Each value has its own setter and getter.
/// </summary>
public sealed class FrameRecord : IDisposable
{
    public DateTime Time;

    private uint deviceType;
    private uint weighType;
    private uint stationNumber;
    private ulong timestamp;
    private string plate = string.Empty;
    private string plateColor = string.Empty;
    private string stationText = string.Empty;
    private ImagePayload front;
    private ImagePayload back;
    private ImagePayload video1;
    private ImagePayload video2;
    private ImagePayload video3;
    private ImagePayload video4;
    private ImagePayload capture;

    public void SetDeviceType(uint value) { deviceType = value; }
    public void SetWeighType(uint value) { weighType = value; }
    public void SetStationNumber(uint value) { stationNumber = value; }
    public uint GetStationNumber() { return stationNumber; }
    public void SetTimestamp(ulong value) { timestamp = value; }
    public ulong GetTimestamp() { return timestamp; }

    public void SetPlate(string value) { plate = value; }
    public string GetPlate() { return plate; }
    public void SetPlateColor(string value) { plateColor = value; }
    public string GetPlateColor() { return plateColor; }
    public void SetStationText(string value) { stationText = value; }
    public string GetStationText() { return stationText; }

    public void SetFront(ImagePayload value) { front = value; }
    public ImagePayload GetFront() { return front; }
    public void SetBack(ImagePayload value) { back = value; }
    public ImagePayload GetBack() { return back; }
    public void SetVideo1(ImagePayload value) { video1 = value; }
    public ImagePayload GetVideo1() { return video1; }
    public void SetVideo2(ImagePayload value) { video2 = value; }
    public ImagePayload GetVideo2() { return video2; }
    public void SetVideo3(ImagePayload value) { video3 = value; }
    public ImagePayload GetVideo3() { return video3; }
    public void SetVideo4(ImagePayload value) { video4 = value; }
    public ImagePayload GetVideo4() { return video4; }
    public void SetCapture(ImagePayload value) { capture = value; }
    public ImagePayload GetCapture() { return capture; }

    /// <summary>Drops the picture buffers once the record has been handed on.</summary>
    public void Dispose()
    {
        front = back = video1 = video2 = video3 = video4 = capture = null;
    }
}
