/*
 * Singleton over control process records that can blank out the settings of one step in a named
 * process. ClearProcessByStep finds the process in ListCache. It then uses reflection to reset
 * each public property, except the primary key, whose text starts with the given step prefix.
 */
using System;
using System.Linq;
using System.Reflection;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class ControlProcessBLL:BaseDB<ControlProcessEntity>,IConfigIO
    {
        private ControlProcessBLL() { }

        /// <summary>
        /// 单态对象
        /// </summary>
        private static ControlProcessBLL _instance = null;

        /// <summary>
        /// 同步对象
        /// </summary>
        private static readonly object SyncObject = new object();

        /// <summary>
        /// 获取单态对象
        /// </summary>
        public static ControlProcessBLL Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new ControlProcessBLL();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Edits the cached object in place and returns it, or returns null when no process has
        /// that name; nothing here saves the change.
        /// </summary>
        public ControlProcessEntity ClearProcessByStep(string processName,int Step)
        {
            var item = this.ListCache.FirstOrDefault(p => p.ProcessName == processName);
            try
            {
                if (item != null)
                {
                    var pros = typeof(ControlProcessEntity).GetProperties(BindingFlags.Public | BindingFlags.Instance);
                    foreach (var pro in pros)
                    {
                        if (pro.Name != this.PrimaryKey)
                        {
                            // For Step = 2, a property holding "Step2..." is set to string.Empty,
                            // while values that start with another step's prefix stay.
                            if (pro.GetValue(item)?.ToString().StartsWith($"Step{Step}")==true)
                            {
                                pro.SetValue(item,string.Empty);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as SetValue given a string for a non-string property, ends
                // the loop and is only logged; properties cleared before it stay cleared.
                LogHelper.Error(ex.Message);
            }

            return item;
        }
    }
}
