namespace SydaDor.Common
{
    /// <summary>
    /// 收到的MQTT消息 (MqttHelper hands it to Received subscribers; QoS and Retain as text)
    /// </summary>
    public class MqttMessage
    {
        public string Topic { get; set; }
        public string Payload { get; set; }
        public string Qos { get; set; }
        public string Retain { get; set; }
    }
}
