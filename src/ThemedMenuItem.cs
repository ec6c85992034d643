using System.Windows.Forms;

/// <summary>
/// Colours are read from the skin once, at construction, so a later skin change does not repaint
/// existing items.
/// </summary>
public sealed class ThemedMenuItem : ToolStripMenuItem
{
    /// <summary>
    ///     Initialize a new instance of the ThemedMenuItem class
    /// </summary>
    public ThemedMenuItem()
    {
        // Set default properties
        BackColor = SkinManager.GetColorMap()[StringResources.GetString(1031743377)];
        ForeColor = SkinManager.GetColorMap()[StringResources.GetString(1031743097)];
    }
}
