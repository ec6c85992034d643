using System.Drawing;

namespace Weighing
{
    /// <summary>
    /// The pictures of the kiosk's second weighing (Second_Step4), embedded under Properties as PNGs
    /// (plain placeholders: the original pictures are not in the repository).
    /// </summary>
    internal static class Images
    {
        internal static Bitmap step4_2 => Properties.Resources.Load("step4_2");
        internal static Bitmap print_bg => Properties.Resources.Load("print_bg");
    }

    /// <summary>
    /// The pictures of the kiosk's second payment (Second_Step5_Pay), embedded under Properties as PNGs
    /// (plain placeholders: the original pictures are not in the repository).
    /// </summary>
    internal static class Resource
    {
        internal static Bitmap lp_funDactivated => Properties.Resources.Load("lp_funDactivated");
        internal static Bitmap lp_arrow_right => Properties.Resources.Load("lp_arrow_right");
        internal static Bitmap lp_arrow_left => Properties.Resources.Load("lp_arrow_left");
    }
}
