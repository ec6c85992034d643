/*
 * Reply shape holding an integer code and a msg string, filled by deserialization.
 */
using Weighing;
using Weighing.Comm;
using Weighing.Entity;
using Weighing.BLL;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace Customize.纤维磅秤项目
{
    public class DeleteMmResponse
    {
        public int code { set; get; }
        public string msg { set; get; }
    }
}
