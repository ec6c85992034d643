// Stands in for MQTTnet 3.x (the registry serves only 5.x, which does not run on net48): a small
// MQTT 3.1.1 broker over TCP with the 3.x names (options builder, interceptors, handler delegates).
// It checks logins, keeps subscriptions (with + and # wildcards) and forwards messages at QoS 0;
// it keeps no retained messages and sends no will messages.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Client.Receiving;
using MQTTnet.Protocol;

namespace MQTTnet.Server
{
    public class MqttConnectionValidatorContext
    {
        public string ClientId { get; internal set; }
        public string Username { get; internal set; }
        public string Password { get; internal set; }
        public MqttConnectReasonCode ReasonCode { get; set; } = MqttConnectReasonCode.Success;
    }

    public class MqttSubscriptionInterceptorContext
    {
        public string ClientId { get; internal set; }
        public bool AcceptSubscription { get; set; } = true;
    }

    public class MqttApplicationMessageInterceptorContext
    {
        public string ClientId { get; internal set; }
        public bool AcceptPublish { get; set; } = true;
    }

    public class MqttServerOptions
    {
        internal int Port = 1883;
        internal Action<MqttConnectionValidatorContext> ConnectionValidator;
        internal Action<MqttSubscriptionInterceptorContext> SubscriptionInterceptor;
        internal Action<MqttApplicationMessageInterceptorContext> ApplicationMessageInterceptor;
    }

    public class MqttServerOptionsBuilder
    {
        private readonly MqttServerOptions options = new MqttServerOptions();

        public MqttServerOptionsBuilder WithDefaultEndpoint()
        {
            return this;
        }

        public MqttServerOptionsBuilder WithDefaultEndpointPort(int value)
        {
            options.Port = value;
            return this;
        }

        public MqttServerOptionsBuilder WithConnectionValidator(Action<MqttConnectionValidatorContext> value)
        {
            options.ConnectionValidator = value;
            return this;
        }

        public MqttServerOptionsBuilder WithSubscriptionInterceptor(Action<MqttSubscriptionInterceptorContext> value)
        {
            options.SubscriptionInterceptor = value;
            return this;
        }

        public MqttServerOptionsBuilder WithApplicationMessageInterceptor(Action<MqttApplicationMessageInterceptorContext> value)
        {
            options.ApplicationMessageInterceptor = value;
            return this;
        }

        public MqttServerOptions Build()
        {
            return options;
        }
    }

    public class MqttServerClientConnectedEventArgs : EventArgs
    {
        public string ClientId { get; internal set; }
    }

    public class MqttServerClientDisconnectedEventArgs : EventArgs
    {
        public string ClientId { get; internal set; }
    }

    public class MqttServerClientSubscribedTopicEventArgs : EventArgs
    {
        public string ClientId { get; internal set; }
        public string TopicFilter { get; internal set; }
    }

    public class MqttServerClientUnsubscribedTopicEventArgs : EventArgs
    {
        public string ClientId { get; internal set; }
        public string TopicFilter { get; internal set; }
    }

    /// <summary>Wraps a handler given as an Action, as the 3.x *HandlerDelegate classes do.</summary>
    public abstract class MqttServerHandlerDelegate<TArgs>
    {
        private readonly Action<TArgs> handler;

        protected MqttServerHandlerDelegate(Action<TArgs> handler)
        {
            this.handler = handler;
        }

        internal void Handle(TArgs e)
        {
            handler(e);
        }
    }

    public class MqttServerStartedHandlerDelegate : MqttServerHandlerDelegate<EventArgs>
    {
        public MqttServerStartedHandlerDelegate(Action<EventArgs> handler) : base(handler) { }
    }

    public class MqttServerStoppedHandlerDelegate : MqttServerHandlerDelegate<EventArgs>
    {
        public MqttServerStoppedHandlerDelegate(Action<EventArgs> handler) : base(handler) { }
    }

    public class MqttServerClientConnectedHandlerDelegate : MqttServerHandlerDelegate<MqttServerClientConnectedEventArgs>
    {
        public MqttServerClientConnectedHandlerDelegate(Action<MqttServerClientConnectedEventArgs> handler) : base(handler) { }
    }

    public class MqttServerClientDisconnectedHandlerDelegate : MqttServerHandlerDelegate<MqttServerClientDisconnectedEventArgs>
    {
        public MqttServerClientDisconnectedHandlerDelegate(Action<MqttServerClientDisconnectedEventArgs> handler) : base(handler) { }
    }

    public class MqttServerClientSubscribedTopicHandlerDelegate : MqttServerHandlerDelegate<MqttServerClientSubscribedTopicEventArgs>
    {
        public MqttServerClientSubscribedTopicHandlerDelegate(Action<MqttServerClientSubscribedTopicEventArgs> handler) : base(handler) { }
    }

