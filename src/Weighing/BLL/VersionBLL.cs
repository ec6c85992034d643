/*
 * Lazily creates one shared BaseDB data-access object for VersionEntity rows.
 */
using Weighing.Entity;

namespace Weighing.BLL
{
    public class VersionBLL : BaseDB<VersionEntity>
    {
        private VersionBLL() { }
        private static VersionBLL instance = null;
        private static readonly object objLock = new object();
        public static VersionBLL Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (objLock)
                    {
                        // The second null check inside the lock stops two threads that both saw
                        // null from each creating an instance.
                        if (instance == null)
                        {
                            instance = new VersionBLL();
                        }
                    }
                }
                return instance;
            }
        }
    }
}
