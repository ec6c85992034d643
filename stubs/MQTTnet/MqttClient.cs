// Stands in for MQTTnet 3.x (the registry serves only 5.x, which does not run on net48): a small
// MQTT 3.1.1 client over TCP with the 3.x names (options, handler delegates, publish result).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Adapter;
using MQTTnet.Client.Connecting;
using MQTTnet.Client.Disconnecting;
using MQTTnet.Client.Options;
using MQTTnet.Client.Publishing;
using MQTTnet.Client.Receiving;
using MQTTnet.Protocol;

namespace MQTTnet.Client.Options
{
    public class MqttClientOptions
    {
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
        public Formatter.MqttProtocolVersion ProtocolVersion { get; set; } = Formatter.MqttProtocolVersion.V311;
        public MqttClientTcpOptions ChannelOptions { get; set; }
        public MqttClientCredentials Credentials { get; set; }
        public bool CleanSession { get; set; } = true;
        public TimeSpan KeepAlivePeriod { get; set; } = TimeSpan.FromSeconds(15);
        public MqttApplicationMessage WillMessage { get; set; }

        /// <summary>An MQTT 5 property; MQTT 3.1.1 has no will delay, so it is not sent.</summary>
        public uint? WillDelayInterval { get; set; }
    }

    public class MqttClientTcpOptions
    {
        public string Server { get; set; }
        public int? Port { get; set; }
    }

    public class MqttClientCredentials
    {
        public string Username { get; set; }
        public byte[] Password { get; set; }
    }
}

namespace MQTTnet.Client.Connecting
{
    public class MqttClientConnectedEventArgs : EventArgs
    {
    }

    public class MqttClientConnectedHandlerDelegate
    {
        private readonly Action<MqttClientConnectedEventArgs> handler;

        public MqttClientConnectedHandlerDelegate(Action<MqttClientConnectedEventArgs> handler)
        {
            this.handler = handler;
        }

        internal void Handle(MqttClientConnectedEventArgs e)
        {
            handler(e);
        }
    }
}

namespace MQTTnet.Client.Disconnecting
{
    public class MqttClientDisconnectedEventArgs : EventArgs
    {
    }

    public class MqttClientDisconnectedHandlerDelegate
    {
        private readonly Action<MqttClientDisconnectedEventArgs> handler;

        public MqttClientDisconnectedHandlerDelegate(Action<MqttClientDisconnectedEventArgs> handler)
        {
            this.handler = handler;
        }

        internal void Handle(MqttClientDisconnectedEventArgs e)
        {
            handler(e);
        }
    }
}

namespace MQTTnet.Client.Receiving
{
    public class MqttApplicationMessageReceivedHandlerDelegate
    {
        private readonly Action<MqttApplicationMessageReceivedEventArgs> handler;

        public MqttApplicationMessageReceivedHandlerDelegate(Action<MqttApplicationMessageReceivedEventArgs> handler)
        {
            this.handler = handler;
        }

        internal void Handle(MqttApplicationMessageReceivedEventArgs e)
        {
            handler(e);
        }
    }
}

namespace MQTTnet.Client.Publishing
{
    public enum MqttClientPublishReasonCode
    {
        Success = 0,
        UnspecifiedError = 128
    }

    public class MqttClientPublishResult
    {
        public MqttClientPublishReasonCode ReasonCode { get; set; }
    }
}

namespace MQTTnet.Client
{
    /// <summary>
    /// An MQTT 3.1.1 client: connects over TCP, keeps the link alive with PINGREQ, publishes and
    /// subscribes with QoS 0, 1 and 2, and hands received messages to ApplicationMessageReceivedHandler.
    /// </summary>
    public class MqttClient
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private readonly object writeLock = new object();
        private readonly ConcurrentDictionary<int, TaskCompletionSource<MqttPacket>> pending =
            new ConcurrentDictionary<int, TaskCompletionSource<MqttPacket>>();
        private TcpClient tcp;
        private Stream stream;
        private Timer keepAlive;
        private int nextPacketId;
        private volatile bool connected;

        public bool IsConnected { get { return connected; } }
        public MqttClientOptions Options { get; private set; }

