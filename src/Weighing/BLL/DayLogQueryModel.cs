/*
 * Search filters for DayLogBLL.QueryLog, where each property fills the @ parameter of the same
 * name.
 */
using System;
using System.Net.NetworkInformation;

namespace Weighing.BLL
{
    public class DayLogQueryModel
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        
        public string Station { get; set; }
        public string Editor { get; set; }

        public string Keyword { get; set; }
    }
}
