/*
 * Offers a lazily built shared data-access object for third-party TWeightInfoEntity rows, which
 * Dispose can drop so the next Instance access builds a fresh one.
 */
using Weighing.Entity;
using Weighing.DB;
using Weighing.Entity.ThirdParty;

namespace Weighing.BLL.ThirdParty
{
    /// <summary>
    /// 称重信息表接口数据库操作类(请在扩展类做扩展)
    /// </summary>
    public class TWeightInfoBLL : ThirdPartyDB<TWeightInfoEntity>
    {
        #region 获取对象实例
        /// <summary>
        /// Public, so code can also create separate instances besides the shared one from Instance.
        /// </summary>
        public TWeightInfoBLL()
        {

        }
        private static TWeightInfoBLL _instance = null;
        private static readonly object syncLock = new object();//对象锁
        public static TWeightInfoBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncLock)
                    {
                        if (_instance == null)
                        {
                            _instance = new TWeightInfoBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Only clears the reference; objects already handed out stay usable, and the next Instance
        /// call constructs a new one.
        /// </summary>
        public static void Dispose()
        {
            _instance = null;
        }
        #endregion
    }
}
