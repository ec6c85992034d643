/*
 * Carries one image as a Base64 string with an integer type code.
 */
using System;
namespace Weighing
{
    public class ImgList
    {
        public ImgList()
        {

        }
        public string Base64 { get; set; }
        public int Type { get; set; }

    }
}
