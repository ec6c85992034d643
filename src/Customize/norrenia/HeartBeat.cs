/*
 * Outer body of the heartbeat request; data carries the base64-encoded HeartBeatData JSON.
 */
namespace Customize.norrenia
{
    public class HeartBeat
    {
        /// <summary>
        /// Base64编码的JSON字符串
        /// </summary>
        public string data { get; set; }
    }
}
