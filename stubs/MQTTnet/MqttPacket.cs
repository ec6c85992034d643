// Stands in for MQTTnet 3.x: reading and writing MQTT 3.1.1 packets, shared by the client and the server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MQTTnet
{
    internal static class MqttPacketType
    {
        public const byte Connect = 1, ConnAck = 2, Publish = 3, PubAck = 4, PubRec = 5, PubRel = 6, PubComp = 7,
            Subscribe = 8, SubAck = 9, Unsubscribe = 10, UnsubAck = 11, PingReq = 12, PingResp = 13, Disconnect = 14;
    }

    /// <summary>One MQTT control packet: the first byte of the fixed header and the rest of the packet.</summary>
    internal class MqttPacket
    {
        public byte Header;
        public byte[] Body;
        private int position;

        public int Type { get { return Header >> 4; } }
        public int Flags { get { return Header & 0x0F; } }
        public bool AtEnd { get { return position >= Body.Length; } }

        /// <summary>Reads one packet; returns null when the stream ends.</summary>
        public static MqttPacket Read(Stream stream)
        {
            int first = stream.ReadByte();
            if (first < 0)
                return null;
            int length = 0, multiplier = 1, b;
            do
            {
                b = stream.ReadByte();
                if (b < 0)
                    return null;
                length += (b & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((b & 0x80) != 0);

            var body = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return new MqttPacket { Header = (byte)first, Body = body };
        }

        public ushort ReadUInt16()
        {
            ushort value = (ushort)((Body[position] << 8) | Body[position + 1]);
            position += 2;
            return value;
        }

        public byte ReadByte()
        {
            return Body[position++];
        }

        public byte[] ReadBinary()
        {
            int length = ReadUInt16();
            var value = new byte[length];
            Array.Copy(Body, position, value, 0, length);
            position += length;
            return value;
        }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(ReadBinary());
        }

        public byte[] ReadRest()
        {
            var value = new byte[Body.Length - position];
            Array.Copy(Body, position, value, 0, value.Length);
            position = Body.Length;
            return value;
        }
    }

    /// <summary>Builds the bytes of one packet.</summary>
    internal class MqttPacketWriter
    {
        private readonly byte header;
        private readonly List<byte> body = new List<byte>();

        public MqttPacketWriter(byte type, int flags = 0)
        {
            header = (byte)((type << 4) | (flags & 0x0F));
        }

        public MqttPacketWriter Byte(byte value)
        {
            body.Add(value);
            return this;
        }

        public MqttPacketWriter UInt16(int value)
        {
            body.Add((byte)(value >> 8));
            body.Add((byte)value);
            return this;
        }

        public MqttPacketWriter Binary(byte[] value)
        {
            value = value ?? new byte[0];
            UInt16(value.Length);
            body.AddRange(value);
            return this;
        }

        public MqttPacketWriter String(string value)
        {
            return Binary(Encoding.UTF8.GetBytes(value ?? string.Empty));
        }

        public MqttPacketWriter Raw(byte[] value)
        {
            if (value != null)
                body.AddRange(value);
            return this;
        }

        public byte[] ToArray()
        {
            var packet = new List<byte>(body.Count + 5) { header };
            int length = body.Count;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                if (length > 0)
                    digit |= 0x80;
                packet.Add(digit);
            } while (length > 0);
            packet.AddRange(body);
            return packet.ToArray();
        }

        /// <summary>The PUBLISH packet of a message; packetId is used when the QoS is above 0.</summary>
        public static byte[] Publish(MqttApplicationMessage message, int qos, ushort packetId)
        {
            var writer = new MqttPacketWriter(MqttPacketType.Publish, (qos << 1) | (message.Retain ? 1 : 0));
            writer.String(message.Topic);
            if (qos > 0)
                writer.UInt16(packetId);
            return writer.Raw(message.Payload).ToArray();
        }

        /// <summary>Reads the message out of a PUBLISH packet.</summary>
        public static MqttApplicationMessage ReadPublish(MqttPacket packet, out ushort packetId)
        {
            int qos = (packet.Flags >> 1) & 3;
            var message = new MqttApplicationMessage
            {
                Topic = packet.ReadString(),
                QualityOfServiceLevel = (Protocol.MqttQualityOfServiceLevel)qos,
                Retain = (packet.Flags & 1) != 0
            };
            packetId = qos > 0 ? packet.ReadUInt16() : (ushort)0;
            message.Payload = packet.ReadRest();
            return message;
        }
    }
}
