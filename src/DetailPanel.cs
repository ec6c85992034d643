using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The lock panel of the main window: shown over the weighing screen when the station has been idle
/// with ScreenLock on; a click on it hides it, enables the window's controls again and restarts the
/// idle count.
/// </summary>
public sealed class DetailPanel : UserControl
{
    private readonly WeighingMainForm owner;
    private readonly Label lockLabel = new Label();

    public DetailPanel(WeighingMainForm owner)
    {
        this.owner = owner;
        BackColor = Color.Black;
        lockLabel.Dock = DockStyle.Fill;
        lockLabel.TextAlign = ContentAlignment.MiddleCenter;
        lockLabel.ForeColor = Color.White;
        lockLabel.Click += (sender, e) => Unlock();
        Controls.Add(lockLabel);
        Click += (sender, e) => Unlock();
    }

    /// <summary>Takes the window the panel locks and the panel's designed size, and fits the panel to the window's font.</summary>
    public void Initialize(WeighingMainForm form, int width, int height)
    {
        lockLabel.Font = form.Font;
        MinimumSize = new Size(System.Math.Min(width, Width), System.Math.Min(height, Height));
    }

    private void Unlock()
    {
        Visible = false;
        owner.SetControlsEnabled(true);
        owner.ResetIdleTimer();
    }
}
