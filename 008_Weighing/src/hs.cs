using System;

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