    public class MqttServerClientUnsubscribedTopicHandlerDelegate : MqttServerHandlerDelegate<MqttServerClientUnsubscribedTopicEventArgs>
    {
        public MqttServerClientUnsubscribedTopicHandlerDelegate(Action<MqttServerClientUnsubscribedTopicEventArgs> handler) : base(handler) { }
    }

    public class MqttServer
    {
        private readonly ConcurrentDictionary<Session, bool> sessions = new ConcurrentDictionary<Session, bool>();
        private MqttServerOptions options;
        private TcpListener listener;

        public bool IsStarted { get; private set; }

        public MqttServerStartedHandlerDelegate StartedHandler { get; set; }
        public MqttServerStoppedHandlerDelegate StoppedHandler { get; set; }
        public MqttServerClientConnectedHandlerDelegate ClientConnectedHandler { get; set; }
        public MqttServerClientDisconnectedHandlerDelegate ClientDisconnectedHandler { get; set; }
        public MqttServerClientSubscribedTopicHandlerDelegate ClientSubscribedTopicHandler { get; set; }
        public MqttServerClientUnsubscribedTopicHandlerDelegate ClientUnsubscribedTopicHandler { get; set; }
        public MqttApplicationMessageReceivedHandlerDelegate ApplicationMessageReceivedHandler { get; set; }

        public Task StartAsync(MqttServerOptions options)
        {
            if (IsStarted)
                throw new InvalidOperationException("The MQTT server is already started.");
            this.options = options ?? new MqttServerOptions();
            listener = new TcpListener(IPAddress.Any, this.options.Port);
            listener.Start();
            IsStarted = true;
            TcpListener current = listener;
            new Thread(() => AcceptLoop(current)) { IsBackground = true, Name = "MQTT server" }.Start();
            StartedHandler?.Handle(EventArgs.Empty);
            return Task.FromResult(0);
        }

        public Task StopAsync()
        {
            if (IsStarted)
            {
                IsStarted = false;
                listener.Stop();
                foreach (Session session in sessions.Keys)
                    session.Close();
                StoppedHandler?.Handle(EventArgs.Empty);
            }
            return Task.FromResult(0);
        }

        /// <summary>Sends the message to every client whose subscription matches its topic.</summary>
        public Task PublishAsync(MqttApplicationMessage applicationMessage)
        {
            if (!IsStarted)
                throw new InvalidOperationException("The MQTT server is not started.");
            Forward(applicationMessage);
            return Task.FromResult(0);
        }

