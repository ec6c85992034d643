using System;

/// <summary>
/// One weighing result that FrameGrabber.OnRecordResult queues for ProcessQueue: the device and
/// weigh type codes, station number, time, the plate split into its leading colour character
/// (empty for an unrecognised "※" plate) and the rest, the parsed station text and up to seven
/// pictures. Each value is set with the overload of its type and read with its own getter.
/// </summary>
public sealed class FrameRecord : IDisposable
{
    public DateTime dto;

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

    public void dud(uint value) { deviceType = value; }
    public void due(uint value) { weighType = value; }
    public void duf(uint value) { stationNumber = value; }
    public uint duf() { return stationNumber; }
    public void dud(ulong value) { timestamp = value; }
    public ulong meh() { return timestamp; }

    public void dud(string value) { plate = value; }
    public string meg() { return plate; }
    public void due(string value) { plateColor = value; }
    public string mej() { return plateColor; }
    public void duf(string value) { stationText = value; }
    public string mel() { return stationText; }

    public void dud(ImagePayload value) { front = value; }
    public ImagePayload mei() { return front; }
    public void due(ImagePayload value) { back = value; }
    public ImagePayload mek() { return back; }
    public void duf(ImagePayload value) { video1 = value; }
    public ImagePayload mem() { return video1; }
    public void dug(ImagePayload value) { video2 = value; }
    public ImagePayload dug() { return video2; }
    public void duh(ImagePayload value) { video3 = value; }
    public ImagePayload duh() { return video3; }
    public void dui(ImagePayload value) { video4 = value; }
    public ImagePayload dui() { return video4; }
    public void duj(ImagePayload value) { capture = value; }
    public ImagePayload duj() { return capture; }

    /// <summary>Drops the picture buffers once the record has been handed on.</summary>
    public void Dispose()
    {
        front = back = video1 = video2 = video3 = video4 = capture = null;
    }
}
