using System.Drawing;

namespace Weighing
{
    /// <summary>
    /// The pictures of the kiosk's fourth step (First_Step4), embedded under Properties as PNGs (plain
    /// placeholders: the original pictures are not in the repository).
    /// </summary>
    internal static class AppResources
    {
        internal static Bitmap StepImage4() => Properties.Resources.Load("StepImage4");
        internal static Bitmap PayButtonImage() => Properties.Resources.Load("PayButtonImage");
        internal static Bitmap PrintBackgroundImage() => Properties.Resources.Load("PrintBackgroundImage");
    }
}
