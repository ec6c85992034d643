/*
 * Exposes one shared platformOrderBLL, built lazily under a lock, that gives access to
 * platformOrderEntity records through the inherited ThirdPartyDB members.
 */
using Weighing.Comm;

namespace Weighing.BLL
{
    /// <summary>
    /// 获取平台合同
    /// </summary>
    public class platformOrderBLL : ThirdPartyDB<platformOrderEntity>
    {
        /// <summary>
        /// The constructor is public, so other instances can exist besides the shared one.
        /// </summary>
        public platformOrderBLL()
        {

        }
        static platformOrderBLL m_Instance = null;
        static readonly object lockobj = new object();
        /// <summary>
        /// 返回实例
        /// </summary>
        public static platformOrderBLL Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (lockobj)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new platformOrderBLL();
                        }
                    }
                }
                return m_Instance;
            }
        }

    }
}
