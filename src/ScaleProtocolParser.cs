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
        List<byte> list = buffer.ToList<byte>();
        while (list.Count > 0)
        {
            int index = list.IndexOf(255);
            if (index < 0)
            {
                list.Clear();
                return;
            }
            list.RemoveRange(0, index);
            if (list.Count < 3 || list.Count < list[2])
                list.RemoveAt(0);
            else
            {
                int num2 = list[2];
                if (list[1] == 1)
                    ++num2;
                byte[] array = list.Take<byte>(num2).ToArray<byte>();
                short num3 = this.ComputeCrc(array, array.Length - 2);
                if ((short)((array[array.Length - 2] << 8) | array[array.Length - 1]) != num3)
                {
                    logger.Trace(StringResources.Get(1031785293));
                    list.RemoveAt(0);
                }
                else
                {
                    switch (array[1])
                    {
                        case 1:
                            this.Version = (array[3] << 8) | array[4];
                            for (int index1 = 0; index1 < array[5]; ++index1)
                            {
                                currentState.Append(new byte[2]
                                {
                            array[7 + 2 * index1],
                            array[8 + 2 * index1]
                                });
                                currentState.Indexes.Add((array[7 + 2 * index1] << 8) | array[8 + 2 * index1]);
                            }
                            this.ProcessStateChange();
                            this.Channels.Clear();
                            for (int index1 = 0; index1 < array[6]; ++index1)
                                this.Channels.Add(array[7 + 2 * array[5] + index1]);
                            break;
                        case 2:
                            this.Range = (ushort)((array[3] << 8) | array[4]);
                            break;
                        case 6:
                            this.Mode = array[4];
                            break;
                        case 7:
                            this.Interval = (ushort)((array[3] << 8) | array[4]);
                            break;
                        case 0:
                            break;
                    }
                    list.RemoveRange(0, num2);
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
        short num1;
        short num2 = 0;
        short num3 = 0;
        int index1 = 0;
        while (index1 != length)
        {
            for (num1 = 128; num1 != 0; num1 >>= 1)
            {
                if ((num3 & 32768) != 0)
                {
                    num3 <<= 1;
                    num3 ^= 4129;
                }
                else
                    num3 <<= 1;
                if ((data[index1] & num1) != 0)
                    num3 ^= 4129;
            }
            ++index1;
        }
        return num3;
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
        short num = this.ComputeCrc(data, data.Length - 2);
        data[5] = (byte)((num & 65280) >> 8);
        data[6] = (byte)num;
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
        short num = this.ComputeCrc(data, data.Length - 2);
        data[5] = (byte)((num & 65280) >> 8);
        data[6] = (byte)num;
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
        string str1 = string.Empty;
        string str2 = isAutoMode ? StringResources.Get(1031785266) : StringResources.Get(1031785255);
        if (form1.ChannelSettings[index1][StringResources.Get(1031675274)] == str2)
            str1 = StringResources.Get(1031669467);
        if (form1.ChannelSettings[index1][StringResources.Get(1031674990)] == str2)
            str1 = StringResources.Get(1031669461);
        if (str1 == string.Empty)
            return;
        if (str1 == StringResources.Get(1031669461))
            ipcsdk.ICE_IPCSDK_TransSerialPort_RS232(contextHandle, buffer, (uint)buffer.Length);
        else
            ipcsdk.ICE_IPCSDK_TransSerialPort(contextHandle, buffer, (uint)buffer.Length);
    }

}
