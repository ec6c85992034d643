/*
 * Shrinks and crops images while keeping their widths a multiple of 4 pixels. Normalize and
 * CropWithMargin both use Resize, which fits an image inside a box without changing its aspect
 * ratio. CropWithMargin also uses Crop, which copies a rectangle into a new transparent bitmap. On
 * failure, each method logs the error and returns what it has so far: the input, or null for Crop.
 */
using System;
using System.Drawing;

    internal static class ImageExtensions {
        public static Image Normalize(this Image bitmap)
        {
            try
            {
                var width = 1536;
                var height = 1536;

                if (bitmap != null)
                {
                    // The 1536×1536 box is entered only for oversized images. For example,
                    // 3000×2000 becomes 1536×1024.
                    if (bitmap.Width > width || bitmap.Height > height)
                        bitmap = Resize(bitmap, width, width);
                    // Resize already rounds the width it produces, so this trim matters mostly for
                    // images that were not resized.
                    if (bitmap.Width % 4 != 0)
                    {
                        bitmap = Resize(bitmap, bitmap.Width - bitmap.Width % 4, bitmap.Height);
                    }
                }
            }
            catch (Exception e)
            {
                Weighing.LogHelper.Error("cutImage:" + e.Message);
            }
            return bitmap;
        }

        public static Image CropWithMargin(this Image bitmap, Rectangle rect) {
            if (bitmap != null) {
                // For example, rect 100×40 gives 15 pixels on each side, so the width is 130,
                // rounded up to 132. The height is 40 + 20 + 4 = 64.
                var widthScale = (int)(rect.Width * 0.15);
                var minWidthScale = (int)(rect.Width * 0.15);

                var bottomHeight = (int)(rect.Height * 0.5);
                var topHeight = (int)(rect.Height * 0.1);

                var width = rect.Width + widthScale + minWidthScale;
                var height = rect.Height + bottomHeight + topHeight;
                if (width % 4 != 0) {
                    width += 4 - width % 4;
                }
                // The top moves up by half the height, and the rest of the added height ends up
                // below the rect. The left side of the margin may fall outside the image.
                var pos = new Rectangle(rect.Left - widthScale, rect.Top - bottomHeight, width, height);

                bitmap = Crop(bitmap, pos);

                var maxLongLine = 256;
                // The longest side is limited to 256 pixels, and the aspect ratio is kept.
                if (bitmap.Width > maxLongLine || bitmap.Height > maxLongLine)
                    bitmap = Resize(bitmap, maxLongLine, maxLongLine);
            }
            return bitmap;
        }

        public static Image Resize(this Image sourceImg, int width, int height) {
            if (sourceImg != null) {
                // 縮放比例
                var imgWidthRatio = (float)sourceImg.Width / sourceImg.Height;
                var scaleRatio = (float)width / height;

                // This shrinks whichever side would break the aspect ratio. For example, 3000×2000
                // into 1536×1536 gives a ratio of 1.5, so the height becomes 1024. Smaller images
                // are enlarged to fit the box.
                if (imgWidthRatio < scaleRatio) {
                    width = (int)(imgWidthRatio * height);
                }
                else if (imgWidthRatio > scaleRatio) {
                    height = (int)(width / imgWidthRatio);
                }

                if (width % 4 != 0) {
                    // The width is rounded down here, whereas CropWithMargin rounds up.
                    width -= width % 4;
                }
                var toFillRectangle = new Rectangle(0, 0, width, height);
                try {
                    var thumNailImg = new Bitmap(width, height);
                    var thumNailGraphic = Graphics.FromImage(thumNailImg);
                    try {
                        thumNailGraphic.Clear(Color.Transparent);
                        thumNailGraphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        thumNailGraphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        thumNailGraphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        thumNailGraphic.DrawImage(sourceImg, toFillRectangle, 0, 0, sourceImg.Width, sourceImg.Height,
                            GraphicsUnit.Pixel);
                    } finally
                    {
                        thumNailGraphic?.Dispose();
                    }
                    // The result replaces the source only when drawing succeeds; otherwise the
                    // source is returned unchanged.
                    sourceImg = thumNailImg;
                } catch (Exception e) {
                    Weighing.LogHelper.Error("CutImageError:" + e.Message);
                }
            }
            return sourceImg;
        }

        public static Image Crop(this Image sourceImage, Rectangle cropRect) {
            System.Drawing.Image image = null;
            if (sourceImage == null) return null;
            try {
                var target = new Bitmap(cropRect.Width, cropRect.Height);
                using (var g = Graphics.FromImage(target)) {
                    // Any part of cropRect outside the source stays transparent.
                    g.Clear(Color.Transparent);
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(sourceImage, new Rectangle(0, 0, cropRect.Width, cropRect.Height),
                        cropRect,
                        GraphicsUnit.Pixel);
                }

                image = target;
            } catch (Exception e) {
                // The exception is written to the console instead of the log, and the method
                // returns null.
                System.Console.WriteLine(e);
            }

            return image;
        }
    }
