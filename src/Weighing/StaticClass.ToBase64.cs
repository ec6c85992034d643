using System;
using System.IO;

namespace Weighing
{
    public static partial class StaticClass
    {
        /// <summary>
        /// The Base64 text of a file (UploadValraTra sends the ticket pictures this way).
        /// </summary>
        public static string ToBase64(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }
    }
}
