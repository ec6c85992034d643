/*
 * Holds the one shared data-access instance for access control entities, with all behaviour
 * inherited from DataDB.
 */
namespace Weighing.BLL
{
    public class AccessControlBLL : DataDB<Entity.AccessControlEntity>
    {
        private AccessControlBLL()
        {
        }

        public static readonly AccessControlBLL Instance = new AccessControlBLL();
    }
}
