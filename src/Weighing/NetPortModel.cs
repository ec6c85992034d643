/*
 * Holds one network port's address, enabled flag and entry/exit direction, as filled row by row by
 * NetPortManage.GetNetPortList.
 */
using Weighing.BLL;

namespace Weighing
{
    public class NetPortModel
    {
        public NetPortModel()
        {
        }
        private string ip;
        public string Ip { get => ip; set => ip = value; }
        private bool enable;
        public bool Enble { get => enable; set => enable = value; }
        private InOutDirection inOut;
        public InOutDirection InOut { get => inOut; set => inOut = value; }
    }
}
