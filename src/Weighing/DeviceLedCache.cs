using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing
{
    /// <summary>
    /// Cache of the LED screen rows (Device_LedBLL), read once and kept until ClearEntity.
    /// </summary>
    public sealed class DeviceLedCache
    {
        private static DeviceLedCache _instance = null;

        private static readonly object _syncRoot = new object();

        private List<Device_LedEntity> _list;

        private DeviceLedCache() { }

        public static DeviceLedCache GetInstance()
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new DeviceLedCache();
                    }
                }
            }
            return _instance;
        }

        /// <summary>The cached rows, read from the table on first use.</summary>
        public List<Device_LedEntity> GetCachedList()
        {
            lock (_syncRoot)
            {
                if (_list == null)
                {
                    _list = BLL.Device_LedBLL.Instance.GetList();
                }
                return _list;
            }
        }

        public bool HasItems()
        {
            return GetCachedList().Count > 0;
        }

        /// <summary>Drops the cached rows, so the next read goes to the table again.</summary>
        public void ClearEntity()
        {
            lock (_syncRoot)
            {
                _list = null;
            }
        }
    }
}
