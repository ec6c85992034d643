using System.Drawing;

namespace SydaDor.Properties
{
    /// <summary>The pictures of the SydaDor kiosk controls, embedded beside this file as PNGs.</summary>
    internal static class Resources
    {
        /// <summary>Background of HeaderControl (1280 x 100).</summary>
        internal static Bitmap HeaderBackground => Load("HeaderBackground");

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("SydaDor.Properties." + name + ".png"));
        }
    }
}
