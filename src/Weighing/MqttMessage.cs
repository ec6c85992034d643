using System;

namespace Weighing
{
    /// <summary>
    /// Plain holder for one MQTT message. Qos and Retain are kept as strings, so anything that
    /// reads them must parse and range-check them itself; the class does no validation.
    /// </summary>
    public class MqttMessage
    {
        /// <summary>
        /// 主题
        /// </summary>
        private String topic;

        /// <summary>
        /// 内容
        /// </summary>
        private String payload;

        /// <summary>
        /// qos 0,1,2
        /// </summary>
        private String qos;

        /// <summary>
        /// 是否保留 0，1
        /// </summary>
        private String retain;

        /// <summary>
        /// 主题
        /// </summary>
        public string Topic
        {
            get { return topic; }
            set { topic = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Payload
        {
            get { return payload; }
            set { payload = value; }
        }

        /// <summary>
        /// qos 0,1,2
        /// </summary>
        public string Qos
        {
            // Stored as given; nothing here limits it to 0, 1 or 2.
            get { return qos; }
            set { qos = value; }
        }

        /// <summary>
        /// 是否保留 0，1
        /// </summary>
        public string Retain
        {
            // Stored as given; nothing here limits it to 0 or 1.
            get { return retain; }
            set { retain = value; }
        }
    }
}
