/*
 * Keeps the field definition list in a static slot shared by the whole process. Alongside it sit a
 * lazily created single instance and a readiness check that asks DeviceLedCache whether it holds
 * items.
 */
using System;
using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing
{
    public sealed class FieldDefinitionCache
    {
        public static DateTime LastUpdated;

        private static List<FieldDefinitionModel> _fidListIsold;

        private static FieldDefinitionCache _instance = null;

        private static readonly object _syncRoot = new object();

        public static bool IsReady = false;
        public static List<FieldDefinitionModel> GetFieldDefinitions()
        {
            return _fidListIsold;
        }

        public static void SetFieldDefinitions(List<FieldDefinitionModel> value)
        {
            _fidListIsold = value;
        }

        public FieldDefinitionCache() { }
        /// <summary>
        /// Checks _instance twice, once before the lock and once inside it, so concurrent first
        /// callers still create only one instance and later calls skip locking.
        /// </summary>
        public static FieldDefinitionCache GetInstance()
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new FieldDefinitionCache();
                    }
                }
            }
            return _instance;
        }

        public static bool CheckStatus()
        {
            return DeviceLedCache.GetInstance().HasItems();
        }
    }
}
