// Stands in for NModbus4 (not served by any registry): a Modbus RTU slave on a serial port that
// answers reads and writes of holding registers (functions 3, 6 and 16) from its DataStore.
using System;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Linq;
using Modbus.Data;

namespace Modbus.Data
{
    /// <summary>
    /// Register values. As in NModbus4, index 0 is a placeholder, so the value at Modbus address a
    /// is at index a + 1.
    /// </summary>
    public class ModbusDataCollection<TData> : Collection<TData>
    {
        public ModbusDataCollection(int count)
            : base(Enumerable.Repeat(default(TData), count + 1).ToList())
        {
        }
    }

    public class DataStore
    {
        public DataStore()
        {
            HoldingRegisters = new ModbusDataCollection<ushort>(ushort.MaxValue);
        }

        public ModbusDataCollection<ushort> HoldingRegisters { get; }

        /// <summary>Guards the registers while a request reads or writes them.</summary>
        internal readonly object SyncRoot = new object();
    }
}

namespace Modbus.Device
{
    public abstract class ModbusSlave : IDisposable
    {
        protected ModbusSlave(byte unitId)
        {
            UnitId = unitId;
            DataStore = new DataStore();
        }

        public byte UnitId { get; }
        public DataStore DataStore { get; set; }

        /// <summary>Answers requests until the transport fails; a read timeout only starts the next wait.</summary>
        public abstract void Listen();

        public virtual void Dispose()
        {
        }
    }

    public class ModbusSerialSlave : ModbusSlave
    {
        private readonly SerialPort port;

        private ModbusSerialSlave(byte unitId, SerialPort port) : base(unitId)
        {
            this.port = port;
        }

        public static ModbusSerialSlave CreateRtu(byte unitId, SerialPort serialPort)
        {
            return new ModbusSerialSlave(unitId, serialPort);
        }

        public override void Listen()
        {
            while (true)
            {
                try
                {
                    byte[] request = ReadRequest();
                    if (request == null)
                        continue;
                    if (request[0] != UnitId)
                        continue;
                    byte[] response = Answer(request);
                    port.Write(response, 0, response.Length);
                }
                catch (TimeoutException)
                {
                    port.DiscardInBuffer();
                }
            }
        }

        public override void Dispose()
        {
            if (port.IsOpen)
                port.Close();
        }

        /// <summary>Reads one RTU frame; returns null when its CRC is wrong.</summary>
        private byte[] ReadRequest()
        {
            byte[] head = Read(2);
            byte function = head[1];
            byte[] rest;
            if (function == 15 || function == 16)
            {
                byte[] fixedPart = Read(5);
                byte[] data = Read(fixedPart[4] + 2);
                rest = fixedPart.Concat(data).ToArray();
            }
            else
            {
                rest = Read(6);
            }
            byte[] frame = head.Concat(rest).ToArray();
            ushort crc = IOmodule.IOmodule.Crc16(frame, frame.Length - 2);
            return frame[frame.Length - 2] == (byte)crc && frame[frame.Length - 1] == (byte)(crc >> 8) ? frame : null;
        }

        private byte[] Read(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
                read += port.Read(buffer, read, count - read);
            return buffer;
        }

        private byte[] Answer(byte[] request)
        {
            byte function = request[1];
            int address = (request[2] << 8) | request[3];
            int value = (request[4] << 8) | request[5];
            ModbusDataCollection<ushort> registers = DataStore.HoldingRegisters;
            lock (DataStore.SyncRoot)
            {
                switch (function)
                {
                    case 3:
                        if (value < 1 || value > 125 || address + value > ushort.MaxValue)
                            return Error(request, 2);
                        var read = new byte[3 + value * 2];
                        read[0] = request[0];
                        read[1] = function;
                        read[2] = (byte)(value * 2);
                        for (int i = 0; i < value; i++)
                        {
                            ushort register = registers[address + i + 1];
                            read[3 + i * 2] = (byte)(register >> 8);
                            read[4 + i * 2] = (byte)register;
                        }
                        return WithCrc(read);
                    case 6:
                        registers[address + 1] = (ushort)value;
                        return WithCrc(request.Take(6).ToArray());
                    case 16:
                        if (value < 1 || value > 123 || address + value > ushort.MaxValue)
                            return Error(request, 2);
                        for (int i = 0; i < value; i++)
                            registers[address + i + 1] = (ushort)((request[7 + i * 2] << 8) | request[8 + i * 2]);
                        return WithCrc(request.Take(6).ToArray());
                    default:
                        return Error(request, 1);
                }
            }
        }

        private static byte[] Error(byte[] request, byte code)
        {
            return WithCrc(new[] { request[0], (byte)(request[1] | 0x80), code });
        }

        private static byte[] WithCrc(byte[] frame)
        {
            ushort crc = IOmodule.IOmodule.Crc16(frame, frame.Length);
            return frame.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
        }

    }
}
