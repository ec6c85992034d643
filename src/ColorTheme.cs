/*
 * Holds five integer display values with defaults 255, 12, 96, 10 and 4, and compares themes by
 * value. Equals, AreEqual and GetHashCode all use the same five properties, so themes that are
 * equal also hash alike.
 */
using System;

internal sealed class ColorTheme : IEquatable<ColorTheme>
{
    private int red = 255;
    private int fontSize = 12;
    private int opacity = 96;
    private int borderWidth = 10;
    private int padding = 4;

    public ColorTheme()
    {
    }

    /// <summary>
    /// Created once for the type; Default always returns this instance, so changes made through its
    /// setters are seen by every caller.
    /// </summary>
    private static readonly ColorTheme defaultTheme = new ColorTheme();

    public int Red2
    {
        get { return red; }
        set { red = value; }
    }

    public int FontSize2
    {
        get { return fontSize; }
        set { fontSize = value; }
    }

    public int Opacity2
    {
        get { return opacity; }
        set { opacity = value; }
    }

    public int BorderWidth2
    {
        get { return borderWidth; }
        set { borderWidth = value; }
    }

    public int Padding2
    {
        get { return padding; }
        set { padding = value; }
    }

    public static ColorTheme Default
    {
        get { return defaultTheme; }
    }

    public override bool Equals(object obj) => ColorTheme.AreEqual(this, obj as ColorTheme);

    public bool Equals(ColorTheme other) => ColorTheme.AreEqual(this, other);

    public static bool AreEqual(ColorTheme a, ColorTheme b)
    {
        // The reference check covers the same instance and the case where both are null.
        if (a == b)
            return true;
        if (a == null || b == null)
            return false;
        return a.Red2 == b.Red2 && a.FontSize2 == b.FontSize2 && a.Opacity2 == b.Opacity2 && a.BorderWidth2 == b.BorderWidth2 && a.Padding2 == b.Padding2;
    }

    public override int GetHashCode()
    {
        // Starts from a seed and, for each property in a fixed order, multiplies by the same
        // constant and adds that property's hash.
        return ((((-8832819 + this.Red2.GetHashCode()) * -1521134295 + this.FontSize2.GetHashCode()) * -1521134295 + this.Opacity2.GetHashCode()) * -1521134295 + this.BorderWidth2.GetHashCode()) * -1521134295 + this.Padding2.GetHashCode();
    }
}
