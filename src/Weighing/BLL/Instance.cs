/*
 * Caches one lazily created T per closed type, using Activator with nonPublic true so private
 * constructors work; Dispose clears the cache, so the next Create builds a new T.
 */
using System;

namespace Weighing.BLL
{
    public class Instance<T> where T : class
    {
        public Instance() { }
        private static T _instance;
        private static readonly object _syncLock = new object();
        public static T Create()
        {
            if (_instance == null)
            {
                lock (_syncLock)
                {
                    if (_instance == null)
                    {
                        _instance = Activator.CreateInstance(typeof(T), true) as T;
                    }
                }
            }
            return _instance;
        }

        public static void Dispose() {
            _instance = null;
        }
    }
}
