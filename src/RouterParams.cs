/*
 * Holds one router's configuration as a mutable set of values. Each private field carries a
 * default, and a matching public property reads or writes that field directly. Three pairs of byte
 * constants name single bits within Flags. No setter checks ranges or how values relate, such as
 * StartRoutingTime against FinalRoutingTime, so any value of the property's type is stored as
 * given.
 */
using System;

namespace RouterTool
{
    class RouterParams
    {
        /// <summary>
        /// Each ON constant equals its MASK, so (Flags &amp; MASK) == ON tests exactly one bit; the
        /// three bits 0x01, 0x02 and 0x04 do not overlap.
        /// </summary>
        public const byte ROUTER_CONFCHECK_ON = 0x01;
        public const byte ROUTER_CONFCHECK_MASK = 0x01;

        public const byte ROUTER_ACCEPTANY_ON = 0x02;
        public const byte ROUTER_ACCEPTANY_MASK = 0x02;

        public const byte ROUTER_ERRORCODES_ON = 0x04;
        public const byte ROUTER_ERRORCODES_MASK = 0x04;

        /// <summary>
        /// These field initializers are the defaults until a setter overwrites them; _mode,
        /// _baudRate, _byteFmt and _netNNL have no initializer and start at their type's zero
        /// value.
        /// </summary>
        uint _mac = 0x7FFFFFFF;
        DEVICE_MODES _mode;
        MODEM_BAUD_RATES _baudRate;
        MODEM_BYTE_FORMATS _byteFmt;
        ushort _ctsTime = 50;
        ushort _byteTime = 150;
        ushort _answTime = 1000;
        byte _netNNL;
        ROUTES_MODES _routesMode = ROUTES_MODES.NEW;
        byte _startOffset = 20;
        byte _maxAnswer = 20;
        /// <summary>
        /// HCA1 and HCA3 are decimal while HCA2 and HCA4 are byte, so the byte pair is limited to 0
        /// to 255.
        /// </summary>
        decimal _hca1 = 0.6M;
        byte _hca2 = 21;
        decimal _hca3 = 40M;
        byte _hca4 = 5;
        byte _threshold = 10;
        ushort _winInitial = 40;
        ushort _winRecurring = 10;
        ushort _floodRange = 40;
        byte _searchAttempts = 4;
        byte _routingAttempts = 15;
        byte _repeatsOnTO = 1;
        ushort _notSpecRegTime = 90;
        /// <summary>
        /// Unlike the other times, this one is a signed short, so it can hold negative values and
        /// tops out at 32767 rather than 65535.
        /// </summary>
        short _specRegTime = 90;
        ushort _startRoutingTime = 300;
        ushort _finalRoutingTime = 500;
        byte _routingTimeSteps = 10;
        byte _maxHops = 7;
        /// <summary>
        /// The default 2 equals ROUTER_ACCEPTANY_ON, so only that bit starts set: 2 &amp;
        /// ROUTER_CONFCHECK_MASK gives 0, 2 &amp; ROUTER_ACCEPTANY_MASK gives 2, and 2 &amp;
        /// ROUTER_ERRORCODES_MASK gives 0.
        /// </summary>
        byte _flags = 2;

        /// <summary>
        /// Every property below is a plain pass-through to its field, so reading right after
        /// writing returns the same value.
        /// </summary>
        public uint MAC
        {
            get { return _mac; }
            set { _mac = value; }
        }

        public DEVICE_MODES Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        public MODEM_BAUD_RATES BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        public MODEM_BYTE_FORMATS ByteFmt
        {
            get { return _byteFmt; }
            set { _byteFmt = value; }
        }

        public ushort CTSTime
        {
            get { return _ctsTime; }
            set { _ctsTime = value; }
        }

        public ushort ByteTime
        {
            get { return _byteTime; }
            set { _byteTime = value; }
        }

        public ushort AnswTime
        {
            get { return _answTime; }
            set { _answTime = value; }
        }

        public byte NetNNL
        {
            get { return _netNNL; }
            set { _netNNL = value; }
        }

        public ROUTES_MODES RoutesMode
        {
            get { return _routesMode; }
            set { _routesMode = value; }
        }

        public byte StartOffset
        {
            get { return _startOffset; }
            set { _startOffset = value; }
        }

        public byte MaxAnswer
        {
            get { return _maxAnswer; }
            set { _maxAnswer = value; }
        }

        public decimal HCA1
        {
            get { return _hca1; }
            set { _hca1 = value; }
        }

        public byte HCA2
        {
            get { return _hca2; }
            set { _hca2 = value; }
        }

        public decimal HCA3
        {
            get { return _hca3; }
            set { _hca3 = value; }
        }

        public byte HCA4
        {
            get { return _hca4; }
            set { _hca4 = value; }
        }

        public byte Threshold
        {
            get { return _threshold; }
            set { _threshold = value; }
        }

        public ushort WinInitial
        {
            get { return _winInitial; }
            set { _winInitial = value; }
        }

        public ushort WinRecurring
        {
            get { return _winRecurring; }
            set { _winRecurring = value; }
        }

        public ushort FloodRange
        {
            get { return _floodRange; }
            set { _floodRange = value; }
        }

        public byte SearchAttempts
        {
            get { return _searchAttempts; }
            set { _searchAttempts = value; }
        }

        public byte RoutingAttempts
        {
            get { return _routingAttempts; }
            set { _routingAttempts = value; }
        }

        public byte RepeatsOnTO
        {
            get { return _repeatsOnTO; }
            set { _repeatsOnTO = value; }
        }

        public ushort NotSpecRegTime
        {
            get { return _notSpecRegTime; }
            set { _notSpecRegTime = value; }
        }

        /// <summary>
        /// Being signed, this property accepts negative values, which the ushort time properties
        /// cannot hold.
        /// </summary>
        public short SpecRegTime
        {
            get { return _specRegTime; }
            set { _specRegTime = value; }
        }

        public ushort StartRoutingTime
        {
            get { return _startRoutingTime; }
            set { _startRoutingTime = value; }
        }
    
        public ushort FinalRoutingTime
        {
            get { return _finalRoutingTime; }
            set { _finalRoutingTime = value; }
        }

        public byte RoutingTimeSteps
        {
            get { return _routingTimeSteps; }
            set { _routingTimeSteps = value; }
        }

        public byte MaxHops
        {
            get { return _maxHops; }
            set { _maxHops = value; }
        }

        /// <summary>
        /// The setter replaces the whole byte, so changing one bit means combining with the
        /// constants; for example (byte)(2 | ROUTER_ERRORCODES_ON) gives 6, keeping accept-any set.
        /// </summary>
        public byte Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

    }
}
