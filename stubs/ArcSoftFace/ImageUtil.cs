// Stands in for the ArcSoft face demo helpers (ArcSoftFace.Utils, ArcSoftFace.Entity; not served by
// any registry): ImageUtil.readFromFile, and the Entity namespace that a file imports.
using System.Drawing;
using System.IO;

namespace ArcSoftFace.Utils
{
    public static class ImageUtil
    {
        /// <summary>Loads an image through memory, so the file is not left locked.</summary>
        public static Image readFromFile(string imageUrl)
        {
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(imageUrl)));
        }
    }
}

namespace ArcSoftFace.Entity
{
    /// <summary>Present so that `using ArcSoftFace.Entity;` resolves; nothing in the code uses it.</summary>
    public class ImageInfo
    {
    }
}
