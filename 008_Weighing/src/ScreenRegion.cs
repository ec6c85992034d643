/// <summary>
/// X and Y are short while Width and Height are int, so positions stay within -32768 to 32767.
/// </summary>
public sealed class ScreenRegion
{
    public short X;
    public short Y;
    public int Width;
    public int Height;

    public ScreenRegion(short x, short y, int width, int height)
    {
        X = x;
        Y = y;
        Width = width;
        Height = height;
    }
}
