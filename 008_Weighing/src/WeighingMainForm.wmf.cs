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
        // The async method this machine was generated for is not in the sources and nothing
        // starts this struct, so MoveNext only completes it.
        void IAsyncStateMachine.MoveNext()
        {
            State = -2;
            Builder.SetResult();
        }
    }
}
