// Stand-in for the radio router module (and, in front of it, a GSM modem), for RouterTool's
// runs and tests on a machine without the device. It listens on 127.0.0.1 and answers the AT
// commands, table records, SLIP device list and bootloader packets that RouterTool sends,
// keeping what is written and answering reads from that state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RouterModuleStub
{
    public class RouterModule
    {
        enum Mode { Command, Data, Bootloader }

        const int BtlPacketSize = 86;

        readonly object sync = new object();
        TcpListener listener;
        Mode mode = Mode.Command;
        string lastAnswer = "";
        int routePos, broutePos, devicePos;

        /// <summary>Firmware version reported by "ati"; it also picks the device record layout.</summary>
        public byte Version;
        public ushort Revision = 2514;
        /// <summary>Options in the units the module keeps; "na" is read back in hex.</summary>
        public readonly Dictionary<string, string> Options = new Dictionary<string, string>
        {
            { "na", "2147483647" }, { "ipr", "2400" }, { "icf", "8n1" }, { "ctsht", "5" }, { "ito", "15" },
            { "mode", "router" }, { "itat", "10" }, { "net", "0" }, { "hrm", "1" }, { "hso", "20" }, { "hto", "20" },
            { "hca1", "6" }, { "hca2", "21" }, { "hca3", "80" }, { "hca4", "5" }, { "rtr0", "5" }, { "rtr7", "40" },
            { "rtr8", "10" }, { "rtra", "40" }, { "rtr1", "4" }, { "rtr2", "15" }, { "rtr4", "1" }, { "rtr9", "90" },
            { "rtrd", "90" }, { "rtr3", "300" }, { "rtrb", "500" }, { "rtrc", "10" }, { "rtr5", "7" }, { "rtr6", "2" },
        };
        /// <summary>Route records as "no\toffset\tlast".</summary>
        public readonly List<string> Routes = new List<string>();
        /// <summary>Broadcast route records as "no\tflags\tmac mac ...".</summary>
        public readonly List<string> BRoutes = new List<string>();
        /// <summary>Device records as the tab-separated fields that "rxt" gives.</summary>
        public readonly List<string> Devices = new List<string>();
        /// <summary>Data blocks written through the bootloader.</summary>
        public readonly List<byte[]> FirmwareBlocks = new List<byte[]>();
        /// <summary>Every command line the module and the modem received, in order.</summary>
        public readonly List<string> Received = new List<string>();

        public RouterModule(byte version)
        {
            Version = version;
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>Listens on 127.0.0.1 at the port given (0 picks a free one).</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                Thread link = new Thread(() => Serve(client));
                link.IsBackground = true;
                link.Start();
            }
        }

        /// <summary>One link: a TCP client, or a serial line joined to it. A GSM call on it is
        /// the link's own state; the module behind it is shared.</summary>
        void Serve(TcpClient client)
        {
            Link link = new Link(this, client.GetStream());
            try
            {
                int b;
                while ((b = link.Stream.ReadByte()) != -1)
                    lock (sync) link.Feed((byte)b);
            }
            catch (Exception) { }
            client.Close();
        }

        class Link
        {
            readonly RouterModule module;
            public readonly NetworkStream Stream;
            readonly StringBuilder line = new StringBuilder();
            readonly List<byte> packet = new List<byte>();
            List<byte> slip;
            bool online;

            public Link(RouterModule module, NetworkStream stream)
            {
                this.module = module;
                Stream = stream;
            }

            public void Feed(byte b)
            {
                if (module.mode == Mode.Bootloader)
                {
                    packet.Add(b);
                    if (packet.Count == BtlPacketSize)
                    {
                        Send(module.BootloaderPacket(packet.ToArray()));
                        packet.Clear();
                    }
                    return;
                }
                if (slip != null)
                {
                    if (b == 0xC0)
                    {
                        module.DeviceList(slip);
                        slip = null;
                    }
                    else
                        slip.Add(b);
                    return;
                }
                if (b == 0xC0 && module.mode == Mode.Data)
                {
                    slip = new List<byte>();
                    return;
                }

                if (b != '\r')
                    line.Append((char)b);
                string text = line.ToString();
                // Escapes come without CR: "+++" takes the modem back from a call to its commands,
                // "***" takes the module from data to AT commands.
                if (text == "+++")
                {
                    // The escape is taken as soon as the buffered line reads exactly "+++", with
                    // no guard time of silence before or after it, and OK is sent even when no
                    // call is up; a Hayes-style modem needs those pauses before it leaves a call.
                    line.Clear();
                    module.Received.Add(text);
                    online = false;
                    Send("\r\nOK\r\n");
                }
                else if (text == "***")
                {
                    line.Clear();
                    module.Received.Add(text);
                    module.mode = Mode.Command;
                    Send(module.Answer("ok"));
                }
                else if (b == '\r')
                {
                    line.Clear();
                    if (!online && text.StartsWith("AT"))
                    {
                        // Every AT line gets OK, whatever it asks, and every ATD line gets CONNECT
                        // at once; a real modem answers ERROR to a command it does not know, and
                        // can answer a dial with NO CARRIER, BUSY or NO ANSWER.
                        module.Received.Add(text);
                        online = text.StartsWith("ATD");
                        Send(online ? "\r\nCONNECT\r\n" : "\r\nOK\r\n");
                    }
                    else if (module.mode == Mode.Command)
                    {
                        module.Received.Add(text);
                        Send(module.Command(text));
                    }
                }
            }

            void Send(string text)
            {
                Send(Encoding.ASCII.GetBytes(text));
            }

            void Send(byte[] data)
            {
                Stream.Write(data, 0, data.Length);
            }
        }

        string Answer(string text)
        {
            lastAnswer = text + "\r\n";
            return lastAnswer;
        }

        /// <summary>A table record followed by the four lowercase hex digits of its CRC.</summary>
        string Record(string text)
        {
            return Answer(text + Crc16(Encoding.ASCII.GetBytes(text)).ToString("x4"));
        }

        string Command(string cmd)
        {
            switch (cmd)
            {
                case ".": return lastAnswer;
                case "ati":
                    return Answer(string.Format("Radio router module\r\nRM 1.{0}.0.2 rev {1}\r\nOK", Version, Revision));
                case "ato": mode = Mode.Data; return Answer("connect");
                case "reboot": mode = Mode.Data; return Answer("ok");
                case "at&w": return Answer("ok");
                case "btl": mode = Mode.Bootloader; return Answer("ok");
                case "rtcl": Routes.Clear(); return Answer("ok");
                case "btcl": BRoutes.Clear(); return Answer("ok");
                case "dtcl": Devices.Clear(); return Answer("ok");
                case "rt0": routePos = 0; return Answer("ok");
                case "bt0": broutePos = 0; return Answer("ok");
                case "rl0": devicePos = 0; return Answer("ok");
                case "rtxt": return routePos < Routes.Count ? Record(Routes[routePos++]) : Answer("error");
                case "btxt": return broutePos < BRoutes.Count ? Record(BRoutes[broutePos++]) : Answer("error");
                case "rxt": return devicePos < Devices.Count ? Record(Devices[devicePos++]) : Answer("error");
                case "rnt": return Answer("rnt:" + Devices.Count);
            }
            if (cmd.StartsWith("at+rtwr=") || cmd.StartsWith("at+btwr=") || cmd.StartsWith("at+dtwr="))
                return Answer(TableWrite(cmd) ? "ok" : "error");
            if (cmd.StartsWith("at+") && cmd.EndsWith("?") && Options.ContainsKey(cmd.Substring(3, cmd.Length - 4)))
            {
                string opt = cmd.Substring(3, cmd.Length - 4);
                string value = opt == "na" ? uint.Parse(Options[opt]).ToString("x") : Options[opt];
                return Answer(opt + ":" + value);
            }
            int eq = cmd.IndexOf('=');
            if (cmd.StartsWith("at+") && eq > 3 && Options.ContainsKey(cmd.Substring(3, eq - 3)))
            {
                Options[cmd.Substring(3, eq - 3)] = cmd.Substring(eq + 1);
                return Answer("ok");
            }
            return Answer("error unrecognized command");
        }

        /// <summary>Checks the CRC that ends a table write and stores the record it carries.</summary>
        bool TableWrite(string cmd)
        {
            if (cmd.Length < 13 || cmd[cmd.Length - 5] != ' ')
                return false;
            ushort crc;
            if (!ushort.TryParse(cmd.Substring(cmd.Length - 4), NumberStyles.HexNumber, null, out crc) ||
                crc != Crc16(Encoding.ASCII.GetBytes(cmd.Substring(0, cmd.Length - 4))))
                return false;
            string[] fields = cmd.Substring(8, cmd.Length - 13).Split(' ');
            switch (cmd.Substring(3, 4))
            {
                case "rtwr":
                    if (fields.Length != 3) return false;
                    Routes.Add(string.Join("\t", fields));
                    return true;
                case "btwr":
                    if (fields.Length < 3) return false;
                    BRoutes.Add(fields[0] + "\t" + fields[1] + "\t" + string.Join(" ", fields.Skip(2)));
                    return true;
                default:
                    int no;
                    if (fields.Length != (Version < 7 ? 14 : 15) || !int.TryParse(fields[0], out no) || no != Devices.Count)
                        return false;
                    Devices.Add(string.Join("\t", fields.Skip(1)));
                    return true;
            }
        }

        /// <summary>A SLIP frame of addresses: unescaped, its CRC checked, it becomes the device table.</summary>
        void DeviceList(List<byte> frame)
        {
            List<byte> data = new List<byte>();
            for (int i = 0; i < frame.Count; i++)
            {
                if (frame[i] == 0xDB && i + 1 < frame.Count)
                    data.Add(frame[++i] == 0xDC ? (byte)0xC0 : (byte)0xDB);
                else
                    data.Add(frame[i]);
            }
            if (data.Count < 7 || data.Count % 2 != 1)
                return;
            byte[] bytes = data.ToArray();
            int len = bytes.Length - 2;
            if (Crc16(bytes.Take(len).ToArray()) != (ushort)(bytes[len] | bytes[len + 1] << 8))
                return;
            Devices.Clear();
            for (int i = 5; i < len; i += 2)
            {
                int mac = bytes[i] | bytes[i + 1] << 8;
                Devices.Add(string.Format(Version < 7 ? "{0:x}\t0\t0\t0\t0\t0\t0\t1023\t0\t1023\t0\t1023\t0"
                                                      : "{0:x}\t0\t0\t1\t0\t0\t0\t0\t1023\t0\t1023\t0\t1023\t0", mac));
            }
        }

        /// <summary>Answers one bootloader packet: sync, command, 80 data bytes, CRC-32.</summary>
        byte[] BootloaderPacket(byte[] p)
        {
            byte cmd = 0x84; // ErrPacket
            uint crc = (uint)(p[82] | p[83] << 8 | p[84] << 16 | p[85] << 24);
            if (p[0] != 0x55)
                cmd = 0x84;
            else if (Crc32(p, 1, 81) != crc)
                cmd = 0x86; // ErrCrc
            else if (p[1] == 0x03) // DeviceWrite
            {
                FirmwareBlocks.Add(p.Skip(2).Take(80).ToArray());
                cmd = 0x81;
            }
            else if (p[1] == 0x04) // DeviceDone
                cmd = 0x81;
            else if (p[1] == 0x05) // DeviceRestart
            {
                cmd = 0x81;
                mode = Mode.Command;
            }
            byte[] answer = new byte[BtlPacketSize];
            answer[0] = 0x55;
            answer[1] = cmd;
            crc = Crc32(answer, 1, 81);
            for (int i = 0; i < 4; i++)
                answer[82 + i] = (byte)(crc >> (8 * i));
            return answer;
        }

        /// <summary>CRC-16, polynomial 0x8005, start 0xFFFF, most significant bit first.</summary>
        static ushort Crc16(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= (ushort)(b << 8);
                for (int i = 0; i < 8; i++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x8005) : (ushort)(crc << 1);
            }
            return crc;
        }

        /// <summary>The bootloader's CRC-32: bits shifted in least significant first through a
        /// register that starts at zero, polynomial 0x04C11DB7, result inverted.</summary>
        static uint Crc32(byte[] data, int offset, int count)
        {
            uint crc = 0;
            for (int j = offset; j < offset + count; j++)
            {
                int b = data[j];
                for (int i = 0; i < 8; i++)
                {
                    bool top = (crc >> 31) != 0;
                    crc = (crc << 1) | (uint)(b & 1);
                    b >>= 1;
                    if (top)
                        crc ^= 0x04C11DB7;
                }
            }
            return crc ^ 0xFFFFFFFF;
        }
    }
}
