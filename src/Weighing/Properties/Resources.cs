using System.Drawing;

namespace Weighing.Properties
{
    /// <summary>The button pictures of the main window, embedded beside this file as PNGs.</summary>
    internal static partial class Resources
    {
        internal static Bitmap WeighingPictures => Load("WeighingPictures");
        internal static Bitmap DisplayField => Load("DisplayField");
        internal static Bitmap DataOutput => Load("DataOutput");
        internal static Bitmap ReportPrinting => Load("ReportPrinting");
        internal static Bitmap SimpleReport => Load("SimpleReport");

        internal static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Weighing.Properties." + name + ".png"));
        }
    }
}
