/*
 * Looks up one reflection attribute on the given type and, when it is absent, shows a corner error
 * notifier naming the assembly string. Nothing is returned, so the caller cannot see the outcome.
 */
using Sunny.UI;
using System.Reflection;

namespace SydaDor.Plugin
{
    public class DebugHelper
    {
        public DebugHelper()
        { }

        /// <summary>
        /// 是否有混淆
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="typeInfo"></param>
        public static void IsAddObfuscation(string assembly, TypeInfo typeInfo)
        {
            if (!(typeInfo.GetCustomAttribute(typeof(ObfuscationAttribute)) is ObfuscationAttribute))
            {
                App.ShowErrorWindows("调试程序有异常情况。[" + assembly + "]未进行混淆保护！");
                return;
            }
        }
    }
}
