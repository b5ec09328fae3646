/*
 * Moves state between the router model, the connection settings and the main window, and drives
 * firmware loading over the bootloader. Language and connection settings are turned into and out
 * of short text strings. The Update* methods redraw controls from router.ver, router.pars,
 * router.devices and router.routes, and UpdateConfigFields also writes clamped values back into
 * router.pars. On the bootloader tab, firmware descriptions are loaded from the Bin folder into
 * btlDataBase, which fills the product and version lists; the selected entry is then sent block by
 * block in the order Enter, Write for each block, Done, Restart.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Globalization;

namespace RouterTool
{
	public partial class RouterToolForm : System.Windows.Forms.Form
	{
		#region configGUI
		/// <summary>
		/// The culture name is lower-cased before use, so the upper-case string made by
		/// PackLangConfig round-trips: "RU" becomes "ru". An unknown culture name makes the
		/// CultureInfo constructor throw, and a null string throws on ToLower; in both cases the
		/// culture stays unchanged and ReloadStringLiterals is not reached.
		/// </summary>
		void ParseLangConfig(string langStr) {
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(langStr.ToLower());
			// The culture has to be set first, since the string resources are looked up for the
			// culture that is current at this point.
			ReloadStringLiterals();
		}
		/// <summary>
		/// Writes the current connection parameters as fifteen fields joined by ';', with no
		/// separator after the last one. The order is serial settings, then phone settings, then
		/// the four IP octets and TCP port, then ExtraTO and Repeats; anything that reads the
		/// string back depends on this exact order and count.
		/// </summary>
		string PackConnectionConfig() {
			string buf = String.Empty;
			buf += connProcessor.CurrentConnParams.ConnType.ToString() + ';';
			buf += connProcessor.CurrentConnParams.PortName + ';';
			buf += connProcessor.CurrentConnParams.BaudRate.ToString() + ';';
			buf += connProcessor.CurrentConnParams.DataBits.ToString() + ';';
			buf += connProcessor.CurrentConnParams.Parity.ToString() + ';';
			buf += connProcessor.CurrentConnParams.StopBits.ToString() + ';';

			buf += connProcessor.CurrentConnParams.PhoneNumber + ';';
			buf += connProcessor.CurrentConnParams.WaitTO.ToString() + ';';

			buf += connProcessor.CurrentConnParams.IP1.ToString() + ';';
			buf += connProcessor.CurrentConnParams.IP2.ToString() + ';';
			buf += connProcessor.CurrentConnParams.IP3.ToString() + ';';
			buf += connProcessor.CurrentConnParams.IP4.ToString() + ';';
			buf += connProcessor.CurrentConnParams.PortTCP.ToString() + ';';

			buf += connProcessor.CurrentConnParams.ExtraTO.ToString() + ';';

			// Repeats is the last field, so no ';' follows it.
			buf += connProcessor.CurrentConnParams.Repeats.ToString();
			return buf;
		}
		string PackLangConfig() {
			string buf = String.Empty;
			// Upper-casing the name is undone by the ToLower in ParseLangConfig when the string is
			// read back.
			buf += Thread.CurrentThread.CurrentUICulture.Name.ToUpper();
			return buf;
		}
		private void UpdateFormTitle() {
			Assembly assembly = Assembly.GetAssembly(typeof(RouterToolForm));
			if (assembly != null) {
				AssemblyName assemblyName = assembly.GetName();
				this.Text = String.Format("{0} {1}", assemblyName.Name, assemblyName.Version);
			}
		}
		/// <summary>
		/// Rebuilds the base title first, so calling this again replaces the file-name suffix
		/// rather than adding a second one.
		/// </summary>
		private void UpdateFormTitle(string fName) {
			UpdateFormTitle();
			this.Text += String.Format("   -   {0}", fName);
		}
		private void UpdateLanguage() {
			// The names are compared exactly, so a culture such as "ru-RU" leaves both items
			// unchecked.
			toolStripMenuItem_russian.Checked = Thread.CurrentThread.CurrentUICulture.Name == "ru";
			toolStripMenuItem_polish.Checked = Thread.CurrentThread.CurrentUICulture.Name == "pl";
		}
		/// <summary>
		/// Only whether at least one serial port exists is stored; the port names themselves are
		/// not kept here.
		/// </summary>
		private void UpdatePorts() {
			string[] PortNames = SerialPort.GetPortNames();
			connProcessor.PortsAvailable = (PortNames.Length > 0);
			// Refreshes the connect menu item, which can depend on PortsAvailable.
			this.toolStripMenuItem_connect_Update();
		}
		/// <summary>
		/// Enables or disables settings according to the firmware productVersion, then copies each
		/// router parameter into its control. Each numeric value is first clamped into its
		/// control's [Minimum, Maximum] and written back into router.pars, because
		/// NumericUpDown.Value throws when it is given a value outside that range. As a result,
		/// showing the settings can change the model: with a Maximum of 15, a stored SearchAttempts
		/// of 20 becomes 15.
		/// </summary>
		void UpdateConfigFields() {
            // The windows group and the not-specified device labels only apply from productVersion
            // 7 onward.
            groupBox_windows.Enabled =
                this.label_devices_notspecified_text.Visible =
                this.label_devices_notspecified_count.Visible =
                (router.ver.productVersion >= 7);
            // From productVersion 7 the same check box gets a different caption, taken from the
            // resource strings.
            checkBox_acceptAny.Text =
                (router.ver.productVersion >= 7 ? literalResources.GetString("showNonspecStr") : literalResources.GetString("fromstartStr"));
            groupBox_regTime.Enabled =
                (router.ver.productVersion >= 13);
            checkBox_errorCodes.Enabled =
                (router.ver.productVersion >= 16);
            this.label_specRegTime.Enabled = this.numericUpDown_specRegTime.Enabled = this.label_specRegTimePlus.Enabled =
                (router.ver.productVersion >= 16);
            this.label_startRoutingTime.Text =
                (router.ver.productVersion >= 16 ? literalResources.GetString("starttimeStr") : literalResources.GetString("consttimeStr"));
            this.label_finalRoutingTime.Enabled = this.numericUpDown_finalRoutingTime.Enabled = this.label_routingTimeSteps.Enabled = this.numericUpDown_routingTimeSteps.Enabled =
                (router.ver.productVersion >= 16);
            // The attempts limit must be set before the attempts values below are clamped, because
            // the clamping reads this Maximum. For productVersion above 5 the limit is 15;
            // otherwise revision 2514 or higher gives 31, and anything lower gives 10. For
            // example, productVersion 5 with revision 2600 gives 31.
            if (router.ver.productVersion > 5) {
                this.numericUpDown_searchAttempts.Maximum = this.numericUpDown_routingAttempts.Maximum = new Decimal(15);
            }
            else if (router.ver.revision >= 2514) {
                this.numericUpDown_searchAttempts.Maximum = this.numericUpDown_routingAttempts.Maximum = new Decimal(31);
            }
            else {
                this.numericUpDown_searchAttempts.Maximum = this.numericUpDown_routingAttempts.Maximum = new Decimal(10);
            }
			textBox_MAC_Update();
            // The enum values are used directly as list positions, so the combo items have to be
            // in the same order as the enum members.
            this.comboBox_mode.SelectedIndex = (int)router.pars.Mode;
            this.comboBox_baudRate.SelectedIndex = (int)router.pars.BaudRate;
            this.comboBox_byteFmt.SelectedIndex = (int)router.pars.ByteFmt;
            if (router.pars.CTSTime < (ushort)this.numericUpDown_ctsTime.Minimum)
                router.pars.CTSTime = (ushort)this.numericUpDown_ctsTime.Minimum;
            else if (router.pars.CTSTime > (ushort)this.numericUpDown_ctsTime.Maximum)
                router.pars.CTSTime = (ushort)this.numericUpDown_ctsTime.Maximum;
            this.numericUpDown_ctsTime.Value = (decimal)router.pars.CTSTime;
            if (router.pars.ByteTime < (ushort)this.numericUpDown_byteTime.Minimum)
                router.pars.ByteTime = (ushort)this.numericUpDown_byteTime.Minimum;
            else if (router.pars.ByteTime > (ushort)this.numericUpDown_byteTime.Maximum)
                router.pars.ByteTime = (ushort)this.numericUpDown_byteTime.Maximum;
            this.numericUpDown_byteTime.Value = (decimal)router.pars.ByteTime;
            if (router.pars.AnswTime < (ushort)this.numericUpDown_answTime.Minimum)
                router.pars.AnswTime = (ushort)this.numericUpDown_answTime.Minimum;
            else if (router.pars.AnswTime > (ushort)this.numericUpDown_answTime.Maximum)
                router.pars.AnswTime = (ushort)this.numericUpDown_answTime.Maximum;
            this.numericUpDown_answTime.Value = (decimal)router.pars.AnswTime;
            if (router.pars.NetNNL < (byte)this.numericUpDown_netNNL.Minimum)
                router.pars.NetNNL = (byte)this.numericUpDown_netNNL.Minimum;
            else if (router.pars.NetNNL > (byte)this.numericUpDown_netNNL.Maximum)
                router.pars.NetNNL = (byte)this.numericUpDown_netNNL.Maximum;
            this.numericUpDown_netNNL.Value = (decimal)router.pars.NetNNL;
            this.comboBox_routesMode.SelectedIndex = (int)router.pars.RoutesMode;
            if (router.pars.StartOffset < (byte)this.numericUpDown_startOffset.Minimum)
                router.pars.StartOffset = (byte)this.numericUpDown_startOffset.Minimum;
            else if (router.pars.StartOffset > (byte)this.numericUpDown_startOffset.Maximum)
                router.pars.StartOffset = (byte)this.numericUpDown_startOffset.Maximum;
            this.numericUpDown_startOffset.Value = (decimal)router.pars.StartOffset;
            if (router.pars.MaxAnswer < (byte)this.numericUpDown_maxAnswer.Minimum)
                router.pars.MaxAnswer = (byte)this.numericUpDown_maxAnswer.Minimum;
            else if (router.pars.MaxAnswer > (byte)this.numericUpDown_maxAnswer.Maximum)
                router.pars.MaxAnswer = (byte)this.numericUpDown_maxAnswer.Maximum;
            this.numericUpDown_maxAnswer.Value = (decimal)router.pars.MaxAnswer;
            // HCA1 is compared with the control's decimal limits without a cast, unlike the byte
            // and ushort fields around it.
            if (router.pars.HCA1 < this.numericUpDown_hca1.Minimum)
                router.pars.HCA1 = this.numericUpDown_hca1.Minimum;
            else if (router.pars.HCA1 > this.numericUpDown_hca1.Maximum)
                router.pars.HCA1 = this.numericUpDown_hca1.Maximum;
            this.numericUpDown_hca1.Value = router.pars.HCA1;
            if (router.pars.HCA2 < (byte)this.numericUpDown_hca2.Minimum)
                router.pars.HCA2 = (byte)this.numericUpDown_hca2.Minimum;
            else if (router.pars.HCA2 > (byte)this.numericUpDown_hca2.Maximum)
                router.pars.HCA2 = (byte)this.numericUpDown_hca2.Maximum;
            this.numericUpDown_hca2.Value = (decimal)router.pars.HCA2;
            if (router.pars.HCA3 < this.numericUpDown_hca3.Minimum)
                router.pars.HCA3 = this.numericUpDown_hca3.Minimum;
            else if (router.pars.HCA3 > this.numericUpDown_hca3.Maximum)
                router.pars.HCA3 = this.numericUpDown_hca3.Maximum;
            this.numericUpDown_hca3.Value = router.pars.HCA3;
            if (router.pars.HCA4 < (byte)this.numericUpDown_hca4.Minimum)
                router.pars.HCA4 = (byte)this.numericUpDown_hca4.Minimum;
            else if (router.pars.HCA4 > (byte)this.numericUpDown_hca4.Maximum)
                router.pars.HCA4 = (byte)this.numericUpDown_hca4.Maximum;
            this.numericUpDown_hca4.Value = (decimal)router.pars.HCA4;
            if (router.pars.Threshold < (byte)this.numericUpDown_threshold.Minimum)
                router.pars.Threshold = (byte)this.numericUpDown_threshold.Minimum;
            else if (router.pars.Threshold > (byte)this.numericUpDown_threshold.Maximum)
                router.pars.Threshold = (byte)this.numericUpDown_threshold.Maximum;
            this.numericUpDown_threshold.Value = (decimal)router.pars.Threshold;
            if (router.pars.WinInitial < (ushort)this.numericUpDown_winInitial.Minimum)
                router.pars.WinInitial = (ushort)this.numericUpDown_winInitial.Minimum;
            else if (router.pars.WinInitial > (ushort)this.numericUpDown_winInitial.Maximum)
                router.pars.WinInitial = (ushort)this.numericUpDown_winInitial.Maximum;
            this.numericUpDown_winInitial.Value = (decimal)router.pars.WinInitial;
            if (router.pars.WinRecurring < (ushort)this.numericUpDown_winRecurring.Minimum)
                router.pars.WinRecurring = (ushort)this.numericUpDown_winRecurring.Minimum;
            else if (router.pars.WinRecurring > (ushort)this.numericUpDown_winRecurring.Maximum)
                router.pars.WinRecurring = (ushort)this.numericUpDown_winRecurring.Maximum;
            this.numericUpDown_winRecurring.Value = (decimal)router.pars.WinRecurring;
            if (router.pars.FloodRange < (ushort)this.numericUpDown_floodRange.Minimum)
                router.pars.FloodRange = (ushort)this.numericUpDown_floodRange.Minimum;
            else if (router.pars.FloodRange > (ushort)this.numericUpDown_floodRange.Maximum)
                router.pars.FloodRange = (ushort)this.numericUpDown_floodRange.Maximum;
            this.numericUpDown_floodRange.Value = (decimal)router.pars.FloodRange;
            if (router.pars.SearchAttempts < (byte)this.numericUpDown_searchAttempts.Minimum)
                router.pars.SearchAttempts = (byte)this.numericUpDown_searchAttempts.Minimum;
            else if (router.pars.SearchAttempts > (byte)this.numericUpDown_searchAttempts.Maximum)
                router.pars.SearchAttempts = (byte)this.numericUpDown_searchAttempts.Maximum;
            this.numericUpDown_searchAttempts.Value = (decimal)router.pars.SearchAttempts;
            if (router.pars.RoutingAttempts < (byte)this.numericUpDown_routingAttempts.Minimum)
                router.pars.RoutingAttempts = (byte)this.numericUpDown_routingAttempts.Minimum;
            else if (router.pars.RoutingAttempts > (byte)this.numericUpDown_routingAttempts.Maximum)
                router.pars.RoutingAttempts = (byte)this.numericUpDown_routingAttempts.Maximum;
            this.numericUpDown_routingAttempts.Value = (decimal)router.pars.RoutingAttempts;
            if (router.pars.RepeatsOnTO < (byte)this.numericUpDown_repeatsOnTO.Minimum)
                router.pars.RepeatsOnTO = (byte)this.numericUpDown_repeatsOnTO.Minimum;
            else if (router.pars.RepeatsOnTO > (byte)this.numericUpDown_repeatsOnTO.Maximum)
                router.pars.RepeatsOnTO = (byte)this.numericUpDown_repeatsOnTO.Maximum;
            this.numericUpDown_repeatsOnTO.Value = (decimal)router.pars.RepeatsOnTO;
            if (router.pars.FinalRoutingTime < (ushort)this.numericUpDown_finalRoutingTime.Minimum)
                router.pars.FinalRoutingTime = (ushort)this.numericUpDown_finalRoutingTime.Minimum;
            else if (router.pars.FinalRoutingTime > (ushort)this.numericUpDown_finalRoutingTime.Maximum)
                router.pars.FinalRoutingTime = (ushort)this.numericUpDown_finalRoutingTime.Maximum;
            this.numericUpDown_finalRoutingTime.Value = (decimal)router.pars.FinalRoutingTime;
            if (router.pars.StartRoutingTime < (ushort)this.numericUpDown_startRoutingTime.Minimum)
                router.pars.StartRoutingTime = (ushort)this.numericUpDown_startRoutingTime.Minimum;
            else if (router.pars.StartRoutingTime > (ushort)this.numericUpDown_startRoutingTime.Maximum)
                router.pars.StartRoutingTime = (ushort)this.numericUpDown_startRoutingTime.Maximum;
            this.numericUpDown_startRoutingTime.Value = (decimal)router.pars.StartRoutingTime;
            // SpecRegTime is cast to short, so negative values can pass this check if the
            // control's Minimum allows them.
            if (router.pars.SpecRegTime < (short)this.numericUpDown_specRegTime.Minimum)
                router.pars.SpecRegTime = (short)this.numericUpDown_specRegTime.Minimum;
            else if (router.pars.SpecRegTime > (short)this.numericUpDown_specRegTime.Maximum)
                router.pars.SpecRegTime = (short)this.numericUpDown_specRegTime.Maximum;
            this.numericUpDown_specRegTime.Value = (decimal)router.pars.SpecRegTime;
            if (router.pars.NotSpecRegTime < (ushort)this.numericUpDown_notSpecRegTime.Minimum)
                router.pars.NotSpecRegTime = (ushort)this.numericUpDown_notSpecRegTime.Minimum;
            else if (router.pars.NotSpecRegTime > (ushort)this.numericUpDown_notSpecRegTime.Maximum)
                router.pars.NotSpecRegTime = (ushort)this.numericUpDown_notSpecRegTime.Maximum;
            this.numericUpDown_notSpecRegTime.Value = (decimal)router.pars.NotSpecRegTime;
            if (router.pars.RoutingTimeSteps < (byte)this.numericUpDown_routingTimeSteps.Minimum)
                router.pars.RoutingTimeSteps = (byte)this.numericUpDown_routingTimeSteps.Minimum;
            else if (router.pars.RoutingTimeSteps > (byte)this.numericUpDown_routingTimeSteps.Maximum)
                router.pars.RoutingTimeSteps = (byte)this.numericUpDown_routingTimeSteps.Maximum;
            this.numericUpDown_routingTimeSteps.Value = (decimal)router.pars.RoutingTimeSteps;
            if (router.pars.MaxHops < (byte)this.numericUpDown_maxHops.Minimum)
                router.pars.MaxHops = (byte)this.numericUpDown_maxHops.Minimum;
            else if (router.pars.MaxHops > (byte)this.numericUpDown_maxHops.Maximum)
                router.pars.MaxHops = (byte)this.numericUpDown_maxHops.Maximum;
            this.numericUpDown_maxHops.Value = (decimal)router.pars.MaxHops;
            // Each box is checked only when the bits under its mask are exactly equal to the ON
            // value; any other bit pattern under the mask leaves it unchecked.
            this.checkBox_confCheck.Checked = ((router.pars.Flags & RouterParams.ROUTER_CONFCHECK_MASK) == RouterParams.ROUTER_CONFCHECK_ON);
            this.checkBox_acceptAny.Checked = ((router.pars.Flags & RouterParams.ROUTER_ACCEPTANY_MASK) == RouterParams.ROUTER_ACCEPTANY_ON);
            this.checkBox_errorCodes.Checked = ((router.pars.Flags & RouterParams.ROUTER_ERRORCODES_MASK) == RouterParams.ROUTER_ERRORCODES_ON);
		}
		
        /// <summary>
        /// Rebuilds the device grid with one row per entry in router.devices, then recounts the
        /// device states for the summary labels. The counting sits outside the try block, so the
        /// labels are still updated after a failed redraw has shown its error box.
        /// </summary>
        void UpdateDevicesGrid() {
            try {
                this.dataGridView_devices.ForeColor = Color.Empty;
                this.dataGridView_devices.Rows.Clear();
                // "D" shows MACs in decimal and "X" in hexadecimal, depending on which radio
                // button is set.
                this.dataGridView_devices.Columns["column_MACs"].DefaultCellStyle.Format =
                    (this.radioButton_devices_dec.Checked ? "D" : "X");
                for (int i = 0; i < router.devices.tableLen; ++i) {
                    // A zero index or zero quality is shown as an empty cell, and so is a route
                    // number equal to 1023; only the first three routes of each device are shown.
                    dataGridView_devices.Rows.Add(
                      new object[] { 
                                    router.devices.table[i].mac, 
                                    (router.devices.table[i].index > 0 ? router.devices.table[i].index : (object)(null)),
                                    router.devices.table[i].searchAttempts,
                                    router.devices.table[i].routingAttempts,
                                    (router.devices.table[i].routes[0].no != 1023 ? router.devices.table[i].routes[0].no : (object)(null)),
                                    (router.devices.table[i].routes[0].quality > 0 ? router.devices.table[i].routes[0].quality : (object)(null)),
                                    (router.devices.table[i].routes[1].no != 1023 ? router.devices.table[i].routes[1].no : (object)(null)),
                                    (router.devices.table[i].routes[1].quality > 0 ? router.devices.table[i].routes[1].quality : (object)(null)),
                                    (router.devices.table[i].routes[2].no != 1023 ? router.devices.table[i].routes[2].no : (object)(null)),
                                    (router.devices.table[i].routes[2].quality > 0 ? router.devices.table[i].routes[2].quality : (object)(null)) } );
                    // Lost devices are drawn struck out in pink. Otherwise a found device is
                    // green, and from productVersion 7 a device that isn't specified is gray. The
                    // Font and BackColor are set on every row so a row never keeps the style of an
                    // earlier one.
                    if (router.devices.table[i].isLost) {
                        dataGridView_devices.Rows[dataGridView_devices.Rows.Count - 1].DefaultCellStyle.Font =
                            new Font(DefaultFont, FontStyle.Strikeout);
                        dataGridView_devices.Rows[dataGridView_devices.Rows.Count - 1].DefaultCellStyle.BackColor =
                            Color.LightPink;
                    }
                    else {
                        dataGridView_devices.Rows[dataGridView_devices.Rows.Count - 1].DefaultCellStyle.Font =
                            new Font(DefaultFont, FontStyle.Regular);
                        if (router.devices.table[i].isFound) {
                            dataGridView_devices.Rows[dataGridView_devices.Rows.Count - 1].DefaultCellStyle.BackColor =
                                Color.LightGreen;
                        }
                        else if (router.ver.productVersion >= 7 && ! router.devices.table[i].isSpecified) {
                            dataGridView_devices.Rows[dataGridView_devices.Rows.Count - 1].DefaultCellStyle.BackColor =
                                Color.LightGray;
                        }
                        else {
                            dataGridView_devices.Rows[dataGridView_devices.Rows.Count - 1].DefaultCellStyle.BackColor =
                                Color.Empty;
                        }
                    }
                }
                this.dataGridView_devices.Refresh();
            }
            catch {
                MessageBox.Show(literalResources.GetString("failRefreshDevsStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            int foundCount = 0;
            int lostCount = 0;
            int notfoundCount = 0;
            int nspecCount = 0;
            // Here the not-specified test comes first, while the colouring above tests isLost
            // first. A device that is both lost and not specified is therefore drawn pink but
            // counted as not specified.
            for (int i = 0; i < router.devices.tableLen; ++i) {
                if (router.ver.productVersion >= 7 && !router.devices.table[i].isSpecified) {
                    ++nspecCount;
                }
                else if (router.devices.table[i].isLost) {
                    ++lostCount;
                }
                else if (router.devices.table[i].isFound) {
                    ++foundCount;
                }
                else {
                    ++notfoundCount;
                }
            }
            // Only specified devices go into the specified total: found, not found and lost added
            // together, without nspecCount.
            this.label_devices_specified_count.Text = (foundCount + notfoundCount + lostCount).ToString();
            this.label_devices_found_count.Text = foundCount.ToString();
            this.label_devices_notfound_count.Text = notfoundCount.ToString();
            this.label_devices_lost_count.Text = lostCount.ToString();
            this.label_devices_notspecified_count.Text = nspecCount.ToString();
        }
		/// <summary>
		/// Rebuilds the routes grid with one row per route, showing the route number, a "+" or "-"
		/// for whether flags is 1, the MAC chain and the offset. It then updates the total, good
		/// and bad counts. Rows are counted with router.routes.tableLen, while flags and MACs are
		/// read from router.broutes at the same index.
		/// </summary>
		void UpdateRoutesGrid() {
            string macsText = string.Empty;
            char[] trimArray = new char[] {'-', '>', ' '};
            try {
                this.dataGridView_routes.ForeColor = Color.Empty;
                this.dataGridView_routes.Rows.Clear();
                for (int i = 0; i < router.routes.tableLen; ++i) {
                    macsText = string.Empty;
                    foreach (uint macAddr in router.broutes.table[i].macs) {
                        // Every MAC is followed by " -> ". In hex mode each one is padded to at
                        // least two digits, so MACs 10 and 255 build "0A -> FF -> ".
                        macsText += (this.radioButton_routes_dec.Checked ? string.Format("{0} -> ", macAddr) : string.Format("{0:X2} -> ", macAddr));
                    }
                    // Strips the trailing separator, so "0A -> FF -> " becomes "0A -> FF". A route
                    // with no MACs ends up as an empty string.
                    macsText = macsText.TrimEnd(trimArray);
                    dataGridView_routes.Rows.Add(new object[] {
                                         router.routes.table[i].no,
                                         (router.broutes.table[i].flags == 1 ? "+" : "-"),
                                         macsText,
                                         router.routes.table[i].offset } );
                    // Only flags equal to 1 counts as a good route (green). Any other value is
                    // drawn struck out in pink and counted as bad below.
                    if (router.broutes.table[i].flags != 1) {
                        dataGridView_routes.Rows[dataGridView_routes.Rows.Count - 1].DefaultCellStyle.Font =
                            new Font(DefaultFont, FontStyle.Strikeout);
                        dataGridView_routes.Rows[dataGridView_routes.Rows.Count - 1].DefaultCellStyle.BackColor =
                            Color.LightPink;
                    }
                    else {
                        dataGridView_routes.Rows[dataGridView_routes.Rows.Count - 1].DefaultCellStyle.Font =
                            new Font(DefaultFont, FontStyle.Regular);
                        dataGridView_routes.Rows[dataGridView_routes.Rows.Count - 1].DefaultCellStyle.BackColor =
                            Color.LightGreen;
                    }
                }
                this.dataGridView_routes.Refresh();
            }
            catch {
                MessageBox.Show(literalResources.GetString("failRefreshRoutesStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            int goodRoutes = 0; int badRoutes = 0;
            for (int i = 0; i < router.routes.tableLen; ++i) {
                if (router.broutes.table[i].flags == 1) {
                    ++goodRoutes;
                }
                else {
                    ++badRoutes;
                }
            }
            this.label_routes_total_count.Text = router.routes.tableLen.ToString();
            this.label_routes_good_count.Text = goodRoutes.ToString();
            this.label_routes_bad_count.Text = badRoutes.ToString();
		}

		/// <summary>
		/// Lists one MAC per line in decimal or unpadded hex, leaving out devices that aren't
		/// specified when productVersion is 7 or higher.
		/// </summary>
		void UpdateListMACs() {
			this.textBox_listMACs.Clear();
			for (int i = 0; i < router.devices.tableLen; ++i) {
				if (router.ver.productVersion >= 7 && !router.devices.table[i].isSpecified) {
					continue;
				}
				this.textBox_listMACs.Text += (this.radioButton_listMACs_dec.Checked ? string.Format("{0}", router.devices.table[i].mac) : string.Format("{0:X}", router.devices.table[i].mac));
				this.textBox_listMACs.Text += "\r\n";
			}
			// Removes the final "\r\n", so the last MAC is not followed by an empty line.
			this.textBox_listMACs.Text = this.textBox_listMACs.Text.TrimEnd();
			// Since the box now matches the model again, there is nothing to cancel.
			this.button_cancelMACs.Enabled = false;
		}
		#endregion
		#region timers
		/// <summary>
		/// Copies the router's progress counters into the status bar on each tick.
		/// </summary>
		private void timer_progress_Tick(object sender, System.EventArgs e)
		{
            // Maximum is set before Value because ProgressBar.Value throws when it is outside
            // [Minimum, Maximum]. Setting the new maximum first lets a larger pos be accepted.
            toolStripProgressBar.Maximum = router.max;
            toolStripProgressBar.Value = router.pos;
		}
		#endregion
		#region Bootloader flash tab
		/// <summary>
		/// The firmware files are reloaded every time the tab is entered, so files added to the Bin
		/// folder show up without restarting the program.
		/// </summary>
		private void tabPage_bootLoader_Enter(object sender, System.EventArgs e)
		{
            RefreshDataBase();
			this.button_load_Update();
		}
		/// <summary>
		/// Lists the versions of the chosen product in btlDataBase order and selects the first one.
		/// If the product has no entries, the version list stays empty with nothing selected.
		/// </summary>
		private void comboBox_product_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selection is cleared before the items, so the version handler sees index -1 and
			// does not read an entry while the list is being rebuilt.
			comboBox_version.SelectedIndex = -1;
			comboBox_version.Items.Clear();
			foreach(BootloaderData btlData in btlDataBase) {
				if (btlData.productName == comboBox_product.Text)
					comboBox_version.Items.Add(btlData.GetFullVersion());
			}
			if (comboBox_version.Items.Count != 0)
				comboBox_version.SelectedIndex = 0;
		}

		/// <summary>
		/// Shows the ID and version text of the chosen firmware in a fixed-width font and fills the
		/// "new" ID, version, variant and hardware boxes. Nothing changes while no version is
		/// selected.
		/// </summary>
		private void comboBox_version_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboBox_version.SelectedIndex != -1) {
				btlData = GetSelectedBootLoaderData();
				Font fnt = new Font("Courier New", 8, FontStyle.Bold);
				richTextBox_versionInfo.Font = fnt;
				richTextBox_versionInfo.WordWrap = true;
				richTextBox_versionInfo.Text = btlData.productIdInfo;
				richTextBox_versionInfo.Text += "\n";
				richTextBox_versionInfo.Text += btlData.productVersionInfo;
				textBox_productID_new.Text = btlData.productId.ToString();
				textBox_productVersion_new.Text = btlData.productVersion.ToString();
				textBox_productVariant_new.Text = btlData.productVariant.ToString();
                textBox_productHard_new.Text = btlData.productHard.ToString();
			}
		}

		/// <summary>
		/// After confirmation, sends the selected firmware blocks to the device. The progress bar
		/// counts one step for Enter, one for each block, and one each for Done and Restart; 40
		/// blocks give a Maximum of 43. Whatever the result, the progress bar is hidden, the
		/// connection is closed and exchangeExit is called at the end.
		/// </summary>
		private void button_load_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show(literalResources.GetString("bootloaderQuestStr"), literalResources.GetString("questStr"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				btlData = GetSelectedBootLoaderData();
                ArrayList dumpList = new ArrayList();
                // The blocks are copied into a list; each item is used as a byte[] passed to
                // Write.
                dumpList.AddRange(btlData.bootloaderData);
                toolStripStatusLabel1.Text = literalResources.GetString("bootloaderStr");
                statusStrip.Refresh();
                this.toolStripProgressBar.Value = 0;
				this.toolStripProgressBar.Enabled = this.toolStripProgressBar.Visible = true;
				this.toolStripProgressBar.Maximum = 1/*ENTER*/ + dumpList.Count/*WRITE*/ +2/*DONE*/;
				#region Start
				// Must be called before any bootloader call; exchangeExit at the end of the method
				// closes this exchange.
				this.exchangeInit();
				bool result = false;
				try {
					this.bootloader.Enter(connProcessor);
					result = true;
					this.toolStripProgressBar.Value += 1;
				}
				catch {
					MessageBox.Show(literalResources.GetString("failBootloaderStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				#endregion

				bool retry;
				int i;	// need out of loop
				if (result) {
                    #region Pass Dump
                    // Each retry starts over from the first block with the progress bar set back
                    // to 1 (the Enter step), because the failed block is not tracked. The loop
                    // ends after a full pass or when the user answers No.
                    do {
                        retry = false;
                        this.toolStripProgressBar.Value = 1;
                        try {
                            for (i = 0; i < dumpList.Count; ++i) {
                                this.bootloader.Write(connProcessor, (byte[])dumpList[i]);
                                this.toolStripProgressBar.Value += 1;
                                // Lets pending window messages run, so the progress bar can
                                // repaint while the blocks are written in this loop.
                                Application.DoEvents();
                            }
                            #region stop
                            // Done and Restart are sent only after every block has been written,
                            // and they are inside the same try, so a failure here also offers a
                            // full retry.
                            this.bootloader.Done(connProcessor);
                            this.toolStripProgressBar.Value += 1;
                            this.bootloader.Restart(connProcessor);
                            this.toolStripProgressBar.Value += 1;
                            #endregion
                        }
                        catch {
                            retry = MessageBox.Show(literalResources.GetString("failBootloaderStr2"), literalResources.GetString("errStr"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes;
                        }
                    } while (retry);
                    #endregion
                }
				
				this.toolStripProgressBar.Enabled = this.toolStripProgressBar.Visible = false;
				this.connProcessor.Disconnect();
				this.toolStripMenuItem_connect_Update();
				this.exchangeExit();
			}
		}

		/// <summary>
		/// Loading is only possible with a connection set and at least one firmware description
		/// loaded.
		/// </summary>
		private void button_load_Update()
		{
			this.button_load.Enabled = (connProcessor.ConnectionSet) && (btlDataBase.Count > 0);
		}
		/// <summary>
		/// Clears btlDataBase and reloads it from every *.bin file in the Bin folder under the
		/// start-up path. Each file is read as an XML BootloaderData, and DumpToData is called on
		/// it before it is added. The product list is then rebuilt without duplicate names, and
		/// both selectors are disabled when either list is empty. The btlData field is reassigned
		/// for each file that is read.
		/// </summary>
		private void RefreshDataBase() {
			btlDataBase.Clear();
			if (Directory.Exists(Application.StartupPath + @"\Bin")) {
				Cursor = Cursors.WaitCursor;
				DirectoryInfo curInfo = new DirectoryInfo(Application.StartupPath + @"\Bin");
                FileInfo[] curFiles = curInfo.GetFiles("*.bin");
				XmlSerializer deserializer = new XmlSerializer(typeof(BootloaderData));
                foreach (FileInfo info in curFiles) {
                    // The file is opened before the try, so the finally block only runs for a
                    // stream that is actually open and always closes it, even after a failed read.
                    FileStream fs = File.Open(info.FullName, FileMode.Open);
                    try {
                        btlData = (BootloaderData)deserializer.Deserialize(fs);
                        btlData.DumpToData();
                        btlDataBase.Add(btlData);
                    }
                    catch {
                        // A malformed firmware file is left out of the list.
                    }
                    finally {
                        fs.Close();
                    }
                }
				Cursor = Cursors.Arrow;
			}
			comboBox_product.SelectedIndex = -1;
			comboBox_product.Items.Clear();
			// This btlData is the loop variable and hides the field of the same name inside the
			// loop.
			foreach (BootloaderData btlData in btlDataBase) {
				if (comboBox_product.Items.IndexOf(btlData.productName) == -1) {
					comboBox_product.Items.Add(btlData.productName);
				}
			}
			// Selecting the first product changes the selection, so comboBox_version may be
			// refilled before the check below reads its count.
			if (comboBox_product.Items.Count != 0)
				comboBox_product.SelectedIndex = 0;
			// With no products or no versions, both lists are disabled so that nothing can be
			// picked.
			if ((comboBox_product.Items.Count == 0)
				|| (comboBox_version.Items.Count == 0)) {
				comboBox_product.Enabled = comboBox_version.Enabled = false;
				return;
			}
			else {
				comboBox_product.Enabled = comboBox_version.Enabled = true;
			}
		}
		/// <summary>
		/// Matches on the version text alone, without looking at the selected product, and returns
		/// the first entry in load order whose full version equals it. If nothing matches, a new
		/// default BootloaderData is returned instead of null, so callers don't need a null check.
		/// </summary>
		private BootloaderData GetSelectedBootLoaderData() {
			foreach(BootloaderData btlData in btlDataBase) {
				if (btlData.GetFullVersion() == comboBox_version.Text) {
					return btlData;
				}
			}
			return new BootloaderData();
		}
		#endregion
		#region Dispose
		/// <summary>
		/// The container of designer components is disposed only on an explicit Dispose call, not
		/// from a finalizer; base.Dispose is always called afterwards.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
