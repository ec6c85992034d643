/*
 * Gives access to T_vweight_informationEntity records through one lazily created shared instance,
 * registered through the WebApi attribute as vweight_information. GetModelByNo looks up one record
 * by serial number. Dispose drops the shared instance.
 */
using System.Data.SqlClient;
using Weighing.Entity;
using Weighing.Comm;

namespace Weighing.BLL
{
    [WebApi("vweight_information")]
    public class vweight_informationBLL : DataDB<T_vweight_informationEntity>
    {
        private vweight_informationBLL()
        {

        }
        static vweight_informationBLL m_Instance = null;
        static readonly object lockobj = new object();
        /// <summary>
        /// 返回实例
        /// </summary>
        public static vweight_informationBLL Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    // The second null check inside the lock stops two threads from each building
                    // an instance.
                    lock (lockobj)
                    {
                        if (m_Instance == null)
                        {
                            m_Instance = new vweight_informationBLL();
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
            // The next Instance read builds a new object; callers that already hold the old one
            // keep it.
            m_Instance = null;
        }

        /// <summary>
        /// 根据单号获取客户端显示
        /// </summary>
        /// <param name="serial_number"></param>
        /// <returns></returns>
        public T_vweight_informationEntity GetModelByNo(string serial_number)
        {
            // Matches serial_number exactly through the inherited Get.
            return Get(p => p.serial_number == serial_number);
        }
    }
}
