using System.Drawing;
using QRCoder;

namespace Weighing.Comm
{
    /// <summary>
    /// Makes QR code pictures (with the QRCoder package) for the payment and order pages.
    /// </summary>
    public static class QRCodeHelper
    {
        /// <summary>
        /// A width x height white picture with the QR code of the text drawn square in its middle,
        /// as large as the shorter side allows.
        /// </summary>
        public static Bitmap Make(string text, int width, int height)
        {
            var bmp = new Bitmap(width, height);
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(text ?? string.Empty, QRCodeGenerator.ECCLevel.M))
            using (var code = new QRCode(data))
            {
                var side = System.Math.Min(width, height);
                var pixelsPerModule = System.Math.Max(1, side / data.ModuleMatrix.Count);
                using (var qr = code.GetGraphic(pixelsPerModule))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.DrawImage(qr, (width - side) / 2, (height - side) / 2, side, side);
                }
            }
            return bmp;
        }
    }
}
