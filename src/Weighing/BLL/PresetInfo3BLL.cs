/*
 * Holds the one shared data-access instance for PresetInfo3 entities, with all behaviour inherited
 * from DataDB.
 */
namespace Weighing.BLL
{
    public class PresetInfo3BLL : DataDB<Entity.PresetInfo3Entity>
    {
        private PresetInfo3BLL()
        {
        }

        public static readonly PresetInfo3BLL Instance = new PresetInfo3BLL();
    }
}
