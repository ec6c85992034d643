using System;
using Weighing.Comm;

/// <summary>
/// Stand-in for the BRIDATIX weighing instrument's client (a device on a socket at Ip:Port, used by
/// InstrumentMonitor): readings come as SocketMessage (a WeighBridge), alarms as InstrumentMessage
/// (an AlarmModel). No instrument is attached here: Open connects to nothing and no message is raised.
/// </summary>
public sealed class BRIDATIXInstrumentUtil
{
    public string Ip { get; set; }

    public int Port { get; set; }

    public event EventHandler<MessageArgs> SocketMessage;

    public event EventHandler<MessageArgs> InstrumentMessage;

    public void Open()
    {
    }
}
