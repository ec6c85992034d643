/*
 * Lazily creates one shared instance per type argument T and keeps it in a static field. Callers
 * reach it through Create, and Dispose clears it so that the next Create builds a new one.
 */
using System;

namespace SydaDor.BLL
{
    /// <summary>
    /// 单例模式
    /// </summary>
    /// <typeparam name="T">可扩展性</typeparam>
    public class Instance<T> where T : class
    {
        private static T instance;
        /// <summary>
        /// 实例化
        /// </summary>
        public Instance()
        {
        }
        /// <summary>
        ///创建实例
        /// lock 多线程安全，同步声明变量
        /// （内部会转化为对象，因为需要lock对象，所以通过外部变量创建）
        /// </summary>
        private static readonly object lockHelper = new object();
        /// <summary>
        /// 创建指定类型的静态实例
        /// </summary>
        /// <returns></returns>
        public static T Create()
        {
            // Double-checked locking: the check outside the lock avoids locking once the instance
            // exists, and the check inside stops two threads from each creating one.
            if (instance == null)
            {
                lock (lockHelper)
                {
                    if (instance == null)
                    {
                        // Passing true lets Activator use a non-public parameterless constructor.
                        instance = Activator.CreateInstance(typeof(T), true) as T;
                    }
                }
            }

            return instance;
        }
        /// <summary>
        /// 释放
        /// </summary>
        public static void Dispose()
        {
            instance = null;
        }
    }
}
