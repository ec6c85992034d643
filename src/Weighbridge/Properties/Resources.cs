using System.Drawing;

namespace Weighbridge.Properties
{
    /// <summary>The device pictures of the weighbridge control, embedded beside this file as PNGs.</summary>
    internal static class Resources
    {
        internal static Bitmap Gate => Load("Gate");
        internal static Bitmap Grating => Load("Grating");
        internal static Bitmap Grating_Landscape => Load("Grating_Landscape");
        internal static Bitmap GroundCoil => Load("GroundCoil");
        internal static Bitmap TrafficLight => Load("TrafficLight");

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Weighbridge.Properties." + name + ".png"));
        }
    }
}
