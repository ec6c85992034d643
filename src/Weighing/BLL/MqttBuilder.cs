/*
 * Keeps one MQTT client for the process, configured from system options. Start builds and starts
 * the client once. On each connection the client subscribes to one topic per enabled MQTT device
 * row, and incoming messages are raised again through this class's Received event. Publish and
 * Subscribe create the client on demand, and each public method does nothing while MQTT is
 * disabled.
 */
using System;
using Weighing.Comm;
using Weighing.Entity;

namespace Weighing.BLL
{
    public class MqttBuilder
    {
        private MqttBuilder()
        {
        }

        private static MqttBuilder instance = null;
        private MqttHelper helper;
        private static readonly object lockHelper = new object();
        public static MqttBuilder Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        if (instance == null)
                            instance = new MqttBuilder();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Every method reads its settings through this shared options object at call time,
        /// including the MqttEnable check.
        /// </summary>
        static SysOptions opts= SysOptions.Instance;
        public void Start()
        {
            if (!opts.MqttEnable) return;
            // A second Start call only logs, so event handlers are never attached twice to the
            // same client.
            if (helper == null)
            {
                helper = new MqttHelper();
                helper.Ip = opts.MqttUrl;
                helper.Port = opts.MqttPort;
                helper.UserName = opts.MqttUserName;
                helper.Password = opts.MqttPassword;
                // With station "S1" and lane "2" the id begins "MI-S12-", followed by the result
                // of GetCheckCode(8).
                helper.ClientId = "MI-" + opts.DordadorStationId + opts.LaneNum + "-" + SydaDor.Common.Utils.GetCheckCode(8);
                helper.Connected += Helper_Connected;
                helper.Received += Helper_Received;
                helper.MqttMessage += Helper_MqttMessage;
                helper.Start();
            }
            else
            {
                LogHelper.Trace("MQTT has started!");
            }
        }

        private void Helper_MqttMessage(object sender, MessageArgs e)
        {
            LogHelper.Mqtt("mqtt消息上报状态:" + e.Object.ToString());
        }

        private void Helper_Connected(object sender, MessageArgs e)
        {
            LogHelper.Trace("mqtt Connected!");
            MqttDeviceBLL bll = MqttDeviceBLL.Instance;
            foreach (var item in bll.GetList(p => p.F_Enable))
            {
                // Topics follow /sys/{station}{lane}/{TopicType}; for example, a device whose
                // TopicType is status gives /sys/S12/status.
                helper.Subscribe($"/sys/{opts.DordadorStationId}{opts.LaneNum}/{item.TopicType}");
            }
        }

        private void Helper_Received(object sender, MessageArgs e)
        {
            if (Received != null)
            {
                // A new MessageArgs wraps the same payload object, and the original sender is
                // passed through unchanged.
                Received.Invoke(sender, new MessageArgs(e.Object));
            }
        }

        public event EventHandler<MessageArgs> Received;

        public void Publish(string topic, string payload)
        {
            if (!opts.MqttEnable) return;
            if (helper == null)
            {
                // If Start has not been called yet, the first publish creates and starts the
                // client.
                Start();
            }
            if (helper != null)
            {
                helper.Publish(topic, payload);
            }
            else
            {
                LogHelper.Trace("mqtt is not valid!");
            }
        }

        public void Subscribe(string topic)
        {
            if (opts.MqttEnable)
            {
                // Subscribe starts the client on demand, as Publish does.
                if (helper == null)
                {
                    Start();
                }
                helper.Subscribe(topic);
            }
        }
    }

}
