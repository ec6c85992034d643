using System.Drawing;

namespace SydaDor.Res
{
    /// <summary>
    /// The pictures of the kiosk's last step (First_Step6), embedded under Weighing's Properties as PNGs
    /// (plain placeholders: the original pictures are not in the repository).
    /// </summary>
    internal static class ImgRes
    {
        internal static Bitmap step6 => Weighing.Properties.Resources.Load("step6");
        internal static Bitmap home => Weighing.Properties.Resources.Load("home");
        internal static Bitmap fix => Weighing.Properties.Resources.Load("fix");
        internal static Bitmap reprint => Weighing.Properties.Resources.Load("reprint");
    }
}
