using System;
using System.Windows.Forms;

/// <summary>
/// Plain holder of two short codes plus an index and length; the constructor copies its arguments
/// in order with no checks.
/// </summary>
public sealed class ShortPair
{
    public short XCode;
    public short YCode;
    public int Index;
    public int Length;

    public ShortPair(short a, short b, int c, int d)
    {
        this.XCode = a;
        this.YCode = b;
        this.Index = c;
        this.Length = d;
    }
}
