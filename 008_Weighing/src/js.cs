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