        public MqttClientConnectedHandlerDelegate ConnectedHandler { get; set; }
        public MqttClientDisconnectedHandlerDelegate DisconnectedHandler { get; set; }
        public MqttApplicationMessageReceivedHandlerDelegate ApplicationMessageReceivedHandler { get; set; }

        public async Task ConnectAsync(MqttClientOptions options)
        {
            if (options == null || options.ChannelOptions == null)
                throw new ArgumentNullException(nameof(options));
            Options = options;
            Close();

            var client = new TcpClient();
            await client.ConnectAsync(options.ChannelOptions.Server, options.ChannelOptions.Port ?? 1883).ConfigureAwait(false);
            tcp = client;
            stream = client.GetStream();
            stream.ReadTimeout = (int)Timeout.TotalMilliseconds;

            Write(BuildConnect(options));
            MqttPacket connAck = await Task.Run(() => MqttPacket.Read(stream)).ConfigureAwait(false);
            if (connAck == null || connAck.Type != MqttPacketType.ConnAck || connAck.Body.Length < 2)
            {
                Close();
                throw new MqttConnectingFailedException("The broker did not answer CONNECT.");
            }
            if (connAck.Body[1] != 0)
            {
                Close();
                throw new MqttConnectingFailedException("Connecting with MQTT server failed (return code " + connAck.Body[1] + ").");
            }

            stream.ReadTimeout = System.Threading.Timeout.Infinite;
            connected = true;
            Stream current = stream;
            var reader = new Thread(() => ReadLoop(current)) { IsBackground = true, Name = "MQTT client" };
            reader.Start();
            int period = (int)options.KeepAlivePeriod.TotalMilliseconds;
            if (period > 0)
                keepAlive = new Timer(_ => Ping(), null, period, period);

            ConnectedHandler?.Handle(new MqttClientConnectedEventArgs());
        }

        public Task ReconnectAsync()
        {
            return ConnectAsync(Options);
        }

        public Task DisconnectAsync()
        {
            if (connected)
            {
                try
                {
                    Write(new MqttPacketWriter(MqttPacketType.Disconnect).ToArray());
                }
                catch (IOException)
                {
                }
            }
            Lost();
            return Task.FromResult(0);
        }

        public async Task SubscribeAsync(string topic)
        {
            ushort id = NextPacketId();
            Task<MqttPacket> subAck = Expect(id);
            Write(new MqttPacketWriter(MqttPacketType.Subscribe, 2).UInt16(id).String(topic).Byte(0).ToArray());
            await subAck.ConfigureAwait(false);
        }

        public async Task<MqttClientPublishResult> PublishAsync(MqttApplicationMessage applicationMessage, CancellationToken cancellationToken = default(CancellationToken))
        {
            int qos = (int)applicationMessage.QualityOfServiceLevel;
            if (qos == 0)
            {
                Write(MqttPacketWriter.Publish(applicationMessage, 0, 0));
                return new MqttClientPublishResult { ReasonCode = MqttClientPublishReasonCode.Success };
            }

            ushort id = NextPacketId();
            Task<MqttPacket> ack = Expect(id);
            Write(MqttPacketWriter.Publish(applicationMessage, qos, id));
            MqttPacket answer = await ack.ConfigureAwait(false);
            if (qos == 2 && answer.Type == MqttPacketType.PubRec)
            {
                Task<MqttPacket> comp = Expect(id);
                Write(new MqttPacketWriter(MqttPacketType.PubRel, 2).UInt16(id).ToArray());
                await comp.ConfigureAwait(false);
            }
            return new MqttClientPublishResult { ReasonCode = MqttClientPublishReasonCode.Success };
        }

        private static byte[] BuildConnect(MqttClientOptions options)
        {
            MqttApplicationMessage will = options.WillMessage;
            MqttClientCredentials credentials = options.Credentials;
            int flags = options.CleanSession ? 0x02 : 0;
            if (will != null)
                flags |= 0x04 | ((int)will.QualityOfServiceLevel << 3) | (will.Retain ? 0x20 : 0);
            if (credentials != null && credentials.Username != null)
                flags |= 0x80;
            if (credentials != null && credentials.Password != null)
                flags |= 0x40;

            var writer = new MqttPacketWriter(MqttPacketType.Connect)
                .String("MQTT").Byte(4).Byte((byte)flags).UInt16((int)options.KeepAlivePeriod.TotalSeconds)
                .String(options.ClientId);
            if (will != null)
                writer.String(will.Topic).Binary(will.Payload);
            if (credentials != null && credentials.Username != null)
                writer.String(credentials.Username);
            if (credentials != null && credentials.Password != null)
                writer.Binary(credentials.Password);
            return writer.ToArray();
        }

