using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// Saves pictures for PhotoGalleryForm: one through a save dialog, or straight to a file.
    /// </summary>
    public static class ImageExt
    {
        /// <summary>
        /// Asks for a file name and saves the image there; false when there is no image, the
        /// dialog is cancelled or the save fails.
        /// </summary>
        public static bool ShowSaveAsDialog(Image img)
        {
            if (img == null) return false;
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "JPEG|*.jpg" })
            {
                return dialog.ShowDialog() == DialogResult.OK && Save2(img, dialog.FileName, null);
            }
        }

        /// <summary>
        /// Saves the image in the given format, JPEG when none is given; a failure is logged and
        /// returns false.
        /// </summary>
        public static bool Save2(Image img, string file, ImageFormat format)
        {
            try
            {
                img.Save(file, format ?? ImageFormat.Jpeg);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("ImageExt.Save2: " + ex.Message);
                return false;
            }
        }
    }
}
