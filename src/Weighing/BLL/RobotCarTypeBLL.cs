/*
 * Lazily created single instance of the DataDB access for RobotCarTypeEntity, with no members of
 * its own.
 */
using Weighing.DB;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class RobotCarTypeBLL : DataDB<RobotCarTypeEntity>
    {
        private RobotCarTypeBLL()
        { }
        private static RobotCarTypeBLL bll = null;
        private static readonly object obj = new object();
        public static RobotCarTypeBLL Instance
        {
            get
            {
                // Double-checked locking on obj: only the first caller that finds bll null under
                // the lock constructs it.
                if (bll == null)
                {
                    lock (obj)
                    {
                        if (bll == null)
                        {
                            bll = new RobotCarTypeBLL();
                        }
                    }
                }
                return bll;
            }
        }

    }
}
