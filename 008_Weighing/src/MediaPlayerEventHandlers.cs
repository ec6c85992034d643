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

/// <summary>
/// Each handler receives the sender and a payload holder in place of EventArgs.
/// </summary>
public delegate void RecordEventHandler(object p0, SourceHolder p1);
public delegate void SessionEventHandler(object p0, BoxedValue p1);
public delegate void AlarmEventHandler(object p0, ObjectHolder p1);
public delegate void ScaleEventHandler(object p0, NameValuePair p1);
public delegate void TicketEventHandler(object p0, TextTriple p1);
public delegate void VehicleEventHandler(object p0, StringPair p1);

/// <summary>
/// These three handlers differ only in their payload type.
/// </summary>
public delegate void SessionStateHandler(object p0, ResourceTag p1);
public delegate void DriverEventHandler(object p0, ServiceHolder p1);
public delegate void ServiceEventHandler(object p0, PlaylistTrackChangeEventArgs p1);

/// <summary>
/// These handlers use A_0 and A_1 as parameter names, with the same sender-and-payload shape as the
/// rest.
/// </summary>
public delegate void ZoneEventHandler(Object A_0, SequenceHolder2 A_1);
public delegate void LaneEventHandler(Object A_0, PortBinding A_1);
public delegate void ScaleReadingHandler(Object A_0, ReaderPair A_1);
public delegate void MeterEventHandler(Object A_0, CursorChangeEventArgs A_1);
public delegate void SpeedEventHandler(Object A_0, TextHolder2 A_1);
public delegate void GateEventHandler(Object A_0, TextHolder A_1);
public delegate void SignalEventHandler(Object A_0, TextFlag A_1);
public delegate void ConfigEventHandler(Object A_0, CdromChangeEventArgs A_1);

/// <summary>
/// Each handler takes its own argument type, so these delegates cannot be swapped for one another.
/// </summary>
public delegate void BarrierEventHandler(object p0, BarrierEventArgs p1);
public delegate void UserEventHandler(object p0, ValueHolder3 p1);
public delegate void OrderEventHandler(object p0, OrderEventArgs p1);
public delegate void BatchEventHandler(object p0, BatchEventArgs p1);
public delegate void TicketStatusHandler(object p0, PositionedPayload p1);
public delegate void TerminalEventHandler(object p0, ScriptCommandEventArgs p1);
public delegate void ReceiptEventHandler(object p0, PayloadHolder p1);
