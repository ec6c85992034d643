// Stand-in for KL.Mplc, the KL-MPLC weighing control board's protocol library (served by no registry):
// only what src/Weighing/KlMplcHelper.cs calls. No board answers here: the poller and the
// writer send nothing, and a write command reports failure.
using System;
using System.IO.Ports;

namespace KL.Mplc
{
    /// <summary>The requests the board answers.</summary>
    public enum KLRequest
    {
        ReadWeight,
        ReadIN4Status,
        ControlRelay
    }

    /// <summary>A request to the board.</summary>
    public abstract class KLAsk
    {
        public abstract KLRequest Command { get; }
        public virtual string Name => Command.ToString();
    }

    public class KLAskReadWeight : KLAsk
    {
        public override KLRequest Command => KLRequest.ReadWeight;
    }

    public class KLAskReadIN4Status : KLAsk
    {
        public override KLRequest Command => KLRequest.ReadIN4Status;
    }

    /// <summary>Switches one relay (a gate or a light), sending the two light outputs with it.</summary>
    public class KLBorder : KLAsk
    {
        public KLBorder(object outRelay, bool changed, bool trafficLight1, bool trafficLight2)
        {
            OutRelay = outRelay;
            Changed = changed;
            TrafficLight1 = trafficLight1;
            TrafficLight2 = trafficLight2;
        }

        public object OutRelay { get; }
        public bool Changed { get; }
        public bool TrafficLight1 { get; }
        public bool TrafficLight2 { get; }
        public override KLRequest Command => KLRequest.ControlRelay;
    }

    /// <summary>Sets the two light outputs.</summary>
    public class KLWriteRelays : KLAsk
    {
        public KLWriteRelays(bool trafficLight1, bool trafficLight2)
        {
            TrafficLight1 = trafficLight1;
            TrafficLight2 = trafficLight2;
        }

        public bool TrafficLight1 { get; }
        public bool TrafficLight2 { get; }
        public override KLRequest Command => KLRequest.ControlRelay;
    }

    /// <summary>The board's answer: its data (a float weight, a KLResIN4Status, ...) or the failure.</summary>
    public class KLResponse
    {
        public object DataObject { get; set; }
        public string StatusMessage { get; set; }
    }

    /// <summary>The IN4 register (register 5, 16 bits).</summary>
    public class KLResIN4Status
    {
        public int IN4Status { get; set; }
    }

    public class KLEventArgs : EventArgs
    {
        public KLAsk RequestCommand { get; set; }
        public KLResponse Response { get; set; }
    }

    /// <summary>The board (true: a KL-MPLC board) with its queue of commands.</summary>
    public class KLDevice
    {
        public KLDevice(bool isMplc)
        {
        }

        public bool SendWriteCommand(KLAsk command) => false;

        public void Clear()
        {
        }
    }

    /// <summary>Sends the queued requests over the serial port and raises their answers.</summary>
    public class KLPoller
    {
        public KLPoller(KLDevice device, int interval, int timeout)
        {
        }

        public event EventHandler<KLEventArgs> OnResponse;
        public event EventHandler<KLEventArgs> OnError;

        public void SetSerialPort(SerialPort serialPort, byte stationNumber)
        {
        }

        public void Start()
        {
        }

        public void Stop(int timeout)
        {
        }
    }

    /// <summary>Queues the repeated requests (each under an id) for the poller.</summary>
    public class KLWriter
    {
        public KLWriter(KLDevice device)
        {
        }

        public string AddRequest(string name, KLRequest request, Func<KLAsk> create, int intervalMs)
        {
            return Guid.NewGuid().ToString("N");
        }

        public void StartProcessing()
        {
        }

        public void Stop(int timeout)
        {
        }
    }
}
