/*
 * Holds the one shared data-access instance for PresetInfo5 entities, with all behaviour inherited
 * from DataDB.
 */
namespace Weighing.BLL
{
    public class PresetInfo5BLL : DataDB<Entity.PresetInfo5Entity>
    {
        private PresetInfo5BLL()
        {
        }

        public static readonly PresetInfo5BLL Instance = new PresetInfo5BLL();
    }
}
