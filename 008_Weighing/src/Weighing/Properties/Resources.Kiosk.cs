using System.Drawing;

namespace Weighing.Properties
{
    /// <summary>
    /// The pictures of the self-service kiosk pages and their user controls, embedded beside this
    /// file as PNGs (plain placeholders of the size the controls use: the original pictures are not
    /// in the repository).
    /// </summary>
    internal static partial class Resources
    {
        internal static Bitmap StepImage => Load("StepImage");
        internal static Bitmap btnDelete => Load("btnDelete");
        internal static Bitmap btnModify => Load("btnModify");
        internal static Bitmap btnInsert => Load("btnInsert");
        internal static Bitmap btnConfirm => Load("btnConfirm");
        internal static Bitmap itemBackground => Load("itemBackground");
        internal static Bitmap QRCode => Load("QRCode");
        internal static Bitmap Edit => Load("Edit");
        internal static Bitmap PrintBackground => Load("PrintBackground");
    }
}
