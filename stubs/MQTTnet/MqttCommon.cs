// Stands in for MQTTnet 3.x (the registry serves only 5.x, which does not run on net48): the factory,
// the application message, the protocol enums and the namespaces that the code imports.
using System;

namespace MQTTnet
{
    public class MqttFactory
    {
        public Client.MqttClient CreateMqttClient()
        {
            return new Client.MqttClient();
        }

        public Server.MqttServer CreateMqttServer()
        {
            return new Server.MqttServer();
        }
    }

    public class MqttApplicationMessage
    {
        public string Topic { get; set; }
        public byte[] Payload { get; set; }
        public Protocol.MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
        public bool Retain { get; set; }
    }

    public class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(string clientId, MqttApplicationMessage applicationMessage)
        {
            ClientId = clientId;
            ApplicationMessage = applicationMessage;
        }

        public string ClientId { get; }
        public MqttApplicationMessage ApplicationMessage { get; }
    }
}

namespace MQTTnet.Protocol
{
    public enum MqttQualityOfServiceLevel
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2
    }

    public enum MqttConnectReasonCode
    {
        Success = 0,
        BadUserNameOrPassword = 134
    }
}

namespace MQTTnet.Formatter
{
    public enum MqttProtocolVersion
    {
        V311 = 4
    }
}

namespace MQTTnet.Adapter
{
    /// <summary>Thrown by ConnectAsync when the broker refuses the connection.</summary>
    public class MqttConnectingFailedException : Exception
    {
        public MqttConnectingFailedException(string message) : base(message)
        {
        }
    }
}

namespace MQTTnet.Diagnostics
{
    /// <summary>Present so that `using MQTTnet.Diagnostics;` resolves; nothing in the code calls it.</summary>
    public interface IMqttNetLogger
    {
    }
}
