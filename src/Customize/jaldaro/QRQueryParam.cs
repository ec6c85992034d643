/*
 * Holds the search filters for QR codes; SearchData reads KeyWord and UsedState and rewrites
 * KeyWord in place.
 */
using System;
namespace Customize.jaldaro
{
    public class QRQueryParam
    {
        public QRQueryParam() {}

        public DateTime BeginTime { get; set; }

        public DateTime EndTime { get; set; }

        public string KeyWord { get; set; }

        public int UsedState { get; set;}
    }
}
