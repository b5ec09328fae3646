/*
 * Moves router data three ways: between the device and the in-memory router model through
 * connProcessor, between that model and a saved data file, and between connProcessor's connection
 * settings and a settings file beside the executable. Every exchange handler follows the same
 * sequence. It optionally asks for confirmation, saves the status text, shows progress, and calls
 * exchangeInit. It then runs one router call inside a try block. On failure it disconnects and
 * refreshes the connect menu item. Finally it calls exchangeExit and puts the status text back.
 * The data file is made of section headers followed by data lines. Each Pack method writes one
 * ';'-separated line that its matching Parse method reads back by position. Loading and saving
 * switch the thread culture to en-US and restore it afterwards. Saving writes a temporary file and
 * then moves it over the target.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Text;

namespace RouterTool
{
    public partial class RouterToolForm : Form
    {
        /// <summary>
        /// Writes the in-memory router configuration to the device after a yes/no question.
        /// Answering No returns at once: the status, progress bar and connection are left
        /// untouched.
        /// </summary>
        private void button_writeConfig_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(literalResources.GetString("writeConfigQuestStr"), literalResources.GetString("questStr"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The current status text is kept so it can be put back after the exchange. The
                // write message replaces it only while the exchange runs.
                string memStatus = toolStripStatusLabel1.Text;
                toolStripStatusLabel1.Text = literalResources.GetString("writeConfigStr");
                // Refresh repaints the strip now, so the new text appears before the exchange
                // begins rather than waiting for the message loop.
                statusStrip.Refresh();
                // The bar restarts from zero for each exchange. The chained assignment enables and
                // shows the bar and starts timer_progress in one statement. The same chain with
                // false undoes all three afterwards.
                toolStripProgressBar.Value = 0;
                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;

                // +++
                exchangeInit();
                // router.ver.productVersion goes along with the connection. It is one of the
                // values ParseVersion fills in when a file with a version line is loaded.
                try
                {
                    // Any exception aborts the exchange; the link is dropped and the menu state is
                    // updated to match.
                    router.configWrite(connProcessor, router.ver.productVersion);
                }
                catch
                {
                    // The bare catch takes every exception type, so a failure raised anywhere
                    // inside the router call is handled the same way.
                    connProcessor.Disconnect();
                    // Runs right after Disconnect so the connect menu item shows the dropped link
                    // before the error box opens.
                    toolStripMenuItem_connect_Update();
                    // The status text is captured again after Disconnect, so the text restored at
                    // the end is the post-disconnect text, not the one from before the write.
                    memStatus = toolStripStatusLabel1.Text;
                    // The error box is modal and opens while the progress bar is still visible.
                    // The bar is hidden only after the box is closed.
                    MessageBox.Show(literalResources.GetString("failWriteStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Sits after the catch, so it runs both on success and after a handled failure,
                // balancing the exchangeInit call made before the try.
                exchangeExit();
                // ---

                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;
                // Puts back the text saved earlier: the status from before the write on success,
                // or the status after the disconnect on failure.
                toolStripStatusLabel1.Text = memStatus;
                statusStrip.Refresh();
            }
        }
        /// <summary>
        /// Reads the device table from the router into memory, then rebuilds the devices grid and
        /// the MAC text box from it. Unlike the write handlers, it asks no question first.
        /// </summary>
        private void button_readDevices_Click(object sender, EventArgs e)
        {
            UpdateFormTitle();
            string memStatus = toolStripStatusLabel1.Text;
            toolStripStatusLabel1.Text = literalResources.GetString("readDevsStr");
            statusStrip.Refresh();
            toolStripProgressBar.Value = 0;
            toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;

            // +++
            exchangeInit();
            try
            {
                // Like configWrite and devicesWrite, devicesRead receives the product version. The
                // route calls receive only the connection.
                router.devicesRead(connProcessor, router.ver.productVersion);
            }
            catch
            {
                connProcessor.Disconnect();
                toolStripMenuItem_connect_Update();
                // As in the write handlers, the status shown after a failure is the
                // post-disconnect text.
                memStatus = toolStripStatusLabel1.Text;
                MessageBox.Show(literalResources.GetString("failReadStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            exchangeExit();
            // ---

            toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;
            // Grids are refreshed even after a failed read, showing whatever router data holds at
            // that point.
            UpdateDevicesGrid();
            // The same reload runs in button_cancelMACs_Click and after a failed apply, so all
            // three paths fill the MAC text box from router data.
            UpdateListMACs();
            toolStripStatusLabel1.Text = memStatus;
            statusStrip.Refresh();
        }
        /// <summary>
        /// Sends the in-memory device table to the router after confirmation. It uses the same
        /// status, progress and failure handling as button_writeConfig_Click, and no grid is
        /// redrawn afterwards.
        /// </summary>
        private void button_writeDevices_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(literalResources.GetString("writeDevsQuestStr"), literalResources.GetString("questStr"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string memStatus = toolStripStatusLabel1.Text;
                toolStripStatusLabel1.Text = literalResources.GetString("writeDevsStr");
                statusStrip.Refresh();
                toolStripProgressBar.Value = 0;
                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;

                // +++
                exchangeInit();
                try
                {
                    router.devicesWrite(connProcessor, router.ver.productVersion);
                }
                catch
                {
                    connProcessor.Disconnect();
                    toolStripMenuItem_connect_Update();
                    memStatus = toolStripStatusLabel1.Text;
                    MessageBox.Show(literalResources.GetString("failWriteStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                exchangeExit();
                // ---

                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;
                toolStripStatusLabel1.Text = memStatus;
                statusStrip.Refresh();
            }
        }
        /// <summary>
        /// Reads the route list from the router and redraws the routes grid. As with the device
        /// read, the grid is redrawn even after a failed read.
        /// </summary>
        private void button_readRoutes_Click(object sender, EventArgs e)
        {
            UpdateFormTitle();
            string memStatus = toolStripStatusLabel1.Text;
            toolStripStatusLabel1.Text = literalResources.GetString("readRoutStr");
            statusStrip.Refresh();
            toolStripProgressBar.Value = 0;
            toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;

            // +++
            exchangeInit();
            try
            {
                // Unlike the device and configuration calls, routesRead takes no version argument.
                router.routesRead(connProcessor);
            }
            catch
            {
                connProcessor.Disconnect();
                toolStripMenuItem_connect_Update();
                memStatus = toolStripStatusLabel1.Text;
                MessageBox.Show(literalResources.GetString("failReadStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            exchangeExit();
            // ---

            toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;
            UpdateRoutesGrid();
            toolStripStatusLabel1.Text = memStatus;
            statusStrip.Refresh();
        }
        /// <summary>
        /// Writes the route list to the router after confirmation, following the same progress and
        /// failure pattern as the other write handlers.
        /// </summary>
        private void button_writeRoutes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(literalResources.GetString("writeRoutQuestStr"), literalResources.GetString("questStr"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string memStatus = toolStripStatusLabel1.Text;
                toolStripStatusLabel1.Text = literalResources.GetString("writeRoutStr");
                statusStrip.Refresh();
                toolStripProgressBar.Value = 0;
                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;

                // +++
                exchangeInit();
                try
                {
                    router.routesWrite(connProcessor);
                }
                catch
                {
                    connProcessor.Disconnect();
                    toolStripMenuItem_connect_Update();
                    memStatus = toolStripStatusLabel1.Text;
                    MessageBox.Show(literalResources.GetString("failWriteStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                exchangeExit();
                // ---

                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;
                toolStripStatusLabel1.Text = memStatus;
                statusStrip.Refresh();
            }
        }
        /// <summary>
        /// Replaces the router's device list with the MACs typed one per line in textBox_listMACs.
        /// Here exchangeInit comes before the status change and no progress bar is used. The
        /// connection is closed at the end on both the success and the failure path.
        /// </summary>
        private void button_applyMACs_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(literalResources.GetString("newlistQuestStr"), literalResources.GetString("questStr"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // +++
                exchangeInit();
                // No earlier status is saved in this handler, so nothing here puts the previous
                // text back when it finishes.
                toolStripStatusLabel1.Text = literalResources.GetString("applyNewlistStr");
                statusStrip.Refresh();
                // The radio button picks decimal or hex parsing for every line. For example, "1A"
                // is accepted only in hex mode.
                NumberStyles numberStyle = radioButton_listMACs_dec.Checked ? NumberStyles.Integer : NumberStyles.HexNumber;
                // The ArrayList holds boxed ushort values. Contains compares them by value, so a
                // repeated MAC is recognised even though each entry is a separate box.
                ArrayList macs = new ArrayList();
                ushort mac;
                // In hex mode the lines "1A", "1a" and "001A" all give 26, so only the first is
                // kept. In either mode a value above 65535 or a negative number fails TryParse and
                // is dropped.
                foreach(string line in textBox_listMACs.Lines)
                {
                    // Lines that are empty or do not parse as a ushort are skipped silently.
                    // Duplicates are dropped, and the first occurrence keeps its place.
                    if (UInt16.TryParse(line, numberStyle, null, out mac))
                        if(!macs.Contains(mac))
                            macs.Add(mac);
                }
                // ToArray with typeof(ushort) builds a typed ushort[] from the boxed entries, and
                // the cast holds because only ushort values were added. An empty or fully invalid
                // text box gives a zero-length array, and that array is still sent.
                ushort[] list = (ushort[])macs.ToArray(typeof(ushort));
                try
                {
                    // The success box appears only when saveDevicesList returns without throwing.
                    router.saveDevicesList(connProcessor, list);
                    MessageBox.Show(literalResources.GetString("okNewlistStr"), literalResources.GetString("okOperStr"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    // On failure the text box is reloaded from router data, so the edited list is
                    // discarded.
                    UpdateListMACs();
                    MessageBox.Show(literalResources.GetString("failNewlistStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The link is dropped after applying the list whether or not the save succeeded.
                connProcessor.Disconnect();
                // Called after Disconnect so the connect menu item matches the closed link.
                toolStripMenuItem_connect_Update();
                exchangeExit();
                // ---
            }
        }
        /// <summary>
        /// Throws away edits in the MAC text box by reloading it from router data. No exchange with
        /// the device takes place.
        /// </summary>
        private void button_cancelMACs_Click(object sender, EventArgs e)
        {
            UpdateListMACs();
        }

        /// <summary>
        /// Loads a saved data file into router and then refreshes every field and grid.
        /// currentBlock remembers the most recent header, so each data line goes to the parser for
        /// its section. A section missing from the file leaves the matching part of router as it
        /// was.
        /// </summary>
        private void LoadFromFile(string fName)
        {
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            // Files are always read and written under en-US so that decimals (HCA1, HCA3) use '.'
            // and booleans read as "True"/"False". A file saved on a machine with another regional
            // format then loads the same way. The finally block restores the user's culture even
            // when parsing throws.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // Declared outside the try so the finally can close it. It stays null when the
            // constructor throws, for example on a missing file, and the null check then skips
            // Close.
            StreamReader file = null;
            try
            {
                string str;
                file = new StreamReader(fName);

                // Starts as BLOCK_UNKNOWN so that nothing before the first header is parsed.
                FileBlock currentBlock = FileBlock.BLOCK_UNKNOWN;

                while ((str = file.ReadLine()) != null)
                {
                    // A header must match the whole line exactly. A header with trailing spaces or
                    // different letter case is treated as a data line of the current block.
                    if (str == "[VERSION]")
                    {
                        currentBlock = FileBlock.BLOCK_VERSION;
                    }
                    else if (str == "[MODEM_CONFIG]")
                    {
                        currentBlock = FileBlock.BLOCK_MODEM_CONFIG;
                    }
                    else if (str == "[HOST_CONFIG]")
                    {
                        currentBlock = FileBlock.BLOCK_HOST_CONFIG;
                    }
                    else if (str == "[ROUTER_CONFIG]")
                    {
                        currentBlock = FileBlock.BLOCK_ROUTER_CONFIG;
                    }
                    else if (str == "[ROUTES_LIST]")
                    {
                        // Each list header resets its table length, so the rows that follow
                        // replace the list already in memory instead of being appended to it.
                        router.routes.tableLen = 0;
                        currentBlock = FileBlock.BLOCK_ROUTES_LIST;
                    }
                    else if (str == "[BROUTES_LIST]")
                    {
                        // This is the same reset as for the routes list. A file without this
                        // header leaves the broutes table as it was.
                        router.broutes.tableLen = 0;
                        currentBlock = FileBlock.BLOCK_BROUTES_LIST;
                    }
                    else if (str == "[DEVICES_LIST]")
                    {
                        router.devices.tableLen = 0;
                        currentBlock = FileBlock.BLOCK_DEVICES_LIST;
                    }
                    else
                    {
                        // Lines before the first known header, such as the timestamp and blank
                        // lines written by SaveToFile, fall into BLOCK_UNKNOWN and are ignored.
                        switch (currentBlock)
                        {
                            // Each data line is passed to the parser for its block. A
                            // configuration block expects one line, and a second line in the same
                            // block overwrites the values set by the first.
                            case FileBlock.BLOCK_VERSION:           { ParseVersion(str);        break; }
                            case FileBlock.BLOCK_MODEM_CONFIG:      { ParseModemConfig(str);    break; }
                            case FileBlock.BLOCK_HOST_CONFIG:       { ParseHostConfig(str);     break; }
                            case FileBlock.BLOCK_ROUTER_CONFIG:     { ParseRouterConfig(str);   break; }
                            // List blocks add one row per data line at the current tableLen.
                            case FileBlock.BLOCK_ROUTES_LIST:       { ParseRoute(str);          break; }
                            case FileBlock.BLOCK_BROUTES_LIST:      { ParseBRoute(str);         break; }
                            case FileBlock.BLOCK_DEVICES_LIST:      { ParseDevice(str);         break; }
                            default: break;
                        }
                    }
                }
                    
                // When any line fails to parse, control jumps to the catch below. Values already
                // parsed stay applied to router, but the grids and fields below are not refreshed.
                // The finally block closes the file either way.
                UpdateConfigFields();
                UpdateDevicesGrid();
                UpdateRoutesGrid();
                UpdateListMACs();
            }
            catch (System.Exception)
            {
                MessageBox.Show(literalResources.GetString("failLoadStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (file != null)
                    file.Close();
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }
        /// <summary>
        /// Writes router's version, its three configuration groups and its three lists in the
        /// layout LoadFromFile reads: a timestamp, then each header followed by its data lines. The
        /// temporary name is made by replacing ".rsf" in fName.
        /// </summary>
        private void SaveToFile(string fName)
        {
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            try
            {
                string str;
                // The file is written to a ".tmp" name first and only swapped in after Close
                // succeeds. A failure while writing then leaves the previous saved file in place.
                StreamWriter file = new StreamWriter(fName.Replace(".rsf", ".tmp"));

                // The leading "\n" produces a blank first line, and the trailing "\n" plus
                // WriteLine leave a blank line before [VERSION].
                str = "\n\tTimestamp: " + DateTime.Now.ToString("HH:mm:ss dd.MM.yyyy") + "\n";
                file.WriteLine(str);

                file.WriteLine("[VERSION]");
                // The version line is written only when at least one version field is nonzero.
                // When none has been read from a router, the [VERSION] block stays empty and
                // ParseVersion leaves the current values as they are.
                if (router.ver.productId != 0 || router.ver.productVersion != 0 || router.ver.productVariant != 0 || router.ver.productHard != 0 || router.ver.revision != 0)
                {
                    str = string.Format("HW_{0}.{1}.{2}.{3}_rev_{4}", router.ver.productId, router.ver.productVersion, router.ver.productVariant, router.ver.productHard, router.ver.revision);
                    file.WriteLine(str);
                }
                // The SW_ line records the running assembly's version. ParseVersion skips it
                // because it contains no "HW_".
                Assembly localAssy = Assembly.GetAssembly(typeof(RouterToolForm));
                if (localAssy != null)
                {
                    AssemblyName assemblyName = localAssy.GetName();
                    str = string.Format("SW_{0}", assemblyName.Version);
                    file.WriteLine(str);
                }

                file.WriteLine("[MODEM_CONFIG]");
                str = PackModemConfig();
                file.WriteLine(str);

                file.WriteLine("[HOST_CONFIG]");
                str = PackHostConfig();
                file.WriteLine(str);

                file.WriteLine("[ROUTER_CONFIG]");
                str = PackRouterConfig();
                file.WriteLine(str);

                file.WriteLine("[ROUTES_LIST]");
                // Only the first tableLen entries are written, so unused slots at the end of each
                // table never reach the file.
                for (int i = 0; i < router.routes.tableLen; i++)
                {
                    str = PackRoute(router.routes.table[i]);
                    file.WriteLine(str);
                }

                file.WriteLine("[BROUTES_LIST]");
                for (int i = 0; i < router.broutes.tableLen; i++)
                {
                    str = PackBRoute(router.broutes.table[i]);
                    file.WriteLine(str);
                }

                file.WriteLine("[DEVICES_LIST]");
                for (int i = 0; i < router.devices.tableLen; i++)
                {
                    str = PackDevice(router.devices.table[i]);
                    file.WriteLine(str);
                }

                // The writer is closed before the swap, so the .tmp file is complete and no longer
                // held open when it is moved.
                file.Close();
                // File.Move does not overwrite an existing file, so the old file is deleted first.
                if (File.Exists(fName))
                    File.Delete(fName);
                File.Move(fName.Replace(".rsf", ".tmp"), fName);
            }
            catch (System.Exception)
            {
                // Every failure, whether opening, writing, deleting or moving, ends in this single
                // generic message.
                MessageBox.Show(literalResources.GetString("failSaveStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }
        /// <summary>
        /// Fills router.ver from a line containing "HW_". Element 1 of the '_' split holds the four
        /// dotted numbers and element 3 holds the revision. Each dotted part must fit in a byte and
        /// the revision in a ushort; otherwise Parse throws and the whole load fails.
        /// </summary>
        private void ParseVersion(string verStr)
        {
            if (verStr.Contains("HW_"))
            {
                string[] splitStr = verStr.Split('_')[1].Split('.');
                router.ver.productId = byte.Parse(splitStr[0]);
                router.ver.productVersion = byte.Parse(splitStr[1]);
                router.ver.productVariant = byte.Parse(splitStr[2]);
                router.ver.productHard = byte.Parse(splitStr[3]);
                router.ver.revision = ushort.Parse(verStr.Split('_')[3]);
            }
        }
        /// <summary>
        /// Fields are taken by position in the order that PackModemConfig writes them, so both
        /// methods must change together. Enum fields are stored by member name, so renaming a
        /// member makes older files fail to load.
        /// </summary>
        private void ParseModemConfig(string configStr)
        {
            // Fields are read in the order PackModemConfig writes them. Extra fields are ignored.
            // A line with fewer than eight fields throws IndexOutOfRangeException partway through,
            // after the earlier fields have already been assigned.
            string[] splitStr = configStr.Split(';');

            int i = 0;
            // An empty field throws FormatException, which ends the load with the failure message.
            router.pars.MAC = Convert.ToUInt32(splitStr[i++]);
            // Enum.Parse is case-sensitive here and also accepts a numeric string, so a field such
            // as "2" loads as whatever value 2 maps to.
            router.pars.Mode = (DEVICE_MODES)Enum.Parse(typeof(DEVICE_MODES), splitStr[i++]);
            router.pars.BaudRate = (MODEM_BAUD_RATES)Enum.Parse(typeof(MODEM_BAUD_RATES), splitStr[i++]);
            router.pars.ByteFmt = (MODEM_BYTE_FORMATS)Enum.Parse(typeof(MODEM_BYTE_FORMATS), splitStr[i++]);
            router.pars.CTSTime = Convert.ToUInt16(splitStr[i++]);
            router.pars.ByteTime = Convert.ToUInt16(splitStr[i++]);
            router.pars.AnswTime = Convert.ToUInt16(splitStr[i++]);
            router.pars.NetNNL = Convert.ToByte(splitStr[i++]);
        }
        /// <summary>
        /// Positional, matching PackHostConfig. HCA1 and HCA3 are decimals and depend on the en-US
        /// culture set by the caller.
        /// </summary>
        private void ParseHostConfig(string configStr)
        {
            string[] splitStr = configStr.Split(';');

            int i = 0;
            router.pars.RoutesMode = (ROUTES_MODES)Enum.Parse(typeof(ROUTES_MODES), splitStr[i++]);
            router.pars.StartOffset = Convert.ToByte(splitStr[i++]);
            router.pars.MaxAnswer = Convert.ToByte(splitStr[i++]);
            router.pars.HCA1 = Convert.ToDecimal(splitStr[i++]);
            router.pars.HCA2 = Convert.ToByte(splitStr[i++]);
            router.pars.HCA3 = Convert.ToDecimal(splitStr[i++]);
            router.pars.HCA4 = Convert.ToByte(splitStr[i++]);
        }
        /// <summary>
        /// Positional, matching PackRouterConfig field for field.
        /// </summary>
        private void ParseRouterConfig(string configStr)
        {
            // As in the other parsers, a short line leaves the earlier router fields already
            // overwritten when it throws.
            string[] splitStr = configStr.Split(';');

            int i = 0;
            router.pars.Threshold = Convert.ToByte(splitStr[i++]);
            router.pars.WinInitial = Convert.ToUInt16(splitStr[i++]);
            router.pars.WinRecurring = Convert.ToUInt16(splitStr[i++]);
            router.pars.FloodRange = Convert.ToUInt16(splitStr[i++]);
            router.pars.SearchAttempts = Convert.ToByte(splitStr[i++]);
            router.pars.RoutingAttempts = Convert.ToByte(splitStr[i++]);
            router.pars.RepeatsOnTO = Convert.ToByte(splitStr[i++]);
            router.pars.NotSpecRegTime = Convert.ToUInt16(splitStr[i++]);
            // SpecRegTime is the only signed field, so a value such as "-5" loads here. The ushort
            // fields throw OverflowException on a minus sign.
            router.pars.SpecRegTime = Convert.ToInt16(splitStr[i++]);
            router.pars.StartRoutingTime = Convert.ToUInt16(splitStr[i++]);
            router.pars.FinalRoutingTime = Convert.ToUInt16(splitStr[i++]);
            router.pars.RoutingTimeSteps = Convert.ToByte(splitStr[i++]);
            router.pars.MaxHops = Convert.ToByte(splitStr[i++]);
            router.pars.Flags = Convert.ToByte(splitStr[i++]);
        }
        /// <summary>
        /// Adds one route row from three fields: no, last and offset. Convert.ToBoolean accepts
        /// "True" or "False" in any letter case.
        /// </summary>
        private void ParseRoute(string routeStr)
        {
            string[] splitStr = routeStr.Split(';');

            int i = 0;
            // The row is written at index tableLen and the length is bumped afterwards. A file
            // with more rows than the table holds throws IndexOutOfRangeException, which ends up
            // as the load-failure message.
            router.routes.table[router.routes.tableLen].no = Convert.ToUInt16(splitStr[i++]);
            router.routes.table[router.routes.tableLen].last = Convert.ToBoolean(splitStr[i++]);
            router.routes.table[router.routes.tableLen].offset = Convert.ToByte(splitStr[i++]);
            // The length grows only after all three fields have parsed. A bad field leaves this
            // slot partly written but not counted.
            router.routes.tableLen++;
        }
        /// <summary>
        /// Adds one broutes row from no, flags and a '|'-joined MAC list in the third ';' field.
        /// </summary>
        private void ParseBRoute(string brouteStr)
        {
            string[] splitStr = brouteStr.Split(';');

            int i = 0;
            router.broutes.table[router.broutes.tableLen].no = Convert.ToUInt16(splitStr[i++]);
            router.broutes.table[router.broutes.tableLen].flags = Convert.ToByte(splitStr[i++]);
            // MACs are joined with '|' inside the third ';' field; PackBRoute writes them this
            // way.
            string[] splitMACs = splitStr[i++].Split('|');
            // A new array sized to the parsed count replaces any earlier macs of this slot.
            router.broutes.table[router.broutes.tableLen].macs = new uint[splitMACs.Length];
            for (int j = 0; j < splitMACs.Length; j++)
            {
                // For example, the field "5|7" fills a two-element array with 5 and 7.
                router.broutes.table[router.broutes.tableLen].macs[j] = Convert.ToUInt32(splitMACs[j]);
            }
            router.broutes.tableLen++;
        }
        /// <summary>
        /// Fourteen positional fields, matching PackDevice: eight scalars, then number and quality
        /// for each of three routes.
        /// </summary>
        private void ParseDevice(string deviceStr)
        {
            string[] splitStr = deviceStr.Split(';');

            int i = 0;
            // mac is parsed with ToUInt16 here, unlike the UInt32 MACs of pars.MAC and the broutes
            // rows.
            router.devices.table[router.devices.tableLen].mac = Convert.ToUInt16(splitStr[i++]);
            router.devices.table[router.devices.tableLen].pointer = Convert.ToUInt16(splitStr[i++]);
            router.devices.table[router.devices.tableLen].searchAttempts = Convert.ToByte(splitStr[i++]);
            router.devices.table[router.devices.tableLen].isSpecified = Convert.ToBoolean(splitStr[i++]);
            router.devices.table[router.devices.tableLen].isFound = Convert.ToBoolean(splitStr[i++]);
            router.devices.table[router.devices.tableLen].index = Convert.ToUInt16(splitStr[i++]);
            router.devices.table[router.devices.tableLen].routingAttempts = Convert.ToByte(splitStr[i++]);
            router.devices.table[router.devices.tableLen].isLost = Convert.ToBoolean(splitStr[i++]);
            // routes is indexed from 0 to 2, so each device table entry must already hold a routes
            // array with at least three elements.
            router.devices.table[router.devices.tableLen].routes[0].no = Convert.ToUInt16(splitStr[i++]);
            router.devices.table[router.devices.tableLen].routes[0].quality = Convert.ToByte(splitStr[i++]);
            router.devices.table[router.devices.tableLen].routes[1].no = Convert.ToUInt16(splitStr[i++]);
            router.devices.table[router.devices.tableLen].routes[1].quality = Convert.ToByte(splitStr[i++]);
            router.devices.table[router.devices.tableLen].routes[2].no = Convert.ToUInt16(splitStr[i++]);
            router.devices.table[router.devices.tableLen].routes[2].quality = Convert.ToByte(splitStr[i++]);
            router.devices.tableLen++;
        }
        /// <summary>
        /// Joins the modem fields with ';' in the order ParseModemConfig reads them, with no
        /// separator after the last field. Enum fields are written with ToString, which gives the
        /// member name for a defined value.
        /// </summary>
        private string PackModemConfig()
        {
            string ret = string.Empty;
            ret += router.pars.MAC.ToString() + ';';
            ret += router.pars.Mode.ToString() + ';';
            ret += router.pars.BaudRate.ToString() + ';';
            ret += router.pars.ByteFmt.ToString() + ';';
            ret += router.pars.CTSTime.ToString() + ';';
            ret += router.pars.ByteTime.ToString() + ';';
            ret += router.pars.AnswTime.ToString() + ';';
            ret += router.pars.NetNNL.ToString();
            return ret;
        }
        /// <summary>
        /// The order matches ParseHostConfig. Decimal ToString keeps the scale, so 1.50 is written
        /// as "1.50" and reads back as 1.50.
        /// </summary>
        private string PackHostConfig()
        {
            string ret = string.Empty;
            ret += router.pars.RoutesMode.ToString() + ';';
            ret += router.pars.StartOffset.ToString() + ';';
            ret += router.pars.MaxAnswer.ToString() + ';';
            ret += router.pars.HCA1.ToString() + ';';
            ret += router.pars.HCA2.ToString() + ';';
            ret += router.pars.HCA3.ToString() + ';';
            ret += router.pars.HCA4.ToString();
            return ret;
        }
        /// <summary>
        /// Writes fourteen fields in ParseRouterConfig order. SpecRegTime can carry a minus sign.
        /// </summary>
        private string PackRouterConfig()
        {
            string ret = string.Empty;
            ret += router.pars.Threshold.ToString() + ';';
            ret += router.pars.WinInitial.ToString() + ';';
            ret += router.pars.WinRecurring.ToString() + ';';
            ret += router.pars.FloodRange.ToString() + ';';
            ret += router.pars.SearchAttempts.ToString() + ';';
            ret += router.pars.RoutingAttempts.ToString() + ';';
            ret += router.pars.RepeatsOnTO.ToString() + ';';
            ret += router.pars.NotSpecRegTime.ToString() + ';';
            ret += router.pars.SpecRegTime.ToString() + ';';
            ret += router.pars.StartRoutingTime.ToString() + ';';
            ret += router.pars.FinalRoutingTime.ToString() + ';';
            ret += router.pars.RoutingTimeSteps.ToString() + ';';
            ret += router.pars.MaxHops.ToString() + ';';
            ret += router.pars.Flags.ToString();
            return ret;
        }
        /// <summary>
        /// Writes no, last and offset. For example, route 12, marked last, at offset 3 gives
        /// "12;True;3".
        /// </summary>
        private string PackRoute(ROUT_RECORD rec)
        {
            string ret = string.Empty;
            ret += rec.no.ToString() + ';';
            ret += rec.last.ToString() + ';';
            ret += rec.offset.ToString();
            return ret;
        }
        /// <summary>
        /// Writes no and flags, then the MACs joined by '|', the inner separator that ParseBRoute
        /// splits on.
        /// </summary>
        private string PackBRoute(BROUT_RECORD rec)
        {
            string ret = string.Empty;
            ret += rec.no.ToString() + ';';
            ret += rec.flags.ToString() + ';';
            foreach(uint m in rec.macs)
            {
                ret += m.ToString() + '|';
            }
            // Removes the separator left after the last MAC. For example, MACs 5 and 7 give
            // "5|7|", which becomes "5|7".
            return ret.TrimEnd(new char[] { '|' });
        }
        /// <summary>
        /// Writes fourteen fields in ParseDevice order. Route entries 0 to 2 are written as
        /// no;quality pairs, so the three-route precondition applies here as well.
        /// </summary>
        private string PackDevice(DEVICE_RECORD rec)
        {
            string ret = string.Empty;
            ret += rec.mac.ToString() + ';';
            ret += rec.pointer.ToString() + ';';
            ret += rec.searchAttempts.ToString() + ';';
            ret += rec.isSpecified.ToString() + ';';
            ret += rec.isFound.ToString() + ';';
            ret += rec.index.ToString() + ';';
            ret += rec.routingAttempts.ToString() + ';';
            ret += rec.isLost.ToString() + ';';
            ret += rec.routes[0].no.ToString() + ';';
            ret += rec.routes[0].quality.ToString() + ';';
            ret += rec.routes[1].no.ToString() + ';';
            ret += rec.routes[1].quality.ToString() + ';';
            ret += rec.routes[2].no.ToString() + ';';
            ret += rec.routes[2].quality.ToString();
            return ret;
        }
        /// <summary>
        /// Loads connection and language settings from RouterTool.ini in the executable's folder.
        /// Any failure, including a missing file, shows the load-failure message and leaves the
        /// settings parsed before the error in place.
        /// </summary>
        private void LoadINI()
        {
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            // The settings file lives next to the executable.
            string fName = Path.GetDirectoryName(Application.ExecutablePath);
            fName += "\\RouterTool.ini";
            StreamReader file = null;
            try
            {
                string str;
                file = new StreamReader(fName);

                INI_Block currentBlock = INI_Block.BLOCK_UNKNOWN;

                // The same header/block scheme as LoadFromFile is used. Lines before
                // "[COM_CONFIG]" or "[LANGUAGE]" are ignored.
                while ((str = file.ReadLine()) != null)
                {
                    // Headers must match the whole line exactly, as in the data file.
                    if (str == "[COM_CONFIG]")
                    {
                        currentBlock = INI_Block.BLOCK_CONN_CONFIG;
                    }
                    else if (str == "[LANGUAGE]")
                    {
                        currentBlock = INI_Block.BLOCK_LANG_CONFIG;
                    }
                    else
                    {
                        switch (currentBlock)
                        {
                            case INI_Block.BLOCK_CONN_CONFIG:   { ParseConnectionConfig(str);   break; }
                            case INI_Block.BLOCK_LANG_CONFIG:   { ParseLangConfig(str);         break; }
                            default: break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show(literalResources.GetString("failLoadStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (file != null)
                    file.Close();
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }
        /// <summary>
        /// Writes the two settings blocks in the layout LoadINI reads. The temporary name is made
        /// by replacing ".ini" in the full path.
        /// </summary>
        private void SaveINI()
        {
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            string fName = Path.GetDirectoryName(Application.ExecutablePath);
            fName += "\\RouterTool.ini";
            try
            {
                string str;
                // Write-then-swap, as in SaveToFile, so an interrupted save keeps the previous
                // settings file.
                StreamWriter file = new StreamWriter(fName.Replace(".ini", ".tmp"));

                file.WriteLine("[COM_CONFIG]");
                str = PackConnectionConfig();
                file.WriteLine(str);

                file.WriteLine("[LANGUAGE]");
                str = PackLangConfig();
                file.WriteLine(str);

                file.Close();
                // As in SaveToFile, the old settings file is deleted first because File.Move will
                // not overwrite it.
                if (File.Exists(fName))
                    File.Delete(fName);
                File.Move(fName.Replace(".ini", ".tmp"), fName);
            }
            catch (System.Exception)
            {
                MessageBox.Show(literalResources.GetString("failSaveStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }
        /// <summary>
        /// Fifteen positional fields. ConnType, Parity and StopBits are stored by enum member name,
        /// and the IP address is four separate bytes, each 0 to 255.
        /// </summary>
        private void ParseConnectionConfig(string connStr)
        {
            // Fields are read strictly by position. A line with fewer than fifteen fields throws
            // after the earlier connection parameters have already been changed.
            string[] splitStr = connStr.Split(';');

            int i = 0;
            connProcessor.CurrentConnParams.ConnType = (CONNECTION_TYPES)Enum.Parse(typeof(CONNECTION_TYPES), splitStr[i++]);
            // PortName and PhoneNumber are taken as raw text. Neither may contain ';', or every
            // later field shifts by one.
            connProcessor.CurrentConnParams.PortName = splitStr[i++];
            // With en-US culture set by LoadINI, numbers here parse the same regardless of the
            // user's regional settings.
            connProcessor.CurrentConnParams.BaudRate = Convert.ToInt32(splitStr[i++]);
            connProcessor.CurrentConnParams.DataBits = Convert.ToInt32(splitStr[i++]);
            // Parity and StopBits use the System.IO.Ports member names, such as "None" or "One".
            connProcessor.CurrentConnParams.Parity = (System.IO.Ports.Parity)Enum.Parse(typeof(System.IO.Ports.Parity), splitStr[i++]);
            connProcessor.CurrentConnParams.StopBits = (System.IO.Ports.StopBits)Enum.Parse(typeof(System.IO.Ports.StopBits), splitStr[i++]);
            connProcessor.CurrentConnParams.PhoneNumber = splitStr[i++];
            connProcessor.CurrentConnParams.WaitTO = Convert.ToInt32(splitStr[i++]);
            // Each part of the address goes through ToByte, so a value above 255 throws
            // OverflowException and loading stops at that field.
            connProcessor.CurrentConnParams.IP1 = Convert.ToByte(splitStr[i++]);
            connProcessor.CurrentConnParams.IP2 = Convert.ToByte(splitStr[i++]);
            connProcessor.CurrentConnParams.IP3 = Convert.ToByte(splitStr[i++]);
            connProcessor.CurrentConnParams.IP4 = Convert.ToByte(splitStr[i++]);
            // PortTCP is a ushort, so it accepts 0 to 65535.
            connProcessor.CurrentConnParams.PortTCP = Convert.ToUInt16(splitStr[i++]);
            connProcessor.CurrentConnParams.ExtraTO = Convert.ToInt32(splitStr[i++]);
            connProcessor.CurrentConnParams.Repeats = Convert.ToByte(splitStr[i++]);
        }
    }
}
