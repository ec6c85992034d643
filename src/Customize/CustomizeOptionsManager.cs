using System.Threading.Tasks;

namespace Customize
{
    /// <summary>
    /// The loading of a customizer's options, as CustomizerBase.OptionsManager. The options are
    /// loaded in the customizer's constructor (OptionsHelper.LoadOptions), so no load task is ever
    /// left open.
    /// </summary>
    public class CustomizeOptionsManager
    {
        /// <summary>
        /// The option load that is still running, if any: false, with no task.
        /// </summary>
        public bool TryGetOpenOptionLoadTask(out Task task)
        {
            task = null;
            return false;
        }
    }
}
