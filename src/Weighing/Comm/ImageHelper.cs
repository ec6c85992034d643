/*
 * Resizes images to disk with System.Drawing. MakeThumbnail scales or center-crops a file to a
 * fixed box and always writes JPEG. MakeThumbnailImage fits an image inside maximum bounds
 * computed by GetImgSize and keeps the source format. MakeRemoteThumbnailImage fetches bytes
 * through GetRemoteStream, buffers them in memory and hands the decoded image to
 * MakeThumbnailImage, which disposes it. FromFile returns an in-memory copy so the file is not
 * left locked, and no state is shared between calls.
 */
using System;
using System.IO;
using System.Net;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO.Compression;

namespace Weighing.Comm
{
    public class ImageHelper
    {

        /// <summary>
        /// 生成压缩图片
        /// </summary>
        /// <param name="originalImagePath">源图路径（物理路径）</param>
        /// <param name="thumbnailPath">缩略图路径（物理路径）</param>
        /// <param name="width">压缩宽度</param>
        /// <param name="height">压缩高度</param>
        /// <param name="mode">压缩方式(HW:指定高宽缩放（可能变形）W:指定宽，高按比例 H:指定高，宽按比例 Cut:指定高宽裁减（不变形）)</param>
        /// <returns></returns>
        public static bool MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, string mode)
        {
            // Image.FromFile keeps the source file locked until the image is disposed in the
            // finally block below.
            Image originalImage = Image.FromFile(originalImagePath);
            
            
            // towidth and toheight are the output size, and x, y, ow and oh the source rectangle
            // to copy. "HW" and any unrecognised mode leave them as given, so the whole source is
            // stretched to exactly width×height.
            int towidth = width;
            int toheight = height;
            Graphics g;

            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;

            switch (mode)
            {
                case "HW"://指定高宽缩放
                    break;
                case "W"://指定宽，高按比例                    
                    // Integer arithmetic truncates: an 800×600 source with width 200 gives
                    // 600*200/800 = 150, and a 1000×333 source with width 100 gives 33.
                    toheight = originalImage.Height * width / originalImage.Width;
                    break;
                case "H"://指定高，宽按比例
                    towidth = originalImage.Width * height / originalImage.Height;
                    break;
                case "Cut"://指定高宽裁减
                    // Compares aspect ratios to decide which source side to trim. For a 200×200
                    // target, an 800×600 source (1.33 > 1) keeps its full height: ow = 600*200/200
                    // = 600 and x = (800-600)/2 = 100, so 100 px are cut from each side. A 600×800
                    // source takes the else branch with oh = 600 and y = 100, trimming the top and
                    // bottom instead.
                    if (originalImage.Width / (double)originalImage.Height > towidth / (double)toheight)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * towidth / toheight;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        ow = originalImage.Width;
                        // height equals toheight here, because Cut never changes the output size.
                        oh = originalImage.Width * height / towidth;
                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;
                default:
                    break;
            }

            //新建一个bmp图片
            Image bitmap = new System.Drawing.Bitmap(towidth, toheight);

            //新建一个画板
            g = System.Drawing.Graphics.FromImage(bitmap);

            //设置高质量插值法
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;

            //设置高质量,低速度呈现平滑程度
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            //清空画布并以透明背景色填充
            g.Clear(Color.Transparent);
            //在指定位置并且按指定大小绘制原图片的指定部分
            g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
            new Rectangle(x, y, ow, oh),
            GraphicsUnit.Pixel);

            // Returns true on success. A failed Save propagates its exception, and in either case
            // the finally block disposes the source, the bitmap and the graphics.
            try
            {
                //以jpg格式保存缩略图
                bitmap.Save(thumbnailPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                originalImage.Dispose();
                bitmap.Dispose();
                g.Dispose();
            }
        }

        /// <summary>
        /// 从磁盘加载图片，并释放资源
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static Image FromFile(string file)
        {
            // Returns null when the file does not exist or when loading throws for any reason, so
            // callers have to handle a null result.
            Image img = null;
            try
            {
                if (!File.Exists(file))
                {
                    return img;
                }
                // Copying into a new Bitmap and then disposing the loaded image releases the file,
                // so it can be moved or overwritten while the copy is in use.
                using (Image image = Image.FromFile(file))
                {
                    img = new Bitmap(image);
                }
            }
            catch
            {
            }
            return img;
        }


