/// <summary>
/// The hidden string table of the kiosk designers (control names and texts). Its strings are not
/// decoded here: every entry reads as empty.
/// </summary>
public static class StringTable
{
    public static string Get(int id)
    {
        return string.Empty;
    }
}

/// <summary>The pictures that the kiosk designers take by method call.</summary>
public static class ResourceImages
{
    /// <summary>The default step picture of StepControl.</summary>
    public static System.Drawing.Image StepImage()
    {
        return Weighing.Properties.Resources.StepImage;
    }
}
