/*
 * Request object holding string fields, with ts as the in or out flag; ve starts empty and the
 * others start null.
 */
namespace Customize.renmerix
{
    public class BhrsrRequest
    {
        public string ve { get; set; } = string.Empty;
        public string pno { get; set; }

        public string tn { get; set; }
        /// <summary>
        /// 1进2出
        /// </summary>
        public string ts { get; set; }

        public string sn { get; set; }

        public string dataItems { get; set; }
    }
}
