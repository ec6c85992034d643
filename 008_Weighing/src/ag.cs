using System;

public delegate void ReportEventHandler(object p0, ObjectHolder2 p1);
public delegate void ImageEventHandler(object p0, ValueBox p1);
public delegate void CameraEventHandler(object p0, ValueHolder2 p1);
public delegate void PlateEventHandler(object p0, NamedToggle p1);
/// <summary>
/// The only handler here that takes plain EventArgs, so it carries no payload.
/// </summary>
public delegate void NotificationEventHandler(object p0, EventArgs p1);
/// <summary>
/// Every other handler pairs the sender with its own specific holder type, and subscribers must
/// match that exact signature.
/// </summary>
public delegate void WeighEventHandler(object p0, IndexHolder2 p1);
public delegate void DeviceEventHandler(object p0, FlagBox p1);
public delegate void AlarmStateHandler(object p0, ChannelInfo p1);
public delegate void ScheduleEventHandler(object p0, ShortPair p1);
public delegate void ConnectionEventHandler(object p0, WindowBounds p1);
public delegate void StatusEventHandler(object p0, PayloadBox p1);
public delegate void LogEventHandler(object p0, ListItem p1);
public delegate void ErrorEventHandler(object p0, PairHolder p1);
public delegate void ProgressEventHandler(object p0, TypedPair p1);
public delegate void TransferEventHandler(object p0, IdHolder p1);
public delegate void CaptureEventHandler(object p0, IndexHolder p1);
public delegate void ResultEventHandler(object p0, ItemInfoPair p1);
