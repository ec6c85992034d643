using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Weighing.Comm;

namespace Weighing.Pribera
{
    /// <summary>
    /// Loads a photo without keeping its file open, and encodes a photo as JPEG at a given quality
    /// (UpLoadCityIoTData's photo upload).
    /// </summary>
    public static class UpLoadCompressFileImg
    {
        public static Image GetImageThroughMemoryStream(string path)
        {
            return ImageHelper.FromFile(path);
        }

        public static byte[] GetBytesBigImg(Image image, int quality)
        {
            ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(e => e.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parameters = new EncoderParameters(1))
            using (MemoryStream stream = new MemoryStream())
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                image.Save(stream, jpeg, parameters);
                return stream.ToArray();
            }
        }
    }
}
