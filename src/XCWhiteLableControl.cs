using System.Windows.Forms;

/// <summary>
/// The label control that VideoFileSelectForm picks out for skinning; the form only tests
/// controls for this type.
/// </summary>
public class XCWhiteLableControl : Control
{
}
