using System;
using System.Collections.Generic;
using System.Linq;
using WriteWeighbridgeInfo = ALVIMEX.Device.WriteWeighbridgeInfo;
using DeviceKit.Device;
using Weighing;
using Weighing.Comm;

/// <summary>
/// The weighbridge meters' data: parses the frames that arrive on the meter ports with each port's
/// data-format settings (frame length, start and end byte, decimals, model, digit order, data start,
/// data length), and tells its listeners about the raw bytes, the weight and the highest weight of
/// each weighbridge. One shared instance.
/// </summary>
public sealed class WeighbridgeService
{
    public delegate void RawDataHandler(Weighbridge.Weighbridge wb, byte[] data);

    public delegate void WeightHandler(Weighbridge.Weighbridge wb, double weight, int signal);

    public delegate void MeterHandler(Weighbridge.Weighbridge wb, byte[] dz, decimal num);

    public delegate void WeighingHandler(Weighbridge.Weighbridge wb, decimal maxWeight);

    private static readonly WeighbridgeService instance = new WeighbridgeService();

    /// <summary>The highest weight read on each weighbridge since it last stood at zero.</summary>
    private readonly Dictionary<Weighbridge.Weighbridge, decimal> maxWeights = new Dictionary<Weighbridge.Weighbridge, decimal>();

    /// <summary>Raised with the bytes of every read, before they are parsed.</summary>
    public event RawDataHandler RawReceived;

    /// <summary>Raised with each weight parsed and the number of its weighbridge (1 to 4).</summary>
    public event WeightHandler WeightUpdated;

    /// <summary>Raised with the bytes of the read and the weight parsed from them.</summary>
    public event MeterHandler MeterReceived;

    /// <summary>Raised when a weighbridge reads a weight higher than any since it stood at zero.</summary>
    public event WeighingHandler WeighingReceived;

    /// <summary>Raised for each weight parsed, with the ProbeEventArgs (bytes and weight), which is also its own Object.</summary>
    private event EventHandler<MessageArgs> MessageReceived;

    private WeighbridgeService()
    {
    }

    public static WeighbridgeService GetInstance()
    {
        return instance;
    }

    public void AddMessageReceived(EventHandler<MessageArgs> handler)
    {
        MessageReceived += handler;
    }

    /// <summary>The bytes as two-digit hex numbers joined by the separator.</summary>
    public string JoinBytes(byte[] data, string separator)
    {
        return string.Join(separator, data.Select(b => b.ToString("X2")));
    }

    /// <summary>
    /// Finds the first and last digit of the data (ASCII '0' to '9', or the same with the high bit
    /// set, as WeightDataHelper reads them). False when the data holds no digit.
    /// </summary>
    public bool FindNumberRange(byte[] data, out int start, out int end)
    {
        start = -1;
        end = -1;
        for (int i = 0; i < data.Length; i++)
        {
            if (IsDigit(data[i]))
            {
                if (start < 0)
                {
                    start = i;
                }
                end = i;
            }
        }
        return start >= 0;
    }

    /// <summary>
    /// Every run of digits between start and end as a possible weight: the frame length
    /// (PieceCount), the 1-based position of the run (Status), its length (Sequence), the digit
    /// order (Remark) and the number the run reads, most significant digit first.
    /// </summary>
    public List<WeighingRecord3> ParseWeightCandidates(byte[] data, int start, int end)
    {
        List<WeighingRecord3> candidates = new List<WeighingRecord3>();
        for (int first = start; first <= end; first++)
        {
            double weight = 0d;
            for (int last = first; last <= end && IsDigit(data[last]); last++)
            {
                weight = weight * 10d + ((data[last] & 0x7F) - 48);
                WeighingRecord3 candidate = new WeighingRecord3();
                candidate.SetPieceCount(data.Length);
                candidate.SetStatus(first + 1);
                candidate.SetSequence(last - first + 1);
                candidate.SetRemark(StringResources.gwx(1031703182));
                candidate.SetWeight(weight);
                candidates.Add(candidate);
            }
        }
        return candidates;
    }

