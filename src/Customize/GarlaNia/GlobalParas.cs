/*
 * Holds values shared across forms: a single instance created on first read of Instance, and the
 * static Deliver text.
 */
namespace Customize.GarlaNia
{
    public class GlobalParas
    {
        private static GlobalParas _instance = null;
        private GlobalParas()
        {
        }

        public static GlobalParas Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GlobalParas();
                }
                return _instance;
            }
        }

        /// <summary>
        /// This field is static, so it does not depend on Instance. ScreenSecurity writes the
        /// chosen button text here.
        /// </summary>
        public static string Deliver = string.Empty;
    }
}
