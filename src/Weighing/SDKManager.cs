/*
 * Keeps a case-insensitive map of named release actions so that third-party SDKs can be torn down
 * in one place. RegisterSDK adds or replaces an action by name. Release, also reached through
 * Dispose, runs and removes each entry and logs success or failure. Afterwards the map is empty,
 * so a second call does nothing until new actions are registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weighing
{
    /// <summary>
    /// 三方SDK管理器 用于退出释放三方SDK占用资源 ；由于回调方法将弃用 而且不是每个SDK厂家都会实现接口 所以采用方法委托模式
    /// </summary>
    public class SDKManager : IDisposable
    {
        private SDKManager() { }
        private static SDKManager instance = new SDKManager();

        public static SDKManager Instance => instance;

        private Dictionary<string, Action> dicSDK = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);

        public void RegisterSDK(string sdkName, Action releaseAction)
        {
            // Blank names and null actions are ignored. Registering an existing name, in any
            // letter case, replaces its action.
            if (!string.IsNullOrWhiteSpace(sdkName) && releaseAction != null)
            {
                dicSDK[sdkName] = releaseAction;
                LogHelper.Trace(sdkName + " 已注册SDK资源释放");

            }
        }

        public void Release()
        {
            var start = DateTime.Now;
            // Removal in finally guarantees progress: an action that throws is still removed, so
            // the loop cannot spin on it. Entries run in the dictionary's enumeration order.
            while (dicSDK.Any())
            {
                var kv = dicSDK.FirstOrDefault();
                try
                {
                    kv.Value?.Invoke();
                    LogHelper.Trace($"{kv.Key} 已释放SDK资源");
                }
                catch (Exception ex)
                {
                    LogHelper.Trace($"{kv.Key} 释放SDK资源出错:{ex.Message}");
                }
                finally
                {
                    dicSDK.Remove(kv.Key);
                }
            }
            var end = DateTime.Now;
            // Elapsed time is rounded to two decimals, so 1.234 seconds prints as 1.23s.
            var seconds = Math.Round((end - start).TotalSeconds, 2);
            Console.WriteLine($@"已释放启用的所有SDK资源，总耗时:{seconds}s");
        }

        public void Dispose()
        {
            this.Release();
        }
    }

}
