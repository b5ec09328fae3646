/*
 * Opens and closes the link to the Router over a serial port, a GSM modem on that port, or TCP,
 * using the settings held in CurrentConnParams. Connect builds the SerialPort or TcpClient from
 * those settings. For GSM it then runs InitGSM and dials through AT_commands, which is handed this
 * object so it can reach the open port or stream. Disconnect undoes the steps in reverse, hanging
 * up a call before closing the port. The flags _connectionSet and _gsm_OnAir carry state between
 * calls, so repeated calls skip steps already done. Failures inside the try blocks are shown in a
 * message box rather than thrown.
 */
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;


namespace RouterTool
{
    class ConnectionProcessor
    {
        /// <summary>
        /// _activePort serves the RS-232 and GSM types, while _activeClient and _netStream serve
        /// Ethernet. Connect replaces them only while no link is set.
        /// </summary>
        private SerialPort _activePort;
        private TcpClient _activeClient;
        private NetworkStream _netStream;
        /// <summary>
        /// Set at construction from whether GetPortNames found at least one port. After that it
        /// changes only through the public setter.
        /// </summary>
        private bool _portsAvailable;
        /// <summary>
        /// Changed only by Connect and Disconnect. For GSM it stays true only once the call has
        /// been dialled.
        /// </summary>
        private bool _connectionSet;
        /// <summary>
        /// Set after a dial that returns without an exception. Disconnect clears it even when the
        /// hang-up commands fail.
        /// </summary>
        private bool _gsm_OnAir;

        /// <summary>
        /// This is a public field of struct type, so callers can change single members in place,
        /// such as CurrentConnParams.PortName. A property would return a copy, and such assignments
        /// would not be allowed.
        /// </summary>
        public ConnectionParams CurrentConnParams;

        public ConnectionProcessor()
        {
            CurrentConnParams = new ConnectionParams(CONNECTION_TYPES.RS_232, "COM1", 2400, 8, Parity.None, StopBits.One,
                                                        string.Empty, 60000, 127, 0, 0, 1, 0, 0, 1);

            // If any serial port exists, the first name returned replaces COM1. Otherwise COM1
            // stays and PortsAvailable is false.
            string[] ports = SerialPort.GetPortNames();
            _portsAvailable = ports.Length > 0;
            if (_portsAvailable)
                CurrentConnParams.PortName = ports[0];

            _connectionSet = false;
        }

        /// <summary>
        /// Router writes raw frames straight to ActivePort or NetStream, choosing by connection
        /// type, so these must refer to the objects Connect opened.
        /// </summary>
        public SerialPort ActivePort
        {
            get { return _activePort; }
            set { _activePort = value; }
        }
        public TcpClient ActiveClient
        {
            get { return _activeClient; }
            set { _activeClient = value; }
        }
        public NetworkStream NetStream
        {
            get { return _netStream; }
            set { _netStream = value; }
        }
        public bool PortsAvailable
        {
            get { return _portsAvailable; }
            set { _portsAvailable = value; }
        }
        /// <summary>
        /// Read-only, so the link state can change only through Connect and Disconnect.
        /// </summary>
        public bool ConnectionSet
        {
            get { return _connectionSet; }
        }
        public bool GSM_OnAir
        {
            get { return _gsm_OnAir; }
        }

