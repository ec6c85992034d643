/*
 * Singleton access to communication port records, used to tell whether a meter port is enabled and
 * to update a single record. Lookups read ListCache, while updates go through db. Creating the
 * instance also runs a one-off setup of record 9: if its PortType is blank, it gets a fixed
 * PortName and a port type derived from ComName, and is saved.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class CommPortBLL : BaseDB<CommPortEntity>
    {
        #region singleton
        private CommPortBLL()
        {
            CheckInit();
        }

        private static readonly object SyncObject = new object();
        private static CommPortBLL _instance = null;
        public static CommPortBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new CommPortBLL();
                        }
                    }
                }

                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// Only IDs 1 to 4 are checked; any other index, a missing record or a null cache gives
        /// false.
        /// </summary>
        public bool IsMeterPortEnable(int index)
        {
            bool re = false;
            if (index > 0 && index < 5)
            {
                return this.ListCache?.FirstOrDefault(p => p.ID == index)?.Enble ?? false;
            }
            return re;
        }

        public int UpdateCommport(CommPortEntity entity)
        {
            int count = -1;
            if (entity != null)
            {
                // Returns the count from db.Update; a null entity skips the update and returns -1.
                count = db.Update(entity, entity.ID);
            }

            return count;
        }

        private void CheckInit()
        {
            InitPistol();
        }

        private void InitPistol()
        {
            try
            {
                var item9 = this.Get(p => p.ID == 9);
                //为空，或者已初始化
                if (item9 != null && string.IsNullOrWhiteSpace(item9.PortType))
                {
                    // A null ComName or one containing "USB" yields SerialPort; any other name
                    // yields UsbPort.
                    KDPortType type = item9.ComName?.Contains("USB") ?? true ? KDPortType.SerialPort : KDPortType.UsbPort;
                    
                    item9.PortName = "2.4G无线字符枪";
                    item9.PortType = type.ToString();
                    
                    //更新数据
                    this.db.Update<CommPortEntity>(item9);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }
        
        
    }
}