        private void AcceptLoop(TcpListener source)
        {
            try
            {
                while (true)
                {
                    TcpClient client = source.AcceptTcpClient();
                    var session = new Session(this, client);
                    new Thread(session.Run) { IsBackground = true, Name = "MQTT session" }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        private void Forward(MqttApplicationMessage message)
        {
            byte[] packet = MqttPacketWriter.Publish(message, 0, 0);
            foreach (Session session in sessions.Keys)
            {
                if (session.Matches(message.Topic))
                    session.Send(packet);
            }
        }

        internal static bool TopicMatches(string filter, string topic)
        {
            string[] f = filter.Split('/');
            string[] t = topic.Split('/');
            for (int i = 0; i < f.Length; i++)
            {
                if (f[i] == "#")
                    return true;
                if (i >= t.Length || (f[i] != "+" && f[i] != t[i]))
                    return false;
            }
            return f.Length == t.Length;
        }

        private class Session
        {
            private readonly MqttServer server;
            private readonly TcpClient client;
            private readonly Stream stream;
            private readonly object writeLock = new object();
            private readonly HashSet<string> filters = new HashSet<string>();
            private string clientId;

            public Session(MqttServer server, TcpClient client)
            {
                this.server = server;
                this.client = client;
                stream = client.GetStream();
            }

            public bool Matches(string topic)
            {
                lock (filters)
                {
                    foreach (string filter in filters)
                    {
                        if (TopicMatches(filter, topic))
                            return true;
                    }
                }
                return false;
            }

            public void Send(byte[] packet)
            {
                try
                {
                    lock (writeLock)
                    {
                        stream.Write(packet, 0, packet.Length);
                    }
                }
                catch (Exception)
                {
                    Close();
                }
            }

            public void Close()
            {
                stream.Dispose();
                client.Close();
            }

            public void Run()
            {
                bool accepted = false;
                try
                {
                    MqttPacket connect = MqttPacket.Read(stream);
                    if (connect == null || connect.Type != MqttPacketType.Connect)
                        return;
                    accepted = Connect(connect);
                    if (!accepted)
                        return;

                    MqttPacket packet;
                    while ((packet = MqttPacket.Read(stream)) != null && packet.Type != MqttPacketType.Disconnect)
                        Handle(packet);
                }
                catch (Exception)
                {
                    // The client went away.
                }
                finally
                {
                    server.sessions.TryRemove(this, out _);
                    Close();
                    if (accepted)
                        server.ClientDisconnectedHandler?.Handle(new MqttServerClientDisconnectedEventArgs { ClientId = clientId });
                }
            }

            private bool Connect(MqttPacket connect)
            {
                connect.ReadString();                 // protocol name
                connect.ReadByte();                   // protocol level
                int flags = connect.ReadByte();
                connect.ReadUInt16();                 // keep alive
                clientId = connect.ReadString();
                if ((flags & 0x04) != 0)
                {
                    connect.ReadString();             // will topic
                    connect.ReadBinary();             // will message
                }
                var context = new MqttConnectionValidatorContext { ClientId = clientId };
                if ((flags & 0x80) != 0)
                    context.Username = connect.ReadString();
                if ((flags & 0x40) != 0)
                    context.Password = Encoding.UTF8.GetString(connect.ReadBinary());

                server.options.ConnectionValidator?.Invoke(context);
                // MQTT 3.1.1 return codes: 0 accepted, 4 bad user name or password, 5 not authorised.
                byte code = context.ReasonCode == MqttConnectReasonCode.Success ? (byte)0
                    : context.ReasonCode == MqttConnectReasonCode.BadUserNameOrPassword ? (byte)4 : (byte)5;
                Send(new MqttPacketWriter(MqttPacketType.ConnAck).Byte(0).Byte(code).ToArray());
                if (code != 0)
                    return false;

                server.sessions[this] = true;
                server.ClientConnectedHandler?.Handle(new MqttServerClientConnectedEventArgs { ClientId = clientId });
                return true;
            }

            private void Handle(MqttPacket packet)
            {
                switch (packet.Type)
                {
                    case MqttPacketType.Publish:
                        ushort id;
                        MqttApplicationMessage message = MqttPacketWriter.ReadPublish(packet, out id);
                        if (message.QualityOfServiceLevel == MqttQualityOfServiceLevel.AtLeastOnce)
                            Send(new MqttPacketWriter(MqttPacketType.PubAck).UInt16(id).ToArray());
                        else if (message.QualityOfServiceLevel == MqttQualityOfServiceLevel.ExactlyOnce)
                            Send(new MqttPacketWriter(MqttPacketType.PubRec).UInt16(id).ToArray());
                        var intercept = new MqttApplicationMessageInterceptorContext { ClientId = clientId };
                        server.options.ApplicationMessageInterceptor?.Invoke(intercept);
                        if (intercept.AcceptPublish)
                        {
                            server.ApplicationMessageReceivedHandler?.Handle(new MqttApplicationMessageReceivedEventArgs(clientId, message));
                            server.Forward(message);
                        }
                        break;
                    case MqttPacketType.PubRel:
                        Send(new MqttPacketWriter(MqttPacketType.PubComp).UInt16(packet.ReadUInt16()).ToArray());
                        break;
                    case MqttPacketType.Subscribe:
                        Subscribe(packet);
                        break;
                    case MqttPacketType.Unsubscribe:
                        Unsubscribe(packet);
                        break;
                    case MqttPacketType.PingReq:
                        Send(new MqttPacketWriter(MqttPacketType.PingResp).ToArray());
                        break;
                }
            }

            private void Subscribe(MqttPacket packet)
            {
                ushort id = packet.ReadUInt16();
                var subAck = new MqttPacketWriter(MqttPacketType.SubAck).UInt16(id);
                var added = new List<string>();
                while (!packet.AtEnd)
                {
                    string filter = packet.ReadString();
                    packet.ReadByte();                // requested QoS; messages are forwarded at QoS 0
                    var context = new MqttSubscriptionInterceptorContext { ClientId = clientId };
                    server.options.SubscriptionInterceptor?.Invoke(context);
                    if (context.AcceptSubscription)
                    {
                        lock (filters)
                            filters.Add(filter);
                        added.Add(filter);
                        subAck.Byte(0);
                    }
                    else
                    {
                        subAck.Byte(0x80);
                    }
                }
                Send(subAck.ToArray());
                foreach (string filter in added)
                    server.ClientSubscribedTopicHandler?.Handle(new MqttServerClientSubscribedTopicEventArgs { ClientId = clientId, TopicFilter = filter });
            }

            private void Unsubscribe(MqttPacket packet)
            {
                ushort id = packet.ReadUInt16();
                var removed = new List<string>();
                while (!packet.AtEnd)
                {
                    string filter = packet.ReadString();
                    lock (filters)
                        filters.Remove(filter);
                    removed.Add(filter);
                }
                Send(new MqttPacketWriter(MqttPacketType.UnsubAck).UInt16(id).ToArray());
                foreach (string filter in removed)
                    server.ClientUnsubscribedTopicHandler?.Handle(new MqttServerClientUnsubscribedTopicEventArgs { ClientId = clientId, TopicFilter = filter });
            }
        }
    }
}
