/*
 * Main window of a tool that connects to a router device over RS-232, GSM or Ethernet and reads,
 * writes and erases its configuration, device and route tables. The Shown handler builds the
 * shared objects (router, connProcessor, bootloader data, resource managers) and loads saved
 * settings; every handler afterwards relies on them existing. Each device operation follows the
 * same sequence: save or set the status text, show the progress bar and start its timer, call
 * exchangeInit, run one router method inside try/catch, then call exchangeExit and restore the UI.
 * Any exception during an exchange drops the connection and calls
 * toolStripMenuItem_connect_Update, which sets which buttons are enabled and refills the status
 * bar and Bootloader tab fields from router.ver.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace RouterTool
{
    /// <summary>
    /// Представляет основную форму программы с набором визуальных компонентов
    /// </summary>
    public partial class RouterToolForm : Form
    {
        /// <summary>
        /// Данные и процедуры обмена с роутером
        /// </summary>
        private Router router;

        /// <summary>
        /// Процессор (канал) текущего соединения с устройством
        /// </summary>
        private ConnectionProcessor connProcessor;

        /// <summary>
        /// Структура для хранения всех данных о загрузчике и прошивке
        /// </summary>
        private Bootloader bootloader;

        /// <summary>
        /// БД данных о доступных прошивках
        /// </summary>
        private ArrayList btlDataBase;

        /// <summary>
        /// Блок данных о загрузчике
        /// </summary>
        private BootloaderData btlData;


        /// <summary>
        /// Ресурс для локализации визуальных компонентов
        /// </summary>
        private System.ComponentModel.ComponentResourceManager formResources;


        /// <summary>
        /// Ресурс для локализации информационных текстов
        /// </summary>
        public static ComponentResourceManager literalResources;


        // визуальные компоненты формы
        private IContainer components;
        /// <summary>
        /// The control fields from here down are created and configured by InitializeComponent,
        /// which the constructor calls; the handlers below only read or change their Text, Enabled,
        /// Checked and Visible properties.
        /// </summary>
        private MenuStrip menuStrip;
        private ToolStripMenuItem toolStripMenuItem_file;
        private ToolStripMenuItem toolStripMenuItem_open;
        private ToolStripMenuItem toolStripMenuItem_saveAs;
        private ToolStripSeparator toolStripSeparator_file;
        private ToolStripMenuItem toolStripMenuItem_exit;
        private ToolStripMenuItem toolStripMenuItem_options;
        private StatusStrip statusStrip;
        private ToolStripMenuItem toolStripMenuItem_COM;
        private ToolStripMenuItem toolStripMenuItem_router;
        private ToolStripMenuItem toolStripMenuItem_read;
        private ToolStripMenuItem toolStripMenuItem_write;
        private ToolStripMenuItem toolStripMenuItem_connect;
        /// <summary>
        /// Main status text: it shows the current operation or connection state, and the read,
        /// write and erase handlers save it and put it back afterwards.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel1;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private ToolStripSeparator toolStripSeparator_router2;
        /// <summary>
        /// Second status label: it holds the device version string while connected and is cleared
        /// when the status is reset or the connection is lost.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripMenuItem toolStripMenuItem_disconnect;
        /// <summary>
        /// Turned on only while a read, write or erase is running, in the same assignment that
        /// shows the progress bar, and turned off together with it.
        /// </summary>
        private Timer timer_progress;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStrip toolStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_connect;
        private ToolStripButton toolStripButton_disconnect;
        private ToolStripButton toolStripButton_read;
        private ToolStripButton toolStripButton_write;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton_COM;
        private ToolStripButton toolStripButton_open;
        private ToolStripButton toolStripButton_saveAs;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton_erase;
        private ToolStripMenuItem toolStripMenuItem_erase;
        private TabPage tabPage_bootLoader;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private GroupBox groupBox_FW;
        private Label label_productID;
        private Label label_productVariant;
        private Label label_productVersion;
        private Label label_productHard;
        private Button button_load;
        private Label label_FW_old;
        private Label label_FW_new;
        /// <summary>
        /// The four *_old text boxes show the connected device's identity from router.ver, and they
        /// are emptied whenever toolStripMenuItem_connect_Update finds no connection.
        /// </summary>
        private TextBox textBox_productHard_old;
        private TextBox textBox_productVariant_old;
        private TextBox textBox_productVersion_old;
        private TextBox textBox_productID_old;
        private TextBox textBox_productHard_new;
        private TextBox textBox_productVariant_new;
        private TextBox textBox_productVersion_new;
        private TextBox textBox_productID_new;
        private GroupBox groupBox_FWselect;
        private Label label_version;
        private Label label_product;
        private ComboBox comboBox_version;
        private ComboBox comboBox_product;
        private TabPage tabPage_listMACs;
        private RadioButton radioButton_listMACs_hex;
        private RadioButton radioButton_listMACs_dec;
        private Label label_listMACs_notation;
        private Button button_applyMACs;
        private Button button_cancelMACs;
        private TextBox textBox_listMACs;
        private TabPage tabPage_routes;
        private SplitContainer splitContainer5;
        private DataGridView dataGridView_routes;
        private SplitContainer splitContainer6;
        private RadioButton radioButton_routes_dec;
        private RadioButton radioButton_routes_hex;
        private Label label_routes_notation;
        private GroupBox groupBox_actionsRoutes;
        private Button button_writeRoutes;
        private Button button_readRoutes;
        private TabPage tabPage_devices;
        private SplitContainer splitContainer3;
        private DataGridView dataGridView_devices;
        private SplitContainer splitContainer4;
        private Label label_devices_specified_text;
        private RadioButton radioButton_devices_dec;
        private RadioButton radioButton_devices_hex;
        private Label label_devices_notation;
        private GroupBox groupBox_actionsDevices;
        private Button button_writeDevices;
        private Button button_readDevices;
        private TabPage tabPage_config;
        private SplitContainer splitContainer1;
        private GroupBox groupBox_modem;
        private NumericUpDown numericUpDown_netNNL;
        private Label label_netNNL;
        private NumericUpDown numericUpDown_answTime;
        private Label label_answTime;
        private NumericUpDown numericUpDown_byteTime;
        private Label label_byteTime;
        private NumericUpDown numericUpDown_ctsTime;
        private Label label_ctsTime;
        private ComboBox comboBox_byteFmt;
        private Label label_byteFmt;
        private ComboBox comboBox_baudRate;
        private Label label_baudRate;
        private RadioButton radioButton_hex;
        private RadioButton radioButton_dec;
        private ComboBox comboBox_mode;
        private Label label_mode;
        private TextBox textBox_MAC;
        private Label label_MAC;
        private SplitContainer splitContainer2;
        private GroupBox groupBox_host;
        private NumericUpDown numericUpDown_maxAnswer;
        private Label label_maxAnswer;
        private NumericUpDown numericUpDown_startOffset;
        private Label label_startOffset;
        private GroupBox groupBox_hca;
        private NumericUpDown numericUpDown_hca4;
        private Label label_hca4;
        private NumericUpDown numericUpDown_hca3;
        private Label label_hca3;
        private NumericUpDown numericUpDown_hca2;
        private Label label_hca2;
        private NumericUpDown numericUpDown_hca1;
        private Label label_hca1;
        private ComboBox comboBox_routesMode;
        private Label label_routesMode;
        private GroupBox groupBox_actionsConfig;
        private Button button_writeConfig;
        private Button button_readConfig;
        private GroupBox groupBox_router;
        private CheckBox checkBox_confCheck;
        private NumericUpDown numericUpDown_maxHops;
        private Label label_maxHops;
        private NumericUpDown numericUpDown_startRoutingTime;
        private Label label_startRoutingTime;
        private NumericUpDown numericUpDown_repeatsOnTO;
        private Label label_repeatsOnTO;
        private NumericUpDown numericUpDown_routingAttempts;
        private NumericUpDown numericUpDown_searchAttempts;
        private NumericUpDown numericUpDown_threshold;
        private Label label_routingAttempts;
        private Label label_searchAttempts;
        private Label label_threshold;
        private TabControl tabControl;
        private GroupBox groupBox_versionInfo;
        private RichTextBox richTextBox_versionInfo;
        private ToolStripButton toolStripButton_dial;
        private ToolStripButton toolStripButton_hangup;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator_router1;
        private ToolStripMenuItem toolStripMenuItem_dial;
        private ToolStripMenuItem toolStripMenuItem_hangup;
        private Label label_devices_notfound_text;
        private Label label_devices_found_text;
        private Label label_devices_lost_text;
        private Label label_devices_specified_count;
        private Label label_devices_found_count;
        private Label label_devices_notfound_count;
        private Label label_devices_lost_count;
        private Label label_routes_bad_count;
        private Label label_routes_good_count;
        private Label label_routes_total_count;
        private Label label_routes_bad_text;
        private Label label_routes_good_text;
        private Label label_routes_total_text;
        private Label label_devices_notspecified_count;
        private Label label_devices_notspecified_text;
        private CheckBox checkBox_acceptAny;
        private GroupBox groupBox_attempts;
        private GroupBox groupBox_windows;
        private NumericUpDown numericUpDown_winRecurring;
        private Label label_winInitial;
        private NumericUpDown numericUpDown_winInitial;
        private Label label_winRecurring;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton_connectEthernet;
        private ToolStripButton toolStripButton_disconnectEthernet;
        private ToolStripSeparator toolStripSeparator_router3;
        private ToolStripMenuItem toolStripMenuItem_connectEthernet;
        private ToolStripMenuItem toolStripMenuItem_disconnectEthernet;
        private NumericUpDown numericUpDown_notSpecRegTime;
        private Label label_notSpecRegTime;
        private Label label_floodRange;
        private NumericUpDown numericUpDown_floodRange;
        private CheckBox checkBox_errorCodes;
        private NumericUpDown numericUpDown_finalRoutingTime;
        private Label label_finalRoutingTime;
        private GroupBox groupBox_routingTime;
        private NumericUpDown numericUpDown_routingTimeSteps;
        private Label label_routingTimeSteps;
        private GroupBox groupBox_regTime;
        private NumericUpDown numericUpDown_specRegTime;
        private Label label_specRegTime;
        private Label label_specRegTimePlus;
        private ToolStripSeparator toolStripSeparator_options;
        private ToolStripMenuItem toolStripMenuItem_language;
        private ToolStripMenuItem toolStripMenuItem_russian;
        private ToolStripMenuItem toolStripMenuItem_polish;
        private GroupBox groupBox_statDevices;
        private GroupBox groupBox_statRoutes;
        private DataGridViewTextBoxColumn column_MACs;
        private DataGridViewTextBoxColumn column_index;
        private DataGridViewTextBoxColumn column_searchAttempts;
        private DataGridViewTextBoxColumn column_routingAttempts;
        private DataGridViewTextBoxColumn column_route1;
        private DataGridViewTextBoxColumn column_quality1;
        private DataGridViewTextBoxColumn column_route2;
        private DataGridViewTextBoxColumn column_quality2;
        private DataGridViewTextBoxColumn column_route3;
        private DataGridViewTextBoxColumn column_quality3;
        private DataGridViewTextBoxColumn column_Num;
        private DataGridViewTextBoxColumn column_Flags;
        private DataGridViewTextBoxColumn column_staff;
        private DataGridViewTextBoxColumn column_Offset;



        /// <summary>
        /// Конструктор формы.
        /// </summary>
        public RouterToolForm()
        {
            // инициализация визуальных компонетов
            InitializeComponent();
        }


        /// <summary>
        /// Выполняет инициализацию переменных перед запуском.
        /// </summary>
        private void RouterToolForm_Shown(object sender, EventArgs e)
        {
            // These objects are created in the Shown handler and not in the constructor, so every
            // handler that uses router, connProcessor or the resource managers depends on Shown
            // having already run.
            router = new Router();
            // Start value for the version field; fullRead and fullWrite receive
            // router.ver.productVersion as an argument, and the status bar and Bootloader tab
            // display it after a connection.
            router.ver.productVersion = 0xFF;

            // Single connection channel shared by all handlers; its CurrentConnParams.ConnType
            // decides which group of connect buttons is enabled and which status message is used.
            connProcessor = new ConnectionProcessor();

            // Bootloader and firmware data holder, created here so it exists before any handler
            // that uses it runs.
            bootloader = new Bootloader();

            // List of available firmware entries; it starts empty on every launch.
            btlDataBase = new ArrayList();

            // Bootloader data block, created empty at startup.
            btlData = new BootloaderData();

            // Resource manager for the form's own localized control properties.
            formResources = new System.ComponentModel.ComponentResourceManager(typeof(RouterToolForm));

            // Static, so message strings can be read through RouterToolForm.literalResources
            // without a form instance; every status and MessageBox text in this file is looked up
            // here by key.
            literalResources = new ComponentResourceManager(typeof(LiteralsResource));


            // загрузить параметры с диска?
            if (File.Exists("RouterTool.ini"))
            {
                // The relative name resolves against the process's current working directory, not
                // the executable folder that the open and save dialogs start in; when the file is
                // missing, the defaults set above stay in effect.
                LoadINI();
            }

            // These run after LoadINI so that loaded settings (connection parameters, language)
            // are what the ports menu, language, title and config fields show.
            UpdatePorts();
            UpdateLanguage();
            UpdateFormTitle();
            UpdateConfigFields();
        }

        /// <summary>
        /// Действия при закрытии формы.
        /// </summary>
        private void RouterToolForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // разъединиться, если надо
            toolStripMenuItem_disconnect_Click(sender, e);
        }

        /// <summary>
        /// Действие при нажатии пункта главного меню Файл->Открыть.
        /// </summary>
        private void toolStripMenuItem_open_Click(object sender, EventArgs e)
        {
            // текущий каталог диалога
            openFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

            // был выбран файл?
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // обновить заголовок
                UpdateFormTitle(openFileDialog.SafeFileName);

                // загрузить данные в буфер
                LoadFromFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Действие при нажатии пункта главного меню Файл->Сохранить как.
        /// </summary>
        private void toolStripMenuItem_saveAs_Click(object sender, EventArgs e)
        {
            // текущий каталог диалога
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

            // был выбран файл?
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // записать данные их буфера
                SaveToFile(saveFileDialog.FileName);
            }
        }


        /// <summary>
        /// Действие при нажатии пункта главного меню Файл->Выход.
        /// </summary>
        private void toolStripMenuItem_exit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so exiting through the menu also goes through the
            // disconnect handler.
            Close();
        }


        /// <summary>
        /// Обновляет содержимое меню выбора порта.
        /// </summary>
        private void toolStripMenuItem_router_DropDownOpening(object sender, EventArgs e)
        {
            // The port list is rebuilt every time this menu drops down, so ports that appear or
            // vanish while the program runs are picked up without a restart.
            UpdatePorts();
        }


        /// <summary>
        /// Действие при нажатии пункта главного меню Связь->Соединить,
        /// нажатии по иконке соединить, а также при нажатии комбинации Ctrl+1.
        /// </summary>
        private void toolStripMenuItem_connect_Click(object sender, EventArgs e)
        {
            // exchangeInit here is paired with exchangeExit at the end of the handler; because the
            // catch below swallows device errors, the closing call is reached even when the device
            // does not respond.
            exchangeInit();

            // очистка статусной строки
            toolStripStatusLabel2.Text = string.Empty;
            // Refresh repaints at once, because the handler runs on the UI thread and blocks
            // during the exchange; without it the cleared text would not show until the handler
            // returns.
            statusStrip.Refresh();

            // определить параметры соединения, если надо
            if (!connProcessor.ConnectionSet)
            {
                // в зависимости от типа соединения...
                switch (connProcessor.CurrentConnParams.ConnType)
                {
                        // ... для RS-232
                    case CONNECTION_TYPES.RS_232:
                        // connectStr1 takes one argument, the serial port name.
                        toolStripStatusLabel1.Text = string.Format(RouterToolForm.literalResources.GetString("connectStr1"), connProcessor.CurrentConnParams.PortName);
                        break;
                        // ... для GSM ...
                    case CONNECTION_TYPES.GSM:
                        // connectStr2 takes the phone number being dialed.
                        toolStripStatusLabel1.Text = string.Format(RouterToolForm.literalResources.GetString("connectStr2"), connProcessor.CurrentConnParams.PhoneNumber);
                        break;
                        // ... для Ethernet ...
                    case CONNECTION_TYPES.ETHERNET:
                        // connectStr3 takes five arguments: the four address octets IP1 to IP4
                        // followed by the TCP port, so it expects placeholders {0} to {4}.
                        toolStripStatusLabel1.Text = string.Format(RouterToolForm.literalResources.GetString("connectStr3"), connProcessor.CurrentConnParams.IP1,
                            connProcessor.CurrentConnParams.IP2, connProcessor.CurrentConnParams.IP3, connProcessor.CurrentConnParams.IP4, connProcessor.CurrentConnParams.PortTCP);
                        break;
                }
                // Shown before Connect is called, since Connect can block while the link is being
                // set up.
                statusStrip.Refresh();

                // установить соединение
                connProcessor.Connect();
            }

            // работать, если соединение было установлено...
            if (connProcessor.ConnectionSet)
            {
                // попытаться соединиться с устройством
                try
                {
                    // Reached only when ConnectionSet is true, either from an earlier connection
                    // or because the Connect call above succeeded; the device-level handshake then
                    // runs over that channel.
                    toolStripStatusLabel1.Text = RouterToolForm.literalResources.GetString("connectStr");
                    statusStrip.Refresh();
                    // If the device handshake throws, the catch closes the channel and reports
                    // connErrStr, so an open link to a device that did not answer is not kept.
                    router.deviceConnect(connProcessor);
                }
                // ошибка при соединении
                catch
                {
                    // разорвать соединение
                    connProcessor.Disconnect();

                    // предупреждение пользователю
                    MessageBox.Show(RouterToolForm.literalResources.GetString("connErrStr"), RouterToolForm.literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // обновить доступность возможных действий в интерфейсе
            toolStripMenuItem_connect_Update();

            // Called after toolStripMenuItem_connect_Update so the interface state is already
            // settled when the exchange bracket closes.
            exchangeExit();
        }


        /// <summary>
        /// Действие при нажатии пункта главного меню Связь->Разъединить,
        /// а также при разрыве соединения под контролем программы.
        /// </summary>
        private void toolStripMenuItem_disconnect_Click(object sender, EventArgs e)
        {
            // если соединение установлено
            if (connProcessor.ConnectionSet)
            {
                // The whole body is guarded by ConnectionSet, so this handler does nothing when
                // there is no connection; FormClosing and the connection dialog depend on this
                // when they call it unconditionally.
                exchangeInit();

                // выполнить соответствующую программную процедуру
                try
                {
                    toolStripStatusLabel1.Text = RouterToolForm.literalResources.GetString("disconnectStr");
                    statusStrip.Refresh();
                    // A failure here only shows a warning; the handler still continues, sets the
                    // status text and closes the channel below.
                    router.deviceDisconnect(connProcessor);
                }
                // ошибка при разъединении
                catch
                {
                    // предупреждение пользователю
                    MessageBox.Show(RouterToolForm.literalResources.GetString("disconnErrStr"), RouterToolForm.literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // в зависимости от типа соединения...
                switch (connProcessor.CurrentConnParams.ConnType)
                {
                        // ... для RS-232
                    case CONNECTION_TYPES.RS_232:
                        // The RS-232 message names the port; the GSM and Ethernet messages below
                        // take no arguments.
                        toolStripStatusLabel1.Text = string.Format(RouterToolForm.literalResources.GetString("disconnectStr1"), connProcessor.CurrentConnParams.PortName);
                        break;
                        // ... для GSM ...
                    case CONNECTION_TYPES.GSM:
                        toolStripStatusLabel1.Text = RouterToolForm.literalResources.GetString("disconnectStr2");
                        break;
                        // ... для Ethernet
                    case CONNECTION_TYPES.ETHERNET:
                        toolStripStatusLabel1.Text = RouterToolForm.literalResources.GetString("disconnectStr3");
                        break;
                }

                // The channel is closed only after deviceDisconnect, because that call still needs
                // the open channel to talk to the device.
                connProcessor.Disconnect();

                // обновить доступность возможных действий в интерфейсе
                toolStripMenuItem_connect_Update();

                // Closes the exchange bracket opened above; both calls sit inside the
                // ConnectionSet check, so they are always made as a pair.
                exchangeExit();
            }
        }


        /// <summary>
        /// Регулирует доступные в данный момент действия в зависимости
        /// от состояния соединения с устройством.
        /// </summary>
        private void toolStripMenuItem_connect_Update()
        {
            // кнопки не активны, если работаем не через локальный COM порт
            toolStripMenuItem_connect.Enabled =
                toolStripMenuItem_disconnect.Enabled =
                toolStripButton_connect.Enabled =
                toolStripButton_disconnect.Enabled =
                    (connProcessor.CurrentConnParams.ConnType == CONNECTION_TYPES.RS_232);


            // кнопки не активны, если работаем не через GSM
            // модем или сеть пользоателе
            toolStripMenuItem_dial.Enabled =
            toolStripMenuItem_hangup.Enabled =
            toolStripButton_dial.Enabled =
            toolStripButton_hangup.Enabled =
                (connProcessor.CurrentConnParams.ConnType == CONNECTION_TYPES.GSM);


            // кнопки не активны, если работаем не через сеть TCPIP
            toolStripMenuItem_connectEthernet.Enabled =
            toolStripMenuItem_disconnectEthernet.Enabled =
            toolStripButton_connectEthernet.Enabled =
            toolStripButton_disconnectEthernet.Enabled =
                (connProcessor.CurrentConnParams.ConnType == CONNECTION_TYPES.ETHERNET);

            // The per-type groups above depend only on ConnType; this branch then sets the shared
            // read/write/erase buttons, the status bar and the Bootloader fields from whether a
            // connection is actually open.
            if (!connProcessor.ConnectionSet)
            {
                // общие для различных соединений кнопки
                toolStripMenuItem_read.Enabled =
                toolStripMenuItem_write.Enabled =
                toolStripMenuItem_erase.Enabled =
                toolStripButton_read.Enabled =
                toolStripButton_write.Enabled =
                toolStripButton_erase.Enabled =
                button_readConfig.Enabled =
                button_readDevices.Enabled =
                button_readRoutes.Enabled =
                button_writeConfig.Enabled =
                button_writeDevices.Enabled =
                button_writeRoutes.Enabled =
                button_applyMACs.Enabled = false;


                // обновить текст меню в зависимости от состояния
                toolStripMenuItem_connect.Text =
                    toolStripButton_connect.Text = RouterToolForm.literalResources.GetString("menuConnectStr");
                // The port name is added only when ports exist; the text is reset from
                // menuConnectStr just above on every call, so repeated updates never pile up port
                // names.
                if (connProcessor.PortsAvailable)
                {
                    // The same suffix is added to the menu item and the toolbar button separately,
                    // because they were assigned a shared base string in the chained assignment
                    // above.
                    toolStripMenuItem_connect.Text += string.Format(RouterToolForm.literalResources.GetString("menuConnectStr1"), connProcessor.CurrentConnParams.PortName);
                    toolStripButton_connect.Text += string.Format(RouterToolForm.literalResources.GetString("menuConnectStr1"), connProcessor.CurrentConnParams.PortName);
                }
                // Only the toolbar button text gets the Ctrl+1 hint.
                toolStripButton_connect.Text += " (Ctrl+1)";


                // очистка статусной строки
                toolStripStatusLabel1.Text = RouterToolForm.literalResources.GetString("failConnectStr");
                // The version string from a previous connection is cleared, so stale device data
                // is not shown while disconnected.
                toolStripStatusLabel2.Text = string.Empty;
                statusStrip.Refresh();

                // обновление кнопки
                button_load_Update();

                // очистка полей формы
                textBox_productID_old.Text = 
                    textBox_productVersion_old.Text = 
                    textBox_productVariant_old.Text = 
                    textBox_productHard_old.Text = 
                        string.Empty;
            }

            else
            {
                // общие для различных соединений кнопки
                toolStripMenuItem_read.Enabled =
                toolStripMenuItem_write.Enabled =
                toolStripMenuItem_erase.Enabled =
                toolStripButton_read.Enabled =
                toolStripButton_write.Enabled =
                toolStripButton_erase.Enabled =
                button_readConfig.Enabled =
                button_readDevices.Enabled =
                button_readRoutes.Enabled =
                button_writeConfig.Enabled =
                button_writeDevices.Enabled =
                button_writeRoutes.Enabled =
                button_applyMACs.Enabled = true;


                // в зависимости от типа соединения...
                switch (connProcessor.CurrentConnParams.ConnType)
                {
                        // ... для RS-232
                    case CONNECTION_TYPES.RS_232:
                        // Success messages mirror the connect messages: port name for RS-232,
                        // phone number for GSM, and four IP octets plus TCP port for Ethernet.
                        toolStripStatusLabel1.Text = string.Format(RouterToolForm.literalResources.GetString("goodConnectStr1"), connProcessor.CurrentConnParams.PortName);
                        break;
                        // ... для GSM ...
                    case CONNECTION_TYPES.GSM:
                        toolStripStatusLabel1.Text = string.Format(RouterToolForm.literalResources.GetString("goodConnectStr2"), connProcessor.CurrentConnParams.PhoneNumber);
                        break;
                        // ... для Ethernet ...
                    case CONNECTION_TYPES.ETHERNET:
                        toolStripStatusLabel1.Text = string.Format(RouterToolForm.literalResources.GetString("goodConnectStr3"), connProcessor.CurrentConnParams.IP1,
                            connProcessor.CurrentConnParams.IP2, connProcessor.CurrentConnParams.IP3, connProcessor.CurrentConnParams.IP4, connProcessor.CurrentConnParams.PortTCP);
                        break;
                }

                // versionStr is formatted with five values in this order: productId,
                // productVersion, productVariant, productHard and revision.
                toolStripStatusLabel2.Text = string.Format(RouterToolForm.literalResources.GetString("versionStr"), router.ver.productId, router.ver.productVersion, router.ver.productVariant, router.ver.productHard, router.ver.revision);
                statusStrip.Refresh();

                // обновить данные на форме
                UpdateConfigFields();

                // состояние кнопки
                button_load_Update();


                // заполнение полей с данными о найденном устройстве в вкладке "Загрузчик"
                textBox_productID_old.Text = router.ver.productId.ToString();
                // These four fields are refilled from router.ver on every update while connected,
                // which is what the Bootloader tab compares against the new firmware fields.
                textBox_productVersion_old.Text = router.ver.productVersion.ToString();
                textBox_productVariant_old.Text = router.ver.productVariant.ToString();
                textBox_productHard_old.Text = router.ver.productHard.ToString();
            }
        }


        /// <summary>
        /// Действие при нажатии пункта главного меню Связь->Загрузить,
        /// а также при нажатии иконки загрузить.
        /// </summary>
        private void toolStripMenuItem_read_Click(object sender, EventArgs e)
        {
            // обновление имени открытого (или нового) файла
            UpdateFormTitle();

            // запомнить содержимое статусной строки
            string memStatus = toolStripStatusLabel1.Text;

            // началась загрузка
            toolStripStatusLabel1.Text = RouterToolForm.literalResources.GetString("readStr");
            // Forces the "reading" text onto the screen before the blocking read starts.
            statusStrip.Refresh();

            // сбросить значение индикатора загрузки
            toolStripProgressBar.Value = 0;
            // The chained assignment sets all three flags true: the progress bar is enabled and
            // shown, and the timer starts for the length of the read.
            toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;

            // Opens the exchange bracket; exchangeExit below runs on both success and failure
            // because the catch does not rethrow.
            exchangeInit();

            // попытаться загрузить данных из устройства...
            try
            {
                // The current version value is passed in, so the read depends on
                // router.ver.productVersion having been set during connection.
                router.fullRead(connProcessor, router.ver.productVersion);
            }
            // ошибка при загрузке
            catch
            {
                // разорвать соединение
                connProcessor.Disconnect();
                // After dropping the link, this update disables the device buttons and rewrites
                // the status label to the disconnected text.
                toolStripMenuItem_connect_Update();

                // показать ошибку в статусной строке
                memStatus = toolStripStatusLabel1.Text;

                // предупреждение пользователю
                MessageBox.Show(RouterToolForm.literalResources.GetString("failReadStr"), RouterToolForm.literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Closes the exchange bracket after either outcome.
            exchangeExit();

            // One chained assignment hides and disables the progress bar and stops the timer.
            toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;

            // обновить данные на форме
            UpdateConfigFields();
            // The grids and MAC list are rebuilt even after a failed read, so they show whatever
            // data the router object holds at that point.
            UpdateDevicesGrid();
            UpdateRoutesGrid();
            UpdateListMACs();

            // восстановление информативной строки
            toolStripStatusLabel1.Text = memStatus;
            // Repaints the restored status: either the text saved before the read, or, after a
            // failure, the disconnected text captured in the catch.
            statusStrip.Refresh();
        }


        /// <summary>
        /// Действие при нажатии пункта главного меню Связь->Записать,
        /// а также при нажатии иконки записать.
        /// </summary>
        private void toolStripMenuItem_write_Click(object sender, EventArgs e)
        {
            // спросить подтверждения у пользователя
            if (MessageBox.Show(RouterToolForm.literalResources.GetString("writeQuestStr"), RouterToolForm.literalResources.GetString("questStr"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // запомнить содержимое статусной строки
                string memStatus = toolStripStatusLabel1.Text;

                // началась запись
                toolStripStatusLabel1.Text = RouterToolForm.literalResources.GetString("writeStr");
                // Forces the "writing" text to appear before the blocking write begins; nothing is
                // sent unless the user answered Yes.
                statusStrip.Refresh();

                // сбросить значение индикатора загрузки
                toolStripProgressBar.Value = 0;
                // The progress bar and its timer are active only for the length of the write.
                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;

                // Opens the exchange bracket that exchangeExit closes below on every path.
                exchangeInit();

                // попытаться записать данные в устройство...
                try
                {
                    // Sends the router object's current data to the device, using the version
                    // value read at connection time.
                    router.fullWrite(connProcessor, router.ver.productVersion);
                }

                // ошибка при записи
                catch
                {
                    // разорвать соединение
                    connProcessor.Disconnect();
                    // Disables the device actions and sets the disconnected status, which the next
                    // line then captures so it stays visible after the write ends.
                    toolStripMenuItem_connect_Update();

                    // показать ошибку в статусной строке
                    memStatus = toolStripStatusLabel1.Text;

                    // предупреждение пользователю
                    MessageBox.Show(RouterToolForm.literalResources.GetString("failWriteStr"), RouterToolForm.literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Closes the exchange bracket whether or not the write threw.
                exchangeExit();

                // Hides the progress bar and stops its timer.
                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;

                // восстановление статусной строки
                toolStripStatusLabel1.Text = memStatus;
                // Unlike the read handler, the form fields are not refreshed after a write,
                // because the data came from them.
                statusStrip.Refresh();
            }
        }


        /// <summary>
        /// Действие при нажатии пункта главного меню Связь->Забыть таблицы,
        /// а также при нажатии иконки забыть таблицы.
        /// </summary>
        private void toolStripMenuItem_erase_Click(object sender, EventArgs e)
        {
            // спросить подтверждения у пользователя
            if (MessageBox.Show(RouterToolForm.literalResources.GetString("eraseQuestStr"), RouterToolForm.literalResources.GetString("questStr"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // запомнить содержимое статусной строки
                string memStatus = toolStripStatusLabel1.Text;

                // началось стирание
                toolStripStatusLabel1.Text = RouterToolForm.literalResources.GetString("eraseStr");
                // Shown before the blocking erase call; nothing happens unless the user confirmed.
                statusStrip.Refresh();

                // сбросить значение индикатора загрузки
                toolStripProgressBar.Value = 0;
                // The progress bar and timer run only while the erase is in progress.
                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = true;

                // Opens the exchange bracket that is closed after the try/catch.
                exchangeInit();

                // попытаться стереть таблицы в устройстве...
                try
                {
                    // Erases the tables on the device; nothing in this handler clears the local
                    // copies directly.
                    router.tablesErase(connProcessor);
                }

                // ошибка при стирании
                catch
                {
                    // разорвать соединение
                    connProcessor.Disconnect();
                    // On failure the link is closed and the interface switches to the disconnected
                    // state before the error is shown.
                    toolStripMenuItem_connect_Update();

                    // показать ошибку в статусной строке
                    memStatus = toolStripStatusLabel1.Text;

                    // предупреждение пользователю
                    MessageBox.Show(RouterToolForm.literalResources.GetString("failEraseStr"), RouterToolForm.literalResources.GetString("errStr"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Closes the exchange bracket on both paths.
                exchangeExit();

                // Hides the progress bar and stops its timer.
                toolStripProgressBar.Enabled = toolStripProgressBar.Visible = timer_progress.Enabled = false;

                // восстановление статусной строки
                toolStripStatusLabel1.Text = memStatus;
                // Repaints the restored or disconnected status text.
                statusStrip.Refresh();

                // обновить таблицы на экране
                if (connProcessor.ConnectionSet)
                {
                    // Runs only when the connection is still open, which rules out the failure
                    // path that disconnected; the route table is read back first, then the device
                    // table, so the screen shows the device's state after the erase.
                    button_readRoutes_Click(sender, e);
                    button_readDevices_Click(sender, e);
                }
            }
        }


        /// <summary>
        /// Действие при нажатии пункта главного меню Связь->Параметры соединения.
        /// </summary>
        private void toolStripMenuItem_COM_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current parameters and returns its result through its
            // ConnParams property.
            ConnectionForm connectionForm = new ConnectionForm(connProcessor.CurrentConnParams);

            // Passing this makes the main form the dialog's owner; parameters change only when the
            // user confirms with OK.
            if (connectionForm.ShowDialog(this) == DialogResult.OK)
            {
                // изменился тип связи? разорвать соединение
                if (connProcessor.CurrentConnParams.ConnType != connectionForm.ConnParams.ConnType)
                {
                    // разорвать прошлое соединение
                    toolStripMenuItem_disconnect_Click(sender, e);
                }
 
                // Assigned only after the disconnect above, because that handler uses the old
                // ConnType to choose its status message and disconnect path.
                connProcessor.CurrentConnParams = connectionForm.ConnParams;
                // Saves the new parameters immediately, so LoadINI restores them on the next
                // start.
                SaveINI();
                // Rebuilds the port-related menu for the new parameters.
                UpdatePorts();
            }
 
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after ConnParams has been read.
            connectionForm.Dispose();
        }


        /// <summary>
        /// Действие при нажатии пункта Опции->Язык->Русский.
        /// </summary>
        private void toolStripMenuItem_russian_Click(object sender, EventArgs e)
        {
            // Every language item is unchecked first, so exactly one language stays checked after
            // the click.
            foreach (ToolStripMenuItem menuItem in toolStripMenuItem_language.DropDownItems)
            {
                // Clears the check mark on each language item in turn.
                menuItem.Checked = false;
            }
            // Marks Russian as the only selected language.
            toolStripMenuItem_russian.Checked = true;

            // Only the UI culture of the current thread changes; resource lookups made on this
            // thread afterwards pick the "ru" satellite resources.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");
            // Reloads the localized texts now that the culture has changed.
            ReloadStringLiterals();

            // Saves the language choice so it is applied again at the next start.
            SaveINI();
        }


        /// <summary>
        /// Действие при нажатии пункта Опции->Язык->Польский.
        /// </summary>
        private void toolStripMenuItem_polish_Click(object sender, EventArgs e)
        {
            // Same pattern as the Russian handler: clear every check mark, then mark the chosen
            // item.
            foreach (ToolStripMenuItem menuItem in toolStripMenuItem_language.DropDownItems)
            {
                // Clears the check mark on each language item in turn.
                menuItem.Checked = false;
            }
            // Marks Polish as the only selected language.
            toolStripMenuItem_polish.Checked = true;

            // Switches the thread's UI culture to "pl" before the texts are reloaded, so the
            // reload picks up the Polish resources.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("pl");
            // Reloads the localized texts under the new culture.
            ReloadStringLiterals();

            // Saves the choice so the next start uses Polish.
            SaveINI();
        }
    }
}
