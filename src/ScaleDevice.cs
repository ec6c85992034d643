/*
 * Reads weight frames from a scale over a serial port set up from a data row and gathers the
 * frames of one weighing into ChunkBuffer states. Incoming bytes go from OnSerialDataReceived
 * through ProcessBytes, which logs them, to OnFrameReceived, which accepts five-byte frames with
 * an XOR check byte. While isWeighing is set, valid frames go into currentState. Otherwise they
 * are kept about one second in receivedFrames, so SetWeighing(true) can pick up those that arrived
 * just before. SetWeighing(false) arms a one-shot axle timer; when it fires, isWeighing is cleared
 * and ProcessStateChange moves currentState into targetState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DeviceKit.Device;
using NLog;
using Weighing;
using Timer = System.Timers.Timer;

public class ScaleDevice
{
    public bool enabled;

    public bool isActive;

    public string connectionMode = StringResources.gwx(1031706314);

    public bool isAutoMode = true;

    public string connectionType = string.Empty;

    public int portIndex = -1;

    public SerialPort serialPort;

    public string portName = "COM1";

    public int baudRate = 9600;

    public int dataBits = 8;

    public Parity parity;

    public StopBits stopBits = StopBits.One;

    public ChunkBuffer currentState;

    public ChunkBuffer targetState;

    public ChunkBuffer pendingState;

    public string deviceId;

    /// <summary>
    /// Valid frames received while not weighing, each with its arrival time.
    /// </summary>
    public List<TimedFrame> receivedFrames;

    public Timer axleTimer;

    public IntPtr contextHandle;

    public bool isWeighing;

    /// <summary>
    /// Set when weighing starts; the next SetWeighing(false) uses it up to start the axle timer.
    /// </summary>
    public bool isAxleDelayPending;

    private WeighingMainForm owner;

    public ScaleDevice(DataRow row)
    {
        this.LoadConfig(row);
    }

    public bool IsBusy()
    {
        return this.isWeighing;
    }

    /// <summary>
    /// Starting moves recent frames into currentState and sets isWeighing. Stopping does not clear
    /// isWeighing itself but leaves that to the axle timer. A stop with no start before it does
    /// nothing.
    /// </summary>
    public void SetWeighing(bool value)
    {
        if (!this.enabled)
        {
            return;
        }
        if (!value)
        {
            if (this.isAxleDelayPending)
            {
                this.isAxleDelayPending = false;
                // Fires once, after 3 seconds by default; with an owner form and an
                // AxleDelaySeconds of 5, the interval becomes 5000 ms.
                this.axleTimer.AutoReset = false;
                this.axleTimer.Interval = 3000.0;
                if (this.GetOwner() != null && OptionsHelper.Options.AxleDelaySeconds > 0)
                {
                    this.axleTimer.Interval = OptionsHelper.Options.AxleDelaySeconds * 1000;
                }
                this.axleTimer.Start();
                LogManager.GetLogger(StringResources.gwx(1031702616)).Trace(string.Format(StringResources.gwx(1031706294), OptionsHelper.Options.AxleDelaySeconds));
                return;
            }
        }
        else
        {
            // Walks from the newest stored frame back to the oldest and passes each frame received
            // less than one second ago to currentState.Prepend; older frames are dropped by the
            // clear below.
            for (int i = this.receivedFrames.Count - 1; i > -1; i--)
            {
                TimedFrame frame = this.receivedFrames[i];
                if (frame.ReceivedAt.Subtract(DateTime.Now).TotalSeconds > -1.0)
                {
                    this.currentState.Prepend(this.receivedFrames[i].Frame);
                }
            }
            this.receivedFrames.Clear();
            this.isAxleDelayPending = true;
            // Stopping the timer cancels a delay still running from the previous stop, so a quick
            // restart keeps isWeighing true.
            this.axleTimer.Stop();
            this.isWeighing = value;
        }
    }

    public WeighingMainForm GetOwner()
    {
        return this.owner;
    }

    public void SetOwner(WeighingMainForm mainForm)
    {
        this.owner = mainForm;
    }

    /// <summary>
    /// serialPort stays null for devices that are disabled or not of the serial type, hence the
    /// check.
    /// </summary>
    ~ScaleDevice()
    {
        if (this.serialPort != null && this.serialPort.IsOpen)
        {
            this.serialPort.Close();
        }
    }

    public void LoadConfig(DataRow row)
    {
        // The timer, the states and the frame list are created before the enabled check, so they
        // exist even for disabled devices.
        this.axleTimer = new Timer();
        this.axleTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnAxleTimerElapsed);
        this.currentState = new ChunkBuffer();
        this.targetState = new ChunkBuffer();
        this.pendingState = new ChunkBuffer();
        this.receivedFrames = new List<TimedFrame>();
        this.connectionType = row[StringResources.gwx(1031706255)].ToString();
        // Convert.ToBoolean accepts only True or False text, in any case; any other text throws
        // FormatException.
        this.enabled = Convert.ToBoolean(row[StringResources.gwx(1031705978)].ToString());
        if (this.connectionType == StringResources.gwx(1031705974))
        {
            this.enabled = true;
        }
        if (!this.enabled)
        {
            return;
        }
        this.connectionMode = row[StringResources.gwx(1031705951)].ToString();
        this.portName = row[StringResources.gwx(1031705932)].ToString();
        this.baudRate = Convert.ToInt32(row[StringResources.gwx(1031705914)]);
        this.dataBits = Convert.ToInt32(row[StringResources.gwx(1031705900)]);
        // Parity and stop bits are stored as integers and cast straight to the enums; for example,
        // 0 gives Parity.None and 1 gives StopBits.One.
        this.parity = (Parity)Convert.ToInt32(row[StringResources.gwx(1031705886)].ToString());
        this.stopBits = (StopBits)Convert.ToInt32(row[StringResources.gwx(1031705870)].ToString());
        this.deviceId = row[StringResources.gwx(1031706096)].ToString();
        if (row[StringResources.gwx(1031706084)].ToString() == StringResources.gwx(1031706079))
        {
            this.currentState.IsComplete = true;
            this.targetState.IsComplete = true;
            this.pendingState.IsComplete = true;
            this.isAutoMode = true;
        }
        else
        {
            this.currentState.IsComplete = false;
            this.targetState.IsComplete = false;
            this.pendingState.IsComplete = false;
            this.isAutoMode = false;
        }
        string type = this.connectionType;
        // Only the serial connection type opens a port; every other type returns here.
        if (!(type == StringResources.gwx(1031706071)))
        {
            return;
        }
        this.serialPort = new SerialPort(this.portName, this.baudRate, this.parity, this.dataBits, this.stopBits);
        this.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.OnSerialDataReceived);
        try
        {
            if (this.serialPort.IsOpen)
            {
                this.serialPort.Close();
            }
            this.serialPort.Open();
            LogManager.GetLogger(StringResources.gwx(1031702616)).Trace(StringResources.gwx(1031706040) + this.portName + StringResources.gwx(1031706025));
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    private void OnAxleTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        this.isWeighing = false;
        LogManager.GetLogger(StringResources.gwx(1031702616)).Trace(StringResources.gwx(1031706018));
        this.ProcessStateChange();
    }

    public void OnSerialDataReceived(object sender, SerialDataReceivedEventArgs e)
    {
        SerialPort port = (SerialPort)sender;
        // Waits 100 ms so more of the frame can arrive before all buffered bytes are read at once.
        Thread.Sleep(100);
        LogHelper.Track(StringResources.gwx(1031706007));
        byte[] buffer;
        try
        {
            buffer = new byte[port.BytesToRead];
            port.Read(buffer, 0, buffer.Length);
        }
        catch (Exception ex)
        {
            LogHelper.Track(StringResources.gwx(1031705720) + ex.Message);
            return;
        }
        this.ProcessBytes(buffer);
    }

    public void ProcessBytes(byte[] data)
    {
        try
        {
            // BitConverter gives dashed hex such as 01-0A-FF, which becomes 01 0A FF after the
            // timestamp.
            string text = DateTime.Now.ToString(StringResources.gwx(1031702653)) + BitConverter.ToString(data).Replace('-', ' ');
            // Picks one of two port ids by connectionMode for the output of the port settings
            // window.
            PortSettingsForm.AppendOutputToOpenForm(this.connectionMode == StringResources.gwx(1031705699) ? (CommPortDeviceID)11 : (CommPortDeviceID)6, text);
            if (OptionsHelper.Options.IsWriteComLog)
            {
                LogManager.GetLogger(StringResources.gwx(1031705682)).Trace(StringResources.gwx(1031705666) + text);
            }
            // Any exception from forwarding or frame handling, including one from an empty read,
            // is caught below and only traced.
            this.OnFrameReceived(data);
        }
        catch (Exception ex)
        {
            LogManager.GetLogger(StringResources.gwx(1031702616)).Trace(ex.Message);
        }
    }

    public virtual void OnFrameReceived(byte[] frame)
    {
        if (frame.Length > 5)
        {
            frame = frame.Take(5).ToArray();
        }
        Logger logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        // XOR of every byte but the last: for 01 02 03 04 the check byte must be 04. A read of
        // zero bytes throws on frame[0] and is caught in ProcessBytes.
        byte checksum = frame[0];
        for (int i = 1; i < frame.Length - 1; i++)
        {
            checksum ^= frame[i];
        }
        if (frame.Length == 5 && checksum == frame[frame.Length - 1])
        {
            logger.Trace(StringResources.gwx(1031705653) + BitConverter.ToString(frame).Replace('-', ' ') + StringResources.gwx(1031705634) + this.isWeighing.ToString());
            if (this.isWeighing)
            {
                this.currentState.Append(frame);
                logger.Trace(StringResources.gwx(1031705619) + this.currentState.ChunkCount.ToString());
                return;
            }
            // Entries older than one second are removed before the new frame is stored; the index
            // moves on only when nothing was removed.
            int index = 0;
            while (index < this.receivedFrames.Count)
            {
                TimedFrame stored = this.receivedFrames[index];
                if (stored.ReceivedAt.Subtract(DateTime.Now).TotalSeconds < -1.0)
                {
                    this.receivedFrames.RemoveAt(index);
                }
                else
                {
                    index++;
                }
            }
            TimedFrame item = default(TimedFrame);
            item.ReceivedAt = DateTime.Now;
            item.Frame = frame;
            this.receivedFrames.Add(item);
            return;
        }
        // Frames of the wrong length or with a bad check byte are only logged, with an extra
        // suffix.
        logger.Trace(StringResources.gwx(1031705653) + BitConverter.ToString(frame).Replace('-', ' ') + StringResources.gwx(1031705634) + this.isWeighing.ToString() + StringResources.gwx(1031705614));
    }

    public virtual void ProcessStateChange()
    {
        Logger logger = LogManager.GetLogger(StringResources.gwx(1031702616));
        // An empty currentState leaves targetState as it was.
        if (this.currentState.ChunkCount < 1u)
        {
            logger.Trace(StringResources.gwx(1031705841));
            this.currentState.Reset(this.targetState.IsComplete);
            return;
        }
        if (this.currentState.IsComplete == this.targetState.IsComplete)
        {
            // The chunk count is clamped to 2 through 6: 1 becomes 2, 4 stays 4 and 9 becomes 6.
            this.targetState.ChunkCount = this.currentState.ChunkCount == 1u ? 2u : this.currentState.ChunkCount;
            this.targetState.ChunkCount = this.targetState.ChunkCount > 6u ? 6u : this.targetState.ChunkCount;
            this.targetState.Chunks = this.currentState.Chunks;
            this.targetState.Indexes = this.currentState.Indexes;
            this.targetState.IsComplete = this.currentState.IsComplete;
            logger.Trace(StringResources.gwx(1031705806) + this.targetState.ChunkCount.ToString());
        }
        else
        {
            // When the IsComplete flags differ, the collected frames are only logged, and the
            // reset below discards them.
            logger.Trace(StringResources.gwx(1031705753) + this.currentState.ChunkCount.ToString());
        }
        this.currentState.Reset(this.targetState.IsComplete);
    }

    public void SyncPendingState()
    {
        // A non-empty pendingState replaces targetState and an empty one resets it; pendingState
        // is reset either way.
        if (this.pendingState.ChunkCount > 0u)
        {
            this.targetState.ChunkCount = this.pendingState.ChunkCount;
            this.targetState.Chunks = this.pendingState.Chunks;
            this.targetState.Indexes = this.pendingState.Indexes;
            this.targetState.IsComplete = this.pendingState.IsComplete;
        }
        else
        {
            this.targetState.Reset(this.targetState.IsComplete);
        }
        this.pendingState.Reset(this.targetState.IsComplete);
    }

    public void ResetStates()
    {
        this.targetState.Reset(this.targetState.IsComplete);
        this.currentState.Reset(this.targetState.IsComplete);
        this.pendingState.Reset(this.targetState.IsComplete);
    }
}
