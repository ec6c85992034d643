/*
 * Lazily created singleton that runs scripts through a plugin engine. Execute resolves the engine
 * through AssemblyHelper.Create on every call, so each call gets a fresh instance. If no engine is
 * found, it logs a trace and returns an empty string.
 */
using Sunny.UI;
using Weighing;

namespace SydaDor.Plugin
{
    public class JsHelper
    {
        private JsHelper()
        {
        }

        private static JsHelper _instance = null;
        private static readonly object locker = new object();
        public static JsHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                            _instance = new JsHelper();
                    }
                }
                return _instance;
            }
        }

        public string Execute(string script, string file = "")
        {
            // The key must equal the engine class's full type name, because AssemblyHelper keys
            // types by FullName.
            IScript jsEngine = AssemblyHelper.Instance.Create<IScript>("PluginEngine.PluginJsEngine");
            if (jsEngine == null)
            {
                LogHelper.Trace("模块插件程序不存在，请检查插件是否存在Data\\plugin\\PluginEngine.dll");
                return string.Empty;
            }
            return jsEngine.Execute(script, file);
        }
    }
}
