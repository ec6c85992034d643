using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NLog;
using Weighing;

/// <summary>
/// Holds one weighing entry in private fields. Each field is read and written through a pair of
/// same-named overloads: the call with no argument returns the field, and the call with a value
/// replaces it. No method checks or converts its input.
/// </summary>
public sealed class WeighRecord
{
    /// <summary>
    /// Every field starts at its default: strings are null, the sequence is zero, the timestamp is
    /// DateTime.MinValue, and the device holds the default CaptureMode value.
    /// </summary>
    public WeighRecord()
    {
    }

    /// <summary>
    /// Read by Device2() and replaced by Device2(value).
    /// </summary>
    private CaptureMode device;

    public CaptureMode Device2()
    {
        return this.device;
    }

    public void Device2(CaptureMode value)
    {
        this.device = value;
    }
    /// <summary>
    /// This field is unsigned, so it cannot hold a negative number.
    /// </summary>
    private uint sequence;

    public uint Sequence2()
    {
        return this.sequence;
    }

    public void Sequence2(uint value)
    {
        this.sequence = value;
    }
    private string code;

    public string Code2()
    {
        return this.code;
    }

    public void Code2(string value)
    {
        this.code = value;
    }
    private string name;

    public string Name2()
    {
        return this.name;
    }

    public void Name2(string value)
    {
        this.name = value;
    }
    private string unit;

    public string Unit2()
    {
        return this.unit;
    }

    public void Unit2(string value)
    {
        this.unit = value;
    }
    private string remark;

    public string Remark2()
    {
        return this.remark;
    }

    public void Remark2(string value)
    {
        this.remark = value;
    }
    /// <summary>
    /// The field is named operatorName because operator is a C# keyword, but its accessors are
    /// Operator2.
    /// </summary>
    private string operatorName;

    public string Operator2()
    {
        return this.operatorName;
    }

    public void Operator2(string value)
    {
        this.operatorName = value;
    }
    private string batch;

    public string Batch2()
    {
        return this.batch;
    }

    public void Batch2(string value)
    {
        this.batch = value;
    }
    private string barcode;

    public string Barcode2()
    {
        return this.barcode;
    }

    public void Barcode2(string value)
    {
        this.barcode = value;
    }
    /// <summary>
    /// The DateTime is stored exactly as passed in, with no conversion to UTC or local time.
    /// </summary>
    private DateTime timestamp;

    public DateTime Timestamp2()
    {
        return this.timestamp;
    }

    public void Timestamp2(DateTime value)
    {
        this.timestamp = value;
    }
    private string note;

    public string Note2()
    {
        return this.note;
    }

    public void Note2(string value)
    {
        this.note = value;
    }
}
