/*
 * Holds one process-wide MQTT client. It is configured from the system options and started when
 * the Instance property is first read. Incoming messages from MqttHelper are raised again through
 * this class's own Received event. Other MqttHelper message notices are written to the debug log.
 * Subscribe and Publish pass straight through to the client, so they use whatever connection Start
 * set up.
 */
using SydaDor.Common;
using System;


namespace SydaDor.BLL
{
    /// <summary>
    /// Mqtt EMQ平台生成器
    /// </summary>
    public class MqttBuilder
    {
        /// <summary>
        /// 系统配置
        /// </summary>
        private static SysOptions opt = OptionsHelper.Options;
        /// <summary>
        /// MQTT服务端
        /// 服务端的公网IP:1883,8083,18083
        ///产品服务端SAAS模式，阿里云Mqtt服务器，用于侦听客户端阿里云
        /// 服务端的公网IP:1883、8083、8083
        /// </summary>
        private SydaDor.Common.MqttHelper client;

        /// <summary>
        /// MQTT服务端
        /// </summary>
        private MqttBuilder()
        {
            if (client == null)
            {
                client = new SydaDor.Common.MqttHelper();
                client.Ip = opt.MqttUrl;
                client.Port = opt.MqttPort;
                client.UserName = opt.MqttUserName;
                client.Password = opt.MqttPassword;

                // The client id joins the station id, lane number and an 8-character check code,
                // which keeps ids apart when several lanes share one broker.
                client.ClientId = "sydador-"+opt.stationid+ opt.LaneNum+"-"+ SydaDor.Common.Utils.GetCheckCode(8);//客户端Id，需要唯一      
                // The handlers are attached before Start, so events raised once the client starts
                // have a listener.
                client.Connected += Client_Connected;
                client.Received += Client_Received;
                client.MqttMessage += Client_MqttMessage;
                client.Start();
            }
        }

        private static MqttBuilder mqttBuilder = null;

        /// <summary>
        /// 单例构造函数
        /// </summary>
        private static readonly object lockHelper = new object();
        /// <summary>
        /// 单例锁-设备队列协程
        /// </summary>
        public static MqttBuilder Instance
        {
            get
            {
                // Double-checked locking ensures the constructor, and with it the client
                // connection, runs only once even when threads race on the first read.
                if (mqttBuilder == null)
                {
                    lock (lockHelper)
                    {
                        if (mqttBuilder == null)
                        {
                            mqttBuilder = new MqttBuilder();
                        }
                    }
                }
                return mqttBuilder;
            }
        }

        private void Client_MqttMessage(object sender, MessageArgs e)
        {
            LogHelper.Debug(e.Object.ToString());
        }


        private void Client_Connected(object sender, MessageArgs e)
        {
        }

        /// <summary>
        /// 接收MQTTUDP报文 KDSOFTTOPICRECEIVE
        /// </summary>
        public event EventHandler<MessageArgs> Received;

        /// <summary>
        /// 接收客户端通过MQTT推送给我的报文
        /// </summary>
        private void Client_Received(object sender, MessageArgs e)
        {
            // A new MessageArgs wraps the same payload object, and the original sender is kept.
            this.Received?.Invoke(sender, new MessageArgs(e.Object));
        }


        /// <summary>
        /// 订阅特定主题-EMQ平台MQTT用来接受特定平台推送的报文
        /// </summary>
        /// <param name="topic"></param>
        public void Subscribe(string topic)
        {
            client.Subscribe(topic);
        }
        /// <summary>
        /// 发布MQTT主题
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="payload"></param>
        public void Publish(string topic, string payload)
        {
            client.Publish(topic, payload);
        }
    }
}
