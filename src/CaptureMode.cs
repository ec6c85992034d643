/// <summary>
/// How FrameGrabber opens a plate camera: over the network, as a HINA200 V8 big board
/// (HVAPI_OpenEx) or as an iseeding channel (HVAPI_OpenChannel).
/// </summary>
public enum CaptureMode
{
    Network,
    hina200_v8_big_board,
    iseeding
}
