using System.Drawing;
using System.IO;
using System.IO.Compression;

namespace Weighing
{
    public static partial class StaticClass
    {
        /// <summary>
        /// The program's folder, ending with a separator (CameraController puts JPG\ and AVI\
        /// under it).
        /// </summary>
        public static readonly string AppPath = System.AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Reverses ImageToBase64: gunzips the ".kd" file, decodes the Base64 text and builds the
        /// image (as Main.Base64ToImage does).
        /// </summary>
        public static Image Base64ToImage(string path)
        {
            string str;
            using (FileStream fs = File.OpenRead(path))
            using (GZipStream gs = new GZipStream(fs, CompressionMode.Decompress))
            using (StreamReader srd = new StreamReader(gs))
            {
                str = srd.ReadToEnd();
            }
            using (MemoryStream memstream = new MemoryStream(System.Convert.FromBase64String(str)))
            {
                return new Bitmap(Image.FromStream(memstream));
            }
        }

        /// <summary>
        /// Writes the file that a stored text file of Base64 holds (a photo or a video) to target.
        /// </summary>
        public static void Base64ToImageSave(string path, string target)
        {
            File.WriteAllBytes(target, System.Convert.FromBase64String(File.ReadAllText(path)));
        }
    }
}
