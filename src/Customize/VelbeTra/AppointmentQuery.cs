/*
 * Query parameters with a start-time lower bound, defaulting to page 1 of 1000.
 */
namespace Customize.VelbeTra
{
    public class AppointmentQuery
    {
        public string visitStartTimeBegin { get; set; }
        public int pageNo { get; set; } = 1;
        public int pageSize { get; set; } = 1000;
    }
}
