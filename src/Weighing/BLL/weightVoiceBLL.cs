/*
 * Provides one lazily created, shared weightVoiceBLL for weightVoiceEntity voice configuration
 * records, with all data access inherited from DataDB; Dispose clears the shared instance so the
 * next Instance read makes a new one.
 */
using Weighing.Comm;
using Weighing.Entity;
using Weighing.BLL;
namespace Weighing.BLL
{
    /// <summary>
    /// 语音配置表
    /// </summary>
    public class weightVoiceBLL : DataDB<weightVoiceEntity>
    {
        /// <summary>
        /// Public, so callers may create instances outside the shared one.
        /// </summary>
        public weightVoiceBLL()
        {

        }

        static weightVoiceBLL m_Instance = null;
        static readonly object lockobj = new object();
        /// <summary>
        /// 返回实例
        /// </summary>
        public static weightVoiceBLL Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    // The recheck inside the lock prevents a second instance when threads race.
                    lock (lockobj)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new weightVoiceBLL();
                        }
                    }
                }
                return m_Instance;
            }
        }
        /// <summary>
        ///释放
        /// </summary>
        /// <returns></returns>
        public static void Dispose()
        {
            m_Instance = null;
        }
    }
}
