/*
 * Gives one lazily built instance for each type argument T. The instance is made through Activator
 * with nonPublic set to true, so a private parameterless constructor works. Dispose clears the
 * cached reference, and the next Instance read builds a new object.
 */
namespace Customize
{
    public static class Singleton<T> where T : class
    {
        private static T _Instance = null;
        private static readonly object _lock = new object();
        public static T Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (_lock)
                    {
                        if (_Instance == null)
                            _Instance = System.Activator.CreateInstance(typeof(T), true) as T;                //此处，我指定了构造函数为private,如果通过反射创建实例请指定非公有构造函数，指定为true或去掉最后一个参数
                    }
                }
                return _Instance;
            }
        }
        public static void Dispose()
        {
            _Instance = null;
        }
    }
}
