using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NLog;
using Weighing;

public sealed class ScaleProtocolParser : ScaleDevice
{
    public List<int> Channels = new List<int>();

    public int Version;

    public int Revision;
    public UInt16 Interval;

    public Byte Mode;
    public UInt16 Range;

    public ScaleProtocolParser(DataRow row)
        : base(row)
    {
    }

    public override void OnFrameReceived(byte[] buffer)
    {
        Logger logger = LogManager.GetLogger(StringResources.Get(1031702616));
        List<byte> pending = buffer.ToList<byte>();
        while (pending.Count > 0)
        {
            int index = pending.IndexOf(255);
            if (index < 0)
            {
                pending.Clear();
                return;
            }
            pending.RemoveRange(0, index);
            if (pending.Count < 3 || pending.Count < pending[2])
                pending.RemoveAt(0);
            else
            {
                int frameLength = pending[2];
                if (pending[1] == 1)
                    ++frameLength;
                byte[] frame = pending.Take<byte>(frameLength).ToArray<byte>();
                short crc = this.ComputeCrc(frame, frame.Length - 2);
                if ((short)((frame[frame.Length - 2] << 8) | frame[frame.Length - 1]) != crc)
                {
                    logger.Trace(StringResources.Get(1031785293));
                    pending.RemoveAt(0);
                }
                else
                {
                    switch (frame[1])
                    {
                        case 1:
                            this.Version = (frame[3] << 8) | frame[4];
                            for (int index1 = 0; index1 < frame[5]; ++index1)
                            {
                                currentState.Append(new byte[2]
                                {
                            frame[7 + 2 * index1],
                            frame[8 + 2 * index1]
                                });
                                currentState.Indexes.Add((frame[7 + 2 * index1] << 8) | frame[8 + 2 * index1]);
                            }
                            this.ProcessStateChange();
                            this.Channels.Clear();
                            for (int index1 = 0; index1 < frame[6]; ++index1)
                                this.Channels.Add(frame[7 + 2 * frame[5] + index1]);
                            break;
                        case 2:
                            this.Range = (ushort)((frame[3] << 8) | frame[4]);
                            break;
                        case 6:
                            this.Mode = frame[4];
                            break;
                        case 7:
                            this.Interval = (ushort)((frame[3] << 8) | frame[4]);
                            break;
                        case 0:
                            break;
                    }
                    pending.RemoveRange(0, frameLength);
                }
            }
        }
    }

    public override void ProcessStateChange()
    {
        Logger logger = LogManager.GetLogger(StringResources.Get(1031702616));
        if (currentState.ChunkCount < 1U)
        {
            logger.Trace(StringResources.Get(1031705841));
            currentState.Reset(targetState.IsComplete);
        }
        else
        {
            targetState.ChunkCount = currentState.ChunkCount == 1U ? 2U : currentState.ChunkCount;
            targetState.Chunks = currentState.Chunks;
            targetState.Indexes = currentState.Indexes;
            targetState.IsComplete = currentState.IsComplete;
            logger.Trace(StringResources.Get(1031705806) + targetState.ChunkCount);
            currentState.Reset(targetState.IsComplete);
        }
    }

    private short ComputeCrc(byte[] data, int length)
    {
        short bit;
        short num2 = 0;
        short crc = 0;
        int index1 = 0;
        while (index1 != length)
        {
            for (bit = 128; bit != 0; bit >>= 1)
            {
                if ((crc & 32768) != 0)
                {
                    crc <<= 1;
                    crc ^= 4129;
                }
                else
                    crc <<= 1;
                if ((data[index1] & bit) != 0)
                    crc ^= 4129;
            }
            ++index1;
        }
        return crc;
    }

    public void SendReset()
    {
        byte[] dataBytes = new byte[7]{byte.MaxValue,
         6,
         7,
         0,
         0,
         248,
         166};
        this.Send(dataBytes);
    }

    public void SendDeviceId(UInt16 deviceId)
    {
        byte[] data = new byte[7]{byte.MaxValue,
         7,
         7,
         0,
         0,
         0,
         0};
        data[3] = (byte)((deviceId & 65280) >> 8);
        data[4] = (byte)deviceId;
        short crc = this.ComputeCrc(data, data.Length - 2);
        data[5] = (byte)((crc & 65280) >> 8);
        data[6] = (byte)crc;
        this.Send(data);
    }

    public void SendQuery()
    {
        byte[] dataBytes = new byte[7]{byte.MaxValue,
         7,
         7,
         0,
         0,
         142,
         18};
        this.Send(dataBytes);
    }

    public void SendMode(byte color)
    {
        byte[] data = new byte[7]{byte.MaxValue,
         6,
         7,
         2,
         0,
         0,
         0};
        data[4] = color;
        short crc = this.ComputeCrc(data, data.Length - 2);
        data[5] = (byte)((crc & 65280) >> 8);
        data[6] = (byte)crc;
        this.Send(data);
    }

    public void SendCalibrate()
    {
        byte[] dataBytes = new byte[7]{byte.MaxValue,
         6,
         7,
         1,
         0,
         203,
         151};
        this.Send(dataBytes);
    }

    public void SendSelection(string type)
    {
        byte[] dataBytes;
        if (type == StringResources.Get(1031669467))
            dataBytes = new byte[7]{byte.MaxValue,
         6,
         7,
         3,
         1,
         189,
         212};
        else
            dataBytes = new byte[7]{byte.MaxValue,
         6,
         7,
         3,
         0,
         173,
         245};
        this.Send(dataBytes);
    }

    public void Send(byte[] buffer)
    {
        if (!(connectionType == StringResources.Get(1031706071)))
        {
            if (!(connectionType == StringResources.Get(1031705974)))
                return;
        }
        else
        {
            if (!serialPort.IsOpen)
                return;
            serialPort.Write(buffer, 0, buffer.Length);
            return;
        }

        var form1 = Application.OpenForms[StringResources.Get(1031706480)] as WeighingMainForm;
        int index1 = Array.IndexOf<IntPtr>(form1.deviceHandles, contextHandle);
        if (index1 == -1)
            return;
        string portType = string.Empty;
        string str2 = isAutoMode ? StringResources.Get(1031785266) : StringResources.Get(1031785255);
        if (form1.ChannelSettings[index1][StringResources.Get(1031675274)] == str2)
            portType = StringResources.Get(1031669467);
        if (form1.ChannelSettings[index1][StringResources.Get(1031674990)] == str2)
            portType = StringResources.Get(1031669461);
        if (portType == string.Empty)
            return;
        if (portType == StringResources.Get(1031669461))
            ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(contextHandle, buffer, (uint)buffer.Length);
        else
            ipcsdk.ICE_IPCSDK_TransSerialPort(contextHandle, buffer, (uint)buffer.Length);
    }

}
