/*
 * Gives lazily created, single shared access to T_PLC_ProductEntity rows, adding nothing to the
 * inherited DataDB behaviour.
 */
using Weighing.Entity;
using Weighing.DB;
namespace Weighing.BLL
{
    /// <summary>
    /// 数据库操作类(请在扩展类做扩展)
    /// </summary>
    public class T_PLC_ProductBLL : DataDB<T_PLC_ProductEntity>
    {
        #region 获取对象实例

        private T_PLC_ProductBLL() { }
        private static T_PLC_ProductBLL _instance = null;
        private static readonly object syncLock = new object();//对象锁
        public static T_PLC_ProductBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncLock)
                    {
                        // Checking again inside the lock stops two threads that both saw null from
                        // each building an instance.
                        if (_instance == null)
                        {
                            _instance = new T_PLC_ProductBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion
    }
}