        private ushort NextPacketId()
        {
            return (ushort)(Interlocked.Increment(ref nextPacketId) % 65535 + 1);
        }

        /// <summary>A task that completes with the acknowledgement for packetId, or fails after the timeout.</summary>
        private Task<MqttPacket> Expect(ushort packetId)
        {
            if (!connected)
                throw new InvalidOperationException("The MQTT client is not connected.");
            var source = new TaskCompletionSource<MqttPacket>(TaskCreationOptions.RunContinuationsAsynchronously);
            pending[packetId] = source;
            Task.Delay(Timeout).ContinueWith(_ =>
            {
                TaskCompletionSource<MqttPacket> late;
                if (pending.TryGetValue(packetId, out late) && late == source && pending.TryRemove(packetId, out late))
                    late.TrySetException(new TimeoutException("No MQTT acknowledgement for packet " + packetId + "."));
            });
            return source.Task;
        }

        private void Write(byte[] packet)
        {
            lock (writeLock)
            {
                if (stream == null)
                    throw new InvalidOperationException("The MQTT client is not connected.");
                stream.Write(packet, 0, packet.Length);
                stream.Flush();
            }
        }

        private void Ping()
        {
            try
            {
                if (connected)
                    Write(new MqttPacketWriter(MqttPacketType.PingReq).ToArray());
            }
            catch (Exception)
            {
                Lost();
            }
        }

        private void ReadLoop(Stream source)
        {
            try
            {
                MqttPacket packet;
                while ((packet = MqttPacket.Read(source)) != null)
                {
                    switch (packet.Type)
                    {
                        case MqttPacketType.Publish:
                            ushort id;
                            MqttApplicationMessage message = MqttPacketWriter.ReadPublish(packet, out id);
                            if (message.QualityOfServiceLevel == MqttQualityOfServiceLevel.AtLeastOnce)
                                Write(new MqttPacketWriter(MqttPacketType.PubAck).UInt16(id).ToArray());
                            else if (message.QualityOfServiceLevel == MqttQualityOfServiceLevel.ExactlyOnce)
                                Write(new MqttPacketWriter(MqttPacketType.PubRec).UInt16(id).ToArray());
                            ApplicationMessageReceivedHandler?.Handle(new MqttApplicationMessageReceivedEventArgs(Options.ClientId, message));
                            break;
                        case MqttPacketType.PubRel:
                            Write(new MqttPacketWriter(MqttPacketType.PubComp).UInt16(packet.ReadUInt16()).ToArray());
                            break;
                        case MqttPacketType.PubAck:
                        case MqttPacketType.PubRec:
                        case MqttPacketType.PubComp:
                        case MqttPacketType.SubAck:
                        case MqttPacketType.UnsubAck:
                            TaskCompletionSource<MqttPacket> waiting;
                            if (pending.TryRemove(packet.ReadUInt16(), out waiting))
                                waiting.TrySetResult(packet);
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }

            if (source == stream)
                Lost();
        }

        /// <summary>Drops the link; raises DisconnectedHandler once when the client was connected.</summary>
        private void Lost()
        {
            bool was = connected;
            Close();
            if (was)
                DisconnectedHandler?.Handle(new MqttClientDisconnectedEventArgs());
        }

        private void Close()
        {
            connected = false;
            keepAlive?.Dispose();
            keepAlive = null;
            lock (writeLock)
            {
                stream?.Dispose();
                tcp?.Close();
                stream = null;
                tcp = null;
            }
            foreach (var id in pending.Keys)
            {
                TaskCompletionSource<MqttPacket> waiting;
                if (pending.TryRemove(id, out waiting))
                    waiting.TrySetException(new IOException("The MQTT connection was closed."));
            }
        }
    }
}
