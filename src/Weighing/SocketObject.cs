using System.Net;

namespace Weighing
{
    /// <summary>
    /// Socket服务端抽象类
    /// </summary>
    public abstract class SocketObject
    {
        /// <summary>
        /// 初始化 
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <param name="port"></param>
        public abstract void InitSocket(IPAddress ipaddress, int port);

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <param name="port"></param>
        public abstract void InitSocket(string ipaddress, int port);
        /// <summary>
        /// 启动
        /// </summary>
        public abstract void Start();

        /// <summary>
        /// 关闭服务端
        /// </summary>
        public abstract void Stop();



    }
}
