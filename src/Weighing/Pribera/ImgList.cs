/*
 * Holds one image as a Base64 string together with an integer type code.
 */
using System;
using System.Net.Http;

namespace Weighing.Pribera
{
    public class ImgList
    {
        public string Base64 { get; set; }
        public int Type { get; set; }
    }
}
