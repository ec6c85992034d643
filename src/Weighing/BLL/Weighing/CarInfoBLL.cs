/*
 * Gives one lazily created, shared DataDB object for CarInfoEntity rows. It uses the same
 * double-checked lock pattern as the other data classes.
 */
using Weighing.Entity;

namespace Weighing.BLL.Weighing
{
    public class CarInfoBLL : DataDB<CarInfoEntity>
    {
        public static CarInfoBLL _instance;
        private CarInfoBLL()
        {

        }
        /// <summary>
        /// Both the instance field and this lock object are public, so code outside the class can
        /// read them.
        /// </summary>
        public static readonly object _lock = new object();
        public static CarInfoBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        // 如果为null，则实例化，不为null直接返回
                        if (_instance == null)//需二次确认是否是单例
                        {
                            _instance = new CarInfoBLL();
                        }
                    }
                }
                return _instance;
            }
        }

    }
}
