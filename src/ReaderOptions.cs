/*
 * Settings holder whose get/set pairs store and return two arrays, a string, two ints and a byte
 * as given, with no checks or copies. Three predicates each test one bit of the byte.
 */
using KDDevice;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;

internal sealed class ReaderOptions
{
    private ReaderDevice[] devices;
    /// <summary>
    /// Bit set read by the three HasFlag predicates, which test only the bits 0x01, 0x04 and 0x10.
    /// </summary>
    private byte flags;
    private int channel;
    private string label;
    private int count;
    private ReaderState[] tags;

    /// <summary>
    /// 所有配置
    /// </summary>
    /// <returns></returns>
    public ReaderDevice[] GetDevices()
    {
        return this.devices;
    }

    public void SetDevices(ReaderDevice[] a)
    {
        this.devices = a;
    }

    /// <summary>
    /// 红外配置
    /// </summary>
    /// <returns></returns>
    public ReaderState[] GetTags()
    {
        return this.tags;
    }

    public void SetTags(ReaderState[] a)
    {
        this.tags = a;
    }

    /// <summary>
    /// 红外IP
    /// </summary>
    /// <returns></returns>
    public string GetLabel()
    {
        return this.label;
    }

    public void SetLabel(string a)
    {
        this.label = a;
    }

    /// <summary>
    /// 红外端口
    /// </summary>
    /// <returns></returns>
    public int GetCount()
    {
        return this.count;
    }

    public void SetCount(int a)
    {
        this.count = a;
    }

    /// <summary>
    /// 称重数量
    /// </summary>
    /// <returns></returns>
    public int GetChannel()
    {
        return this.channel;
    }

    public void SetChannel(int a)
    {
        this.channel = a;
    }

    /// <summary>
    /// 特殊功能码
    /// </summary>
    /// <returns></returns>
    public byte GetFlags()
    {
        return this.flags;
    }

    public void SetFlags(byte a)
    {
        this.flags = a;
    }

    /// <summary>
    /// 只上传无计量
    /// </summary>
    /// <returns></returns>
    public bool HasFlagSixteen()
    {
        // Tests mask 0x10. With flags 0x15 this and both checks below return true; with 0x0A all
        // three return false.
        return (this.GetFlags() & 0x10) != 0;
    }

    /// <summary>
    /// 无对丝功能
    /// </summary>
    /// <returns></returns>
    public bool HasFlagFour()
    {
        // Tests mask 0x04 alone; other bits have no effect on the result.
        return (this.GetFlags() & 0x04) != 0;
    }

    public bool HasFlagOne()
    {
        // Tests the lowest bit, mask 0x01.
        return (this.GetFlags() & 0x01) != 0;
    }
}
