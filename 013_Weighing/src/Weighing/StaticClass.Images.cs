using System.Drawing;
using System.IO;
using System.IO.Compression;

namespace Weighing
{
    public static partial class StaticClass
    {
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
    }
}
