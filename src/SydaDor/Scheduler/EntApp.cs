namespace SydaDor.Scheduler
{
    /// <summary>
    /// 应用信息: ModelNamespace is the interface name that task classes carry, for AssemblyHelper.LoadAssembly.
    /// </summary>
    public class EntApp
    {
        private static readonly EntApp instance = new EntApp();

        public static EntApp Instance => instance;

        public string ModelNamespace => nameof(ITask);
    }
}
