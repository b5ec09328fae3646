/*
 * Keeps a local copy of a Router's settings and its three tables (static routes, backup routes and
 * devices). It moves them to and from the device through AT_commands over a ConnectionProcessor
 * link. deviceConnect enters AT mode and reads the firmware version, mode and start offset. The
 * read and write methods then work in that session, advancing pos toward max after each exchange
 * for progress display. deviceDisconnect ends the session, rebooting the device when a write
 * changed mode, offset or tables. saveDevicesList instead sends a list of addresses as a
 * CRC-checked, SLIP-framed binary message after closing the AT session.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;

// Class for Router proccessing
namespace RouterTool
{
    class Router
    {
        #region Constants definition

        // Markers of SLIP protocol
        private const byte SLIP_BOF     = 0xC0;   // 192
        /// <summary>
        /// A data byte equal to SLIP_BOF is sent as SLIP_STF then SLIP_STF_BOF. One equal to
        /// SLIP_STF is sent as SLIP_STF then SLIP_STF_STF, so SLIP_BOF only ever marks the frame
        /// ends.
        /// </summary>
        private const byte SLIP_STF     = 0xDB;   // 219
        private const byte SLIP_STF_BOF = 0xDC;   // 220
        private const byte SLIP_STF_STF = 0xDD;   // 221

        #endregion

        #region Variables

        // Communication options
        public RouterParams pars;

        // Static routing table
        public RoutesTable routes;

        // Backup routing table
        public BRoutesTable broutes;

        // Devices table
        public DevsTable devices;

        // Current Router's mode
        public DEVICE_MODES currentMode;
        /// <summary>
        /// nextMode and nextOffset hold what the device will use after this session.
        /// deviceDisconnect compares them with currentMode and currentOffset to decide whether to
        /// reboot.
        /// </summary>
        private DEVICE_MODES nextMode;

        // Current Router's address offset
        public byte currentOffset;
        private byte nextOffset;

        // For tables reading/writing status
        public int pos;

        // For tables reading/writing status
        public int max;

        // Set when tables have been written or erased
        private bool tablesChanged;

        // Router's firmware version
        public ROUTER_VERSION ver;

        #endregion

        /// <summary>
        /// Current and next mode both start as ROUTER, so a disconnect with no earlier connect or
        /// write sees no mode change.
        /// </summary>
        public Router()
        {
            pars = new RouterParams();

            routes = new RoutesTable();
            broutes = new BRoutesTable();
            devices = new DevsTable();

            ver = new ROUTER_VERSION();

            currentMode = DEVICE_MODES.ROUTER;
            nextMode = DEVICE_MODES.ROUTER;
        }

        #region Communication methods

        // For entering AT-mode
        public void deviceConnect(ConnectionProcessor connProc)
        {
            // Up to Repeats + 1 passes are made, and a pass that gets an answer breaks out. With
            // Repeats 1, a second silent pass throws "Connection failed".
            AT_commands ATcommands = new AT_commands(connProc);

            tablesChanged = false;

            // Get Router's options and its mode

            for (int i = 0; i <= connProc.CurrentConnParams.Repeats; i++)
            {
                // The first attempt assumes the device is already in AT mode. Only after a
                // NOANSWERException is entryATmode sent and the three reads repeated. Other
                // exceptions, such as ERRORException, are not caught here and leave the method at
                // once.
                try
                {
                    ver = ATcommands.ver_get();
                    currentMode = nextMode = ATcommands.opts_Mode_get();
                    // nextMode and nextOffset start equal to the current mode and offset so that
                    // disconnecting without a write sees no change and does not reboot.
                    currentOffset = nextOffset = ATcommands.opts_StartOffset_get();

                    break;
                }
                catch (NOANSWERException)
                {
                    try
                    {
                        ATcommands.entryATmode();
                        ver = ATcommands.ver_get();
                        currentMode = nextMode = ATcommands.opts_Mode_get();
                        currentOffset = nextOffset = ATcommands.opts_StartOffset_get();

                        break;
                    }
                    catch (NOANSWERException) { }
                }

                // Checked after both attempts of the pass, so the last pass still gets its tries
                // before the exception.
                if (i == connProc.CurrentConnParams.Repeats)
                    throw new Exception("Connection failed");
            }
        }

        // For exiting AT-mode
        public void deviceDisconnect(ConnectionProcessor connProc)
        {
            // Retries like deviceConnect, with up to Repeats + 1 passes. Only NOANSWERException
            // leads to another pass.
            AT_commands ATcommands = new AT_commands(connProc);

            for (int i = 0; i <= connProc.CurrentConnParams.Repeats; i++)
            {
                try
                {
                    // If Router's mode, offset or tables have been changed then module should be rebooted
                    if (currentMode != nextMode &&
                        ((currentMode == DEVICE_MODES.ROUTER) || (nextMode == DEVICE_MODES.ROUTER)) ||
                        (currentOffset != nextOffset || tablesChanged))
                    {
                        // The condition groups as (mode changed and one side is ROUTER) or offset
                        // changed or tables written. Going from ROUTER to another mode reboots. A
                        // change between two non-ROUTER modes, with the same offset and untouched
                        // tables, only leaves AT mode.
                        ATcommands.reboot();
                        // Blocks the calling thread for 4000 ms after the reboot command before
                        // the method returns.
                        Thread.Sleep(4000);
                    }
                    else
                        ATcommands.exitATmode();

                    break;
                }
                catch (NOANSWERException) { }

                if (i == connProc.CurrentConnParams.Repeats)
                    throw new Exception("Disconnection failed");
            }
        }

        // Packed message with desired AL- and AH-addresses
        public void saveDevicesList(ConnectionProcessor connProc, UInt16[] macs)
        {
            AT_commands ATcommands = new AT_commands(connProc);

            // The frame is built before the session is closed, so if packing throws, nothing is
            // sent and the device stays in AT mode.
            byte[] frame = packList(macs);

            // The AT session is closed first, by reboot or exit. The frame is then written as raw
            // bytes, and nothing waits for or reads a reply.
            deviceDisconnect(connProc);

            if (connProc.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET)
                connProc.ActivePort.Write(frame, 0, frame.Length);
            else
                connProc.NetStream.Write(frame, 0, frame.Length);
        }

        // Pack addresses as SLIP messages
        private byte[] packList(UInt16[] macs)
        {
            // The size is 5 header bytes, 2 bytes per address and 2 CRC bytes. Three addresses
            // give 13 bytes before SLIP escaping.
            byte[] data = new byte[macs.Length * 2 + 7];
            int index = 0;

            // Data header
            data[index++] = 0x58;   // 0b01011000
            data[index++] = 0x00;
            data[index++] = 0x00;
            data[index++] = 0x00;
            data[index++] = 0x00;

            // Data, filled with AL- and AH-addresses
            foreach (UInt32 address in macs)
            {
                // Each address goes low byte first. The foreach widens every UInt16 to UInt32,
                // which keeps its value, so 0x1234 is stored as 0x34, 0x12.
                data[index++] = (byte)(address & 0xff);
                data[index++] = (byte)((address >> 8) & 0xff);
            }

            // The CRC covers only the header and address bytes, index being 5 + 2n here. It is
            // appended low byte first.
            UInt16 crc = GetCRC16_8005(data, index);

            data[index++] = (byte)(crc & 0xff);
            data[index++] = (byte)((crc >> 8) & 0xff);

            return SLIPPrepare(data);
        }

        // Forming of SLIP-message
        private byte[] SLIPPrepare(byte[] data)
        {
            // ArrayList holds boxed values. Every Add here passes a byte, which lets
            // ToArray(typeof(byte)) unbox each element; adding any other type would make that
            // conversion throw.
            ArrayList message = new ArrayList();

            message.Add(SLIP_BOF);

            // For example, data 01 C0 DB becomes C0 01 DB DC DB DD C0.
            foreach (byte b in data)
                if (b == SLIP_BOF)
                {
                    message.Add(SLIP_STF);
                    message.Add(SLIP_STF_BOF);
                }
                else if (b == SLIP_STF)
                {
                    message.Add(SLIP_STF);
                    message.Add(SLIP_STF_STF);
                }
                else
                    message.Add(b);

            message.Add(SLIP_BOF);

            return (byte[])message.ToArray(typeof(byte));
        }

        // CRC calculation
        private UInt16 GetCRC16_8005(byte[] data, int len)
        {
            // CRC-16 with polynomial 0x8005, processed most significant bit first, starting at
            // 0xFFFF, with no final XOR. A len of 0 returns 0xFFFF.
            UInt16 wCRC = 0xffff;

            for (int j = 0; j < len; j++)
            {
                byte b = data[j];

                // The byte is promoted to int, shifted into the high 8 bits and XORed in. The cast
                // back to UInt16 drops bits above 16, here and after each left shift in the loop.
                wCRC = (UInt16)(wCRC ^ (b << 8));

                // There are eight shift steps per byte. When the top bit is set before a shift,
                // the polynomial is XORed in after it.
                for (int i = 0; i < 8; i++)
                    if ((wCRC & 0x8000) == 0x8000)
                        wCRC = (UInt16)((wCRC << 1) ^ 0x8005);
                    else
                        wCRC = (UInt16)(wCRC << 1);
            }

            return wCRC;
        }

        #endregion

        // Increments the position value by 1
        private void progressNext()
        {
            // pos never passes max, and once at max it stays pinned there. This absorbs extra
            // steps when max was set too low.
            if (pos < max)
                pos++;
            else
                pos = max;

            // Lets pending window messages run, so the progress display can repaint during these
            // long blocking exchanges.
            Application.DoEvents();
        }

        #region Full setup - read/write

        // Writes configuration settings, routing table and Devices table
        public void fullWrite(ConnectionProcessor connProc, byte rVer)
        {
            // Set before any command is sent, so even a write that fails partway makes
            // deviceDisconnect reboot.
            tablesChanged = true;

            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;

            // The base count per firmware level equals the option calls made below. All levels
            // make 22, level 7 adds 2, level 13 adds 2 more and level 16 adds 3 more, giving 22,
            // 24, 26 and 29.
            if (rVer >= 16)
                max = 29;
            else if (rVer >= 13)
                max = 26;
            else if (rVer >= 7)
                max = 24;
            else
                max = 22;

            // Adds one step per table entry, plus 4 for opts_write and the three clears. With rVer
            // 16, 10 routes, 2 backup routes and 5 devices, max is 29 + 17 + 4 = 50.
            max += routes.tableLen + broutes.tableLen + devices.tableLen + 4;

            // Write router's settings
            ATcommands.opts_MAC_set(pars);
            progressNext();

            ATcommands.opts_BaudRate_set(pars);
            progressNext();

            ATcommands.opts_ByteFmt_set(pars);
            progressNext();

            ATcommands.opts_CTSTime_set(pars);
            progressNext();

            ATcommands.opts_ByteTime_set(pars);
            progressNext();

            ATcommands.opts_Mode_set(pars);
            progressNext();

            // Both values are taken from pars here, although the offset is sent a few steps later.
            // deviceDisconnect uses them against the values read at connect time.
            nextMode = pars.Mode;
            nextOffset = pars.StartOffset;

            ATcommands.opts_AnswTime_set(pars);
            progressNext();

            ATcommands.opts_NetNNL_set(pars);
            progressNext();

            ATcommands.opts_RoutesMode_set(pars);
            progressNext();

            ATcommands.opts_StartOffset_set(pars);
            progressNext();

            ATcommands.opts_MaxAnswer_set(pars);
            progressNext();

            ATcommands.opts_HCA1_set(pars);
            progressNext();

            ATcommands.opts_HCA2_set(pars);
            progressNext();

            ATcommands.opts_HCA3_set(pars);
            progressNext();

            ATcommands.opts_HCA4_set(pars);
            progressNext();

            ATcommands.opts_Threshold_set(pars);
            progressNext();

            if (rVer >= 7)
            {
                ATcommands.opts_WinInitial_set(pars);
                progressNext();

                ATcommands.opts_WinRecurring_set(pars);
                progressNext();
            }

            if (rVer >= 13)
            {
                ATcommands.opts_FloodRange_set(pars);
                progressNext();
            }

            ATcommands.opts_SearchAttempts_set(pars);
            progressNext();

            ATcommands.opts_RoutingAttempts_set(pars);
            progressNext();

            ATcommands.opts_RepeatsOnTO_set(pars);
            progressNext();

            if (rVer >= 13)
            {
                ATcommands.opts_NotSpecRegTime_set(pars);
                progressNext();
            }

            if (rVer >= 16)
            {
                ATcommands.opts_SpecRegTime_set(pars);
                progressNext();
            }

            ATcommands.opts_StartRoutingTime_set(pars);
            progressNext();

            if (rVer >= 16)
            {
                ATcommands.opts_FinalRoutingTime_set(pars);
                progressNext();

                ATcommands.opts_RoutingTimeSteps_set(pars);
                progressNext();
            }

            ATcommands.opts_MaxHops_set(pars);
            progressNext();

            ATcommands.opts_Flags_set(pars);
            progressNext();

            // Runs after every setting has been sent and before any table is touched.
            ATcommands.opts_write();
            progressNext();

            // Write Router's routes

            // Erase route memory
            ATcommands.routes_clear();
            // Each table is cleared, then its entries are sent in index order from 0 to tableLen -
            // 1. Slots past tableLen in the local array are not sent.
            progressNext();

            for (int i = 0; i < routes.tableLen; i++)
            {
                ATcommands.routes_set(routes.table[i]);
                progressNext();
            }

            // Write Router's backup routes

            // Erase route memory
            ATcommands.broutes_clear();
            progressNext();

            for (int i = 0; i < broutes.tableLen; i++)
            {
                ATcommands.broutes_set(broutes.table[i]);
                progressNext();
            }

            // Write Router's devices

            // Erase device memory
            ATcommands.devices_clear();
            progressNext();

            for (UInt16 i = 0; i < devices.tableLen; i++)
            {
                // The UInt16 position, the entry and the firmware level all go to devices_set, so
                // each device is written at its index in the local table.
                ATcommands.devices_set(i, devices.table[i], rVer);
                progressNext();
            }
        }

        // Reads configuration settings, Devices table and routing table
        public void fullRead(ConnectionProcessor connProc, byte rVer)
        {
            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;

            if (rVer >= 16)
                max = 29;
            else if (rVer >= 13)
                max = 26;
            else if (rVer >= 7)
                max = 24;
            else
                max = 22;

            // devices_getCnt costs one extra exchange before any option is read. 2002 is a
            // provisional allowance for the route tables; after each table is read, 1000 is
            // removed and its real length added.
            max += ATcommands.devices_getCnt() + 2002;

            // Reading configuration from nonvolatile memory (short requests-responses)
            pars.MAC = ATcommands.opts_MAC_get();
            progressNext();

            pars.Mode = ATcommands.opts_Mode_get();
            progressNext();

            pars.BaudRate = ATcommands.opts_BaudRate_get();
            progressNext();

            pars.ByteFmt = ATcommands.opts_ByteFmt_get();
            progressNext();

            pars.CTSTime = ATcommands.opts_CTSTime_get();
            progressNext();

            pars.ByteTime = ATcommands.opts_ByteTime_get();
            progressNext();

            pars.AnswTime = ATcommands.opts_AnswTime_get();
            progressNext();

            pars.NetNNL = ATcommands.opts_NetNNL_get();
            progressNext();

            pars.RoutesMode = ATcommands.opts_RoutesMode_get();
            progressNext();

            pars.StartOffset = ATcommands.opts_StartOffset_get();
            progressNext();

            pars.MaxAnswer = ATcommands.opts_MaxAnswer_get();
            progressNext();

            pars.HCA1 = ATcommands.opts_HCA1_get();
            progressNext();

            pars.HCA2 = ATcommands.opts_HCA2_get();
            progressNext();

            pars.HCA3 = ATcommands.opts_HCA3_get();
            progressNext();

            pars.HCA4 = ATcommands.opts_HCA4_get();
            progressNext();

            pars.Threshold = ATcommands.opts_Threshold_get();
            progressNext();

            if (rVer >= 7)
            {
                pars.WinInitial = ATcommands.opts_WinInitial_get();
                progressNext();

                pars.WinRecurring = ATcommands.opts_WinRecurring_get();
                progressNext();
            }

            if (rVer >= 13)
            {
                pars.FloodRange = ATcommands.opts_FloodRange_get();
                progressNext();
            }

            pars.SearchAttempts = ATcommands.opts_SearchAttempts_get();
            progressNext();

            pars.RoutingAttempts = ATcommands.opts_RoutingAttempts_get();
            progressNext();

            pars.RepeatsOnTO = ATcommands.opts_RepeatsOnTO_get();
            progressNext();

            if (rVer >= 13)
            {
                pars.NotSpecRegTime = ATcommands.opts_NotSpecRegTime_get();
                progressNext();
            }

            if (rVer >= 16)
            {
                pars.SpecRegTime = ATcommands.opts_SpecRegTime_get();
                progressNext();
            }

            pars.StartRoutingTime = ATcommands.opts_StartRoutingTime_get();
            progressNext();

            if (rVer >= 16)
            {
                pars.FinalRoutingTime = ATcommands.opts_FinalRoutingTime_get();
                progressNext();

                pars.RoutingTimeSteps = ATcommands.opts_RoutingTimeSteps_get();
                progressNext();
            }

            pars.MaxHops = ATcommands.opts_MaxHops_get();
            progressNext();

            pars.Flags = ATcommands.opts_Flags_get();
            progressNext();

            // Reading routes from nonvolatile memory (iterative requests-responses)

            ATcommands.routes_start();
            progressNext();

            // Getting length of current table
            try
            {
                routes.tableLen = 0;
                // Entries are read until routes_next throws ERRORException, which the empty catch
                // takes as the end of the table, or until the local array is full. Any other
                // exception leaves fullRead.
                while (routes.tableLen < routes.table.Length)
                {
                    routes.table[routes.tableLen] = ATcommands.routes_next();

                    // For GSM: Checking routes with the same addresses to exclude errors at the end of data
                    if (routes.tableLen == 0 || connProc.CurrentConnParams.ConnType != CONNECTION_TYPES.GSM ||
                        (connProc.CurrentConnParams.ConnType == CONNECTION_TYPES.GSM &&
                        routes.table[routes.tableLen].no != routes.table[(routes.tableLen - 1)].no))
                    {
                        // On GSM an entry whose no equals the previous one is not counted, and the
                        // next read overwrites that slot. Other links count every entry, and the
                        // first entry is always counted.
                        routes.tableLen++;
                        progressNext();
                    }
                }
            }
            catch (ERRORException) { }
            
            // For example, rVer 16 with 3 devices and 4 routes gives max 29 + 3 + 2002 = 2034.
            // Here it becomes 2034 + 4 - 1000 = 1038.
            max += routes.tableLen;
            max -= 1000;
            // pos-- followed by progressNext leaves pos unchanged while it is below max. It still
            // redraws with the new max, and it pulls pos down to max if pos is now higher.
            pos--;
            progressNext();

            // Reading backup routes from nonvolatile memory (iterative requests-responses)

            ATcommands.broutes_start();
            progressNext();

            // Getting length of current table
            try
            {
                broutes.tableLen = 0;
                while (broutes.tableLen < broutes.table.Length)
                {
                    broutes.table[broutes.tableLen] = ATcommands.broutes_next();

                    // For GSM: Checking routes with the same addresses to exclude errors at the end of data
                    if (broutes.tableLen == 0 || connProc.CurrentConnParams.ConnType != CONNECTION_TYPES.GSM ||
                        (connProc.CurrentConnParams.ConnType == CONNECTION_TYPES.GSM &&
                        broutes.table[broutes.tableLen].no != broutes.table[(broutes.tableLen - 1)].no))
                    {
                        broutes.tableLen++;
                        progressNext();
                    }
                }
            }
            catch (ERRORException) { }

            // With 2 backup routes the example reaches 1038 + 2 - 1000 = 40. That is 29 options, 2
            // start steps, 4 + 2 routes and 3 devices, and pos ends at 40 too.
            max += broutes.tableLen;
            max -= 1000;
            pos--;
            progressNext();


            // Reading devices from nonvolatile memory (iterative requests-responses)

            ATcommands.devices_start();

            // Getting length of current table
            try
            {
                // Same scheme as the route loops, with duplicates detected on mac. The device
                // total was taken from devices_getCnt, so reading a different number of entries
                // leaves pos short of max or pinned at it.
                devices.tableLen = 0;
                while (devices.tableLen < devices.table.Length)
                {
                    devices.table[devices.tableLen] = ATcommands.devices_next(rVer);

                    // For GSM: Checking devices with the same addresses to exclude errors at the end of data
                    if (devices.tableLen == 0 || connProc.CurrentConnParams.ConnType != CONNECTION_TYPES.GSM ||
                        (connProc.CurrentConnParams.ConnType == CONNECTION_TYPES.GSM &&
                        devices.table[devices.tableLen].mac != devices.table[(devices.tableLen - 1)].mac))
                    {
                        devices.tableLen++;
                        progressNext();
                    }
                }
            }
            catch (ERRORException) { }
            pos--;
            progressNext();
        }

        // Erases Routing table, Backup routing table and Devices table
        public void tablesErase(ConnectionProcessor connProc)
        {
            // One step for each of the three clears. Setting tablesChanged makes the next
            // deviceDisconnect reboot.
            tablesChanged = true;

            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;
            max = 3;

            // Erase Router's routing table
            ATcommands.routes_clear();
            progressNext();

            // Erase Router's backup routing table
            ATcommands.broutes_clear();
            progressNext();

            // Erase Router's Devices table
            ATcommands.devices_clear();
            progressNext();
        }
        
        #endregion

        #region Separated settings - writes and reads

        // Writes configuration settings
        public void configWrite(ConnectionProcessor connProc, byte rVer)
        {
            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;

            if (rVer >= 16)
                max = 29;
            else if (rVer >= 13)
                max = 26;
            else if (rVer >= 7)
                max = 24;
            else
                max = 22;

            // One extra step for opts_write. tablesChanged is left alone, so only a changed mode
            // or offset causes a reboot at disconnect.
            max++;

            // Write router's settings
            ATcommands.opts_MAC_set(pars);
            progressNext();

            ATcommands.opts_BaudRate_set(pars);
            progressNext();

            ATcommands.opts_ByteFmt_set(pars);
            progressNext();

            ATcommands.opts_CTSTime_set(pars);
            progressNext();

            ATcommands.opts_ByteTime_set(pars);
            progressNext();

            ATcommands.opts_Mode_set(pars);
            progressNext();

            // As in fullWrite, the next mode and offset come from pars for the reboot decision in
            // deviceDisconnect.
            nextMode = pars.Mode;
            nextOffset = pars.StartOffset;

            ATcommands.opts_AnswTime_set(pars);
            progressNext();

            ATcommands.opts_NetNNL_set(pars);
            progressNext();

            ATcommands.opts_RoutesMode_set(pars);
            progressNext();

            ATcommands.opts_StartOffset_set(pars);
            progressNext();

            ATcommands.opts_MaxAnswer_set(pars);
            progressNext();

            ATcommands.opts_HCA1_set(pars);
            progressNext();

            ATcommands.opts_HCA2_set(pars);
            progressNext();

            ATcommands.opts_HCA3_set(pars);
            progressNext();

            ATcommands.opts_HCA4_set(pars);
            progressNext();

            ATcommands.opts_Threshold_set(pars);
            progressNext();

            if (rVer >= 7)
            {
                ATcommands.opts_WinInitial_set(pars);
                progressNext();

                ATcommands.opts_WinRecurring_set(pars);
                progressNext();
            }

            if (rVer >= 13)
            {
                ATcommands.opts_FloodRange_set(pars);
                progressNext();
            }

            ATcommands.opts_SearchAttempts_set(pars);
            progressNext();

            ATcommands.opts_RoutingAttempts_set(pars);
            progressNext();

            ATcommands.opts_RepeatsOnTO_set(pars);
            progressNext();

            if (rVer >= 13)
            {
                ATcommands.opts_NotSpecRegTime_set(pars);
                progressNext();
            }

            if (rVer >= 16)
            {
                ATcommands.opts_SpecRegTime_set(pars);
                progressNext();
            }

            ATcommands.opts_StartRoutingTime_set(pars);
            progressNext();

            if (rVer >= 16)
            {
                ATcommands.opts_FinalRoutingTime_set(pars);
                progressNext();

                ATcommands.opts_RoutingTimeSteps_set(pars);
                progressNext();
            }

            ATcommands.opts_MaxHops_set(pars);
            progressNext();

            ATcommands.opts_Flags_set(pars);
            progressNext();

            ATcommands.opts_write();
            progressNext();
        }

        // Writes Devices table
        public void devicesWrite(ConnectionProcessor connProc, byte rVer)
        {
            tablesChanged = true;

            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;
            // One step per entry plus one for the clear, so 5 devices give 6 steps.
            max = devices.tableLen + 1;

            // Erase device memory
            ATcommands.devices_clear();
            progressNext();

            for (UInt16 i = 0; i < devices.tableLen; i++)
            {
                ATcommands.devices_set(i, devices.table[i], rVer);
                progressNext();
            }
        }

        // Writes Routing table and Backup routing table
        public void routesWrite(ConnectionProcessor connProc)
        {
            tablesChanged = true;

            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;
            // Two steps for the clears plus one per entry of each table.
            max = routes.tableLen + broutes.tableLen + 2;

            // Write Router's routes

            // Erase route memory
            ATcommands.routes_clear();
            progressNext();

            for (int i = 0; i < routes.tableLen; i++)
            {
                ATcommands.routes_set(routes.table[i]);
                progressNext();
            }

            // Write Router's backup routes

            // Erase route memory
            ATcommands.broutes_clear();
            progressNext();

            for (int i = 0; i < broutes.tableLen; i++)
            {
                ATcommands.broutes_set(broutes.table[i]);
                progressNext();
            }
        }

        // Reads configuration settings
        public void configRead(ConnectionProcessor connProc, byte rVer)
        {
            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;

            // Same option sequence and step count as the first part of fullRead. pars is updated
            // field by field, so a failure partway leaves earlier fields with new values and later
            // ones unchanged.
            if (rVer >= 16)
                max = 29;
            else if (rVer >= 13)
                max = 26;
            else if (rVer >= 7)
                max = 24;
            else
                max = 22;

            // Reading configuration from nonvolatile memory (short requests-responses)
            pars.MAC = ATcommands.opts_MAC_get();
            progressNext();

            pars.Mode = ATcommands.opts_Mode_get();
            progressNext();

            pars.BaudRate = ATcommands.opts_BaudRate_get();
            progressNext();

            pars.ByteFmt = ATcommands.opts_ByteFmt_get();
            progressNext();

            pars.CTSTime = ATcommands.opts_CTSTime_get();
            progressNext();

            pars.ByteTime = ATcommands.opts_ByteTime_get();
            progressNext();

            pars.AnswTime = ATcommands.opts_AnswTime_get();
            progressNext();

            pars.NetNNL = ATcommands.opts_NetNNL_get();
            progressNext();

            pars.RoutesMode = ATcommands.opts_RoutesMode_get();
            progressNext();

            pars.StartOffset = ATcommands.opts_StartOffset_get();
            progressNext();

            pars.MaxAnswer = ATcommands.opts_MaxAnswer_get();
            progressNext();

            pars.HCA1 = ATcommands.opts_HCA1_get();
            progressNext();

            pars.HCA2 = ATcommands.opts_HCA2_get();
            progressNext();

            pars.HCA3 = ATcommands.opts_HCA3_get();
            progressNext();

            pars.HCA4 = ATcommands.opts_HCA4_get();
            progressNext();

            pars.Threshold = ATcommands.opts_Threshold_get();
            progressNext();

            if (rVer >= 7)
            {
                pars.WinInitial = ATcommands.opts_WinInitial_get();
                progressNext();

                pars.WinRecurring = ATcommands.opts_WinRecurring_get();
                progressNext();
            }

            if (rVer >= 13)
            {
                pars.FloodRange = ATcommands.opts_FloodRange_get();
                progressNext();
            }

            pars.SearchAttempts = ATcommands.opts_SearchAttempts_get();
            progressNext();

            pars.RoutingAttempts = ATcommands.opts_RoutingAttempts_get();
            progressNext();

            pars.RepeatsOnTO = ATcommands.opts_RepeatsOnTO_get();
            progressNext();

            if (rVer >= 13)
            {
                pars.NotSpecRegTime = ATcommands.opts_NotSpecRegTime_get();
                progressNext();
            }

            if (rVer >= 16)
            {
                pars.SpecRegTime = ATcommands.opts_SpecRegTime_get();
                progressNext();
            }

            pars.StartRoutingTime = ATcommands.opts_StartRoutingTime_get();
            progressNext();

            if (rVer >= 16)
            {
                pars.FinalRoutingTime = ATcommands.opts_FinalRoutingTime_get();
                progressNext();

                pars.RoutingTimeSteps = ATcommands.opts_RoutingTimeSteps_get();
                progressNext();
            }

            pars.MaxHops = ATcommands.opts_MaxHops_get();
            progressNext();

            pars.Flags = ATcommands.opts_Flags_get();
            progressNext();
        }

        // Reads Devices table
        public void devicesRead(ConnectionProcessor connProc, byte rVer)
        {
            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;
            // max is the count the device reports, with no step for devices_start. When exactly
            // that many entries are read, pos ends equal to max.
            max = ATcommands.devices_getCnt();

            //Reading devices from nonvolatile memory (iterative requests-responses)
            ATcommands.devices_start();

            // Getting length of current table
            try
            {
                devices.tableLen = 0;
                // Reading stops at ERRORException or a full local array. On GSM, a repeated mac
                // overwrites the same slot instead of being counted.
                while (devices.tableLen < devices.table.Length)
                {
                    devices.table[devices.tableLen] = ATcommands.devices_next(rVer);

                    // For GSM: Checking devices with the same addresses to exclude errors at the end of data
                    if (devices.tableLen == 0 || connProc.CurrentConnParams.ConnType != CONNECTION_TYPES.GSM ||
                        (connProc.CurrentConnParams.ConnType == CONNECTION_TYPES.GSM &&
                        devices.table[devices.tableLen].mac != devices.table[(devices.tableLen - 1)].mac))
                    {
                        devices.tableLen++;
                        progressNext();
                    }
                }
            }
            catch (ERRORException) { }
            pos--;
            progressNext();
        }

        // Reads Routing table and Backup routing table
        public void routesRead(ConnectionProcessor connProc)
        {
            AT_commands ATcommands = new AT_commands(connProc);

            pos = 0;
            // Provisional maximum; after both tables it becomes 2 plus the route and backup
            // counts. With 3 routes and 2 backups, max goes 2002, 1005, 7, and pos ends at 7.
            max = 2002;

            // Reading routes from nonvolatile memory (iterative requests-responses)
            ATcommands.routes_start();
            progressNext();

            // Getting length of current table
            try
            {
                routes.tableLen = 0;
                // Entries are read until ERRORException ends the table or the array fills. On GSM,
                // an entry repeating the previous no is not counted.
                while (routes.tableLen < routes.table.Length)
                {
                    routes.table[routes.tableLen] = ATcommands.routes_next();

                    // For GSM: Checking routes with the same addresses to exclude errors at the end of data
                    if (routes.tableLen == 0 || connProc.CurrentConnParams.ConnType != CONNECTION_TYPES.GSM ||
                        (connProc.CurrentConnParams.ConnType == CONNECTION_TYPES.GSM &&
                        routes.table[routes.tableLen].no != routes.table[(routes.tableLen - 1)].no))
                    {
                        routes.tableLen++;
                        progressNext();
                    }
                }
            }
            catch (ERRORException) { }
            // Swaps 1000 of the allowance for the real route count before the backup table is
            // read.
            max += routes.tableLen;
            max -= 1000;
            pos--;
            progressNext();

            // Reading backup routes from nonvolatile memory (iterative requests-responses)
            ATcommands.broutes_start();
            progressNext();

            // Getting length of current table
            try
            {
                broutes.tableLen = 0;
                while (broutes.tableLen < broutes.table.Length)
                {
                    broutes.table[broutes.tableLen] = ATcommands.broutes_next();

                    // For GSM: Checking routes with the same addresses to exclude errors at the end of data
                    if (broutes.tableLen == 0 || connProc.CurrentConnParams.ConnType != CONNECTION_TYPES.GSM ||
                        (connProc.CurrentConnParams.ConnType == CONNECTION_TYPES.GSM &&
                        broutes.table[broutes.tableLen].no != broutes.table[(broutes.tableLen - 1)].no))
                    {
                        broutes.tableLen++;
                        progressNext();
                    }
                }
            }
            catch (ERRORException) { }
            
            // After this step max equals the total steps taken: 2 start steps plus both table
            // lengths.
            max += broutes.tableLen;
            max -= 1000;
            pos--;
            progressNext();
        }

        #endregion
    }
}
