using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed partial class WeighingMainForm
{
    /// <summary>
    /// What MenuItemAttacher adds its item to: the root menu item and the form whose active
    /// menu strip gets the skin.
    /// </summary>
    private sealed class MenuHost
    {
        public ToolStripMenuItem menuRoot;

        public WeighingMainForm owner;
    }

    private partial struct AsyncCoilWriter
    {
        // By its fields this is the state machine of ProcessPermissionsAsync(int channel, string
        // key, Dictionary<string, bool> conditions), which WeighingMainForm.5.cs calls; that
        // method and the body of MoveNext are not in the sources, so MoveNext only completes it.
        void IAsyncStateMachine.MoveNext()
        {
            State = -2;
            Builder.SetResult();
        }
    }
}
