/// <summary>
/// Position uses short and size uses int.
/// </summary>
public sealed class WindowBounds
{
    public short Left;
    public short Top;
    public int Width;
    public int Height;

    public WindowBounds(short left, short top, int width, int height)
    {
        Left = left;
        Top = top;
        Width = width;
        Height = height;
    }
}