    /// <summary>
    /// Adds the bytes to the port's buffer and parses a weight once the buffer holds a whole frame
    /// (at least the frame length, with its start and end byte); the bytes up to the last end byte
    /// are then dropped. "-1" when no weight was parsed.
    /// </summary>
    public string ParseFrame(byte[] data, string[] dataParam, ref List<byte> buffer)
    {
        string result = "-1";
        buffer.AddRange(data);
        int minLength;
        byte headByte, tailByte;
        if (!int.TryParse(dataParam[0], out minLength) || !byte.TryParse(dataParam[1], out headByte) || !byte.TryParse(dataParam[2], out tailByte))
        {
            buffer.Clear();
            return result;
        }
        if (buffer.Count >= minLength && buffer.Contains(headByte) && buffer.Contains(tailByte))
        {
            result = new WeightDataHelper().ParseWeight(buffer.ToArray(), dataParam).ToString();
        }
        int lastTail = buffer.LastIndexOf(tailByte);
        if (lastTail >= 0)
        {
            buffer.RemoveRange(0, lastTail + 1);
        }
        return result;
    }

    /// <summary>
    /// One read of a meter port: tells the raw bytes, parses them with the port's settings and, when
    /// a weight comes out, tells it to the listeners. The port id is the weighbridge's number.
    /// </summary>
    public void HandleSerialData(Weighbridge.Weighbridge wb, byte[] data, string[] dataParam, CommPortDeviceID portId, ref List<byte> buffer)
    {
        RawReceived?.Invoke(wb, data);
        if (dataParam == null)
        {
            return;
        }
        decimal weight;
        if (!decimal.TryParse(ParseFrame(data, dataParam, ref buffer), out weight) || weight <= -1M)
        {
            return;
        }
        if (OptionsHelper.Options.IsWriteComLog)
        {
            LogHelper.Com(portId + " " + BitConverter.ToString(data).Replace('-', ' ') + " " + weight);
        }
        MessageReceived?.Invoke(wb, new ProbeEventArgs(data, weight));
        WeightUpdated?.Invoke(wb, (double)weight, (int)portId);
        MeterReceived?.Invoke(wb, data, weight);
        decimal maxWeight;
        if (weight <= 0M)
        {
            maxWeights.Remove(wb);
        }
        else if (!maxWeights.TryGetValue(wb, out maxWeight) || weight > maxWeight)
        {
            maxWeights[wb] = weight;
            WeighingReceived?.Invoke(wb, weight);
        }
    }

    /// <summary>What the display of weighbridge 1 to 4 shows besides the weight: unit, message, stable signal, port settings.</summary>
    public WriteWeighbridgeInfo BuildWriteInfo(int index)
    {
        WeighParams p = WeighParams.MainParams;
        switch (index)
        {
            case 2:
                return new WriteWeighbridgeInfo { WeightUnit = p.WeightUnit2, ShowMessage = p.Message2, StableSignal = p.StableSignal2, DataParam = p.sp2_DataParam };
            case 3:
                return new WriteWeighbridgeInfo { WeightUnit = p.WeightUnit3, ShowMessage = p.Message3, StableSignal = p.StableSignal3, DataParam = p.sp3_DataParam };
            case 4:
                return new WriteWeighbridgeInfo { WeightUnit = p.WeightUnit4, ShowMessage = p.Message4, StableSignal = p.StableSignal4, DataParam = p.sp4_DataParam };
            default:
                return new WriteWeighbridgeInfo { WeightUnit = p.WeightUnit1, ShowMessage = p.Message1, StableSignal = p.StableSignal1, DataParam = p.sp1_DataParam };
        }
    }

    /// <summary>
    /// Shows the reading on the weighbridge control, laid out as the main window lays it out (weight,
    /// unit, message, "1", stable "1"/"0"); with hideWeight the weight is left blank.
    /// </summary>
    public void ApplyDisplaySettings(Weighbridge.Weighbridge wb, WriteWeighbridgeInfo info, bool hideWeight)
    {
        wb.InstrumentSignal = new string[] { hideWeight ? string.Empty : info.InstrumentSignal, info.WeightUnit, info.ShowMessage, "1", info.StableSignal ? "1" : "0", "", "", "", "" };
    }

    private static bool IsDigit(byte b)
    {
        return (b > 47 && b < 58) || (b > 175 && b < 186);
    }
}
