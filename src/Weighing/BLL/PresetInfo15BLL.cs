namespace Weighing.BLL
{
    /// <summary>
    /// Singleton access layer for the fifteenth preset table.
    /// </summary>
    public class PresetInfo15BLL : DataDB<Entity.PresetInfo15Entity>
    {
        /// <summary>
        /// Private so that only Instance is ever created.
        /// </summary>
        private PresetInfo15BLL()
        {
        }

        public static readonly PresetInfo15BLL Instance = new PresetInfo15BLL();
    }
}
