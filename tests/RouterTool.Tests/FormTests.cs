/*
 * Drives RouterToolForm and its ConnectionForm through their real controls and handlers, reaching
 * non-public members by name with Get and Call from the harness. Form starts a bare window;
 * ConnectedForm leaves one linked over Ethernet to a RouterModule, whose command log and tables
 * are then checked against what the screens show. The settings file at Ini carries the connection
 * settings and the language from one form instance to the next, so each test deletes it before and
 * after it runs. The last tests pin the exact line formats of saved files and of the settings
 * file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using RouterModuleStub;
using Xunit;
using static RouterTool.Tests.Harness;

namespace RouterTool.Tests
{
    /// <summary>
    /// The screens: the main window and the connection dialog, driven through their own
    /// handlers. Where a handler first asks for confirmation, the test calls what it calls next.
    /// </summary>
    public class FormTests : IDisposable
    {
        public FormTests()
        {
            // Each test starts without a settings file, so no saved language or connection from an
            // earlier test reaches the new form.
            File.Delete(Ini);
        }

        public void Dispose()
        {
            File.Delete(Ini);
            // A language switch changes the UI culture of the test thread, so it is put back here
            // for the next test.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Control is Get with the form fixed; Get itself takes any object, as the dialog lookups
        /// below show.
        /// </summary>
        static T Control<T>(RouterToolForm form, string name)
        {
            return Get<T>(form, name);
        }

        [Fact]
        public void StartShowsFiveTabsTitleAndDefaults()
        {
            using (RouterToolForm form = Form())
            {
                TabControl tabs = Control<TabControl>(form, "tabControl");
                Assert.Equal(5, tabs.TabPages.Count);
                // Every tab page must end up with a non-empty caption.
                Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), page => page.Text == "");
                Assert.Equal("RouterTool " + typeof(RouterToolForm).Assembly.GetName().Version, form.Text);
                // The MAC defaults to the largest signed 32-bit value, shown in decimal; the hex
                // test below shows it as 7FFFFFFF.
                Assert.Equal("2147483647", Control<TextBox>(form, "textBox_MAC").Text);
                // These defaults match the saved default lines below: 50 in the modem section, 0.6
                // in the host section and 500 in the router section.
                Assert.Equal(50, Control<NumericUpDown>(form, "numericUpDown_ctsTime").Value);
                Assert.Equal(0.6M, Control<NumericUpDown>(form, "numericUpDown_hca1").Value);
                Assert.Equal(500, Control<NumericUpDown>(form, "numericUpDown_finalRoutingTime").Value);
                Assert.Equal(4, Control<ComboBox>(form, "comboBox_mode").Items.Count);
                Assert.Equal(0, Control<ComboBox>(form, "comboBox_mode").SelectedIndex);
                Assert.Equal("8N1", Control<ComboBox>(form, "comboBox_byteFmt").Text);
                // routesMode index 1 is the NEW mode, which also opens the saved host section.
                Assert.Equal(1, Control<ComboBox>(form, "comboBox_routesMode").SelectedIndex);
                Assert.True(Control<CheckBox>(form, "checkBox_acceptAny").Checked);
                Assert.False(Control<CheckBox>(form, "checkBox_confCheck").Checked);
            }
        }

        [Fact]
        public void ConnectionSettingsAreAppliedSavedAndReadAtTheNextStart()
        {
            using (RouterToolForm form = Form())
            {
                // Options -> connection settings opens the dialog; it is filled in and applied.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    ConnectionForm dialog = Application.OpenForms.OfType<ConnectionForm>().FirstOrDefault();
                    // Ticks before the dialog is visible are skipped, and the timer stops on the
                    // first usable tick so apply is pressed only once.
                    if (dialog == null || !dialog.Visible)
                        return;
                    timer.Stop();
                    Get<RadioButton>(dialog, "radioButton_ethernet").Checked = true;
                    Get<TextBox>(dialog, "textBox_ip1").Text = "127";
                    Get<TextBox>(dialog, "textBox_ip4").Text = "9";
                    Get<TextBox>(dialog, "textBox_portTCP").Text = "4321";
                    // Two entered here is stored as ExtraTO 2000.
                    Get<NumericUpDown>(dialog, "numericUpDown_extraTO").Value = 2;
                    Get<NumericUpDown>(dialog, "numericUpDown_repeats").Value = 3;
                    // Parity index 2 is saved as Parity.Even.
                    Get<ComboBox>(dialog, "comboBox_parity").SelectedIndex = 2;
                    Get<Button>(dialog, "button_apply").PerformClick();
                };
                timer.Start();
                Control<ToolStripMenuItem>(form, "toolStripMenuItem_COM").PerformClick();
                timer.Dispose();
                // After apply, the Ethernet connect item is enabled for the chosen Ethernet type.
                Assert.True(Control<ToolStripMenuItem>(form, "toolStripMenuItem_connectEthernet").Enabled);
            }
            Assert.True(File.Exists(Ini));

            using (RouterToolForm form = Form())
            {
                // A second form reads the file at start, so each applied value is checked as
                // restored; IP2 and IP3 were not touched and read back as 0.
                ConnectionParams saved = Get<ConnectionProcessor>(form, "connProcessor").CurrentConnParams;
                Assert.Equal(CONNECTION_TYPES.ETHERNET, saved.ConnType);
                Assert.Equal(new byte[] { 127, 0, 0, 9 }, new[] { saved.IP1, saved.IP2, saved.IP3, saved.IP4 });
                Assert.Equal(4321, saved.PortTCP);
                Assert.Equal(2000, saved.ExtraTO);
                Assert.Equal(3, saved.Repeats);
                Assert.Equal(System.IO.Ports.Parity.Even, saved.Parity);
            }
        }

        [Fact]
        public void EthernetMenuConnectsReadsVersionAndDisconnects()
        {
            RouterModule module = Module();
            using (RouterToolForm form = ConnectedForm(module))
            {
                Router router = Get<Router>(form, "router");
                Assert.Equal(16, router.ver.productVersion);
                Assert.Equal(DEVICE_MODES.ROUTER, router.currentMode);
                // currentMode and currentOffset are filled during connect, before any read button
                // is pressed.
                Assert.Equal(20, router.currentOffset);
                Assert.Contains("127.0.0.1:" + module.Port, form.Controls.OfType<StatusStrip>().Single().Items[1].Text);
                // The version caption uses the same productId.productVersion.0.productHard form as
                // saved files, in Russian under the invariant UI culture.
                Assert.Equal("Версия 1.16.0.2, ревизия 2514", form.Controls.OfType<StatusStrip>().Single().Items[2].Text);
                Assert.True(Control<Button>(form, "button_readConfig").Enabled);

                // Nothing written: the module goes back to data with "ato".
                Control<ToolStripMenuItem>(form, "toolStripMenuItem_disconnectEthernet").PerformClick();
                Assert.False(Get<ConnectionProcessor>(form, "connProcessor").ConnectionSet);
                Assert.Equal("ato", module.Received.Last());

                // After a write that moves the offset it is rebooted.
                RouterModule second = Module();
                // PointAt sets the same ConnectionProcessor to a second module, so the reconnect
                // starts with an empty command log.
                PointAt(Get<ConnectionProcessor>(form, "connProcessor"), second.Port);
                Control<ToolStripMenuItem>(form, "toolStripMenuItem_connectEthernet").PerformClick();
                // Writing a StartOffset other than the module's 20 is what makes disconnect end
                // with reboot rather than ato.
                router.pars.StartOffset = 21;
                router.configWrite(Get<ConnectionProcessor>(form, "connProcessor"), router.ver.productVersion);
                Control<ToolStripMenuItem>(form, "toolStripMenuItem_disconnectEthernet").PerformClick();
                Assert.Equal("reboot", second.Received.Last());
            }
        }

        [Fact]
        public void ConfigurationTabReadsAndWritesSettingsBelowVersion7WithoutLaterOptions()
        {
            RouterModule module = Module(6);
            // ctsht 12 shows as 120 in the field, the same tenfold scale as in the exchange tests.
            module.Options["ctsht"] = "12";
            module.Options["net"] = "3";
            using (RouterToolForm form = ConnectedForm(module))
            {
                Control<Button>(form, "button_readConfig").PerformClick();
                Assert.Equal(120, Control<NumericUpDown>(form, "numericUpDown_ctsTime").Value);
                Assert.Equal(3, Control<NumericUpDown>(form, "numericUpDown_netNNL").Value);
                // Below version 7 a read ticks confCheck and disables the windows and
                // registration-time groups.
                Assert.True(Control<CheckBox>(form, "checkBox_confCheck").Checked);
                Assert.False(Control<GroupBox>(form, "groupBox_windows").Enabled);
                Assert.False(Control<GroupBox>(form, "groupBox_regTime").Enabled);

                // Times go out rounded to the module's units.
                Control<NumericUpDown>(form, "numericUpDown_ctsTime").Value = 125;
                Control<NumericUpDown>(form, "numericUpDown_byteTime").Value = 125;
                Control<NumericUpDown>(form, "numericUpDown_answTime").Value = 1250;
                Router router = Get<Router>(form, "router");
                router.configWrite(Get<ConnectionProcessor>(form, "connProcessor"), router.ver.productVersion);
                Assert.Equal(new[] { "13", "13", "13" }, new[] { module.Options["ctsht"], module.Options["ito"], module.Options["itat"] });
                Control<Button>(form, "button_readConfig").PerformClick();
                Assert.Equal(130, Control<NumericUpDown>(form, "numericUpDown_ctsTime").Value);
                Assert.Equal(1300, Control<NumericUpDown>(form, "numericUpDown_answTime").Value);
            }
            // The whole log, covering connect, both reads and the write, must hold no command for
            // a later option.
            Assert.DoesNotContain(module.Received, c => LaterOptions.Any(o => c.StartsWith("at+" + o)));
        }

        [Fact]
        public void DevicesTabWritesReadsAndCounts()
        {
            RouterModule module = Module();
            using (RouterToolForm form = ConnectedForm(module))
            {
                Router router = Get<Router>(form, "router");
                // Each triple is found, lost, specified: rows 0 and 4 are found, row 1 is
                // specified but neither found nor lost, row 2 is lost and row 3 is not specified,
                // which gives the counts 4, 2, 1, 1, 1 checked below.
                bool[][] kinds = { new[] { true, false, true }, new[] { false, false, true }, new[] { false, true, true },
                                   new[] { false, false, false }, new[] { true, false, true } };
                for (int i = 0; i < kinds.Length; i++)
                {
                    router.devices.table[i].mac = (ushort)(100 + i);
                    router.devices.table[i].isFound = kinds[i][0];
                    router.devices.table[i].isLost = kinds[i][1];
                    router.devices.table[i].isSpecified = kinds[i][2];
                }
                router.devices.tableLen = kinds.Length;
                router.devicesWrite(Get<ConnectionProcessor>(form, "connProcessor"), router.ver.productVersion);
                // The in-memory table is emptied so the grid can only be filled by the read.
                router.devices.tableLen = 0;

                Control<TabControl>(form, "tabControl").SelectedTab = Control<TabPage>(form, "tabPage_devices");
                Control<Button>(form, "button_readDevices").PerformClick();
                // All five rows are shown, including the one that is not specified, while the
                // default checkBox_acceptAny is ticked.
                Assert.Equal(5, Control<DataGridView>(form, "dataGridView_devices").Rows.Count);
                Assert.Equal(new[] { "4", "2", "1", "1", "1" },
                    new[] { "specified", "found", "notfound", "lost", "notspecified" }
                        .Select(k => Control<Label>(form, "label_devices_" + k + "_count").Text));
                // The MAC list holds only the specified devices in table order, so 103 is missing.
                Assert.Equal(new[] { "100", "101", "102", "104" }, Control<TextBox>(form, "textBox_listMACs").Lines);
            }
        }

        [Fact]
        public void RoutesTabWritesReadsAndCountsGoodAndBad()
        {
            RouterModule module = Module();
            using (RouterToolForm form = ConnectedForm(module))
            {
                Router router = Get<Router>(form, "router");
                for (int i = 0; i < 3; i++)
                {
                    router.routes.table[i] = new ROUT_RECORD { no = (ushort)(10 + i), offset = (byte)i, last = i == 2 };
                    // Routes 10 and 11 are not last and carry broadcast flag 1, and route 12 is
                    // last with flag 0.
                    router.broutes.table[i] = new BROUT_RECORD { no = (ushort)(10 + i), flags = (byte)(i < 2 ? 1 : 0), macs = new uint[] { 26, 43 } };
                }
                router.routes.tableLen = router.broutes.tableLen = 3;
                router.routesWrite(Get<ConnectionProcessor>(form, "connProcessor"));
                router.routes.tableLen = router.broutes.tableLen = 0;

                Control<TabControl>(form, "tabControl").SelectedTab = Control<TabPage>(form, "tabPage_routes");
                Control<Button>(form, "button_readRoutes").PerformClick();
                DataGridView grid = Control<DataGridView>(form, "dataGridView_routes");
                Assert.Equal(3, grid.Rows.Count);
                // The path column joins the broadcast MACs with arrows, 26 and 43 giving 26 -> 43.
                Assert.Equal("26 -> 43", grid.Rows[0].Cells[2].Value);
                Assert.Equal("-", grid.Rows[2].Cells[1].Value);
                // The good and bad counts split two to one, the same way the flag and last values
                // divide routes 10 and 11 from route 12.
                Assert.Equal(new[] { "3", "2", "1" },
                    new[] { "total", "good", "bad" }.Select(k => Control<Label>(form, "label_routes_" + k + "_count").Text));
            }
        }

        [Fact]
        public void SaveAsAndOpenBringEverythingBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "routertool-test.rsf");
            Router saved;
            using (RouterToolForm form = Form())
            {
                saved = Get<Router>(form, "router");
                saved.ver = new ROUTER_VERSION { productId = 1, productVersion = 16, productHard = 2, revision = 2514 };
                saved.pars.HCA1 = 2.5M;
                saved.pars.Mode = DEVICE_MODES.MODEM;
                saved.pars.ByteFmt = MODEM_BYTE_FORMATS.F7Е1;
                saved.routes.table[0] = new ROUT_RECORD { no = 5, offset = 20, last = true };
                saved.routes.tableLen = 1;
                saved.broutes.table[0] = new BROUT_RECORD { no = 5, flags = 1, macs = new uint[] { 26, 43 } };
                saved.broutes.tableLen = 1;
                saved.devices.table[0].mac = 26;
                saved.devices.table[0].isSpecified = true;
                saved.devices.table[0].routes[0] = new ROUTE_FIELD { no = 3, quality = 50 };
                saved.devices.tableLen = 1;
                // SaveToFile and LoadFromFile are called by name with a path.
                Call(form, "SaveToFile", file);
            }
            using (RouterToolForm form = Form())
            {
                Call(form, "LoadFromFile", file);
                Router read = Get<Router>(form, "router");
                Assert.Equal(saved.ver, read.ver);
                AssertSameSettings(saved.pars, read.pars);
                Assert.Equal(saved.routes.table[0], read.routes.table[0]);
                Assert.Equal(saved.broutes.table[0].macs, read.broutes.table[0].macs);
                Assert.Equal(1, read.devices.tableLen);
                Assert.Equal(saved.devices.table[0].routes, read.devices.table[0].routes);
                Assert.True(read.devices.table[0].isSpecified);
                // Loading also refreshes the controls: MODEM sits at index 1 of the mode list, and
                // the specified device's MAC fills the list box.
                Assert.Equal(1, Control<ComboBox>(form, "comboBox_mode").SelectedIndex);
                Assert.Equal("26", Control<TextBox>(form, "textBox_listMACs").Text);
            }
            File.Delete(file);
        }

        [Fact]
        public void LanguageSwitchesToPolishSurvivesRestartAndSwitchesBack()
        {
            RouterModule module = Module();
            using (RouterToolForm form = ConnectedForm(module))
            {
                Control<ToolStripMenuItem>(form, "toolStripMenuItem_polish").PerformClick();
                Assert.Equal("&Plik", Control<ToolStripMenuItem>(form, "toolStripMenuItem_file").Text);
                Assert.Equal("Konfiguracja", Control<TabPage>(form, "tabPage_config").Text);
                Assert.Equal("Przebieg trasy", Control<DataGridViewTextBoxColumn>(form, "column_staff").HeaderText);
                Assert.Equal("Statystyka", Control<GroupBox>(form, "groupBox_statDevices").Text);
                // The link state and the version-dependent captions are put back after the switch.
                Assert.Equal("Połączono z 127.0.0.1:" + module.Port, form.Controls.OfType<StatusStrip>().Single().Items[1].Text);
                Assert.Equal("Pokazuj nieokreślone", Control<CheckBox>(form, "checkBox_acceptAny").Text);
                // The routes mode text is put back after the switch too, as Nowy.
                Assert.Equal("Nowy", Control<ComboBox>(form, "comboBox_routesMode").Text);
            }
            // The chosen language is the last line of the settings file.
            Assert.Equal("PL", File.ReadAllLines(Ini).Last());

            // The culture is reset first, so Polish at the next start can come only from the
            // settings file.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            using (RouterToolForm form = Form())
            {
                Assert.Equal("&Plik", Control<ToolStripMenuItem>(form, "toolStripMenuItem_file").Text);
                Assert.True(Control<ToolStripMenuItem>(form, "toolStripMenuItem_polish").Checked);
                Control<ToolStripMenuItem>(form, "toolStripMenuItem_russian").PerformClick();
                Assert.Equal("&Файл", Control<ToolStripMenuItem>(form, "toolStripMenuItem_file").Text);
                Assert.Equal("Маршрутизатор", Control<ComboBox>(form, "comboBox_mode").Text);
            }
            Assert.Equal("RU", File.ReadAllLines(Ini).Last());
        }

        [Fact]
        public void FirmwareFromBinIsListedAndDeliveredToTheModule()
        {
            string bin = Path.Combine(ExeDir, "Bin");
            Directory.CreateDirectory(bin);
            // Firmware files are BootloaderData written as XML into the Bin folder beside the
            // executable.
            BootloaderData firmware = new BootloaderData
            {
                productName = "RM", productIdInfo = "Radio router module", productVersionInfo = "Version 17",
                productId = 1, productVersion = 17, productHard = 2,
                bootloaderDump = Enumerable.Range(0, 240).Select(i => (byte)(i * 3)).ToArray()
            };
            using (FileStream stream = File.Create(Path.Combine(bin, "rm17.bin")))
                new XmlSerializer(typeof(BootloaderData)).Serialize(stream, firmware);
            try
            {
                RouterModule module = Module();
                using (RouterToolForm form = ConnectedForm(module))
                {
                    // The tab's Enter handler is called directly; it fills the product and version
                    // lists from Bin and enables loading.
                    Call(form, "tabPage_bootLoader_Enter", form, EventArgs.Empty);
                    Assert.Equal("RM", Control<ComboBox>(form, "comboBox_product").Text);
                    // The version shows productId, productVersion, 0 and productHard as three
                    // digits each, so 1, 17 and 2 give 001.017.000.002.
                    Assert.Equal("001.017.000.002", Control<ComboBox>(form, "comboBox_version").Text);
                    Assert.Equal("17", Control<TextBox>(form, "textBox_productVersion_new").Text);
                    Assert.True(Control<Button>(form, "button_load").Enabled);

                    // What the load button does once confirmed.
                    BootloaderData selected = (BootloaderData)Call(form, "GetSelectedBootLoaderData");
                    Bootloader bootloader = Get<Bootloader>(form, "bootloader");
                    ConnectionProcessor connection = Get<ConnectionProcessor>(form, "connProcessor");
                    // Enter, Write for each block, Done and Restart is the order that loading
                    // follows.
                    bootloader.Enter(connection);
                    foreach (byte[] block in selected.bootloaderData)
                        bootloader.Write(connection, block);
                    bootloader.Done(connection);
                    bootloader.Restart(connection);

                    // The 240 dump bytes reach the module split into three blocks, and joined they
                    // must equal the dump byte for byte.
                    Assert.Equal(3, module.FirmwareBlocks.Count);
                    Assert.Equal(firmware.bootloaderDump, module.FirmwareBlocks.SelectMany(b => b));
                    // After Restart the module answers again, still reporting its own version 16.
                    Assert.Equal(16, new AT_commands(connection).ver_get().productVersion);
                }
            }
            finally
            {
                // Bin is removed even when an assertion fails, so later form starts do not list
                // this firmware.
                Directory.Delete(bin, true);
            }
        }

        [Fact]
        public void ExitClosesTheLinkFirst()
        {
            RouterModule module = Module();
            // No using block here, because the exit item must dispose the form itself.
            RouterToolForm form = ConnectedForm(module);
            ConnectionProcessor connection = Get<ConnectionProcessor>(form, "connProcessor");
            Control<ToolStripMenuItem>(form, "toolStripMenuItem_exit").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.False(connection.ConnectionSet);
            // Exit closes the link the same way the disconnect item does, leaving the module back
            // in data mode with ato.
            Assert.Equal("ato", module.Received.Last());
        }

        [Fact]
        public void ReadValuesAreClampedIntoTheFields()
        {
            using (RouterToolForm form = Form())
            {
                Router router = Get<Router>(form, "router");
                // Out-of-range values set straight on pars are clamped by UpdateConfigFields,
                // which writes the clamped value back into pars as well as into the field: 200
                // becomes 180 and 2 becomes 5.
                router.pars.MaxAnswer = 200;
                router.pars.StartRoutingTime = 2;
                router.ver.productVersion = 5;
                router.pars.SearchAttempts = 30;
                router.ver.revision = 2514;
                Call(form, "UpdateConfigFields");
                Assert.Equal(180, Control<NumericUpDown>(form, "numericUpDown_maxAnswer").Value);
                Assert.Equal(180, router.pars.MaxAnswer);
                Assert.Equal(5, router.pars.StartRoutingTime);
                // Before version 6 a revision from 2514 on allows up to 31 search attempts.
                Assert.Equal(30, router.pars.SearchAttempts);
                // With revision 2000 the lower limit applies and 30 is cut to 10.
                router.ver.revision = 2000;
                Call(form, "UpdateConfigFields");
                Assert.Equal(10, router.pars.SearchAttempts);
            }
        }

        [Fact]
        public void MacAndMacListParseInDecimalAndHex()
        {
            using (RouterToolForm form = Form())
            {
                Router router = Get<Router>(form, "router");
                TextBox mac = Control<TextBox>(form, "textBox_MAC");
                Control<RadioButton>(form, "radioButton_hex").Checked = true;
                // Switching to hex rewrites the current MAC, 2147483647 becoming 7FFFFFFF.
                Assert.Equal("7FFFFFFF", mac.Text);
                // Typing updates pars.MAC at once without waiting for Leave, and 1A in hex gives
                // 26.
                mac.Text = "1A";
                Assert.Equal(26u, router.pars.MAC);
                // On Leave a value above 0x7FFFFFFF is capped to it, and in decimal 0 is raised to
                // 1.
                mac.Text = "FFFFFFFF";
                Call(form, "textBox_MAC_Leave", mac, EventArgs.Empty);
                Assert.Equal(0x7FFFFFFFu, router.pars.MAC);
                Control<RadioButton>(form, "radioButton_dec").Checked = true;
                mac.Text = "0";
                Call(form, "textBox_MAC_Leave", mac, EventArgs.Empty);
                Assert.Equal(1u, router.pars.MAC);

                TextBox list = Control<TextBox>(form, "textBox_listMACs");
                // List lines are checked on Leave, and each radio button rewrites every line in
                // its base: 10 and 255 become A and FF, then go back.
                list.Text = "10\r\n255";
                Call(form, "textBox_listMACs_Leave", list, EventArgs.Empty);
                Assert.Equal(new[] { "10", "255" }, list.Lines);
                Control<RadioButton>(form, "radioButton_listMACs_hex").Checked = true;
                Assert.Equal(new[] { "A", "FF" }, list.Lines);
                Control<RadioButton>(form, "radioButton_listMACs_dec").Checked = true;
                Assert.Equal(new[] { "10", "255" }, list.Lines);
            }
        }

        [Fact]
        public void FileAndSettingsLinesKeepTheirFormat()
        {
            string file = Path.Combine(Path.GetTempPath(), "routertool-format.rsf");
            using (RouterToolForm form = Form())
            {
                Router router = Get<Router>(form, "router");
                router.ver = new ROUTER_VERSION { productId = 1, productVersion = 16, productHard = 2, revision = 2514 };
                router.routes.table[0] = new ROUT_RECORD { no = 5, offset = 20, last = true };
                router.routes.tableLen = 1;
                router.broutes.table[0] = new BROUT_RECORD { no = 5, flags = 1, macs = new uint[] { 26, 43 } };
                router.broutes.tableLen = 1;
                router.devices.table[0].mac = 26;
                router.devices.table[0].routes[0] = new ROUTE_FIELD { no = 3, quality = 50 };
                router.devices.tableLen = 1;
                Call(form, "SaveToFile", file);
                // The switch to Russian writes RU to the settings file checked at the end.
                Control<ToolStripMenuItem>(form, "toolStripMenuItem_russian").PerformClick();
            }
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // After returns the line right after a section header, so each section is checked by
            // its first data line.
            string After(string header) => lines[Array.IndexOf(lines, header) + 1];
            Assert.Equal("HW_1.16.0.2_rev_2514", After("[VERSION]"));
            // Fields are joined by semicolons, with enum names such as ROUTER and F8N1 and times
            // at their field values, such as the default 50.
            Assert.Equal("2147483647;ROUTER;BAUD_2400;F8N1;50;150;1000;0", After("[MODEM_CONFIG]"));
            Assert.Equal("NEW;20;20;0.6;21;40;5", After("[HOST_CONFIG]"));
            Assert.Equal("10;40;10;40;4;15;1;90;90;300;500;10;7;2", After("[ROUTER_CONFIG]"));
            // A route is saved as number, then last as True or False, then offset; a broadcast
            // route's MACs are joined by a vertical bar.
            Assert.Equal("5;True;20", After("[ROUTES_LIST]"));
            Assert.Equal("5;1;26|43", After("[BROUTES_LIST]"));
            Assert.Equal("26;0;0;False;False;0;0;False;3;50;0;0;0;0", After("[DEVICES_LIST]"));

            string[] ini = File.ReadAllLines(Ini);
            Assert.Equal("[COM_CONFIG]", ini[0]);
            // The serial-settings line is matched by pattern, and its port-name field may hold
            // anything.
            Assert.Matches(@"^RS_232;[^;]*;2400;8;None;One;;60000;127;0;0;1;0;0;1$", ini[1]);
            // The [LANGUAGE] section follows, holding RU from the switch.
            Assert.Equal(new[] { "[LANGUAGE]", "RU" }, ini.Skip(2));
        }
    }
}
