/*
 * Reads and writes the .dtphoto image format: image bytes turned into Base64 text, stored as ASCII
 * and gzip-compressed. Decoding checks a file's first two bytes for the gzip header. Matching
 * files are unzipped and Base64-decoded; any other file is handled as an ordinary image.
 * EncodeFromImage and EncodeFromFile re-encode the picture as JPEG before packing, while
 * EncodeFromBytes packs the given bytes unchanged. Each public method catches and logs its
 * exceptions, returning null or false instead.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;

namespace Weighing
{
    /// <summary>
    /// 登卡提图片帮助类。
    /// </summary>
    public class KDImage
    {
        /// <summary>
        /// 解码。
        /// </summary>
        /// <param name="path">文件路径。</param>
        public static string DecodeToBase64(string path)
        {
            string base64 = null;
            try
            {
                // A gzipped file holds Base64 text, which is returned as read; a plain file is
                // read whole and Base64-encoded, so callers get Base64 either way.
                if (IsDtPhoto(path))
                {
                    using (FileStream fs = File.OpenRead(path))
                    {
                        using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress))
                        {
                            using (StreamReader sr = new StreamReader(gz))
                            {
                                base64 = sr.ReadToEnd();
                            }
                        }
                    }
                }
                else
                {
                    base64 = Convert.ToBase64String(File.ReadAllBytes(path));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("从登卡提照片转Base64出错：" + ex.Message);
            }

            return base64;
        }


        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="path">文件路径。</param>
        public static byte[] DecodeToBytes(string path)
        {
            byte[] bys = null;
            try
            {
                if (IsDtPhoto(path))
                {
                    // A failure inside DecodeToBase64 returns null, which makes FromBase64String
                    // throw here; that exception is caught and the result is null.
                    bys = Convert.FromBase64String(DecodeToBase64(path));
                }
                else
                {
                    bys = File.ReadAllBytes(path);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("从登卡提照片转字节出错：" + ex.Message);
            }

            return bys;
        }


        /// <summary>
        /// 解码生成图片
        /// </summary>
        /// <param name="path">文件路径。</param>
        public static Image DecodeToImage(string path)
        {
            Image image = null;
            try
            {
                if (IsDtPhoto(path))
                {
                    using (MemoryStream ms = new MemoryStream(DecodeToBytes(path)))
                    {
                        ms.Position = 0;
                        // The picture is copied into a new Bitmap before the stream is disposed,
                        // because an Image read from a stream needs that stream for its whole
                        // lifetime.
                        using (Image bm = Image.FromStream(ms))
                        {
                            image = new Bitmap(bm);
                        }
                    }
                }
                else
                {
                    // Copying into a new Bitmap lets the using release the file, since an Image
                    // from FromFile keeps its file locked until it is disposed.
                    using (Image bm = Image.FromFile(path))
                    {
                        image = new Bitmap(bm);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("登卡提照片转Image出错：" + ex.Message);
            }

            return image;
        }


        /// <summary>
        /// 解码到文件.
        /// </summary>
        public static bool DecodeToFile(string sourceFile, string destFile, ImageFormat imageFormat = null)
        {
            bool success = false;
            try
            {
                // A .dtphoto source is decoded and saved in imageFormat, JPEG by default. A plain
                // image is copied byte for byte, so imageFormat is ignored, and an existing
                // destFile makes the copy fail and return false.
                if (IsDtPhoto(sourceFile))
                {
                    using (var img = DecodeToImage(sourceFile))
                    {
                        img.Save(destFile, imageFormat ?? ImageFormat.Jpeg);
                    }
                }
                else
                {
                    File.Copy(sourceFile, destFile);
                }

                success = true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存到登卡提照片文件出错：" + ex.Message);
            }

            return success;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="bytes">图片数据。</param>
        /// <param name="path">文件路径。</param>
        public static bool EncodeFromBytes(byte[] bytes, string path)
        {
            bool success = false;
            try
            {
                if (bytes != null && bytes.Length > 0 && !string.IsNullOrWhiteSpace(path))
                {
                    // The extension is forced to .dtphoto whatever was passed, and
                    // FileHelper.CreateDirectory is called for the target folder. FileMode.Create
                    // overwrites an existing file.
                    path = Path.GetFullPath(path);
                    path = Path.ChangeExtension(path, ".dtphoto");
                    FileHelper.CreateDirectory(Path.GetDirectoryName(path));

                    string base64Str = Convert.ToBase64String(bytes);
                    // The usings are nested so the GZipStream closes before the FileStream, which
                    // writes the compressed data out before the file is closed.
                    using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
                        {
                            // Base64 text is plain ASCII, so these bytes read back unchanged
                            // through the StreamReader in DecodeToBase64.
                            byte[] bytArraytmp = System.Text.Encoding.ASCII.GetBytes(base64Str);
                            gz.Write(bytArraytmp, 0, bytArraytmp.Length);
                        }
                    }

                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Base64转登卡提照片出错：" + ex.Message);
            }

            return success;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="image"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool EncodeFromImage(Image image, string path)
        {
            bool ret = false;
            try
            {
                // A null image or blank path returns false. The image is redrawn into a Bitmap and
                // saved as JPEG, so the stored bytes are JPEG whatever the source format.
                if (image != null && !string.IsNullOrWhiteSpace(path))
                {
                    byte[] bytes = null;
                    using (Bitmap bmp = new Bitmap(image))
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            bmp.Save(ms, ImageFormat.Jpeg);
                            ms.Position = 0;

                            bytes = new byte[ms.Length];
                            ms.Read(bytes, 0, bytes.Length);
                        }
                    }

                    path = Path.ChangeExtension(path, ".dtphoto");
                    ret = EncodeFromBytes(bytes, path);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("编码照片出错：" + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="sourceFile">源文件。</param>
        /// <param name="destFile">目标文件。</param>
        public static bool EncodeFromFile(string sourceFile, string destFile)
        {
            bool ret = false;
            try
            {
                // The source may be a .dtphoto or a plain image. It is decoded, copied and
                // re-encoded as JPEG into destFile, whose extension becomes .dtphoto. If decoding
                // fails, the null image makes the Bitmap copy throw and the method returns false.
                Image bitmap = null;
                //这句代码不会让源文件被占用
                using (Image img = DecodeToImage(sourceFile))
                {
                    bitmap = new Bitmap(img);
                }

                ret = EncodeFromImage(bitmap, destFile);
            }
            catch (Exception ex)
            {
                LogHelper.Error("从图片文件编码照片出错：" + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 是否登卡提照片格式.
        /// </summary>
        private static bool IsDtPhoto(string path)
        {
            bool isDt = false;
            try
            {
                // Compares the first two bytes with 1F 8B, the header that starts every gzip
                // stream. A read error is logged and counts as not .dtphoto, so callers then treat
                // the path as a plain file.
                string headCode = BitConverter.ToString(FileHelper.ReadBytes(path, 0, 2)).Replace("-", "");
                isDt = "1F8B" == headCode;
            }
            catch (Exception ex)
            {
                LogHelper.Error("解析" + path + "文件头出错：" + ex.Message);
            }

            return isDt;
        }
    }
}
