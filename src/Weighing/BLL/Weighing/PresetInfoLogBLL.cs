using System;
using Newtonsoft.Json;
using Weighing.Entity;

namespace Weighing.BLL.Weighing
{
    /// <summary>
    /// 预置信息变更日志 (table PresetInfoLog): DownloadData writes a copy of each preset that a
    /// download updates or deletes, with the kind of change as its Source.
    /// </summary>
    public class PresetInfoLogBLL : DataDB<PresetInfoLogEntity>
    {
        private static PresetInfoLogBLL _instance;
        private static readonly object _lock = new object();

        private PresetInfoLogBLL()
        {
        }

        public static PresetInfoLogBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            _instance = new PresetInfoLogBLL();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Saves a copy of preset with the change type and the time.
        /// </summary>
        public int Write(PresetInfoEntity preset, PresetType type)
        {
            if (preset == null)
            {
                return 0;
            }
            PresetInfoLogEntity log = JsonConvert.DeserializeObject<PresetInfoLogEntity>(JsonConvert.SerializeObject(preset));
            log.ID = 0;
            log.Source = type.ToString();
            log.CreateTime = DateTime.Now;
            return Save(log);
        }
    }
}
