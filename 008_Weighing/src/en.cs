/// <summary>
/// Each handler receives the sender and a payload holder in place of EventArgs.
/// </summary>
public delegate void RecordEventHandler(object p0, SourceHolder p1);
public delegate void SessionEventHandler(object p0, BoxedValue p1);
public delegate void AlarmEventHandler(object p0, ObjectHolder p1);
public delegate void ScaleEventHandler(object p0, NameValuePair p1);
public delegate void TicketEventHandler(object p0, TextTriple p1);
public delegate void VehicleEventHandler(object p0, StringPair p1);
