using System.Windows.Forms;

/// <summary>
/// The camera preview window that the main window opens beside itself for the clicked weighbridge.
/// It keeps, per camera, the port it shows and its login and preview handles, so that the main
/// window can reuse an open session instead of logging in a second time.
/// </summary>
public sealed class CameraPreviewForm : Form
{
    public string[] portNames = new string[0];
    public int[] loginHandles = new int[0];
    public int[] previewHandles = new int[0];

    public CameraPreviewForm(string weighbridge)
    {
        Name = nameof(CameraPreviewForm);
        Text = weighbridge;
        StartPosition = FormStartPosition.Manual;
    }
}
