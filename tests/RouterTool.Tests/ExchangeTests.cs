/*
 * Runs the program's own exchange code, Router and AT_commands over a ConnectionProcessor, against
 * a RouterModule that logs every command in Received and keeps its settings and tables in Options,
 * Routes, BRoutes and Devices. Each test sets up the module's state, drives one exchange, then
 * checks both the parsed Router fields and the exact command sequence the module saw. Links come
 * from the harness's Ethernet helper, which yields a ConnectionProcessor with an ActiveClient for
 * a port, or from a SerialLink whose Path is used as PortName. ScriptedPeer instead answers with
 * fixed replies in order, which forces the checksum, retry and hang-up paths.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using RouterModuleStub;
using Xunit;
using static RouterTool.Tests.Harness;

namespace RouterTool.Tests
{
    /// <summary>
    /// Exchanges with the module as the program runs them: Router and AT_commands over a
    /// ConnectionProcessor, against the module stand-in.
    /// </summary>
    public class ExchangeTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one.
        /// </summary>
        public ExchangeTests()
        {
            // Without the literals a failing exchange throws instead of opening a message box.
            RouterToolForm.literalResources = null;
        }

        /// <summary>
        /// The returned Router has already run deviceConnect, which is what fills router.ver for
        /// the assertions that follow.
        /// </summary>
        static Router Connected(ConnectionProcessor connection)
        {
            Router router = new Router();
            router.deviceConnect(connection);
            return router;
        }

        [Fact]
        public void Rs232ConnectsThroughTheSerialLine()
        {
            // Module with no argument gives a module reporting product version 16 and revision
            // 2514.
            RouterModule module = Module();
            using (SerialLink link = new SerialLink(module))
            {
                ConnectionProcessor connection = new ConnectionProcessor();
                connection.CurrentConnParams.PortName = link.Path;
                // No Connect precedes this, so deviceConnect opens the serial port itself; the
                // expected log shows it sending ati, at+mode? and at+hso?, and deviceDisconnect
                // sending ato.
                Router router = Connected(connection);
                Assert.Equal(16, router.ver.productVersion);
                Assert.Equal(2514, router.ver.revision);
                router.deviceDisconnect(connection);
                Assert.True(connection.Disconnect());
                Assert.Equal(new[] { "ati", "at+mode?", "at+hso?", "ato" }, module.Received);
            }
        }

        [Fact]
        public void GsmInitialisesDialsExchangesAndHangsUp()
        {
            RouterModule module = Module();
            using (SerialLink link = new SerialLink(module))
            {
                ConnectionProcessor connection = new ConnectionProcessor();
                connection.CurrentConnParams.ConnType = CONNECTION_TYPES.GSM;
                connection.CurrentConnParams.PortName = link.Path;
                connection.CurrentConnParams.PhoneNumber = "5551234";
                // For GSM, Connect runs the modem initialisation and dials PhoneNumber before any
                // module command is sent, and GSM_OnAir turns true once the call is up.
                Assert.True(connection.Connect());
                Assert.True(connection.GSM_OnAir);

                Router router = Connected(connection);
                Assert.Equal(16, router.ver.productVersion);
                router.deviceDisconnect(connection);
                Assert.True(connection.Disconnect());
                Assert.False(connection.GSM_OnAir);

                // TakeWhile cuts the log at the first ATD, so the initialisation strings are
                // checked as one exact ordered list and everything from the dial on is checked
                // separately.
                string[] init = module.Received.TakeWhile(c => !c.StartsWith("ATD")).ToArray();
                Assert.Equal(new[] { "AT", "ATH0", "ATE0", "ATX3", "ATS6=2", "ATS7=60", "AT&D2", "AT&D0", "AT&C1", "AT&S1", "AT\\Q2" }, init);
                // After the dial come the same four commands as over RS-232, then +++ and ATH0
                // from Disconnect, which leave data mode, hang up and clear GSM_OnAir.
                Assert.Equal(new[] { "ATD5551234", "ati", "at+mode?", "at+hso?", "ato", "+++", "ATH0" }, module.Received.Skip(init.Length));
            }
        }

        [Fact]
        public void ConnectingAgainKeepsTheOpenLink()
        {
            RouterModule module = Module();
            ConnectionProcessor ethernet = Ethernet(module.Port);
            Assert.True(ethernet.Connect());
            // A second Connect on an open link must still return true and keep the existing TCP
            // client rather than opening another.
            Assert.True(ethernet.Connect());
            Assert.True(ethernet.ActiveClient.Connected);
            Assert.True(ethernet.Disconnect());

            using (SerialLink link = new SerialLink(module))
            {
                ConnectionProcessor serial = new ConnectionProcessor();
                serial.CurrentConnParams.PortName = link.Path;
                Assert.True(serial.Connect());
                // The port is captured after the first Connect, so the last assertion shows that
                // Disconnect closed that same object and not a replacement made by the second
                // Connect.
                SerialPort port = serial.ActivePort;
                Assert.True(serial.Connect());
                Assert.True(serial.Disconnect());
                Assert.False(port.IsOpen);
            }
        }

        [Fact]
        public void FullReadBringsSettingsRoutesBroadcastRoutesAndDevices()
        {
            RouterModule module = Module();
            // Option values are held as text: ctsht 13 comes back as CTSTime 130, a tenfold scale,
            // and hca1 25 comes back as HCA1 2.5.
            module.Options["ctsht"] = "13";
            module.Options["mode"] = "transp";
            module.Options["hca1"] = "25";
            // Table rows are tab-separated: a route row is number, offset and last flag, and a
            // broadcast row is number, flags and space-separated hex MACs, so 1a 2b gives 0x1a and
            // 0x2b.
            module.Routes.Add("5\t20\t1");
            module.BRoutes.Add("5\t1\t1a 2b");
            // The device row starts with its hex MAC; 4, 2 and 15 land in searchAttempts, index
            // and routingAttempts, and the route pair 3 and 24 is read as route 3 with quality 50,
            // so quality is converted on read rather than copied.
            module.Devices.Add("1a\t1\t0\t1\t0\t4\t2\t15\t3\t24\t1023\t0\t1023\t0");
            ConnectionProcessor connection = Ethernet(module.Port);
            Router router = Connected(connection);

            // fullRead is given the version that deviceConnect read; the version theory below
            // shows that this version selects the option set and the record layout.
            router.fullRead(connection, router.ver.productVersion);

            Assert.Equal(130, router.pars.CTSTime);
            Assert.Equal(DEVICE_MODES.TRANSPARENT, router.pars.Mode);
            Assert.Equal(2.5M, router.pars.HCA1);
            Assert.Equal(1, router.routes.tableLen);
            Assert.Equal(new ROUT_RECORD { no = 5, offset = 20, last = true }, router.routes.table[0]);
            Assert.Equal(1, router.broutes.tableLen);
            Assert.Equal(new uint[] { 0x1a, 0x2b }, router.broutes.table[0].macs);
            Assert.Equal(1, router.devices.tableLen);
            DEVICE_RECORD device = router.devices.table[0];
            Assert.Equal(0x1a, device.mac);
            Assert.True(device.isFound && device.isSpecified && !device.isLost);
            Assert.Equal(new[] { 4, 2, 15 }, new[] { device.searchAttempts, device.index, device.routingAttempts }.Select(v => (int)v));
            Assert.Equal(3, device.routes[0].no);
            Assert.Equal(50, device.routes[0].quality);

            // Nothing was written, so the module stays in its mode and goes back to data unrebooted.
            router.deviceDisconnect(connection);
            Assert.Equal("ato", module.Received.Last());
        }

        [Fact]
        public void FullWriteReadsBackEqual()
        {
            RouterModule module = Module();
            ConnectionProcessor connection = Ethernet(module.Port);
            Router router = Connected(connection);
            // Each value is set away from its default, including a negative SpecRegTime, a route
            // that is not last and 0xfffe in a broadcast list, so a field dropped or cut short on
            // the write or read shows up as a mismatch.
            router.pars.MAC = 0x1234;
            router.pars.Mode = DEVICE_MODES.HOST;
            router.pars.BaudRate = MODEM_BAUD_RATES.BAUD_9600;
            router.pars.ByteFmt = MODEM_BYTE_FORMATS.F7O1;
            router.pars.HCA3 = 12.5M;
            router.pars.SpecRegTime = -30;
            router.pars.RoutesMode = ROUTES_MODES.OLD;
            router.pars.Flags = 5;
            router.routes.table[0] = new ROUT_RECORD { no = 7, offset = 3, last = false };
            router.routes.table[1] = new ROUT_RECORD { no = 9, offset = 4, last = true };
            router.routes.tableLen = 2;
            router.broutes.table[0] = new BROUT_RECORD { no = 7, flags = 1, macs = new uint[] { 0x10, 0xfffe } };
            router.broutes.tableLen = 1;
            router.devices.table[0].mac = 0xbeef;
            router.devices.table[0].isLost = true;
            router.devices.table[0].isSpecified = true;
            router.devices.table[0].pointer = 11;
            // routes[1] is set while routes[0] is left as constructed, so the whole-array
            // comparison also checks that untouched route slots survive the round trip.
            router.devices.table[0].routes[1] = new ROUTE_FIELD { no = 1023, quality = 50 };
            router.devices.tableLen = 1;

            router.fullWrite(connection, router.ver.productVersion);
            // A fresh Router reads over the same open connection, so everything compared must have
            // come back from the module and not from the writer's memory.
            Router read = new Router();
            read.fullRead(connection, router.ver.productVersion);

            AssertSameSettings(router.pars, read.pars);
            Assert.Equal(router.routes.table.Take(2), read.routes.table.Take(read.routes.tableLen));
            Assert.Equal(router.broutes.table[0].macs, read.broutes.table[0].macs);
            Assert.Equal(1, read.devices.tableLen);
            DEVICE_RECORD device = read.devices.table[0];
            // Casting both to int lets a single array compare mac and pointer whatever their
            // declared field types.
            Assert.Equal(new[] { 0xbeef, 11 }, new[] { device.mac, device.pointer }.Select(v => (int)v));
            Assert.True(device.isLost && device.isSpecified && !device.isFound);
            Assert.Equal(router.devices.table[0].routes, device.routes);
        }

        [Fact]
        public void EraseClearsTheTablesAndRebootsAtDisconnect()
        {
            RouterModule module = Module();
            module.Routes.Add("5\t20\t1");
            module.BRoutes.Add("5\t1\t1a");
            module.Devices.Add("1a\t1\t0\t1\t0\t4\t2\t15\t3\t24\t1023\t0\t1023\t0");
            ConnectionProcessor connection = Ethernet(module.Port);
            Router router = Connected(connection);

            // tablesErase empties all three module tables, and because it changed the module,
            // deviceDisconnect ends with reboot instead of ato.
            router.tablesErase(connection);
            Assert.Empty(module.Routes);
            Assert.Empty(module.BRoutes);
            Assert.Empty(module.Devices);
            router.deviceDisconnect(connection);
            Assert.Equal("reboot", module.Received.Last());
        }

        [Fact]
        public void SavedDevicesListBecomesTheModulesDeviceTable()
        {
            RouterModule module = Module();
            module.Devices.Add("1a\t1\t0\t1\t0\t4\t2\t15\t3\t24\t1023\t0\t1023\t0");
            ConnectionProcessor connection = Ethernet(module.Port);
            Router router = Connected(connection);

            // 0xC0 and 0xDB are the SLIP frame and escape bytes.
            router.saveDevicesList(connection, new ushort[] { 0xC0, 0xDBDB, 7 });

            // WaitFor polls until the module holds three devices; the device that was there before
            // has been replaced by the saved list.
            WaitFor(() => module.Devices.Count == 3);
            // MACs come back as lowercase hex without padding, and 0xC0 and 0xDBDB arrive
            // unchanged.
            Assert.Equal(new[] { "c0", "dbdb", "7" }, module.Devices.Select(d => d.Split('\t')[0]));
        }

        [Theory]
        [InlineData(6, "")]
        [InlineData(7, "rtr7 rtr8")]
        [InlineData(13, "rtr7 rtr8 rtra rtr9")]
        [InlineData(16, "rtr7 rtr8 rtra rtr9 rtrd rtrb rtrc")]
        public void OptionSetFollowsTheFirmwareVersion(byte version, string laterOptions)
        {
            // Each row gives the later options fullWrite must send in order: none at version 6,
            // rtr7 and rtr8 from 7, then rtra and rtr9 by 13, and rtrd, rtrb and rtrc by 16.
            RouterModule module = Module(version);
            ConnectionProcessor connection = Ethernet(module.Port);
            Router router = Connected(connection);
            // One device row makes fullWrite send a device record, so each version's record layout
            // is exercised too.
            router.devices.tableLen = 1;

            router.fullWrite(connection, router.ver.productVersion);

            // The option name is cut from each at+name=value command between the prefix and the
            // first equals sign, so at+rtr7=... gives rtr7.
            string[] written = module.Received.Where(c => c.StartsWith("at+") && c.Contains("="))
                                              .Select(c => c.Substring(3, c.IndexOf('=') - 3)).ToArray();
            // Only names in LaterOptions are compared, so options common to all versions do not
            // affect the result.
            Assert.Equal(laterOptions, string.Join(" ", written.Where(LaterOptions.Contains)));
            Assert.Equal(router.max, router.pos);
            // The device record layout follows the version too; the module takes only its own.
            Assert.Single(module.Devices);
        }

        [Fact]
        public void ChecksumsCoverTableWritesAndReads()
        {
            // CRC-16 with polynomial 0x8005 and start 0xFFFF: the standard check value.
            AT_commands commands = new AT_commands(new ConnectionProcessor());
            // Call reaches the non-public method by name, passing the characters and how many of
            // them to cover.
            Assert.Equal((ushort)0xaee7, Call(commands, "GetCRC16_8005", "123456789".ToCharArray(), 9));

            // A write carries the CRC of its text; a read whose CRC is wrong is asked again with ".".
            using (ScriptedPeer peer = new ScriptedPeer("ok", "5\t20\t10000", "5\t20\t1c63a"))
            {
                commands = new AT_commands(Ethernet(peer.Port));
                commands.routes_set(new ROUT_RECORD { no = 5, offset = 20, last = true });
                Assert.Equal(new ROUT_RECORD { no = 5, offset = 20, last = true }, commands.routes_next());
                // rtxt starts the table read, and the lone . asks for the same row again after the
                // bad checksum; the write carries its checksum as a fourth space-separated field.
                Assert.Equal(new[] { "at+rtwr=5 20 1 66ab", "rtxt", "." }, peer.Received);
            }
        }

        [Fact]
        public void UnrecognizedCommandIsRetriedFiveTimes()
        {
            string unrecognized = "error unrecognized command";
            using (ScriptedPeer peer = new ScriptedPeer(unrecognized, unrecognized, "ok",
                                                        unrecognized, unrecognized, unrecognized, unrecognized, unrecognized))
            {
                AT_commands commands = new AT_commands(Ethernet(peer.Port));
                commands.opts_write();
                // The first opts_write succeeds on its third send, after two unrecognized replies.
                Assert.Equal(3, peer.Received.Count);
                // The second opts_write meets five unrecognized replies in a row, stops after its
                // fifth send and throws ERRORunregException, bringing the total to eight.
                Assert.Throws<ERRORunregException>(() => commands.opts_write());
                Assert.Equal(8, peer.Received.Count);
            }
        }

        [Fact]
        public void PeerHangingUpEndsTheExchangeAsNoAnswer()
        {
            using (ScriptedPeer peer = new ScriptedPeer())
            {
                ConnectionProcessor connection = Ethernet(peer.Port);
                // With Repeats at 0 the command is not sent again over the closed link.
                connection.CurrentConnParams.Repeats = 0;
                AT_commands commands = new AT_commands(connection);
                Exception error = null;
                // The exchange runs on a background thread so that a hang fails the Join timeout
                // instead of stalling the run; Record.Exception keeps whatever it threw.
                Thread exchange = new Thread(() => error = Record.Exception(() => commands.opts_Mode_get())) { IsBackground = true };
                exchange.Start();
                Assert.True(exchange.Join(TimeSpan.FromSeconds(10)));
                // A peer that closes the connection is reported with the program's generic Command
                // failed message rather than a socket exception.
                Assert.Equal("Command failed", error.Message);
            }
        }
    }
}
