/*
 * Part of the main window class: it re-localizes the window's texts, locks and unlocks the window
 * around exchanges with the device, and handles the editing events of the configuration, devices,
 * routes and MAC-list tabs. Most handlers copy a control's value into router.pars, converting
 * decimal control values to the field's integer type. The routing-time handlers also adjust each
 * other's fields to keep the time window consistent. The MAC fields are parsed in decimal or hex,
 * as the radio buttons choose, and are rewritten after each edit. The read handler wraps the
 * device call between exchangeInit and exchangeExit and restores the status bar afterwards.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace RouterTool
{
    /// <summary>
    /// Класс окна программы.
    /// </summary>
    public partial class RouterToolForm : Form
    {
    
        /// <summary>
        /// Метод перезагружает строковые константы на текущем языке.
        /// </summary>
        private void ReloadStringLiterals()
        {
            // Each call reapplies the localized properties stored under the given resource key to
            // that control, so each key string must match the control's entry in the form
            // resources; texts set any other way are not touched here.
            formResources.ApplyResources(button_applyMACs, "button_applyMACs");
            formResources.ApplyResources(button_cancelMACs, "button_cancelMACs");
            formResources.ApplyResources(button_load, "button_load");
            formResources.ApplyResources(button_readConfig, "button_readConfig");
            formResources.ApplyResources(button_readDevices, "button_readDevices");
            formResources.ApplyResources(button_readRoutes, "button_readRoutes");
            formResources.ApplyResources(button_writeConfig, "button_writeConfig");
            formResources.ApplyResources(button_writeDevices, "button_writeDevices");
            formResources.ApplyResources(button_writeRoutes, "button_writeRoutes");
            formResources.ApplyResources(checkBox_acceptAny, "checkBox_acceptAny");
            formResources.ApplyResources(checkBox_confCheck, "checkBox_confCheck");
            formResources.ApplyResources(checkBox_errorCodes, "checkBox_errorCodes");
            formResources.ApplyResources(column_Flags, "column_Flags");
            formResources.ApplyResources(column_index, "column_index");
            formResources.ApplyResources(column_MACs, "column_MACs");
            formResources.ApplyResources(column_Num, "column_Num");
            formResources.ApplyResources(column_Offset, "column_Offset");
            formResources.ApplyResources(column_quality1, "column_quality1");
            formResources.ApplyResources(column_quality2, "column_quality2");
            formResources.ApplyResources(column_quality3, "column_quality3");
            formResources.ApplyResources(column_route1, "column_route1");
            formResources.ApplyResources(column_route2, "column_route2");
            formResources.ApplyResources(column_route3, "column_route3");
            formResources.ApplyResources(column_routingAttempts, "column_routingAttempts");
            formResources.ApplyResources(column_searchAttempts, "column_searchAttempts");
            formResources.ApplyResources(column_staff, "column_staff");
            // ComboBox item texts are rebuilt by hand with GetString below; the current index is
            // saved first because clearing Items leaves the box with no selection.
            int selectedIndex = comboBox_mode.SelectedIndex;
            formResources.ApplyResources(comboBox_mode, "comboBox_mode");
            comboBox_mode.Items.Clear();
            // The four entries are added in this fixed order, so item positions keep matching the
            // DEVICE_MODES values that comboBox_mode_SelectedIndexChanged casts from
            // SelectedIndex.
            comboBox_mode.Items.Add(formResources.GetString("comboBox_mode.Items"));
            comboBox_mode.Items.Add(formResources.GetString("comboBox_mode.Items1"));
            comboBox_mode.Items.Add(formResources.GetString("comboBox_mode.Items2"));
            comboBox_mode.Items.Add(formResources.GetString("comboBox_mode.Items3"));
            // Restoring the saved index keeps the user's choice in the new language; it stays
            // valid because the rebuilt list has the same four entries, and a former -1 is
            // restored as -1.
            comboBox_mode.SelectedIndex = selectedIndex;
            // Same save, rebuild and restore for the two-entry routes-mode list, whose positions
            // map to ROUTES_MODES.
            selectedIndex = comboBox_routesMode.SelectedIndex;
            formResources.ApplyResources(comboBox_routesMode, "comboBox_routesMode");
            comboBox_routesMode.Items.Clear();
            comboBox_routesMode.Items.Add(formResources.GetString("comboBox_routesMode.Items"));
            comboBox_routesMode.Items.Add(formResources.GetString("comboBox_routesMode.Items1"));
            comboBox_routesMode.SelectedIndex = selectedIndex;
            formResources.ApplyResources(groupBox_actionsConfig, "groupBox_actionsConfig");
            formResources.ApplyResources(groupBox_actionsDevices, "groupBox_actionsDevices");
            formResources.ApplyResources(groupBox_actionsRoutes, "groupBox_actionsRoutes");
            formResources.ApplyResources(groupBox_attempts, "groupBox_attempts");
            formResources.ApplyResources(groupBox_FW, "groupBox_FW");
            formResources.ApplyResources(groupBox_FWselect, "groupBox_FWselect");
            formResources.ApplyResources(groupBox_hca, "groupBox_hca");
            formResources.ApplyResources(groupBox_host, "groupBox_host");
            formResources.ApplyResources(groupBox_modem, "groupBox_modem");
            formResources.ApplyResources(groupBox_regTime, "groupBox_regTime");
            formResources.ApplyResources(groupBox_router, "groupBox_router");
            formResources.ApplyResources(groupBox_routingTime, "groupBox_routingTime");
            formResources.ApplyResources(groupBox_statDevices, "groupBox_statDevices");
            formResources.ApplyResources(groupBox_statRoutes, "groupBox_statRoutes");
            formResources.ApplyResources(groupBox_versionInfo, "groupBox_versionInfo");
            formResources.ApplyResources(groupBox_windows, "groupBox_windows");
            formResources.ApplyResources(label_answTime, "label_answTime");
            formResources.ApplyResources(label_baudRate, "label_baudRate");
            formResources.ApplyResources(label_byteFmt, "label_byteFmt");
            formResources.ApplyResources(label_byteTime, "label_byteTime");
            formResources.ApplyResources(label_ctsTime, "label_ctsTime");
            formResources.ApplyResources(label_devices_found_text, "label_devices_found_text");
            formResources.ApplyResources(label_devices_lost_text, "label_devices_lost_text");
            formResources.ApplyResources(label_devices_notation, "label_devices_notation");
            formResources.ApplyResources(label_devices_notfound_text, "label_devices_notfound_text");
            formResources.ApplyResources(label_devices_notspecified_text, "label_devices_notspecified_text");
            formResources.ApplyResources(label_devices_specified_text, "label_devices_specified_text");
            formResources.ApplyResources(label_finalRoutingTime, "label_finalRoutingTime");
            formResources.ApplyResources(label_floodRange, "label_floodRange");
            formResources.ApplyResources(label_FW_new, "label_FW_new");
            formResources.ApplyResources(label_FW_old, "label_FW_old");
            formResources.ApplyResources(label_hca1, "label_hca1");
            formResources.ApplyResources(label_hca2, "label_hca2");
            formResources.ApplyResources(label_hca3, "label_hca3");
            formResources.ApplyResources(label_hca4, "label_hca4");
            formResources.ApplyResources(label_listMACs_notation, "label_listMACs_notation");
            formResources.ApplyResources(label_MAC, "label_MAC");
            formResources.ApplyResources(label_maxAnswer, "label_maxAnswer");
            formResources.ApplyResources(label_maxHops, "label_maxHops");
            formResources.ApplyResources(label_mode, "label_mode");
            formResources.ApplyResources(label_netNNL, "label_netNNL");
            formResources.ApplyResources(label_notSpecRegTime, "label_notSpecRegTime");
            formResources.ApplyResources(label_product, "label_product");
            formResources.ApplyResources(label_productHard, "label_productHard");
            formResources.ApplyResources(label_productID, "label_productID");
            formResources.ApplyResources(label_productVariant, "label_productVariant");
            formResources.ApplyResources(label_productVersion, "label_productVersion");
            formResources.ApplyResources(label_repeatsOnTO, "label_repeatsOnTO");
            formResources.ApplyResources(label_routes_bad_text, "label_routes_bad_text");
            formResources.ApplyResources(label_routes_good_text, "label_routes_good_text");
            formResources.ApplyResources(label_routes_notation, "label_routes_notation");
            formResources.ApplyResources(label_routes_total_text, "label_routes_total_text");
            formResources.ApplyResources(label_routesMode, "label_routesMode");
            formResources.ApplyResources(label_routingAttempts, "label_routingAttempts");
            formResources.ApplyResources(label_routingTimeSteps, "label_routingTimeSteps");
            formResources.ApplyResources(label_searchAttempts, "label_searchAttempts");
            formResources.ApplyResources(label_specRegTime, "label_specRegTime");
            formResources.ApplyResources(label_specRegTimePlus, "label_specRegTimePlus");
            formResources.ApplyResources(label_startOffset, "label_startOffset");
            formResources.ApplyResources(label_startRoutingTime, "label_startRoutingTime");
            formResources.ApplyResources(label_threshold, "label_threshold");
            formResources.ApplyResources(label_version, "label_version");
            formResources.ApplyResources(label_winInitial, "label_winInitial");
            formResources.ApplyResources(label_winRecurring, "label_winRecurring");
            formResources.ApplyResources(menuStrip, "menuStrip");
            formResources.ApplyResources(openFileDialog, "openFileDialog");
            formResources.ApplyResources(radioButton_dec, "radioButton_dec");
            formResources.ApplyResources(radioButton_devices_dec, "radioButton_devices_dec");
            formResources.ApplyResources(radioButton_devices_hex, "radioButton_devices_hex");
            formResources.ApplyResources(radioButton_hex, "radioButton_hex");
            formResources.ApplyResources(radioButton_listMACs_dec, "radioButton_listMACs_dec");
            formResources.ApplyResources(radioButton_listMACs_hex, "radioButton_listMACs_hex");
            formResources.ApplyResources(radioButton_routes_dec, "radioButton_routes_dec");
            formResources.ApplyResources(radioButton_routes_hex, "radioButton_routes_hex");
            formResources.ApplyResources(richTextBox_versionInfo, "richTextBox_versionInfo");
            formResources.ApplyResources(saveFileDialog, "saveFileDialog");
            formResources.ApplyResources(tabPage_bootLoader, "tabPage_bootLoader");
            formResources.ApplyResources(tabPage_config, "tabPage_config");
            formResources.ApplyResources(tabPage_devices, "tabPage_devices");
            formResources.ApplyResources(tabPage_listMACs, "tabPage_listMACs");
            formResources.ApplyResources(tabPage_routes, "tabPage_routes");
            formResources.ApplyResources(toolStrip, "toolStrip");
            formResources.ApplyResources(toolStripButton_COM, "toolStripButton_COM");
            formResources.ApplyResources(toolStripButton_connect, "toolStripButton_connect");
            formResources.ApplyResources(toolStripButton_connectEthernet, "toolStripButton_connectEthernet");
            formResources.ApplyResources(toolStripButton_dial, "toolStripButton_dial");
            formResources.ApplyResources(toolStripButton_disconnect, "toolStripButton_disconnect");
            formResources.ApplyResources(toolStripButton_disconnectEthernet, "toolStripButton_disconnectEthernet");
            formResources.ApplyResources(toolStripButton_erase, "toolStripButton_erase");
            formResources.ApplyResources(toolStripButton_hangup, "toolStripButton_hangup");
            formResources.ApplyResources(toolStripButton_open, "toolStripButton_open");
            formResources.ApplyResources(toolStripButton_read, "toolStripButton_read");
            formResources.ApplyResources(toolStripButton_saveAs, "toolStripButton_saveAs");
            formResources.ApplyResources(toolStripButton_write, "toolStripButton_write");
            formResources.ApplyResources(toolStripMenuItem_COM, "toolStripMenuItem_COM");
            formResources.ApplyResources(toolStripMenuItem_connect, "toolStripMenuItem_connect");
            formResources.ApplyResources(toolStripMenuItem_connectEthernet, "toolStripMenuItem_connectEthernet");
            formResources.ApplyResources(toolStripMenuItem_dial, "toolStripMenuItem_dial");
            formResources.ApplyResources(toolStripMenuItem_disconnect, "toolStripMenuItem_disconnect");
            formResources.ApplyResources(toolStripMenuItem_disconnectEthernet, "toolStripMenuItem_disconnectEthernet");
            formResources.ApplyResources(toolStripMenuItem_erase, "toolStripMenuItem_erase");
            formResources.ApplyResources(toolStripMenuItem_exit, "toolStripMenuItem_exit");
            formResources.ApplyResources(toolStripMenuItem_file, "toolStripMenuItem_file");
            formResources.ApplyResources(toolStripMenuItem_hangup, "toolStripMenuItem_hangup");
            formResources.ApplyResources(toolStripMenuItem_language, "toolStripMenuItem_language");
            formResources.ApplyResources(toolStripMenuItem_open, "toolStripMenuItem_open");
            formResources.ApplyResources(toolStripMenuItem_options, "toolStripMenuItem_options");
            formResources.ApplyResources(toolStripMenuItem_polish, "toolStripMenuItem_polish");
            formResources.ApplyResources(toolStripMenuItem_read, "toolStripMenuItem_read");
            formResources.ApplyResources(toolStripMenuItem_router, "toolStripMenuItem_router");
            formResources.ApplyResources(toolStripMenuItem_russian, "toolStripMenuItem_russian");
            formResources.ApplyResources(toolStripMenuItem_saveAs, "toolStripMenuItem_saveAs");
            formResources.ApplyResources(toolStripMenuItem_write, "toolStripMenuItem_write");
            formResources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            // The port list and the configuration fields are refreshed last, after every resource
            // text has been applied.
            UpdatePorts();
            UpdateConfigFields();
        }

        /// <summary>
        /// Метод блокирует элементы управления окна.
        /// </summary>
        private void exchangeInit()
        {
            // The wait cursor and the disabled menu, tool strip and tab control block mouse access
            // to every command while the device exchange runs; every call must be followed by
            // exchangeExit, the only code shown that turns them back on.
            Cursor = Cursors.WaitCursor;
            menuStrip.Enabled = toolStrip.Enabled = tabControl.Enabled = false;
            // Disabling the strips is not relied on alone: setting these twelve menu items to
            // Keys.None leaves no key combination that can start another command; exchangeExit
            // writes the combinations back.
            toolStripMenuItem_open.ShortcutKeys =
                toolStripMenuItem_saveAs.ShortcutKeys =
                toolStripMenuItem_connect.ShortcutKeys =
                toolStripMenuItem_disconnect.ShortcutKeys =
                toolStripMenuItem_dial.ShortcutKeys =
                toolStripMenuItem_hangup.ShortcutKeys =
                toolStripMenuItem_connectEthernet.ShortcutKeys =
                toolStripMenuItem_disconnectEthernet.ShortcutKeys =
                toolStripMenuItem_read.ShortcutKeys =
                toolStripMenuItem_write.ShortcutKeys =
                toolStripMenuItem_erase.ShortcutKeys =
                toolStripMenuItem_COM.ShortcutKeys = Keys.None;
        }

        /// <summary>
        /// Метод разблокирует элементы управления окна.
        /// </summary>
        private void exchangeExit()
        {
            // Reverses exchangeInit; if it is skipped after an exchange, the window stays disabled
            // and without shortcuts.
            Cursor = Cursors.Default;
            menuStrip.Enabled = toolStrip.Enabled = tabControl.Enabled = true;
            // The shortcuts are hard-coded here for the same twelve items that exchangeInit
            // clears, so a shortcut set anywhere else is replaced after the first exchange.
            toolStripMenuItem_open.ShortcutKeys = Keys.O | Keys.Control;
            toolStripMenuItem_saveAs.ShortcutKeys = Keys.S | Keys.Control;
            toolStripMenuItem_connect.ShortcutKeys =
                toolStripMenuItem_dial.ShortcutKeys =
                toolStripMenuItem_connectEthernet.ShortcutKeys = Keys.D1 | Keys.Control;
            toolStripMenuItem_disconnect.ShortcutKeys =
                toolStripMenuItem_hangup.ShortcutKeys =
                toolStripMenuItem_disconnectEthernet.ShortcutKeys = Keys.D0 | Keys.Control;
            toolStripMenuItem_read.ShortcutKeys = Keys.R | Keys.Control;
            toolStripMenuItem_write.ShortcutKeys = Keys.W | Keys.Control;
            toolStripMenuItem_erase.ShortcutKeys = Keys.E | Keys.Control;
            toolStripMenuItem_COM.ShortcutKeys = Keys.P | Keys.Control;
        }

        /// <summary>
        /// Обработчик события нажатия реакции на выбор НД.
        /// </summary>
        private void radioButton_dec_CheckedChanged(object sender, EventArgs e)
        {
            // Re-renders the stored MAC in the base now selected; the value in router.pars is not
            // changed. The event fires when the button is checked and when it is unchecked, so
            // this one handler covers switching either way.
            textBox_MAC_Update();
        }

        /// <summary>
        /// Обработчик события реакции на нажатие клавиши в поле ввода MAC-адреса.
        /// </summary>
        private void textBox_MAC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Decimal mode lets through only digits and control characters such as Backspace;
            // setting Handled drops any other key before it reaches the box.
            if (radioButton_dec.Checked)
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Hex mode upper-cases the key first, so a typed "a" enters as "A"; anything other
                // than digits, A–F and control characters is dropped. Pasted text does not raise
                // KeyPress and is checked only by the parsing in TextChanged and Leave.
                e.KeyChar = char.ToUpper(e.KeyChar);
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && "ABCDEF".IndexOf(e.KeyChar) == -1) e.Handled = true;
            }
        }

        /// <summary>
        /// Обработчик события изменения текста в поле ввода MAC-адреса.
        /// </summary>
        private void textBox_MAC_TextChanged(object sender, EventArgs e)
        {
            uint temp;
            // The base follows the radio button: "FF" parses to 255 in hex mode but fails in
            // decimal mode.
            NumberStyles numberstyle = radioButton_dec.Checked ? NumberStyles.Integer : NumberStyles.HexNumber;
            // Only a successful parse changes router.pars.MAC; an empty box, a non-number or a
            // value beyond uint range (e.g. 4294967296 in decimal) leaves the stored value as it
            // was.
            if (uint.TryParse(textBox_MAC.Text, numberstyle, null, out temp))
            {
                router.pars.MAC = temp;
            }
            // Rewriting the text from router.pars.MAC normalizes it at once: "007" becomes "7",
            // and text that failed to parse is replaced by the last good value, so deleting every
            // character brings the previous value back.
            textBox_MAC_Update();
        }

        /// <summary>
        /// Обработчик события потери фокуса полем ввода MAC-адреса.
        /// </summary>
        private void textBox_MAC_Leave(object sender, EventArgs e)
        {
            uint temp;
            NumberStyles numberstyle = radioButton_dec.Checked ? NumberStyles.Integer : NumberStyles.HexNumber;
            // While typing, TextChanged stores any value that fits a uint; the range limit below
            // is applied only here, when focus leaves the box.
            if (uint.TryParse(textBox_MAC.Text, numberstyle, null, out temp))
            {
                // Clamps into 1..0x7FFFFFFF: hex "FFFFFFFF" (4294967295) becomes 0x7FFFFFFF
                // (2147483647), and "0" becomes 1.
                if (temp > 0x7FFFFFFF) temp = 0x7FFFFFFF;
                if (temp < 1) temp = 1;
                router.pars.MAC = temp;
            }
            // The update shows the clamped value, e.g. "7FFFFFFF" in hex mode or "2147483647" in
            // decimal.
            textBox_MAC_Update();
        }

        /// <summary>
        /// Метод обновляет поле ввода MAC-адреса.
        /// </summary>
        private void textBox_MAC_Update()
        {
            // MaxLength limits typing to the widest 32-bit value in each base: 10 decimal digits
            // (4294967295) or 8 hex digits (FFFFFFFF). MaxLength does not restrict Text set from
            // code, so setting it before or after Text gives the same result.
            if (radioButton_dec.Checked)
            {
                textBox_MAC.MaxLength = 10;
                textBox_MAC.Text = string.Format("{0}", router.pars.MAC);
            }
            else
            {
                // {0:X} writes upper-case hex with no prefix or padding, e.g. 255 gives "FF",
                // which matches the upper-casing done in KeyPress.
                textBox_MAC.Text = string.Format("{0:X}", router.pars.MAC);
                textBox_MAC.MaxLength = 8;
            }
        }

        /// <summary>
        /// Обработчик события изменения выбранного элемента в списке режимов работы.
        /// </summary>
        private void comboBox_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is cast straight to the enum, so the item order of the list must match
            // DEVICE_MODES' numeric values.
            router.pars.Mode = (DEVICE_MODES)comboBox_mode.SelectedIndex;
        }

        /// <summary>
        /// Обработчик события изменения выбранного элемента в списке скоростей модема.
        /// </summary>
        private void comboBox_baudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule: the order of the baud-rate list must match MODEM_BAUD_RATES.
            router.pars.BaudRate = (MODEM_BAUD_RATES)comboBox_baudRate.SelectedIndex;
        }

        /// <summary>
        /// Обработчик события изменения выбранного элемента в списке представлений байтов.
        /// </summary>
        private void comboBox_byteFmt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule: the order of the byte-format list must match MODEM_BYTE_FORMATS.
            router.pars.ByteFmt = (MODEM_BYTE_FORMATS)comboBox_byteFmt.SelectedIndex;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода времени ожидания ответа от RS232 модема.
        /// </summary>
        private void numericUpDown_ctsTime_ValueChanged(object sender, EventArgs e)
        {
            // The explicit decimal-to-ushort conversion drops any fraction and throws
            // OverflowException outside 0..65535, so the control's Minimum and Maximum must stay
            // within that range; the byte casts below have the same rule with 0..255.
            router.pars.CTSTime = (ushort)numericUpDown_ctsTime.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода времени передачи одного байта.
        /// </summary>
        private void numericUpDown_byteTime_ValueChanged(object sender, EventArgs e)
        {
            router.pars.ByteTime = (ushort)numericUpDown_byteTime.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода времени начала ответа.
        /// </summary>
        private void numericUpDown_answTime_ValueChanged(object sender, EventArgs e)
        {
            router.pars.AnswTime = (ushort)numericUpDown_answTime.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода сетевого номера.
        /// </summary>
        private void numericUpDown_netNNL_ValueChanged(object sender, EventArgs e)
        {
            // A non-zero network number forces the reverse route check on and locks its box.
            // Checking first raises CheckedChanged, which sets ROUTER_CONFCHECK_ON through
            // checkBox_confCheck_CheckedChanged before the box is disabled. At 0 the box is
            // unlocked but stays checked until the user clears it. E.g. 3 gives checked and
            // disabled; going back to 0 gives enabled and still checked.
            if (numericUpDown_netNNL.Value > 0)
            {
                checkBox_confCheck.Checked = true;
            }
            checkBox_confCheck.Enabled = numericUpDown_netNNL.Value == 0;
            router.pars.NetNNL = (byte)numericUpDown_netNNL.Value;
        }

        /// <summary>
        /// Обработчик события изменения выбранного элемента в списке режимов обработки маршрутных слов.
        /// </summary>
        private void comboBox_routesMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two-entry list order must match ROUTES_MODES, as the list is rebuilt in
            // ReloadStringLiterals.
            router.pars.RoutesMode = (ROUTES_MODES)comboBox_routesMode.SelectedIndex;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода начального смещения.
        /// </summary>
        private void numericUpDown_startOffset_ValueChanged(object sender, EventArgs e)
        {
            router.pars.StartOffset = (byte)numericUpDown_startOffset.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода максимальной длины ответа.
        /// </summary>
        private void numericUpDown_maxAnswer_ValueChanged(object sender, EventArgs e)
        {
            router.pars.MaxAnswer = (byte)numericUpDown_maxAnswer.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода HCA1.
        /// </summary>
        private void numericUpDown_hca1_ValueChanged(object sender, EventArgs e)
        {
            // HCA1 receives the control's decimal Value with no conversion, unlike HCA2 and HCA4,
            // which are narrowed to byte.
            router.pars.HCA1 = numericUpDown_hca1.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода HCA2.
        /// </summary>
        private void numericUpDown_hca2_ValueChanged(object sender, EventArgs e)
        {
            router.pars.HCA2 = (byte)numericUpDown_hca2.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода HCA3.
        /// </summary>
        private void numericUpDown_hca3_ValueChanged(object sender, EventArgs e)
        {
            // HCA3, like HCA1, takes the decimal Value unconverted.
            router.pars.HCA3 = numericUpDown_hca3.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода HCA4.
        /// </summary>
        private void numericUpDown_hca4_ValueChanged(object sender, EventArgs e)
        {
            router.pars.HCA4 = (byte)numericUpDown_hca4.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода порога качества.
        /// </summary>
        private void numericUpDown_threshold_ValueChanged(object sender, EventArgs e)
        {
            router.pars.Threshold = (byte)numericUpDown_threshold.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода ширины начального окна.
        /// </summary>
        private void numericUpDown_winInitial_ValueChanged(object sender, EventArgs e)
        {
            router.pars.WinInitial = (ushort)numericUpDown_winInitial.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода ширины повторяющегося окна.
        /// </summary>
        private void numericUpDown_winRecurring_ValueChanged(object sender, EventArgs e)
        {
            router.pars.WinRecurring = (ushort)numericUpDown_winRecurring.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода диапазона затопления.
        /// </summary>
        private void numericUpDown_floodRange_ValueChanged(object sender, EventArgs e)
        {
            router.pars.FloodRange = (ushort)numericUpDown_floodRange.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода количества попыток поиска прибора.
        /// </summary>
        private void numericUpDown_searchAttempts_ValueChanged(object sender, EventArgs e)
        {
            router.pars.SearchAttempts = (byte)numericUpDown_searchAttempts.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода количества попыток трансляции.
        /// </summary>
        private void numericUpDown_routingAttempts_ValueChanged(object sender, EventArgs e)
        {
            router.pars.RoutingAttempts = (byte)numericUpDown_routingAttempts.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода количества попыток запроса при асинхронных сообщениях.
        /// </summary>
        private void numericUpDown_repeatsOnTO_ValueChanged(object sender, EventArgs e)
        {
            router.pars.RepeatsOnTO = (byte)numericUpDown_repeatsOnTO.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода времени для не зарегистрированных устройств.
        /// </summary>
        private void numericUpDown_notSpecRegTime_ValueChanged(object sender, EventArgs e)
        {
            // The not-registered time may not exceed the start routing time: with start 30,
            // entering 45 sets the field back to 30. Assigning Value raises ValueChanged again,
            // and that nested pass stores the clamped 30 before the line below stores it once
            // more.
            if (numericUpDown_notSpecRegTime.Value > numericUpDown_startRoutingTime.Value) numericUpDown_notSpecRegTime.Value = numericUpDown_startRoutingTime.Value;
            router.pars.NotSpecRegTime = (ushort)numericUpDown_notSpecRegTime.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода времени для зарегистрированных устройств.
        /// </summary>
        private void numericUpDown_specRegTime_ValueChanged(object sender, EventArgs e)
        {
            // The registered time is a signed offset checked against both ends of the routing
            // window: start + offset may not fall below the start field's Minimum. E.g. with start
            // 20 and Minimum 10, an offset of -15 gives 5, so the offset becomes 10 - 20 = -10.
            if (numericUpDown_startRoutingTime.Value + numericUpDown_specRegTime.Value < numericUpDown_startRoutingTime.Minimum)
            {
                numericUpDown_specRegTime.Value = numericUpDown_startRoutingTime.Minimum - numericUpDown_startRoutingTime.Value;
            }
            // Likewise final + offset may not exceed the final field's Maximum: with final 90 and
            // Maximum 100, an offset of 15 gives 105, so it becomes 100 - 90 = 10.
            if (numericUpDown_finalRoutingTime.Value + numericUpDown_specRegTime.Value > numericUpDown_finalRoutingTime.Maximum)
            {
                numericUpDown_specRegTime.Value = numericUpDown_finalRoutingTime.Maximum - numericUpDown_finalRoutingTime.Value;
            }
            // The cast to short allows -32768..32767, so negative offsets survive the conversion.
            router.pars.SpecRegTime = (short)numericUpDown_specRegTime.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода значения начального времени трансляции.
        /// </summary>
        private void numericUpDown_startRoutingTime_ValueChanged(object sender, EventArgs e)
        {
            // The cross-field limits apply only when router.ver.productVersion is above 5; for
            // lower versions the start time is stored without any check against the other fields.
            if (router.ver.productVersion > 5)
            {
                // Lowering the start pulls the not-registered time down with it, the same rule the
                // notSpecRegTime handler enforces from its side.
                if (numericUpDown_notSpecRegTime.Value > numericUpDown_startRoutingTime.Value) numericUpDown_notSpecRegTime.Value = numericUpDown_startRoutingTime.Value;
                // Lowering the start can also push start + registered offset below Minimum; the
                // offset is raised to Minimum − start, e.g. start 12, Minimum 10 and offset -5
                // give an offset of -2.
                if (numericUpDown_startRoutingTime.Value + numericUpDown_specRegTime.Value < numericUpDown_startRoutingTime.Minimum)
                {
                    numericUpDown_specRegTime.Value = numericUpDown_startRoutingTime.Minimum - numericUpDown_startRoutingTime.Value;
                }
                // The start may not pass the final time: with final 40, entering 50 resets the
                // start to 40, which re-enters this handler with the clamped value.
                if (numericUpDown_startRoutingTime.Value > numericUpDown_finalRoutingTime.Value) numericUpDown_startRoutingTime.Value = numericUpDown_finalRoutingTime.Value;
            }
            router.pars.StartRoutingTime = (ushort)numericUpDown_startRoutingTime.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода значения конечного времени трансляции.
        /// </summary>
        private void numericUpDown_finalRoutingTime_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the start handler, these checks run for every product version.
            if (numericUpDown_finalRoutingTime.Value + numericUpDown_specRegTime.Value > numericUpDown_finalRoutingTime.Maximum)
            {
                numericUpDown_specRegTime.Value = numericUpDown_finalRoutingTime.Maximum - numericUpDown_finalRoutingTime.Value;
            }
            // Here the start field yields: lowering final from 60 to 40 with start 50 moves start
            // to 40, and that change runs the start handler with its own checks.
            if (numericUpDown_startRoutingTime.Value > numericUpDown_finalRoutingTime.Value) numericUpDown_startRoutingTime.Value = numericUpDown_finalRoutingTime.Value;
            router.pars.FinalRoutingTime = (ushort)numericUpDown_finalRoutingTime.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода количества шагов по времени транслляции.
        /// </summary>
        private void numericUpDown_routingTimeSteps_ValueChanged(object sender, EventArgs e)
        {
            router.pars.RoutingTimeSteps = (byte)numericUpDown_routingTimeSteps.Value;
        }

        /// <summary>
        /// Обработчик события изменения значения в поле ввода количества НП.
        /// </summary>
        private void numericUpDown_maxHops_ValueChanged(object sender, EventArgs e)
        {
            router.pars.MaxHops = (byte)numericUpDown_maxHops.Value;
        }

        /// <summary>
        /// Обработчик события изменения выбора признака "Обратная проверка маршрута".
        /// </summary>
        private void checkBox_confCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox owns one bit of router.pars.Flags; setting ORs in its constant, so the
            // other bits are kept.
            if (checkBox_confCheck.Checked)
            {
                router.pars.Flags |= RouterParams.ROUTER_CONFCHECK_ON;
            }
            else
            {
                // 254 keeps every bit except the lowest, so this undoes the set branch only while
                // ROUTER_CONFCHECK_ON is that lowest bit; the two must change together.
                router.pars.Flags &= 254;
            }
        }

        /// <summary>
        /// Обработчик события изменения выбора признака "Изолировать шлюз".
        /// </summary>
        private void checkBox_acceptAny_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_acceptAny.Checked)
            {
                router.pars.Flags |= RouterParams.ROUTER_ACCEPTANY_ON;
            }
            else
            {
                // 253 clears only the second-lowest bit and pairs with ROUTER_ACCEPTANY_ON in the
                // same way.
                router.pars.Flags &= 253;
            }
        }

        /// <summary>
        /// Обработчик события изменения выбора признака "Помещать код ошибки в ответ".
        /// </summary>
        private void checkBox_errorCodes_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_errorCodes.Checked)
            {
                router.pars.Flags |= RouterParams.ROUTER_ERRORCODES_ON;
            }
            else
            {
                // 251 clears only the third-lowest bit and pairs with ROUTER_ERRORCODES_ON in the
                // same way.
                router.pars.Flags &= 251;
            }
        }

        /// <summary>
        /// Обработчик события нажатия реакции на выбор НД.
        /// </summary>
        private void radioButton_devices_dec_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws the devices grid in the base now chosen; it runs both when the button is
            // checked and when it is unchecked.
            UpdateDevicesGrid();
        }

        /// <summary>
        /// Обработчик события нажатия реакции на выбор НД.
        /// </summary>
        private void radioButton_routes_dec_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws the routes grid in the base now chosen, in the same way as the devices grid.
            UpdateRoutesGrid();
        }

        /// <summary>
        /// Обработчик события нажатия реакции на выбор НД.
        /// </summary>
        private void radioButton_listMACs_dec_CheckedChanged(object sender, EventArgs e)
        {
            // The base is the reverse of the new choice: the text still holds numbers in the
            // previous base, so they are read as hex when decimal has just been checked, and as
            // decimal otherwise. Switching from hex to decimal turns "1A" into "26".
            NumberStyles numberstyle = radioButton_listMACs_dec.Checked ? NumberStyles.HexNumber : NumberStyles.Integer;
            ArrayList macs = new ArrayList();
            foreach (string mac in textBox_listMACs.Lines)
            {
                ushort temp;
                // Lines that do not parse, or exceed 65535, are dropped without a message; unlike
                // Leave, zeros and duplicates are kept here.
                if (ushort.TryParse(mac, numberstyle, null, out temp))
                {
                    macs.Add(temp);
                }
            }
            // Each += below assigns Text and raises TextChanged, which enables the cancel button.
            textBox_listMACs.Clear();
            foreach (ushort mac in macs)
            {
                textBox_listMACs.Text += radioButton_listMACs_dec.Checked ? string.Format("{0}", mac) : string.Format("{0:X}", mac);
                textBox_listMACs.Text += "\r\n";
            }
            // TrimEnd removes the trailing "\r\n" after the last entry; if no line parsed, the box
            // ends up empty.
            textBox_listMACs.Text = textBox_listMACs.Text.TrimEnd();
        }

        /// <summary>
        /// Обработчик события реакции на нажатие клавиши в поле ввода списка MAC-адресов.
        /// </summary>
        private void textBox_listMACs_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as the single MAC field, driven by the list's own base buttons.
            if (radioButton_listMACs_dec.Checked)
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Because the key is upper-cased first, only the upper-case letters of the string
                // below can match.
                e.KeyChar = char.ToUpper(e.KeyChar);
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && "AaBbCcDdEeFf".IndexOf(e.KeyChar) == -1) e.Handled = true;
            }
        }

        /// <summary>
        /// Обработчик события изменения текста в поле ввода списка MAC-адресов.
        /// </summary>
        private void textBox_listMACs_TextChanged(object sender, EventArgs e)
        {
            // Any change enables cancel, including the rewrites done by the normalizing handlers;
            // this handler never disables it.
            button_cancelMACs.Enabled = true;
        }

        /// <summary>
        /// Обработчик события потери фокуса полем ввода списка MAC-адресов.
        /// </summary>
        private void textBox_listMACs_Leave(object sender, EventArgs e)
        {
            ushort temp;
            // The current base is used here, not the reversed one, because on leave the text is
            // already in the selected base.
            NumberStyles numberstyle = radioButton_listMACs_dec.Checked ? NumberStyles.Integer : NumberStyles.HexNumber;
            ArrayList macs = new ArrayList();
            foreach (string mac in textBox_listMACs.Lines)
            {
                // A line is accepted only if it parses to 1..65535 in the current base; zero is
                // treated like a malformed line.
                if (ushort.TryParse(mac, numberstyle, null, out temp) && temp != 0)
                {
                    // The first occurrence of a value is kept in its original order; each later
                    // one gets a warning and is dropped. E.g. decimal lines "5", "5", "0", ""
                    // leave just "5", with one duplicate warning for the second "5" and one
                    // bad-value warning for "0".
                    if (!macs.Contains(temp))
                    {
                        macs.Add(temp);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(literalResources.GetString("duplicateMACStr"), temp), literalResources.GetString("notcorrectStr"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Empty lines, including blank lines between entries, are dropped without a
                    // message; the warning texts come from literalResources, not formResources.
                    if (mac != string.Empty) MessageBox.Show(string.Format(literalResources.GetString("badMACStr"), mac), literalResources.GetString("notcorrectStr"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // The box is rebuilt only from accepted values, one per line in the current base, so
            // malformed and duplicate lines disappear from it. Each append raises TextChanged and
            // enables cancel.
            textBox_listMACs.Clear();
            foreach (ushort mac in macs)
            {
                textBox_listMACs.Text += radioButton_listMACs_dec.Checked ? string.Format("{0}", mac) : string.Format("{0:X}", mac);
                textBox_listMACs.Text += "\r\n";
            }
            // Removes the "\r\n" left after the last entry.
            textBox_listMACs.Text = textBox_listMACs.Text.TrimEnd();
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Считать конфигурацию".
        /// </summary>
        private void button_readConfig_Click(object sender, EventArgs e)
        {
            UpdateFormTitle();
            // The current status text is saved so it can be put back after the read.
            string memStatus = toolStripStatusLabel1.Text;
            toolStripStatusLabel1.Text = literalResources.GetString("readConfigStr");
            // Refresh repaints the status strip now, because the read below runs synchronously on
            // this thread and the label would otherwise not be redrawn until it finishes.
            statusStrip.Refresh();
            // The progress bar is reset and shown and the progress timer is started; both are
            // switched off again after the read, whatever its outcome.
            toolStripProgressBar.Value = 0;
            toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;
            exchangeInit();
            try
            {
                // Passes the product version held in router.ver, so the read follows whatever
                // version was last stored there.
                router.configRead(connProcessor, router.ver.productVersion);
            }
            catch
            {
                // Any exception counts as a failed exchange: the connection is closed and the
                // connect menu items are updated before the error message is shown.
                connProcessor.Disconnect();
                toolStripMenuItem_connect_Update();
                // Capturing the status text again after the disconnect makes the final restore
                // show the label as it stands at that point, not the text saved before the read.
                memStatus = toolStripStatusLabel1.Text;
                MessageBox.Show(literalResources.GetString("failReadStr"), literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Unlocking comes after the try/catch, so it runs both after a successful read and
            // after a caught failure.
            exchangeExit();
            toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;
            // The configuration fields are refreshed on both paths, before the saved status text
            // is put back.
            UpdateConfigFields();
            toolStripStatusLabel1.Text = memStatus;
            statusStrip.Refresh();
        }
    }
}
