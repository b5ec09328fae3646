using System;
using System.IO.Ports;

namespace RouterTool
{
    /// <summary>
    /// A struct, so copies are independent; ConnectionProcessor keeps its copy in a public field so
    /// members can be set in place.
    /// </summary>
    public struct ConnectionParams
    {
        // Type of connection (serial port, GSM or Ethernet)
        public CONNECTION_TYPES ConnType;

        // Name of serial port for communication
        public string PortName;

        // Port's baud rate
        public int BaudRate;

        // Port's number of data bits
        public int DataBits;

        // Port's parity
        public Parity Parity;

        // Port's stop bits
        public StopBits StopBits;

        // Phone number for GSM connection
        public string PhoneNumber;

        // Timeout in milliseconds during dial until carrier detect
        public int WaitTO;


        // IP-address of device if it is connected via Ethernet
        public byte IP1;

        /// <summary>
        /// IP2 to IP4 are the later octets, written dotted in IP1 to IP4 order.
        /// </summary>
        public byte IP2;

        public byte IP3;

        public byte IP4;

        // TCP-port for Ethernet communication
        public UInt16 PortTCP;


        // Extra timeout for requests
        public int ExtraTO;

        // Repeats of requests
        public byte Repeats;



        // C-tor
        public ConnectionParams(CONNECTION_TYPES connType, string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits,
                                string phoneNumber, int waitTO, byte ip1, byte ip2, byte ip3, byte ip4, UInt16 portTCP,
                                int extraTO, byte repeats)
        {
            ConnType = connType;
            PortName = portName;
            BaudRate = baudRate;
            DataBits = dataBits;
            Parity = parity;
            StopBits = stopBits;

            PhoneNumber = phoneNumber;
            WaitTO = waitTO;

            IP1 = ip1;
            IP2 = ip2;
            IP3 = ip3;
            IP4 = ip4;
            PortTCP = portTCP;

            ExtraTO = extraTO;
            Repeats = repeats;
        }
    }
}
