using System.Windows.Forms;

/// <summary>
/// The upload progress control that VideoFileSelectForm picks out for skinning; the form only
/// tests controls for this type.
/// </summary>
public class UploadProgress : Control
{
}
