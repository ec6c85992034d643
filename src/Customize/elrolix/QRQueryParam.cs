/*
 * Filter values for a QR record query: time range, keyword and used-state code.
 */
using System;

namespace Customize.ElroLix
{
    public class QRQueryParam
    {
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }

        public string KeyWord { get; set; }

        public int UsedState { get; set; }
    }
}
