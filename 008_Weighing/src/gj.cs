/// <summary>
/// The three handlers differ only in their payload type.
/// </summary>
public delegate void SessionStateHandler(object p0, ResourceTag p1);
public delegate void DriverEventHandler(object p0, ServiceHolder p1);
public delegate void ServiceEventHandler(object p0, PlaylistTrackChangeEventArgs p1);
