namespace Weighing
{
    /// <summary>
    /// How a port device is reached. PortDevice runs Serial (a COM port) and Net (TCP server or
    /// client); SerialPort, NET and Tcp are the other names that callers use for those two.
    /// </summary>
    public enum KDPortType
    {
        Serial = 0,
        Net = 1,
        UdpClient = 2,
        UsbPort = 3,
        Board = 4,
        受控COM口 = 5,
        SerialPort = Serial,
        NET = Net,
        Tcp = Net,
    }
}