        /// <summary>
        /// 在不改变尺寸比例的情况下计算符合设置尺寸的缩略图尺寸
        /// </summary>
        /// <param name="originalWidth">原始宽</param>
        /// <param name="originalHeight">原始高</param>
        /// <param name="maxWidth">最大宽(若比原图大则宽取原图)</param>
        /// <param name="maxHeight">最大高(若比原图大则高取原图)</param>
        /// <returns>缩略图尺寸</returns>
        private static Size GetImgSize(int originalWidth, int originalHeight, int maxWidth, int maxHeight)
        {
            // A non-positive limit means no limit on that side, because it is replaced by the
            // original size.
            if (maxWidth <= 0)
            {
                maxWidth = originalWidth;
            }

            if (maxHeight <= 0)
            {
                maxHeight = originalHeight;
            }

            decimal maxWidthAndHeight = maxWidth / (decimal)maxHeight;


            //判断生成是几倍的缩略图
            int newWidth, newHeight;
            decimal decimalWidthAndHeight, decimalWidthValue, decimalHeightValue;
            decimalWidthAndHeight = originalWidth / (decimal)originalHeight;

            // Images within both limits keep their size, so nothing is enlarged. Otherwise the
            // side whose ratio exceeds the limit box is scaled to its limit. For example, 1600×900
            // into 400×400 has ratio 1.78 > 1 and divisor 1600/400 = 4, giving 400×225; 600×1200
            // has ratio 0.5 and divisor 1200/400 = 3, giving 200×400.
            if (originalWidth > maxWidth || originalHeight > maxHeight)
            {
                if (decimalWidthAndHeight > maxWidthAndHeight)
                {
                    //originalWidth大于originalHeight，将originalWidth缩小到规定大小，originalHeight跟着做等比例缩小       
                    decimalWidthValue = (decimal)originalWidth / maxWidth;
                    // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going
                    // to even, rather than truncating.
                    newWidth = Convert.ToInt32(originalWidth / decimalWidthValue);
                    newHeight = Convert.ToInt32(originalHeight / decimalWidthValue);
                }
                else
                {
                    //originalWidth小于originalHeight，将originalHeight缩小到规定大小，originalWidth跟着做等比例缩小 
                    decimalHeightValue = (decimal)originalHeight / maxHeight;
                    newWidth = Convert.ToInt32(originalWidth / decimalHeightValue);
                    newHeight = Convert.ToInt32(originalHeight / decimalHeightValue);
                }
            }
            else//originalWidth小于规定的值，不做改变
            {
                newWidth = originalWidth;
                newHeight = originalHeight;
            }
            return new Size(newWidth, newHeight);
        }

        /// <summary>
        /// 按照传入的长宽生成图片
        /// </summary>
        /// <param name="original"></param>
        /// <param name="newFileName"></param>
        /// <param name="maxWidth"></param>
        /// <param name="maxHeight"></param>
        public static void MakeThumbnailImage(Image original, string newFileName, int maxWidth, int maxHeight)
        {
            #region 根据参数获取合适的宽度和高度
            // Ownership of original passes to this method: it is disposed in the finally block
            // after saving, whether Save succeeds or throws, so callers must not use it afterward.
            Size thumbnailSize = GetImgSize(original.Width, original.Height, maxWidth, maxHeight);
            #endregion

            //新建一个bmp图片
            using (Image bitMap = new Bitmap(original, thumbnailSize))
            {
                //保存图片
                try
                {
                    // Saving with original.RawFormat keeps the source's encoding, so a PNG source
                    // is written as PNG whatever extension newFileName has.
                    bitMap.Save(newFileName, original.RawFormat);
                }
                finally
                {
                    original.Dispose();
                }
            }
        }


        /// <summary>
        /// 从远程获取图片，按照传入的长宽生成图片
        /// </summary>
        /// <param name="url">远程图片链接</param>
        /// <param name="newFileName"></param>
        /// <param name="maxWidth"></param>
        /// <param name="maxHeight"></param>
        public static void MakeRemoteThumbnailImage(string url, string newFileName, int maxWidth, int maxHeight)
        {
            // GetRemoteStream returns null on any request failure; the method then writes nothing
            // and reports no error.
            Stream stream = GetRemoteStream(url);  //获取流
            if (stream == null)
                return;
            MemoryStream buffer = new MemoryStream();
            stream.CopyTo(buffer);
            // CopyTo leaves the buffer positioned at its end, so it must be rewound or FromStream
            // would find no data.
            buffer.Position = 0;
            Image imageFrom = Image.FromStream(buffer);
            // The remote stream is closed once its bytes are copied into a memory buffer that
            // the image keeps using while it is resized.
            stream.Close();
            MakeThumbnailImage(imageFrom, newFileName, maxWidth, maxHeight);
        }
        /// <summary>
        /// 获取远程图片的流
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static Stream GetRemoteStream(string url)
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "GET";
            webRequest.ContentLength = 0;
            // Timeout is in milliseconds, so the request gives up after 20 seconds.
            webRequest.Timeout = 20000;
            try
            {
                // GetResponse throws a WebException for error statuses, timeouts and network
                // failures, and the catch turns all of these into null. On success the caller owns
                // the returned stream and must close it.
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                return webResponse.GetResponseStream();
            }
            catch
            {
                return null;
            }

        }

    }
}