        // Connects RS-232, GSM or Ethernet connection and checks for Router readyness
        public bool Connect()
        {
            if (CurrentConnParams.ConnType == CONNECTION_TYPES.ETHERNET)
            {
                // A new client is created only when no link is set, so connecting again keeps the
                // connected client and its stream.
                if (!_connectionSet)
                    _activeClient = new TcpClient();

                if (!_connectionSet)
                    try
                    {
                        // The four octets are joined in dotted form, so 192, 168, 0 and 5 give
                        // 192.168.0.5.
                        string strIP = string.Format("{0}.{1}.{2}.{3}", CurrentConnParams.IP1, CurrentConnParams.IP2,
                                                                        CurrentConnParams.IP3, CurrentConnParams.IP4);
                        
                        // The stream is taken only after Connect succeeds. If Connect throws, the
                        // catch closes the client and _connectionSet stays false, so the next call
                        // starts with a fresh TcpClient.
                        if (!_activeClient.Connected)
                        {
                            _activeClient.Connect(strIP, CurrentConnParams.PortTCP);
                            _netStream = _activeClient.GetStream();
                        }

                        if (_activeClient.Connected)
                            _connectionSet = true;
                    }
                    catch
                    {
                        _activeClient.Close();
                        MessageBox.Show(string.Format(RouterToolForm.literalResources.GetString("failConnEthStr"),
                                                        CurrentConnParams.IP1, CurrentConnParams.IP2,
                                                        CurrentConnParams.IP3, CurrentConnParams.IP4,
                                                        CurrentConnParams.PortTCP),
                                        RouterToolForm.literalResources.GetString("errStr"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }
            else
            {
                // A new SerialPort object is made only when no link is set, so connecting again
                // keeps the open port.
                if (!_connectionSet)
                    _activePort = new SerialPort(CurrentConnParams.PortName, CurrentConnParams.BaudRate,
                                                CurrentConnParams.Parity, CurrentConnParams.DataBits, CurrentConnParams.StopBits);

                if (!_connectionSet)
                    try
                    {
                        // A port that throws on Open lands in the catch and leaves _connectionSet
                        // false, so Connect returns false and the GSM block below is skipped. This
                        // happens, for example, when the port is missing or already in use.
                        if (!_activePort.IsOpen)
                            _activePort.Open();

                        if (_activePort.IsOpen)
                            _connectionSet = true;
                    }
                    catch
                    {
                        MessageBox.Show(string.Format(RouterToolForm.literalResources.GetString("failConnRS232Str"),
                                                        _activePort.PortName), RouterToolForm.literalResources.GetString("errStr"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                // If connection established and GSM mode selected then modem should be initiated
                if (_connectionSet && CurrentConnParams.ConnType == CONNECTION_TYPES.GSM && !_gsm_OnAir)
                {
                    // Initiates GSM modem to make call
                    try
                    {
                        // InitGSM reports its own errors and returns false. The port is then
                        // closed through Disconnect, which skips the hang-up because _gsm_OnAir is
                        // still false.
                        if (this.InitGSM())
                        {
                            AT_commands ATcommands = new AT_commands(this);

                            // Dial
                            ATcommands.gsm_call();

                            _gsm_OnAir = true;
                        }
                        else
                            Disconnect();
                    }
                    catch
                    {
                        MessageBox.Show(string.Format(RouterToolForm.literalResources.GetString("failConnGSMStr"),
                                                        CurrentConnParams.PhoneNumber),
                                        RouterToolForm.literalResources.GetString("errStr"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                        Disconnect();
                    }

                    // For GSM the link counts as set only when the call is on air, so a port that
                    // opened but could not dial makes Connect return false. Because the block
                    // needs !_gsm_OnAir, calling Connect during a call dials nothing new.
                    _connectionSet = _gsm_OnAir;
                }
            }

            // Reports the state after this call, so it is also true when the link was already set
            // on entry.
            return _connectionSet;
        }

        // Disconnects RS-232, GSM or Ethernet connection
        public bool Disconnect()
        {
            if (CurrentConnParams.ConnType == CONNECTION_TYPES.ETHERNET)
            {
                if (_connectionSet)
                    try
                    {
                        // The stream is closed before the client. If either throws, _connectionSet
                        // stays true and the message box reports the failure.
                        _netStream.Close();
                        _activeClient.Close();

                        if (!_activeClient.Connected)
                            _connectionSet = false;
                    }
                    catch
                    {
                        MessageBox.Show(string.Format(RouterToolForm.literalResources.GetString("failDisconnEthStr"),
                                                        CurrentConnParams.IP1, CurrentConnParams.IP2,
                                                        CurrentConnParams.IP3, CurrentConnParams.IP4,
                                                        CurrentConnParams.PortTCP),
                                        RouterToolForm.literalResources.GetString("errStr"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }
            else
            {
                // Hangs up GSM modem and returns to ATH mode
                if (_connectionSet && CurrentConnParams.ConnType == CONNECTION_TYPES.GSM && _gsm_OnAir)
                {
                    try
                    {
                        AT_commands ATcommands = new AT_commands(this);

                        // Command mode is entered before the hang-up, the same pair that opens
                        // InitGSM.
                        ATcommands.gsm_enterATmode();
                        ATcommands.gsm_hangUp();
                    }
                    catch
                    {
                        MessageBox.Show(string.Format(RouterToolForm.literalResources.GetString("failDisconnGSMStr"),
                                                        CurrentConnParams.PhoneNumber),
                                        RouterToolForm.literalResources.GetString("errStr"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Cleared whether or not the hang-up commands threw, so the port close below
                    // still runs and a later Connect dials afresh.
                    _gsm_OnAir = false;
                }

                if (_connectionSet)
                    try
                    {
                        if (_activePort.IsOpen)
                            _activePort.Close();

                        if (!_activePort.IsOpen)
                            _connectionSet = false;
                    }
                    catch
                    {
                        MessageBox.Show(string.Format(RouterToolForm.literalResources.GetString("failDisconnRS232Str"),
                                                        _activePort.PortName), RouterToolForm.literalResources.GetString("errStr"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            }

            // True when no link remains, which includes the case where none was set on entry.
            return !_connectionSet;
        }

        // Sends necessary init settings with AT-commands to the GSM modem
        private bool InitGSM()
        {
            // The commands run in the order written, and the first one to throw skips all that
            // follow. Nothing is retried.
            AT_commands ATcommands = new AT_commands(this);

            try
            {
                // Go to command mode
                ATcommands.gsm_enterATmode();

                // Disconnect
                ATcommands.gsm_hangUp();

                // Echo off
                ATcommands.gsm_echoOff();

                // Report call progress
                ATcommands.gsm_callMonitoringMode_set(3);

                // For awaiting after dialing completion: dial modifier or silence timeout
                // In sec
                ATcommands.gsm_blindDialingPause_set(2);

                // For awaiting for carrier in answer
                ATcommands.gsm_waitTO_set();

                // Driving the DTR signal
                ATcommands.gsm_DTRmode_set(2);

                ATcommands.gsm_DTRmode_set(0);

                // Driving the DCD signal (Carrier Detect)
                ATcommands.gsm_DCDmode_set(1);

                // Driving the DSR signal
                ATcommands.gsm_DSRmode_set(1);

                // Configures modem to use RTS/CTS flow control in async data mode
                ATcommands.gsm_flowControl_set(2);

                // Reached only when every command above returned without an exception.
                return true;
            }
            catch
            {
                MessageBox.Show(RouterToolForm.literalResources.GetString("failInitGSM"),
                                RouterToolForm.literalResources.GetString("errStr"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }
    }
}
