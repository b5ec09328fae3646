namespace RouterTool
{
    /// <summary>
    /// The Main Form for the RouterTool
    /// </summary>
    public partial class RouterToolForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RouterToolForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.groupBox_FW = new System.Windows.Forms.GroupBox();
            this.label_productID = new System.Windows.Forms.Label();
            this.label_productVariant = new System.Windows.Forms.Label();
            this.label_productVersion = new System.Windows.Forms.Label();
            this.label_productHard = new System.Windows.Forms.Label();
            this.button_load = new System.Windows.Forms.Button();
            this.label_FW_old = new System.Windows.Forms.Label();
            this.label_FW_new = new System.Windows.Forms.Label();
            this.textBox_productHard_old = new System.Windows.Forms.TextBox();
            this.textBox_productVariant_old = new System.Windows.Forms.TextBox();
            this.textBox_productVersion_old = new System.Windows.Forms.TextBox();
            this.textBox_productID_old = new System.Windows.Forms.TextBox();
            this.textBox_productHard_new = new System.Windows.Forms.TextBox();
            this.textBox_productVariant_new = new System.Windows.Forms.TextBox();
            this.textBox_productVersion_new = new System.Windows.Forms.TextBox();
            this.textBox_productID_new = new System.Windows.Forms.TextBox();
            this.groupBox_FWselect = new System.Windows.Forms.GroupBox();
            this.label_version = new System.Windows.Forms.Label();
            this.label_product = new System.Windows.Forms.Label();
            this.comboBox_version = new System.Windows.Forms.ComboBox();
            this.comboBox_product = new System.Windows.Forms.ComboBox();
            this.groupBox_versionInfo = new System.Windows.Forms.GroupBox();
            this.richTextBox_versionInfo = new System.Windows.Forms.RichTextBox();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.dataGridView_routes = new System.Windows.Forms.DataGridView();
            this.column_Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Flags = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_staff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_Offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.label_routes_bad_count = new System.Windows.Forms.Label();
            this.label_routes_good_count = new System.Windows.Forms.Label();
            this.label_routes_total_count = new System.Windows.Forms.Label();
            this.label_routes_bad_text = new System.Windows.Forms.Label();
            this.label_routes_good_text = new System.Windows.Forms.Label();
            this.label_routes_total_text = new System.Windows.Forms.Label();
            this.radioButton_routes_dec = new System.Windows.Forms.RadioButton();
            this.radioButton_routes_hex = new System.Windows.Forms.RadioButton();
            this.label_routes_notation = new System.Windows.Forms.Label();
            this.groupBox_statRoutes = new System.Windows.Forms.GroupBox();
            this.groupBox_actionsRoutes = new System.Windows.Forms.GroupBox();
            this.button_writeRoutes = new System.Windows.Forms.Button();
            this.button_readRoutes = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dataGridView_devices = new System.Windows.Forms.DataGridView();
            this.column_MACs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_searchAttempts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_routingAttempts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_route1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_quality1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_route2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_quality2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_route3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_quality3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.label_devices_notspecified_count = new System.Windows.Forms.Label();
            this.label_devices_notspecified_text = new System.Windows.Forms.Label();
            this.label_devices_lost_count = new System.Windows.Forms.Label();
            this.label_devices_notfound_count = new System.Windows.Forms.Label();
            this.label_devices_specified_text = new System.Windows.Forms.Label();
            this.label_devices_found_count = new System.Windows.Forms.Label();
            this.label_devices_specified_count = new System.Windows.Forms.Label();
            this.label_devices_lost_text = new System.Windows.Forms.Label();
            this.label_devices_notfound_text = new System.Windows.Forms.Label();
            this.label_devices_found_text = new System.Windows.Forms.Label();
            this.radioButton_devices_dec = new System.Windows.Forms.RadioButton();
            this.radioButton_devices_hex = new System.Windows.Forms.RadioButton();
            this.label_devices_notation = new System.Windows.Forms.Label();
            this.groupBox_statDevices = new System.Windows.Forms.GroupBox();
            this.groupBox_actionsDevices = new System.Windows.Forms.GroupBox();
            this.button_writeDevices = new System.Windows.Forms.Button();
            this.button_readDevices = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox_router = new System.Windows.Forms.GroupBox();
            this.groupBox_regTime = new System.Windows.Forms.GroupBox();
            this.label_specRegTimePlus = new System.Windows.Forms.Label();
            this.numericUpDown_specRegTime = new System.Windows.Forms.NumericUpDown();
            this.label_specRegTime = new System.Windows.Forms.Label();
            this.numericUpDown_notSpecRegTime = new System.Windows.Forms.NumericUpDown();
            this.label_notSpecRegTime = new System.Windows.Forms.Label();
            this.groupBox_routingTime = new System.Windows.Forms.GroupBox();
            this.numericUpDown_routingTimeSteps = new System.Windows.Forms.NumericUpDown();
            this.label_routingTimeSteps = new System.Windows.Forms.Label();
            this.numericUpDown_finalRoutingTime = new System.Windows.Forms.NumericUpDown();
            this.label_finalRoutingTime = new System.Windows.Forms.Label();
            this.numericUpDown_startRoutingTime = new System.Windows.Forms.NumericUpDown();
            this.label_startRoutingTime = new System.Windows.Forms.Label();
            this.checkBox_errorCodes = new System.Windows.Forms.CheckBox();
            this.groupBox_windows = new System.Windows.Forms.GroupBox();
            this.label_floodRange = new System.Windows.Forms.Label();
            this.numericUpDown_floodRange = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_winRecurring = new System.Windows.Forms.NumericUpDown();
            this.label_winInitial = new System.Windows.Forms.Label();
            this.numericUpDown_winInitial = new System.Windows.Forms.NumericUpDown();
            this.label_winRecurring = new System.Windows.Forms.Label();
            this.groupBox_attempts = new System.Windows.Forms.GroupBox();
            this.numericUpDown_searchAttempts = new System.Windows.Forms.NumericUpDown();
            this.label_searchAttempts = new System.Windows.Forms.Label();
            this.numericUpDown_routingAttempts = new System.Windows.Forms.NumericUpDown();
            this.label_routingAttempts = new System.Windows.Forms.Label();
            this.checkBox_acceptAny = new System.Windows.Forms.CheckBox();
            this.checkBox_confCheck = new System.Windows.Forms.CheckBox();
            this.numericUpDown_maxHops = new System.Windows.Forms.NumericUpDown();
            this.label_maxHops = new System.Windows.Forms.Label();
            this.numericUpDown_repeatsOnTO = new System.Windows.Forms.NumericUpDown();
            this.label_repeatsOnTO = new System.Windows.Forms.Label();
            this.numericUpDown_threshold = new System.Windows.Forms.NumericUpDown();
            this.label_threshold = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox_modem = new System.Windows.Forms.GroupBox();
            this.numericUpDown_netNNL = new System.Windows.Forms.NumericUpDown();
            this.label_netNNL = new System.Windows.Forms.Label();
            this.numericUpDown_answTime = new System.Windows.Forms.NumericUpDown();
            this.label_answTime = new System.Windows.Forms.Label();
            this.numericUpDown_byteTime = new System.Windows.Forms.NumericUpDown();
            this.label_byteTime = new System.Windows.Forms.Label();
            this.numericUpDown_ctsTime = new System.Windows.Forms.NumericUpDown();
            this.label_ctsTime = new System.Windows.Forms.Label();
            this.comboBox_byteFmt = new System.Windows.Forms.ComboBox();
            this.label_byteFmt = new System.Windows.Forms.Label();
            this.comboBox_baudRate = new System.Windows.Forms.ComboBox();
            this.label_baudRate = new System.Windows.Forms.Label();
            this.radioButton_hex = new System.Windows.Forms.RadioButton();
            this.radioButton_dec = new System.Windows.Forms.RadioButton();
            this.comboBox_mode = new System.Windows.Forms.ComboBox();
            this.label_mode = new System.Windows.Forms.Label();
            this.textBox_MAC = new System.Windows.Forms.TextBox();
            this.label_MAC = new System.Windows.Forms.Label();
            this.groupBox_host = new System.Windows.Forms.GroupBox();
            this.numericUpDown_maxAnswer = new System.Windows.Forms.NumericUpDown();
            this.label_maxAnswer = new System.Windows.Forms.Label();
            this.numericUpDown_startOffset = new System.Windows.Forms.NumericUpDown();
            this.label_startOffset = new System.Windows.Forms.Label();
            this.groupBox_hca = new System.Windows.Forms.GroupBox();
            this.numericUpDown_hca4 = new System.Windows.Forms.NumericUpDown();
            this.label_hca4 = new System.Windows.Forms.Label();
            this.numericUpDown_hca3 = new System.Windows.Forms.NumericUpDown();
            this.label_hca3 = new System.Windows.Forms.Label();
            this.numericUpDown_hca2 = new System.Windows.Forms.NumericUpDown();
            this.label_hca2 = new System.Windows.Forms.Label();
            this.numericUpDown_hca1 = new System.Windows.Forms.NumericUpDown();
            this.label_hca1 = new System.Windows.Forms.Label();
            this.comboBox_routesMode = new System.Windows.Forms.ComboBox();
            this.label_routesMode = new System.Windows.Forms.Label();
            this.groupBox_actionsConfig = new System.Windows.Forms.GroupBox();
            this.button_writeConfig = new System.Windows.Forms.Button();
            this.button_readConfig = new System.Windows.Forms.Button();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_file = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_saveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_file = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_router = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_connect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_router1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_dial = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_hangup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_router2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_connectEthernet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_disconnectEthernet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_router3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_read = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_write = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_erase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_options = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_COM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_options = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_language = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_russian = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_polish = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timer_progress = new System.Windows.Forms.Timer(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_open = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_saveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_connect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_disconnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_dial = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_hangup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_connectEthernet = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_disconnectEthernet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_read = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_write = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_erase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_COM = new System.Windows.Forms.ToolStripButton();
            this.tabPage_bootLoader = new System.Windows.Forms.TabPage();
            this.tabPage_listMACs = new System.Windows.Forms.TabPage();
            this.radioButton_listMACs_hex = new System.Windows.Forms.RadioButton();
            this.radioButton_listMACs_dec = new System.Windows.Forms.RadioButton();
            this.label_listMACs_notation = new System.Windows.Forms.Label();
            this.button_applyMACs = new System.Windows.Forms.Button();
            this.button_cancelMACs = new System.Windows.Forms.Button();
            this.textBox_listMACs = new System.Windows.Forms.TextBox();
            this.tabPage_routes = new System.Windows.Forms.TabPage();
            this.tabPage_devices = new System.Windows.Forms.TabPage();
            this.tabPage_config = new System.Windows.Forms.TabPage();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.groupBox_FW.SuspendLayout();
            this.groupBox_FWselect.SuspendLayout();
            this.groupBox_versionInfo.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_routes)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.groupBox_actionsRoutes.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_devices)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox_actionsDevices.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox_router.SuspendLayout();
            this.groupBox_regTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_specRegTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_notSpecRegTime)).BeginInit();
            this.groupBox_routingTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_routingTimeSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_finalRoutingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_startRoutingTime)).BeginInit();
            this.groupBox_windows.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_floodRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_winRecurring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_winInitial)).BeginInit();
            this.groupBox_attempts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_searchAttempts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_routingAttempts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxHops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_repeatsOnTO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_threshold)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox_modem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_netNNL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_answTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_byteTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctsTime)).BeginInit();
            this.groupBox_host.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_startOffset)).BeginInit();
            this.groupBox_hca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hca4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hca3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hca2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hca1)).BeginInit();
            this.groupBox_actionsConfig.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.tabPage_bootLoader.SuspendLayout();
            this.tabPage_listMACs.SuspendLayout();
            this.tabPage_routes.SuspendLayout();
            this.tabPage_devices.SuspendLayout();
            this.tabPage_config.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer7
            // 
            resources.ApplyResources(this.splitContainer7, "splitContainer7");
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            resources.ApplyResources(this.splitContainer7.Panel1, "splitContainer7.Panel1");
            this.splitContainer7.Panel1.Controls.Add(this.splitContainer8);
            // 
            // splitContainer7.Panel2
            // 
            resources.ApplyResources(this.splitContainer7.Panel2, "splitContainer7.Panel2");
            this.splitContainer7.Panel2.Controls.Add(this.groupBox_versionInfo);
            this.splitContainer7.TabStop = false;
            // 
            // splitContainer8
            // 
            resources.ApplyResources(this.splitContainer8, "splitContainer8");
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            resources.ApplyResources(this.splitContainer8.Panel1, "splitContainer8.Panel1");
            this.splitContainer8.Panel1.Controls.Add(this.groupBox_FW);
            // 
            // splitContainer8.Panel2
            // 
            resources.ApplyResources(this.splitContainer8.Panel2, "splitContainer8.Panel2");
            this.splitContainer8.Panel2.Controls.Add(this.groupBox_FWselect);
            this.splitContainer8.TabStop = false;
            // 
            // groupBox_FW
            // 
            resources.ApplyResources(this.groupBox_FW, "groupBox_FW");
            this.groupBox_FW.Controls.Add(this.label_productID);
            this.groupBox_FW.Controls.Add(this.label_productVariant);
            this.groupBox_FW.Controls.Add(this.label_productVersion);
            this.groupBox_FW.Controls.Add(this.label_productHard);
            this.groupBox_FW.Controls.Add(this.button_load);
            this.groupBox_FW.Controls.Add(this.label_FW_old);
            this.groupBox_FW.Controls.Add(this.label_FW_new);
            this.groupBox_FW.Controls.Add(this.textBox_productHard_old);
            this.groupBox_FW.Controls.Add(this.textBox_productVariant_old);
            this.groupBox_FW.Controls.Add(this.textBox_productVersion_old);
            this.groupBox_FW.Controls.Add(this.textBox_productID_old);
            this.groupBox_FW.Controls.Add(this.textBox_productHard_new);
            this.groupBox_FW.Controls.Add(this.textBox_productVariant_new);
            this.groupBox_FW.Controls.Add(this.textBox_productVersion_new);
            this.groupBox_FW.Controls.Add(this.textBox_productID_new);
            this.groupBox_FW.Name = "groupBox_FW";
            this.groupBox_FW.TabStop = false;
            // 
            // label_productID
            // 
            resources.ApplyResources(this.label_productID, "label_productID");
            this.label_productID.Name = "label_productID";
            // 
            // label_productVariant
            // 
            resources.ApplyResources(this.label_productVariant, "label_productVariant");
            this.label_productVariant.Name = "label_productVariant";
            // 
            // label_productVersion
            // 
            resources.ApplyResources(this.label_productVersion, "label_productVersion");
            this.label_productVersion.Name = "label_productVersion";
            // 
            // label_productHard
            // 
            resources.ApplyResources(this.label_productHard, "label_productHard");
            this.label_productHard.Name = "label_productHard";
            // 
            // button_load
            // 
            resources.ApplyResources(this.button_load, "button_load");
            this.button_load.Name = "button_load";
            this.button_load.UseVisualStyleBackColor = true;
            this.button_load.Click += new System.EventHandler(this.button_load_Click);
            // 
            // label_FW_old
            // 
            resources.ApplyResources(this.label_FW_old, "label_FW_old");
            this.label_FW_old.Name = "label_FW_old";
            // 
            // label_FW_new
            // 
            resources.ApplyResources(this.label_FW_new, "label_FW_new");
            this.label_FW_new.Name = "label_FW_new";
            // 
            // textBox_productHard_old
            // 
            resources.ApplyResources(this.textBox_productHard_old, "textBox_productHard_old");
            this.textBox_productHard_old.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_productHard_old.Name = "textBox_productHard_old";
            this.textBox_productHard_old.ReadOnly = true;
            this.textBox_productHard_old.TabStop = false;
            // 
            // textBox_productVariant_old
            // 
            resources.ApplyResources(this.textBox_productVariant_old, "textBox_productVariant_old");
            this.textBox_productVariant_old.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_productVariant_old.Name = "textBox_productVariant_old";
            this.textBox_productVariant_old.ReadOnly = true;
            this.textBox_productVariant_old.TabStop = false;
            // 
            // textBox_productVersion_old
            // 
            resources.ApplyResources(this.textBox_productVersion_old, "textBox_productVersion_old");
            this.textBox_productVersion_old.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_productVersion_old.Name = "textBox_productVersion_old";
            this.textBox_productVersion_old.ReadOnly = true;
            this.textBox_productVersion_old.TabStop = false;
            // 
            // textBox_productID_old
            // 
            resources.ApplyResources(this.textBox_productID_old, "textBox_productID_old");
            this.textBox_productID_old.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_productID_old.Name = "textBox_productID_old";
            this.textBox_productID_old.ReadOnly = true;
            this.textBox_productID_old.TabStop = false;
            // 
            // textBox_productHard_new
            // 
            resources.ApplyResources(this.textBox_productHard_new, "textBox_productHard_new");
            this.textBox_productHard_new.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_productHard_new.Name = "textBox_productHard_new";
            this.textBox_productHard_new.ReadOnly = true;
            this.textBox_productHard_new.TabStop = false;
            // 
            // textBox_productVariant_new
            // 
            resources.ApplyResources(this.textBox_productVariant_new, "textBox_productVariant_new");
            this.textBox_productVariant_new.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_productVariant_new.Name = "textBox_productVariant_new";
            this.textBox_productVariant_new.ReadOnly = true;
            this.textBox_productVariant_new.TabStop = false;
            // 
            // textBox_productVersion_new
            // 
            resources.ApplyResources(this.textBox_productVersion_new, "textBox_productVersion_new");
            this.textBox_productVersion_new.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_productVersion_new.Name = "textBox_productVersion_new";
            this.textBox_productVersion_new.ReadOnly = true;
            this.textBox_productVersion_new.TabStop = false;
            // 
            // textBox_productID_new
            // 
            resources.ApplyResources(this.textBox_productID_new, "textBox_productID_new");
            this.textBox_productID_new.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_productID_new.Name = "textBox_productID_new";
            this.textBox_productID_new.ReadOnly = true;
            this.textBox_productID_new.TabStop = false;
            // 
            // groupBox_FWselect
            // 
            resources.ApplyResources(this.groupBox_FWselect, "groupBox_FWselect");
            this.groupBox_FWselect.Controls.Add(this.label_version);
            this.groupBox_FWselect.Controls.Add(this.label_product);
            this.groupBox_FWselect.Controls.Add(this.comboBox_version);
            this.groupBox_FWselect.Controls.Add(this.comboBox_product);
            this.groupBox_FWselect.Name = "groupBox_FWselect";
            this.groupBox_FWselect.TabStop = false;
            // 
            // label_version
            // 
            resources.ApplyResources(this.label_version, "label_version");
            this.label_version.Name = "label_version";
            // 
            // label_product
            // 
            resources.ApplyResources(this.label_product, "label_product");
            this.label_product.Name = "label_product";
            // 
            // comboBox_version
            // 
            resources.ApplyResources(this.comboBox_version, "comboBox_version");
            this.comboBox_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_version.FormattingEnabled = true;
            this.comboBox_version.Name = "comboBox_version";
            this.comboBox_version.SelectedIndexChanged += new System.EventHandler(this.comboBox_version_SelectedIndexChanged);
            // 
            // comboBox_product
            // 
            resources.ApplyResources(this.comboBox_product, "comboBox_product");
            this.comboBox_product.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_product.FormattingEnabled = true;
            this.comboBox_product.Name = "comboBox_product";
            this.comboBox_product.SelectedIndexChanged += new System.EventHandler(this.comboBox_product_SelectedIndexChanged);
            // 
            // groupBox_versionInfo
            // 
            resources.ApplyResources(this.groupBox_versionInfo, "groupBox_versionInfo");
            this.groupBox_versionInfo.Controls.Add(this.richTextBox_versionInfo);
            this.groupBox_versionInfo.Name = "groupBox_versionInfo";
            this.groupBox_versionInfo.TabStop = false;
            // 
            // richTextBox_versionInfo
            // 
            resources.ApplyResources(this.richTextBox_versionInfo, "richTextBox_versionInfo");
            this.richTextBox_versionInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox_versionInfo.Name = "richTextBox_versionInfo";
            this.richTextBox_versionInfo.ReadOnly = true;
            this.richTextBox_versionInfo.TabStop = false;
            // 
            // splitContainer5
            // 
            resources.ApplyResources(this.splitContainer5, "splitContainer5");
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            resources.ApplyResources(this.splitContainer5.Panel1, "splitContainer5.Panel1");
            this.splitContainer5.Panel1.Controls.Add(this.dataGridView_routes);
            // 
            // splitContainer5.Panel2
            // 
            resources.ApplyResources(this.splitContainer5.Panel2, "splitContainer5.Panel2");
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer5.TabStop = false;
            // 
            // dataGridView_routes
            // 
            resources.ApplyResources(this.dataGridView_routes, "dataGridView_routes");
            this.dataGridView_routes.AllowUserToAddRows = false;
            this.dataGridView_routes.AllowUserToDeleteRows = false;
            this.dataGridView_routes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_routes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_routes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_Num,
            this.column_Flags,
            this.column_staff,
            this.column_Offset});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_routes.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_routes.Name = "dataGridView_routes";
            this.dataGridView_routes.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_routes.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_routes.TabStop = false;
            // 
            // column_Num
            // 
            resources.ApplyResources(this.column_Num, "column_Num");
            this.column_Num.Name = "column_Num";
            this.column_Num.ReadOnly = true;
            // 
            // column_Flags
            // 
            resources.ApplyResources(this.column_Flags, "column_Flags");
            this.column_Flags.Name = "column_Flags";
            this.column_Flags.ReadOnly = true;
            // 
            // column_staff
            // 
            resources.ApplyResources(this.column_staff, "column_staff");
            this.column_staff.Name = "column_staff";
            this.column_staff.ReadOnly = true;
            // 
            // column_Offset
            // 
            resources.ApplyResources(this.column_Offset, "column_Offset");
            this.column_Offset.Name = "column_Offset";
            this.column_Offset.ReadOnly = true;
            // 
            // splitContainer6
            // 
            resources.ApplyResources(this.splitContainer6, "splitContainer6");
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            resources.ApplyResources(this.splitContainer6.Panel1, "splitContainer6.Panel1");
            this.splitContainer6.Panel1.Controls.Add(this.label_routes_bad_count);
            this.splitContainer6.Panel1.Controls.Add(this.label_routes_good_count);
            this.splitContainer6.Panel1.Controls.Add(this.label_routes_total_count);
            this.splitContainer6.Panel1.Controls.Add(this.label_routes_bad_text);
            this.splitContainer6.Panel1.Controls.Add(this.label_routes_good_text);
            this.splitContainer6.Panel1.Controls.Add(this.label_routes_total_text);
            this.splitContainer6.Panel1.Controls.Add(this.radioButton_routes_dec);
            this.splitContainer6.Panel1.Controls.Add(this.radioButton_routes_hex);
            this.splitContainer6.Panel1.Controls.Add(this.label_routes_notation);
            this.splitContainer6.Panel1.Controls.Add(this.groupBox_statRoutes);
            // 
            // splitContainer6.Panel2
            // 
            resources.ApplyResources(this.splitContainer6.Panel2, "splitContainer6.Panel2");
            this.splitContainer6.Panel2.Controls.Add(this.groupBox_actionsRoutes);
            this.splitContainer6.TabStop = false;
            // 
            // label_routes_bad_count
            // 
            resources.ApplyResources(this.label_routes_bad_count, "label_routes_bad_count");
            this.label_routes_bad_count.Name = "label_routes_bad_count";
            // 
            // label_routes_good_count
            // 
            resources.ApplyResources(this.label_routes_good_count, "label_routes_good_count");
            this.label_routes_good_count.Name = "label_routes_good_count";
            // 
            // label_routes_total_count
            // 
            resources.ApplyResources(this.label_routes_total_count, "label_routes_total_count");
            this.label_routes_total_count.Name = "label_routes_total_count";
            // 
            // label_routes_bad_text
            // 
            resources.ApplyResources(this.label_routes_bad_text, "label_routes_bad_text");
            this.label_routes_bad_text.Name = "label_routes_bad_text";
            // 
            // label_routes_good_text
            // 
            resources.ApplyResources(this.label_routes_good_text, "label_routes_good_text");
            this.label_routes_good_text.Name = "label_routes_good_text";
            // 
            // label_routes_total_text
            // 
            resources.ApplyResources(this.label_routes_total_text, "label_routes_total_text");
            this.label_routes_total_text.Name = "label_routes_total_text";
            // 
            // radioButton_routes_dec
            // 
            resources.ApplyResources(this.radioButton_routes_dec, "radioButton_routes_dec");
            this.radioButton_routes_dec.Checked = true;
            this.radioButton_routes_dec.Name = "radioButton_routes_dec";
            this.radioButton_routes_dec.TabStop = true;
            this.radioButton_routes_dec.UseVisualStyleBackColor = true;
            this.radioButton_routes_dec.CheckedChanged += new System.EventHandler(this.radioButton_routes_dec_CheckedChanged);
            // 
            // radioButton_routes_hex
            // 
            resources.ApplyResources(this.radioButton_routes_hex, "radioButton_routes_hex");
            this.radioButton_routes_hex.Name = "radioButton_routes_hex";
            this.radioButton_routes_hex.UseVisualStyleBackColor = true;
            // 
            // label_routes_notation
            // 
            resources.ApplyResources(this.label_routes_notation, "label_routes_notation");
            this.label_routes_notation.Name = "label_routes_notation";
            // 
            // groupBox_statRoutes
            // 
            resources.ApplyResources(this.groupBox_statRoutes, "groupBox_statRoutes");
            this.groupBox_statRoutes.Name = "groupBox_statRoutes";
            this.groupBox_statRoutes.TabStop = false;
            // 
            // groupBox_actionsRoutes
            // 
            resources.ApplyResources(this.groupBox_actionsRoutes, "groupBox_actionsRoutes");
            this.groupBox_actionsRoutes.Controls.Add(this.button_writeRoutes);
            this.groupBox_actionsRoutes.Controls.Add(this.button_readRoutes);
            this.groupBox_actionsRoutes.Name = "groupBox_actionsRoutes";
            this.groupBox_actionsRoutes.TabStop = false;
            // 
            // button_writeRoutes
            // 
            resources.ApplyResources(this.button_writeRoutes, "button_writeRoutes");
            this.button_writeRoutes.Name = "button_writeRoutes";
            this.button_writeRoutes.UseVisualStyleBackColor = true;
            this.button_writeRoutes.Click += new System.EventHandler(this.button_writeRoutes_Click);
            // 
            // button_readRoutes
            // 
            resources.ApplyResources(this.button_readRoutes, "button_readRoutes");
            this.button_readRoutes.Name = "button_readRoutes";
            this.button_readRoutes.UseVisualStyleBackColor = true;
            this.button_readRoutes.Click += new System.EventHandler(this.button_readRoutes_Click);
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            resources.ApplyResources(this.splitContainer3.Panel1, "splitContainer3.Panel1");
            this.splitContainer3.Panel1.Controls.Add(this.dataGridView_devices);
            // 
            // splitContainer3.Panel2
            // 
            resources.ApplyResources(this.splitContainer3.Panel2, "splitContainer3.Panel2");
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.TabStop = false;
            // 
            // dataGridView_devices
            // 
            resources.ApplyResources(this.dataGridView_devices, "dataGridView_devices");
            this.dataGridView_devices.AllowUserToAddRows = false;
            this.dataGridView_devices.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.NullValue = null;
            this.dataGridView_devices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_devices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_devices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_MACs,
            this.column_index,
            this.column_searchAttempts,
            this.column_routingAttempts,
            this.column_route1,
            this.column_quality1,
            this.column_route2,
            this.column_quality2,
            this.column_route3,
            this.column_quality3});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.Format = "D";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_devices.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_devices.Name = "dataGridView_devices";
            this.dataGridView_devices.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_devices.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_devices.TabStop = false;
            // 
            // column_MACs
            // 
            resources.ApplyResources(this.column_MACs, "column_MACs");
            this.column_MACs.Name = "column_MACs";
            this.column_MACs.ReadOnly = true;
            // 
            // column_index
            // 
            resources.ApplyResources(this.column_index, "column_index");
            this.column_index.Name = "column_index";
            this.column_index.ReadOnly = true;
            // 
            // column_searchAttempts
            // 
            resources.ApplyResources(this.column_searchAttempts, "column_searchAttempts");
            this.column_searchAttempts.Name = "column_searchAttempts";
            this.column_searchAttempts.ReadOnly = true;
            // 
            // column_routingAttempts
            // 
            resources.ApplyResources(this.column_routingAttempts, "column_routingAttempts");
            this.column_routingAttempts.Name = "column_routingAttempts";
            this.column_routingAttempts.ReadOnly = true;
            // 
            // column_route1
            // 
            resources.ApplyResources(this.column_route1, "column_route1");
            this.column_route1.Name = "column_route1";
            this.column_route1.ReadOnly = true;
            // 
            // column_quality1
            // 
            resources.ApplyResources(this.column_quality1, "column_quality1");
            this.column_quality1.Name = "column_quality1";
            this.column_quality1.ReadOnly = true;
            // 
            // column_route2
            // 
            resources.ApplyResources(this.column_route2, "column_route2");
            this.column_route2.Name = "column_route2";
            this.column_route2.ReadOnly = true;
            // 
            // column_quality2
            // 
            resources.ApplyResources(this.column_quality2, "column_quality2");
            this.column_quality2.Name = "column_quality2";
            this.column_quality2.ReadOnly = true;
            // 
            // column_route3
            // 
            resources.ApplyResources(this.column_route3, "column_route3");
            this.column_route3.Name = "column_route3";
            this.column_route3.ReadOnly = true;
            // 
            // column_quality3
            // 
            resources.ApplyResources(this.column_quality3, "column_quality3");
            this.column_quality3.Name = "column_quality3";
            this.column_quality3.ReadOnly = true;
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            resources.ApplyResources(this.splitContainer4.Panel1, "splitContainer4.Panel1");
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_notspecified_count);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_notspecified_text);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_lost_count);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_notfound_count);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_specified_text);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_found_count);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_specified_count);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_lost_text);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_notfound_text);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_found_text);
            this.splitContainer4.Panel1.Controls.Add(this.radioButton_devices_dec);
            this.splitContainer4.Panel1.Controls.Add(this.radioButton_devices_hex);
            this.splitContainer4.Panel1.Controls.Add(this.label_devices_notation);
            this.splitContainer4.Panel1.Controls.Add(this.groupBox_statDevices);
            // 
            // splitContainer4.Panel2
            // 
            resources.ApplyResources(this.splitContainer4.Panel2, "splitContainer4.Panel2");
            this.splitContainer4.Panel2.Controls.Add(this.groupBox_actionsDevices);
            this.splitContainer4.TabStop = false;
            // 
            // label_devices_notspecified_count
            // 
            resources.ApplyResources(this.label_devices_notspecified_count, "label_devices_notspecified_count");
            this.label_devices_notspecified_count.Name = "label_devices_notspecified_count";
            // 
            // label_devices_notspecified_text
            // 
            resources.ApplyResources(this.label_devices_notspecified_text, "label_devices_notspecified_text");
            this.label_devices_notspecified_text.Name = "label_devices_notspecified_text";
            // 
            // label_devices_lost_count
            // 
            resources.ApplyResources(this.label_devices_lost_count, "label_devices_lost_count");
            this.label_devices_lost_count.Name = "label_devices_lost_count";
            // 
            // label_devices_notfound_count
            // 
            resources.ApplyResources(this.label_devices_notfound_count, "label_devices_notfound_count");
            this.label_devices_notfound_count.Name = "label_devices_notfound_count";
            // 
            // label_devices_specified_text
            // 
            resources.ApplyResources(this.label_devices_specified_text, "label_devices_specified_text");
            this.label_devices_specified_text.Name = "label_devices_specified_text";
            // 
            // label_devices_found_count
            // 
            resources.ApplyResources(this.label_devices_found_count, "label_devices_found_count");
            this.label_devices_found_count.Name = "label_devices_found_count";
            // 
            // label_devices_specified_count
            // 
            resources.ApplyResources(this.label_devices_specified_count, "label_devices_specified_count");
            this.label_devices_specified_count.Name = "label_devices_specified_count";
            // 
            // label_devices_lost_text
            // 
            resources.ApplyResources(this.label_devices_lost_text, "label_devices_lost_text");
            this.label_devices_lost_text.Name = "label_devices_lost_text";
            // 
            // label_devices_notfound_text
            // 
            resources.ApplyResources(this.label_devices_notfound_text, "label_devices_notfound_text");
            this.label_devices_notfound_text.Name = "label_devices_notfound_text";
            // 
            // label_devices_found_text
            // 
            resources.ApplyResources(this.label_devices_found_text, "label_devices_found_text");
            this.label_devices_found_text.Name = "label_devices_found_text";
            // 
            // radioButton_devices_dec
            // 
            resources.ApplyResources(this.radioButton_devices_dec, "radioButton_devices_dec");
            this.radioButton_devices_dec.Checked = true;
            this.radioButton_devices_dec.Name = "radioButton_devices_dec";
            this.radioButton_devices_dec.TabStop = true;
            this.radioButton_devices_dec.UseVisualStyleBackColor = true;
            this.radioButton_devices_dec.CheckedChanged += new System.EventHandler(this.radioButton_devices_dec_CheckedChanged);
            // 
            // radioButton_devices_hex
            // 
            resources.ApplyResources(this.radioButton_devices_hex, "radioButton_devices_hex");
            this.radioButton_devices_hex.Name = "radioButton_devices_hex";
            this.radioButton_devices_hex.UseVisualStyleBackColor = true;
            // 
            // label_devices_notation
            // 
            resources.ApplyResources(this.label_devices_notation, "label_devices_notation");
            this.label_devices_notation.Name = "label_devices_notation";
            // 
            // groupBox_statDevices
            // 
            resources.ApplyResources(this.groupBox_statDevices, "groupBox_statDevices");
            this.groupBox_statDevices.Name = "groupBox_statDevices";
            this.groupBox_statDevices.TabStop = false;
            // 
            // groupBox_actionsDevices
            // 
            resources.ApplyResources(this.groupBox_actionsDevices, "groupBox_actionsDevices");
            this.groupBox_actionsDevices.Controls.Add(this.button_writeDevices);
            this.groupBox_actionsDevices.Controls.Add(this.button_readDevices);
            this.groupBox_actionsDevices.Name = "groupBox_actionsDevices";
            this.groupBox_actionsDevices.TabStop = false;
            // 
            // button_writeDevices
            // 
            resources.ApplyResources(this.button_writeDevices, "button_writeDevices");
            this.button_writeDevices.Name = "button_writeDevices";
            this.button_writeDevices.UseVisualStyleBackColor = true;
            this.button_writeDevices.Click += new System.EventHandler(this.button_writeDevices_Click);
            // 
            // button_readDevices
            // 
            resources.ApplyResources(this.button_readDevices, "button_readDevices");
            this.button_readDevices.Name = "button_readDevices";
            this.button_readDevices.UseVisualStyleBackColor = true;
            this.button_readDevices.Click += new System.EventHandler(this.button_readDevices_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_router);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.TabStop = false;
            // 
            // groupBox_router
            // 
            resources.ApplyResources(this.groupBox_router, "groupBox_router");
            this.groupBox_router.Controls.Add(this.groupBox_regTime);
            this.groupBox_router.Controls.Add(this.groupBox_routingTime);
            this.groupBox_router.Controls.Add(this.checkBox_errorCodes);
            this.groupBox_router.Controls.Add(this.groupBox_windows);
            this.groupBox_router.Controls.Add(this.groupBox_attempts);
            this.groupBox_router.Controls.Add(this.checkBox_acceptAny);
            this.groupBox_router.Controls.Add(this.checkBox_confCheck);
            this.groupBox_router.Controls.Add(this.numericUpDown_maxHops);
            this.groupBox_router.Controls.Add(this.label_maxHops);
            this.groupBox_router.Controls.Add(this.numericUpDown_repeatsOnTO);
            this.groupBox_router.Controls.Add(this.label_repeatsOnTO);
            this.groupBox_router.Controls.Add(this.numericUpDown_threshold);
            this.groupBox_router.Controls.Add(this.label_threshold);
            this.groupBox_router.Name = "groupBox_router";
            this.groupBox_router.TabStop = false;
            // 
            // groupBox_regTime
            // 
            resources.ApplyResources(this.groupBox_regTime, "groupBox_regTime");
            this.groupBox_regTime.Controls.Add(this.label_specRegTimePlus);
            this.groupBox_regTime.Controls.Add(this.numericUpDown_specRegTime);
            this.groupBox_regTime.Controls.Add(this.label_specRegTime);
            this.groupBox_regTime.Controls.Add(this.numericUpDown_notSpecRegTime);
            this.groupBox_regTime.Controls.Add(this.label_notSpecRegTime);
            this.groupBox_regTime.Name = "groupBox_regTime";
            this.groupBox_regTime.TabStop = false;
            // 
            // label_specRegTimePlus
            // 
            resources.ApplyResources(this.label_specRegTimePlus, "label_specRegTimePlus");
            this.label_specRegTimePlus.Name = "label_specRegTimePlus";
            // 
            // numericUpDown_specRegTime
            // 
            resources.ApplyResources(this.numericUpDown_specRegTime, "numericUpDown_specRegTime");
            this.numericUpDown_specRegTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_specRegTime.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.numericUpDown_specRegTime.Name = "numericUpDown_specRegTime";
            this.numericUpDown_specRegTime.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_specRegTime.ValueChanged += new System.EventHandler(this.numericUpDown_specRegTime_ValueChanged);
            // 
            // label_specRegTime
            // 
            resources.ApplyResources(this.label_specRegTime, "label_specRegTime");
            this.label_specRegTime.Name = "label_specRegTime";
            // 
            // numericUpDown_notSpecRegTime
            // 
            resources.ApplyResources(this.numericUpDown_notSpecRegTime, "numericUpDown_notSpecRegTime");
            this.numericUpDown_notSpecRegTime.Maximum = new decimal(new int[] {
            65530,
            0,
            0,
            0});
            this.numericUpDown_notSpecRegTime.Name = "numericUpDown_notSpecRegTime";
            this.numericUpDown_notSpecRegTime.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_notSpecRegTime.ValueChanged += new System.EventHandler(this.numericUpDown_notSpecRegTime_ValueChanged);
            // 
            // label_notSpecRegTime
            // 
            resources.ApplyResources(this.label_notSpecRegTime, "label_notSpecRegTime");
            this.label_notSpecRegTime.Name = "label_notSpecRegTime";
            // 
            // groupBox_routingTime
            // 
            resources.ApplyResources(this.groupBox_routingTime, "groupBox_routingTime");
            this.groupBox_routingTime.Controls.Add(this.numericUpDown_routingTimeSteps);
            this.groupBox_routingTime.Controls.Add(this.label_routingTimeSteps);
            this.groupBox_routingTime.Controls.Add(this.numericUpDown_finalRoutingTime);
            this.groupBox_routingTime.Controls.Add(this.label_finalRoutingTime);
            this.groupBox_routingTime.Controls.Add(this.numericUpDown_startRoutingTime);
            this.groupBox_routingTime.Controls.Add(this.label_startRoutingTime);
            this.groupBox_routingTime.Name = "groupBox_routingTime";
            this.groupBox_routingTime.TabStop = false;
            // 
            // numericUpDown_routingTimeSteps
            // 
            resources.ApplyResources(this.numericUpDown_routingTimeSteps, "numericUpDown_routingTimeSteps");
            this.numericUpDown_routingTimeSteps.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_routingTimeSteps.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_routingTimeSteps.Name = "numericUpDown_routingTimeSteps";
            this.numericUpDown_routingTimeSteps.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_routingTimeSteps.ValueChanged += new System.EventHandler(this.numericUpDown_routingTimeSteps_ValueChanged);
            // 
            // label_routingTimeSteps
            // 
            resources.ApplyResources(this.label_routingTimeSteps, "label_routingTimeSteps");
            this.label_routingTimeSteps.Name = "label_routingTimeSteps";
            // 
            // numericUpDown_finalRoutingTime
            // 
            resources.ApplyResources(this.numericUpDown_finalRoutingTime, "numericUpDown_finalRoutingTime");
            this.numericUpDown_finalRoutingTime.Maximum = new decimal(new int[] {
            65530,
            0,
            0,
            0});
            this.numericUpDown_finalRoutingTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_finalRoutingTime.Name = "numericUpDown_finalRoutingTime";
            this.numericUpDown_finalRoutingTime.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown_finalRoutingTime.ValueChanged += new System.EventHandler(this.numericUpDown_finalRoutingTime_ValueChanged);
            // 
            // label_finalRoutingTime
            // 
            resources.ApplyResources(this.label_finalRoutingTime, "label_finalRoutingTime");
            this.label_finalRoutingTime.Name = "label_finalRoutingTime";
            // 
            // numericUpDown_startRoutingTime
            // 
            resources.ApplyResources(this.numericUpDown_startRoutingTime, "numericUpDown_startRoutingTime");
            this.numericUpDown_startRoutingTime.Maximum = new decimal(new int[] {
            65530,
            0,
            0,
            0});
            this.numericUpDown_startRoutingTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_startRoutingTime.Name = "numericUpDown_startRoutingTime";
            this.numericUpDown_startRoutingTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDown_startRoutingTime.ValueChanged += new System.EventHandler(this.numericUpDown_startRoutingTime_ValueChanged);
            this.numericUpDown_startRoutingTime.Leave += new System.EventHandler(this.numericUpDown_startRoutingTime_ValueChanged);
            // 
            // label_startRoutingTime
            // 
            resources.ApplyResources(this.label_startRoutingTime, "label_startRoutingTime");
            this.label_startRoutingTime.Name = "label_startRoutingTime";
            // 
            // checkBox_errorCodes
            // 
            resources.ApplyResources(this.checkBox_errorCodes, "checkBox_errorCodes");
            this.checkBox_errorCodes.Name = "checkBox_errorCodes";
            this.checkBox_errorCodes.UseVisualStyleBackColor = true;
            this.checkBox_errorCodes.CheckedChanged += new System.EventHandler(this.checkBox_errorCodes_CheckedChanged);
            // 
            // groupBox_windows
            // 
            resources.ApplyResources(this.groupBox_windows, "groupBox_windows");
            this.groupBox_windows.Controls.Add(this.label_floodRange);
            this.groupBox_windows.Controls.Add(this.numericUpDown_floodRange);
            this.groupBox_windows.Controls.Add(this.numericUpDown_winRecurring);
            this.groupBox_windows.Controls.Add(this.label_winInitial);
            this.groupBox_windows.Controls.Add(this.numericUpDown_winInitial);
            this.groupBox_windows.Controls.Add(this.label_winRecurring);
            this.groupBox_windows.Name = "groupBox_windows";
            this.groupBox_windows.TabStop = false;
            // 
            // label_floodRange
            // 
            resources.ApplyResources(this.label_floodRange, "label_floodRange");
            this.label_floodRange.Name = "label_floodRange";
            // 
            // numericUpDown_floodRange
            // 
            resources.ApplyResources(this.numericUpDown_floodRange, "numericUpDown_floodRange");
            this.numericUpDown_floodRange.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_floodRange.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_floodRange.Name = "numericUpDown_floodRange";
            this.numericUpDown_floodRange.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericUpDown_floodRange.ValueChanged += new System.EventHandler(this.numericUpDown_floodRange_ValueChanged);
            // 
            // numericUpDown_winRecurring
            // 
            resources.ApplyResources(this.numericUpDown_winRecurring, "numericUpDown_winRecurring");
            this.numericUpDown_winRecurring.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_winRecurring.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_winRecurring.Name = "numericUpDown_winRecurring";
            this.numericUpDown_winRecurring.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_winRecurring.ValueChanged += new System.EventHandler(this.numericUpDown_winRecurring_ValueChanged);
            // 
            // label_winInitial
            // 
            resources.ApplyResources(this.label_winInitial, "label_winInitial");
            this.label_winInitial.Name = "label_winInitial";
            // 
            // numericUpDown_winInitial
            // 
            resources.ApplyResources(this.numericUpDown_winInitial, "numericUpDown_winInitial");
            this.numericUpDown_winInitial.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_winInitial.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_winInitial.Name = "numericUpDown_winInitial";
            this.numericUpDown_winInitial.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericUpDown_winInitial.ValueChanged += new System.EventHandler(this.numericUpDown_winInitial_ValueChanged);
            // 
            // label_winRecurring
            // 
            resources.ApplyResources(this.label_winRecurring, "label_winRecurring");
            this.label_winRecurring.Name = "label_winRecurring";
            // 
            // groupBox_attempts
            // 
            resources.ApplyResources(this.groupBox_attempts, "groupBox_attempts");
            this.groupBox_attempts.Controls.Add(this.numericUpDown_searchAttempts);
            this.groupBox_attempts.Controls.Add(this.label_searchAttempts);
            this.groupBox_attempts.Controls.Add(this.numericUpDown_routingAttempts);
            this.groupBox_attempts.Controls.Add(this.label_routingAttempts);
            this.groupBox_attempts.Name = "groupBox_attempts";
            this.groupBox_attempts.TabStop = false;
            // 
            // numericUpDown_searchAttempts
            // 
            resources.ApplyResources(this.numericUpDown_searchAttempts, "numericUpDown_searchAttempts");
            this.numericUpDown_searchAttempts.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_searchAttempts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_searchAttempts.Name = "numericUpDown_searchAttempts";
            this.numericUpDown_searchAttempts.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_searchAttempts.ValueChanged += new System.EventHandler(this.numericUpDown_searchAttempts_ValueChanged);
            this.numericUpDown_searchAttempts.Leave += new System.EventHandler(this.numericUpDown_searchAttempts_ValueChanged);
            // 
            // label_searchAttempts
            // 
            resources.ApplyResources(this.label_searchAttempts, "label_searchAttempts");
            this.label_searchAttempts.Name = "label_searchAttempts";
            // 
            // numericUpDown_routingAttempts
            // 
            resources.ApplyResources(this.numericUpDown_routingAttempts, "numericUpDown_routingAttempts");
            this.numericUpDown_routingAttempts.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_routingAttempts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_routingAttempts.Name = "numericUpDown_routingAttempts";
            this.numericUpDown_routingAttempts.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_routingAttempts.ValueChanged += new System.EventHandler(this.numericUpDown_routingAttempts_ValueChanged);
            this.numericUpDown_routingAttempts.Leave += new System.EventHandler(this.numericUpDown_routingAttempts_ValueChanged);
            // 
            // label_routingAttempts
            // 
            resources.ApplyResources(this.label_routingAttempts, "label_routingAttempts");
            this.label_routingAttempts.Name = "label_routingAttempts";
            // 
            // checkBox_acceptAny
            // 
            resources.ApplyResources(this.checkBox_acceptAny, "checkBox_acceptAny");
            this.checkBox_acceptAny.Checked = true;
            this.checkBox_acceptAny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_acceptAny.Name = "checkBox_acceptAny";
            this.checkBox_acceptAny.UseVisualStyleBackColor = true;
            this.checkBox_acceptAny.CheckedChanged += new System.EventHandler(this.checkBox_acceptAny_CheckedChanged);
            // 
            // checkBox_confCheck
            // 
            resources.ApplyResources(this.checkBox_confCheck, "checkBox_confCheck");
            this.checkBox_confCheck.Name = "checkBox_confCheck";
            this.checkBox_confCheck.UseVisualStyleBackColor = true;
            this.checkBox_confCheck.CheckedChanged += new System.EventHandler(this.checkBox_confCheck_CheckedChanged);
            // 
            // numericUpDown_maxHops
            // 
            resources.ApplyResources(this.numericUpDown_maxHops, "numericUpDown_maxHops");
            this.numericUpDown_maxHops.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_maxHops.Name = "numericUpDown_maxHops";
            this.numericUpDown_maxHops.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_maxHops.ValueChanged += new System.EventHandler(this.numericUpDown_maxHops_ValueChanged);
            this.numericUpDown_maxHops.Leave += new System.EventHandler(this.numericUpDown_maxHops_ValueChanged);
            // 
            // label_maxHops
            // 
            resources.ApplyResources(this.label_maxHops, "label_maxHops");
            this.label_maxHops.Name = "label_maxHops";
            // 
            // numericUpDown_repeatsOnTO
            // 
            resources.ApplyResources(this.numericUpDown_repeatsOnTO, "numericUpDown_repeatsOnTO");
            this.numericUpDown_repeatsOnTO.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_repeatsOnTO.Name = "numericUpDown_repeatsOnTO";
            this.numericUpDown_repeatsOnTO.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_repeatsOnTO.ValueChanged += new System.EventHandler(this.numericUpDown_repeatsOnTO_ValueChanged);
            this.numericUpDown_repeatsOnTO.Leave += new System.EventHandler(this.numericUpDown_repeatsOnTO_ValueChanged);
            // 
            // label_repeatsOnTO
            // 
            resources.ApplyResources(this.label_repeatsOnTO, "label_repeatsOnTO");
            this.label_repeatsOnTO.Name = "label_repeatsOnTO";
            // 
            // numericUpDown_threshold
            // 
            resources.ApplyResources(this.numericUpDown_threshold, "numericUpDown_threshold");
            this.numericUpDown_threshold.Name = "numericUpDown_threshold";
            this.numericUpDown_threshold.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_threshold.ValueChanged += new System.EventHandler(this.numericUpDown_threshold_ValueChanged);
            this.numericUpDown_threshold.Leave += new System.EventHandler(this.numericUpDown_threshold_ValueChanged);
            // 
            // label_threshold
            // 
            resources.ApplyResources(this.label_threshold, "label_threshold");
            this.label_threshold.Name = "label_threshold";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            this.splitContainer2.Panel1.Controls.Add(this.groupBox_modem);
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            this.splitContainer2.Panel2.Controls.Add(this.groupBox_host);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox_actionsConfig);
            this.splitContainer2.TabStop = false;
            // 
            // groupBox_modem
            // 
            resources.ApplyResources(this.groupBox_modem, "groupBox_modem");
            this.groupBox_modem.Controls.Add(this.numericUpDown_netNNL);
            this.groupBox_modem.Controls.Add(this.label_netNNL);
            this.groupBox_modem.Controls.Add(this.numericUpDown_answTime);
            this.groupBox_modem.Controls.Add(this.label_answTime);
            this.groupBox_modem.Controls.Add(this.numericUpDown_byteTime);
            this.groupBox_modem.Controls.Add(this.label_byteTime);
            this.groupBox_modem.Controls.Add(this.numericUpDown_ctsTime);
            this.groupBox_modem.Controls.Add(this.label_ctsTime);
            this.groupBox_modem.Controls.Add(this.comboBox_byteFmt);
            this.groupBox_modem.Controls.Add(this.label_byteFmt);
            this.groupBox_modem.Controls.Add(this.comboBox_baudRate);
            this.groupBox_modem.Controls.Add(this.label_baudRate);
            this.groupBox_modem.Controls.Add(this.radioButton_hex);
            this.groupBox_modem.Controls.Add(this.radioButton_dec);
            this.groupBox_modem.Controls.Add(this.comboBox_mode);
            this.groupBox_modem.Controls.Add(this.label_mode);
            this.groupBox_modem.Controls.Add(this.textBox_MAC);
            this.groupBox_modem.Controls.Add(this.label_MAC);
            this.groupBox_modem.Name = "groupBox_modem";
            this.groupBox_modem.TabStop = false;
            // 
            // numericUpDown_netNNL
            // 
            resources.ApplyResources(this.numericUpDown_netNNL, "numericUpDown_netNNL");
            this.numericUpDown_netNNL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_netNNL.Name = "numericUpDown_netNNL";
            this.numericUpDown_netNNL.ValueChanged += new System.EventHandler(this.numericUpDown_netNNL_ValueChanged);
            this.numericUpDown_netNNL.Leave += new System.EventHandler(this.numericUpDown_netNNL_ValueChanged);
            // 
            // label_netNNL
            // 
            resources.ApplyResources(this.label_netNNL, "label_netNNL");
            this.label_netNNL.Name = "label_netNNL";
            // 
            // numericUpDown_answTime
            // 
            resources.ApplyResources(this.numericUpDown_answTime, "numericUpDown_answTime");
            this.numericUpDown_answTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_answTime.Maximum = new decimal(new int[] {
            25500,
            0,
            0,
            0});
            this.numericUpDown_answTime.Name = "numericUpDown_answTime";
            this.numericUpDown_answTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown_answTime.ValueChanged += new System.EventHandler(this.numericUpDown_answTime_ValueChanged);
            this.numericUpDown_answTime.Leave += new System.EventHandler(this.numericUpDown_answTime_ValueChanged);
            // 
            // label_answTime
            // 
            resources.ApplyResources(this.label_answTime, "label_answTime");
            this.label_answTime.Name = "label_answTime";
            // 
            // numericUpDown_byteTime
            // 
            resources.ApplyResources(this.numericUpDown_byteTime, "numericUpDown_byteTime");
            this.numericUpDown_byteTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_byteTime.Maximum = new decimal(new int[] {
            2550,
            0,
            0,
            0});
            this.numericUpDown_byteTime.Name = "numericUpDown_byteTime";
            this.numericUpDown_byteTime.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.numericUpDown_byteTime.ValueChanged += new System.EventHandler(this.numericUpDown_byteTime_ValueChanged);
            this.numericUpDown_byteTime.Leave += new System.EventHandler(this.numericUpDown_byteTime_ValueChanged);
            // 
            // label_byteTime
            // 
            resources.ApplyResources(this.label_byteTime, "label_byteTime");
            this.label_byteTime.Name = "label_byteTime";
            // 
            // numericUpDown_ctsTime
            // 
            resources.ApplyResources(this.numericUpDown_ctsTime, "numericUpDown_ctsTime");
            this.numericUpDown_ctsTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_ctsTime.Maximum = new decimal(new int[] {
            2550,
            0,
            0,
            0});
            this.numericUpDown_ctsTime.Name = "numericUpDown_ctsTime";
            this.numericUpDown_ctsTime.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_ctsTime.ValueChanged += new System.EventHandler(this.numericUpDown_ctsTime_ValueChanged);
            this.numericUpDown_ctsTime.Leave += new System.EventHandler(this.numericUpDown_ctsTime_ValueChanged);
            // 
            // label_ctsTime
            // 
            resources.ApplyResources(this.label_ctsTime, "label_ctsTime");
            this.label_ctsTime.Name = "label_ctsTime";
            // 
            // comboBox_byteFmt
            // 
            resources.ApplyResources(this.comboBox_byteFmt, "comboBox_byteFmt");
            this.comboBox_byteFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_byteFmt.FormattingEnabled = true;
            this.comboBox_byteFmt.Items.AddRange(new object[] {
            resources.GetString("comboBox_byteFmt.Items"),
            resources.GetString("comboBox_byteFmt.Items1"),
            resources.GetString("comboBox_byteFmt.Items2"),
            resources.GetString("comboBox_byteFmt.Items3")});
            this.comboBox_byteFmt.Name = "comboBox_byteFmt";
            this.comboBox_byteFmt.SelectedIndexChanged += new System.EventHandler(this.comboBox_byteFmt_SelectedIndexChanged);
            // 
            // label_byteFmt
            // 
            resources.ApplyResources(this.label_byteFmt, "label_byteFmt");
            this.label_byteFmt.Name = "label_byteFmt";
            // 
            // comboBox_baudRate
            // 
            resources.ApplyResources(this.comboBox_baudRate, "comboBox_baudRate");
            this.comboBox_baudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baudRate.FormattingEnabled = true;
            this.comboBox_baudRate.Items.AddRange(new object[] {
            resources.GetString("comboBox_baudRate.Items"),
            resources.GetString("comboBox_baudRate.Items1"),
            resources.GetString("comboBox_baudRate.Items2")});
            this.comboBox_baudRate.Name = "comboBox_baudRate";
            this.comboBox_baudRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_baudRate_SelectedIndexChanged);
            // 
            // label_baudRate
            // 
            resources.ApplyResources(this.label_baudRate, "label_baudRate");
            this.label_baudRate.Name = "label_baudRate";
            // 
            // radioButton_hex
            // 
            resources.ApplyResources(this.radioButton_hex, "radioButton_hex");
            this.radioButton_hex.Name = "radioButton_hex";
            this.radioButton_hex.UseVisualStyleBackColor = true;
            // 
            // radioButton_dec
            // 
            resources.ApplyResources(this.radioButton_dec, "radioButton_dec");
            this.radioButton_dec.Checked = true;
            this.radioButton_dec.Name = "radioButton_dec";
            this.radioButton_dec.TabStop = true;
            this.radioButton_dec.UseVisualStyleBackColor = true;
            this.radioButton_dec.CheckedChanged += new System.EventHandler(this.radioButton_dec_CheckedChanged);
            // 
            // comboBox_mode
            // 
            resources.ApplyResources(this.comboBox_mode, "comboBox_mode");
            this.comboBox_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mode.FormattingEnabled = true;
            this.comboBox_mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_mode.Items"),
            resources.GetString("comboBox_mode.Items1"),
            resources.GetString("comboBox_mode.Items2"),
            resources.GetString("comboBox_mode.Items3")});
            this.comboBox_mode.Name = "comboBox_mode";
            this.comboBox_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_mode_SelectedIndexChanged);
            // 
            // label_mode
            // 
            resources.ApplyResources(this.label_mode, "label_mode");
            this.label_mode.Name = "label_mode";
            // 
            // textBox_MAC
            // 
            resources.ApplyResources(this.textBox_MAC, "textBox_MAC");
            this.textBox_MAC.Name = "textBox_MAC";
            this.textBox_MAC.TextChanged += new System.EventHandler(this.textBox_MAC_TextChanged);
            this.textBox_MAC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_MAC_KeyPress);
            this.textBox_MAC.Leave += new System.EventHandler(this.textBox_MAC_Leave);
            // 
            // label_MAC
            // 
            resources.ApplyResources(this.label_MAC, "label_MAC");
            this.label_MAC.Name = "label_MAC";
            // 
            // groupBox_host
            // 
            resources.ApplyResources(this.groupBox_host, "groupBox_host");
            this.groupBox_host.Controls.Add(this.numericUpDown_maxAnswer);
            this.groupBox_host.Controls.Add(this.label_maxAnswer);
            this.groupBox_host.Controls.Add(this.numericUpDown_startOffset);
            this.groupBox_host.Controls.Add(this.label_startOffset);
            this.groupBox_host.Controls.Add(this.groupBox_hca);
            this.groupBox_host.Controls.Add(this.comboBox_routesMode);
            this.groupBox_host.Controls.Add(this.label_routesMode);
            this.groupBox_host.Name = "groupBox_host";
            this.groupBox_host.TabStop = false;
            // 
            // numericUpDown_maxAnswer
            // 
            resources.ApplyResources(this.numericUpDown_maxAnswer, "numericUpDown_maxAnswer");
            this.numericUpDown_maxAnswer.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_maxAnswer.Name = "numericUpDown_maxAnswer";
            this.numericUpDown_maxAnswer.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_maxAnswer.ValueChanged += new System.EventHandler(this.numericUpDown_maxAnswer_ValueChanged);
            this.numericUpDown_maxAnswer.Leave += new System.EventHandler(this.numericUpDown_maxAnswer_ValueChanged);
            // 
            // label_maxAnswer
            // 
            resources.ApplyResources(this.label_maxAnswer, "label_maxAnswer");
            this.label_maxAnswer.Name = "label_maxAnswer";
            // 
            // numericUpDown_startOffset
            // 
            resources.ApplyResources(this.numericUpDown_startOffset, "numericUpDown_startOffset");
            this.numericUpDown_startOffset.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_startOffset.Name = "numericUpDown_startOffset";
            this.numericUpDown_startOffset.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_startOffset.ValueChanged += new System.EventHandler(this.numericUpDown_startOffset_ValueChanged);
            this.numericUpDown_startOffset.Leave += new System.EventHandler(this.numericUpDown_startOffset_ValueChanged);
            // 
            // label_startOffset
            // 
            resources.ApplyResources(this.label_startOffset, "label_startOffset");
            this.label_startOffset.Name = "label_startOffset";
            // 
            // groupBox_hca
            // 
            resources.ApplyResources(this.groupBox_hca, "groupBox_hca");
            this.groupBox_hca.Controls.Add(this.numericUpDown_hca4);
            this.groupBox_hca.Controls.Add(this.label_hca4);
            this.groupBox_hca.Controls.Add(this.numericUpDown_hca3);
            this.groupBox_hca.Controls.Add(this.label_hca3);
            this.groupBox_hca.Controls.Add(this.numericUpDown_hca2);
            this.groupBox_hca.Controls.Add(this.label_hca2);
            this.groupBox_hca.Controls.Add(this.numericUpDown_hca1);
            this.groupBox_hca.Controls.Add(this.label_hca1);
            this.groupBox_hca.Name = "groupBox_hca";
            this.groupBox_hca.TabStop = false;
            // 
            // numericUpDown_hca4
            // 
            resources.ApplyResources(this.numericUpDown_hca4, "numericUpDown_hca4");
            this.numericUpDown_hca4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_hca4.Name = "numericUpDown_hca4";
            this.numericUpDown_hca4.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_hca4.ValueChanged += new System.EventHandler(this.numericUpDown_hca4_ValueChanged);
            this.numericUpDown_hca4.Leave += new System.EventHandler(this.numericUpDown_hca4_ValueChanged);
            // 
            // label_hca4
            // 
            resources.ApplyResources(this.label_hca4, "label_hca4");
            this.label_hca4.Name = "label_hca4";
            // 
            // numericUpDown_hca3
            // 
            resources.ApplyResources(this.numericUpDown_hca3, "numericUpDown_hca3");
            this.numericUpDown_hca3.DecimalPlaces = 1;
            this.numericUpDown_hca3.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_hca3.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            65536});
            this.numericUpDown_hca3.Name = "numericUpDown_hca3";
            this.numericUpDown_hca3.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericUpDown_hca3.ValueChanged += new System.EventHandler(this.numericUpDown_hca3_ValueChanged);
            this.numericUpDown_hca3.Leave += new System.EventHandler(this.numericUpDown_hca3_ValueChanged);
            // 
            // label_hca3
            // 
            resources.ApplyResources(this.label_hca3, "label_hca3");
            this.label_hca3.Name = "label_hca3";
            // 
            // numericUpDown_hca2
            // 
            resources.ApplyResources(this.numericUpDown_hca2, "numericUpDown_hca2");
            this.numericUpDown_hca2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_hca2.Name = "numericUpDown_hca2";
            this.numericUpDown_hca2.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.numericUpDown_hca2.ValueChanged += new System.EventHandler(this.numericUpDown_hca2_ValueChanged);
            this.numericUpDown_hca2.Leave += new System.EventHandler(this.numericUpDown_hca2_ValueChanged);
            // 
            // label_hca2
            // 
            resources.ApplyResources(this.label_hca2, "label_hca2");
            this.label_hca2.Name = "label_hca2";
            // 
            // numericUpDown_hca1
            // 
            resources.ApplyResources(this.numericUpDown_hca1, "numericUpDown_hca1");
            this.numericUpDown_hca1.DecimalPlaces = 1;
            this.numericUpDown_hca1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_hca1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.numericUpDown_hca1.Name = "numericUpDown_hca1";
            this.numericUpDown_hca1.Value = new decimal(new int[] {
            6,
            0,
            0,
            65536});
            this.numericUpDown_hca1.ValueChanged += new System.EventHandler(this.numericUpDown_hca1_ValueChanged);
            this.numericUpDown_hca1.Leave += new System.EventHandler(this.numericUpDown_hca1_ValueChanged);
            // 
            // label_hca1
            // 
            resources.ApplyResources(this.label_hca1, "label_hca1");
            this.label_hca1.Name = "label_hca1";
            // 
            // comboBox_routesMode
            // 
            resources.ApplyResources(this.comboBox_routesMode, "comboBox_routesMode");
            this.comboBox_routesMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_routesMode.FormattingEnabled = true;
            this.comboBox_routesMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_routesMode.Items"),
            resources.GetString("comboBox_routesMode.Items1")});
            this.comboBox_routesMode.Name = "comboBox_routesMode";
            this.comboBox_routesMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_routesMode_SelectedIndexChanged);
            // 
            // label_routesMode
            // 
            resources.ApplyResources(this.label_routesMode, "label_routesMode");
            this.label_routesMode.Name = "label_routesMode";
            // 
            // groupBox_actionsConfig
            // 
            resources.ApplyResources(this.groupBox_actionsConfig, "groupBox_actionsConfig");
            this.groupBox_actionsConfig.Controls.Add(this.button_writeConfig);
            this.groupBox_actionsConfig.Controls.Add(this.button_readConfig);
            this.groupBox_actionsConfig.Name = "groupBox_actionsConfig";
            this.groupBox_actionsConfig.TabStop = false;
            // 
            // button_writeConfig
            // 
            resources.ApplyResources(this.button_writeConfig, "button_writeConfig");
            this.button_writeConfig.Name = "button_writeConfig";
            this.button_writeConfig.UseVisualStyleBackColor = true;
            this.button_writeConfig.Click += new System.EventHandler(this.button_writeConfig_Click);
            // 
            // button_readConfig
            // 
            resources.ApplyResources(this.button_readConfig, "button_readConfig");
            this.button_readConfig.Name = "button_readConfig";
            this.button_readConfig.UseVisualStyleBackColor = true;
            this.button_readConfig.Click += new System.EventHandler(this.button_readConfig_Click);
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_file,
            this.toolStripMenuItem_router,
            this.toolStripMenuItem_options});
            this.menuStrip.Name = "menuStrip";
            // 
            // toolStripMenuItem_file
            // 
            resources.ApplyResources(this.toolStripMenuItem_file, "toolStripMenuItem_file");
            this.toolStripMenuItem_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_open,
            this.toolStripMenuItem_saveAs,
            this.toolStripSeparator_file,
            this.toolStripMenuItem_exit});
            this.toolStripMenuItem_file.Name = "toolStripMenuItem_file";
            // 
            // toolStripMenuItem_open
            // 
            resources.ApplyResources(this.toolStripMenuItem_open, "toolStripMenuItem_open");
            this.toolStripMenuItem_open.Name = "toolStripMenuItem_open";
            this.toolStripMenuItem_open.Click += new System.EventHandler(this.toolStripMenuItem_open_Click);
            // 
            // toolStripMenuItem_saveAs
            // 
            resources.ApplyResources(this.toolStripMenuItem_saveAs, "toolStripMenuItem_saveAs");
            this.toolStripMenuItem_saveAs.Name = "toolStripMenuItem_saveAs";
            this.toolStripMenuItem_saveAs.Click += new System.EventHandler(this.toolStripMenuItem_saveAs_Click);
            // 
            // toolStripSeparator_file
            // 
            resources.ApplyResources(this.toolStripSeparator_file, "toolStripSeparator_file");
            this.toolStripSeparator_file.Name = "toolStripSeparator_file";
            // 
            // toolStripMenuItem_exit
            // 
            resources.ApplyResources(this.toolStripMenuItem_exit, "toolStripMenuItem_exit");
            this.toolStripMenuItem_exit.Name = "toolStripMenuItem_exit";
            this.toolStripMenuItem_exit.Click += new System.EventHandler(this.toolStripMenuItem_exit_Click);
            // 
            // toolStripMenuItem_router
            // 
            resources.ApplyResources(this.toolStripMenuItem_router, "toolStripMenuItem_router");
            this.toolStripMenuItem_router.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_connect,
            this.toolStripMenuItem_disconnect,
            this.toolStripSeparator_router1,
            this.toolStripMenuItem_dial,
            this.toolStripMenuItem_hangup,
            this.toolStripSeparator_router2,
            this.toolStripMenuItem_connectEthernet,
            this.toolStripMenuItem_disconnectEthernet,
            this.toolStripSeparator_router3,
            this.toolStripMenuItem_read,
            this.toolStripMenuItem_write,
            this.toolStripMenuItem_erase});
            this.toolStripMenuItem_router.Name = "toolStripMenuItem_router";
            this.toolStripMenuItem_router.DropDownOpening += new System.EventHandler(this.toolStripMenuItem_router_DropDownOpening);
            // 
            // toolStripMenuItem_connect
            // 
            resources.ApplyResources(this.toolStripMenuItem_connect, "toolStripMenuItem_connect");
            this.toolStripMenuItem_connect.Name = "toolStripMenuItem_connect";
            this.toolStripMenuItem_connect.Click += new System.EventHandler(this.toolStripMenuItem_connect_Click);
            // 
            // toolStripMenuItem_disconnect
            // 
            resources.ApplyResources(this.toolStripMenuItem_disconnect, "toolStripMenuItem_disconnect");
            this.toolStripMenuItem_disconnect.Name = "toolStripMenuItem_disconnect";
            this.toolStripMenuItem_disconnect.Click += new System.EventHandler(this.toolStripMenuItem_disconnect_Click);
            // 
            // toolStripSeparator_router1
            // 
            resources.ApplyResources(this.toolStripSeparator_router1, "toolStripSeparator_router1");
            this.toolStripSeparator_router1.Name = "toolStripSeparator_router1";
            // 
            // toolStripMenuItem_dial
            // 
            resources.ApplyResources(this.toolStripMenuItem_dial, "toolStripMenuItem_dial");
            this.toolStripMenuItem_dial.Name = "toolStripMenuItem_dial";
            this.toolStripMenuItem_dial.Click += new System.EventHandler(this.toolStripMenuItem_connect_Click);
            // 
            // toolStripMenuItem_hangup
            // 
            resources.ApplyResources(this.toolStripMenuItem_hangup, "toolStripMenuItem_hangup");
            this.toolStripMenuItem_hangup.Name = "toolStripMenuItem_hangup";
            this.toolStripMenuItem_hangup.Click += new System.EventHandler(this.toolStripMenuItem_disconnect_Click);
            // 
            // toolStripSeparator_router2
            // 
            resources.ApplyResources(this.toolStripSeparator_router2, "toolStripSeparator_router2");
            this.toolStripSeparator_router2.Name = "toolStripSeparator_router2";
            // 
            // toolStripMenuItem_connectEthernet
            // 
            resources.ApplyResources(this.toolStripMenuItem_connectEthernet, "toolStripMenuItem_connectEthernet");
            this.toolStripMenuItem_connectEthernet.Name = "toolStripMenuItem_connectEthernet";
            this.toolStripMenuItem_connectEthernet.Click += new System.EventHandler(this.toolStripMenuItem_connect_Click);
            // 
            // toolStripMenuItem_disconnectEthernet
            // 
            resources.ApplyResources(this.toolStripMenuItem_disconnectEthernet, "toolStripMenuItem_disconnectEthernet");
            this.toolStripMenuItem_disconnectEthernet.Name = "toolStripMenuItem_disconnectEthernet";
            this.toolStripMenuItem_disconnectEthernet.Click += new System.EventHandler(this.toolStripMenuItem_disconnect_Click);
            // 
            // toolStripSeparator_router3
            // 
            resources.ApplyResources(this.toolStripSeparator_router3, "toolStripSeparator_router3");
            this.toolStripSeparator_router3.Name = "toolStripSeparator_router3";
            // 
            // toolStripMenuItem_read
            // 
            resources.ApplyResources(this.toolStripMenuItem_read, "toolStripMenuItem_read");
            this.toolStripMenuItem_read.Name = "toolStripMenuItem_read";
            this.toolStripMenuItem_read.Click += new System.EventHandler(this.toolStripMenuItem_read_Click);
            // 
            // toolStripMenuItem_write
            // 
            resources.ApplyResources(this.toolStripMenuItem_write, "toolStripMenuItem_write");
            this.toolStripMenuItem_write.Name = "toolStripMenuItem_write";
            this.toolStripMenuItem_write.Click += new System.EventHandler(this.toolStripMenuItem_write_Click);
            // 
            // toolStripMenuItem_erase
            // 
            resources.ApplyResources(this.toolStripMenuItem_erase, "toolStripMenuItem_erase");
            this.toolStripMenuItem_erase.Name = "toolStripMenuItem_erase";
            this.toolStripMenuItem_erase.Click += new System.EventHandler(this.toolStripMenuItem_erase_Click);
            // 
            // toolStripMenuItem_options
            // 
            resources.ApplyResources(this.toolStripMenuItem_options, "toolStripMenuItem_options");
            this.toolStripMenuItem_options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_COM,
            this.toolStripSeparator_options,
            this.toolStripMenuItem_language});
            this.toolStripMenuItem_options.Name = "toolStripMenuItem_options";
            // 
            // toolStripMenuItem_COM
            // 
            resources.ApplyResources(this.toolStripMenuItem_COM, "toolStripMenuItem_COM");
            this.toolStripMenuItem_COM.Name = "toolStripMenuItem_COM";
            this.toolStripMenuItem_COM.Click += new System.EventHandler(this.toolStripMenuItem_COM_Click);
            // 
            // toolStripSeparator_options
            // 
            resources.ApplyResources(this.toolStripSeparator_options, "toolStripSeparator_options");
            this.toolStripSeparator_options.Name = "toolStripSeparator_options";
            // 
            // toolStripMenuItem_language
            // 
            resources.ApplyResources(this.toolStripMenuItem_language, "toolStripMenuItem_language");
            this.toolStripMenuItem_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_russian,
            this.toolStripMenuItem_polish});
            this.toolStripMenuItem_language.Name = "toolStripMenuItem_language";
            // 
            // toolStripMenuItem_russian
            // 
            resources.ApplyResources(this.toolStripMenuItem_russian, "toolStripMenuItem_russian");
            this.toolStripMenuItem_russian.Checked = true;
            this.toolStripMenuItem_russian.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem_russian.Name = "toolStripMenuItem_russian";
            this.toolStripMenuItem_russian.Click += new System.EventHandler(this.toolStripMenuItem_russian_Click);
            // 
            // toolStripMenuItem_polish
            // 
            resources.ApplyResources(this.toolStripMenuItem_polish, "toolStripMenuItem_polish");
            this.toolStripMenuItem_polish.Name = "toolStripMenuItem_polish";
            this.toolStripMenuItem_polish.Click += new System.EventHandler(this.toolStripMenuItem_polish_Click);
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripProgressBar
            // 
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Step = 1;
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "rsf";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "rsf";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // timer_progress
            // 
            this.timer_progress.Interval = 500;
            this.timer_progress.Tick += new System.EventHandler(this.timer_progress_Tick);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_open,
            this.toolStripButton_saveAs,
            this.toolStripSeparator1,
            this.toolStripButton_connect,
            this.toolStripButton_disconnect,
            this.toolStripSeparator2,
            this.toolStripButton_dial,
            this.toolStripButton_hangup,
            this.toolStripSeparator3,
            this.toolStripButton_connectEthernet,
            this.toolStripButton_disconnectEthernet,
            this.toolStripSeparator4,
            this.toolStripButton_read,
            this.toolStripButton_write,
            this.toolStripButton_erase,
            this.toolStripSeparator5,
            this.toolStripButton_COM});
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButton_open
            // 
            resources.ApplyResources(this.toolStripButton_open, "toolStripButton_open");
            this.toolStripButton_open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_open.Name = "toolStripButton_open";
            this.toolStripButton_open.Click += new System.EventHandler(this.toolStripMenuItem_open_Click);
            // 
            // toolStripButton_saveAs
            // 
            resources.ApplyResources(this.toolStripButton_saveAs, "toolStripButton_saveAs");
            this.toolStripButton_saveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_saveAs.Name = "toolStripButton_saveAs";
            this.toolStripButton_saveAs.Click += new System.EventHandler(this.toolStripMenuItem_saveAs_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton_connect
            // 
            resources.ApplyResources(this.toolStripButton_connect, "toolStripButton_connect");
            this.toolStripButton_connect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_connect.Name = "toolStripButton_connect";
            this.toolStripButton_connect.Click += new System.EventHandler(this.toolStripMenuItem_connect_Click);
            // 
            // toolStripButton_disconnect
            // 
            resources.ApplyResources(this.toolStripButton_disconnect, "toolStripButton_disconnect");
            this.toolStripButton_disconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_disconnect.Name = "toolStripButton_disconnect";
            this.toolStripButton_disconnect.Click += new System.EventHandler(this.toolStripMenuItem_disconnect_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButton_dial
            // 
            resources.ApplyResources(this.toolStripButton_dial, "toolStripButton_dial");
            this.toolStripButton_dial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_dial.Name = "toolStripButton_dial";
            this.toolStripButton_dial.Click += new System.EventHandler(this.toolStripMenuItem_connect_Click);
            // 
            // toolStripButton_hangup
            // 
            resources.ApplyResources(this.toolStripButton_hangup, "toolStripButton_hangup");
            this.toolStripButton_hangup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_hangup.Name = "toolStripButton_hangup";
            this.toolStripButton_hangup.Click += new System.EventHandler(this.toolStripMenuItem_disconnect_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripButton_connectEthernet
            // 
            resources.ApplyResources(this.toolStripButton_connectEthernet, "toolStripButton_connectEthernet");
            this.toolStripButton_connectEthernet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_connectEthernet.Name = "toolStripButton_connectEthernet";
            this.toolStripButton_connectEthernet.Click += new System.EventHandler(this.toolStripMenuItem_connect_Click);
            // 
            // toolStripButton_disconnectEthernet
            // 
            resources.ApplyResources(this.toolStripButton_disconnectEthernet, "toolStripButton_disconnectEthernet");
            this.toolStripButton_disconnectEthernet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_disconnectEthernet.Name = "toolStripButton_disconnectEthernet";
            this.toolStripButton_disconnectEthernet.Click += new System.EventHandler(this.toolStripMenuItem_disconnect_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripButton_read
            // 
            resources.ApplyResources(this.toolStripButton_read, "toolStripButton_read");
            this.toolStripButton_read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_read.Name = "toolStripButton_read";
            this.toolStripButton_read.Click += new System.EventHandler(this.toolStripMenuItem_read_Click);
            // 
            // toolStripButton_write
            // 
            resources.ApplyResources(this.toolStripButton_write, "toolStripButton_write");
            this.toolStripButton_write.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_write.Name = "toolStripButton_write";
            this.toolStripButton_write.Click += new System.EventHandler(this.toolStripMenuItem_write_Click);
            // 
            // toolStripButton_erase
            // 
            resources.ApplyResources(this.toolStripButton_erase, "toolStripButton_erase");
            this.toolStripButton_erase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_erase.Name = "toolStripButton_erase";
            this.toolStripButton_erase.Click += new System.EventHandler(this.toolStripMenuItem_erase_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripButton_COM
            // 
            resources.ApplyResources(this.toolStripButton_COM, "toolStripButton_COM");
            this.toolStripButton_COM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_COM.Name = "toolStripButton_COM";
            this.toolStripButton_COM.Click += new System.EventHandler(this.toolStripMenuItem_COM_Click);
            // 
            // tabPage_bootLoader
            // 
            resources.ApplyResources(this.tabPage_bootLoader, "tabPage_bootLoader");
            this.tabPage_bootLoader.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_bootLoader.Controls.Add(this.splitContainer7);
            this.tabPage_bootLoader.Name = "tabPage_bootLoader";
            this.tabPage_bootLoader.Enter += new System.EventHandler(this.tabPage_bootLoader_Enter);
            // 
            // tabPage_listMACs
            // 
            resources.ApplyResources(this.tabPage_listMACs, "tabPage_listMACs");
            this.tabPage_listMACs.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_listMACs.Controls.Add(this.radioButton_listMACs_hex);
            this.tabPage_listMACs.Controls.Add(this.radioButton_listMACs_dec);
            this.tabPage_listMACs.Controls.Add(this.label_listMACs_notation);
            this.tabPage_listMACs.Controls.Add(this.button_applyMACs);
            this.tabPage_listMACs.Controls.Add(this.button_cancelMACs);
            this.tabPage_listMACs.Controls.Add(this.textBox_listMACs);
            this.tabPage_listMACs.Name = "tabPage_listMACs";
            // 
            // radioButton_listMACs_hex
            // 
            resources.ApplyResources(this.radioButton_listMACs_hex, "radioButton_listMACs_hex");
            this.radioButton_listMACs_hex.Name = "radioButton_listMACs_hex";
            this.radioButton_listMACs_hex.UseVisualStyleBackColor = true;
            // 
            // radioButton_listMACs_dec
            // 
            resources.ApplyResources(this.radioButton_listMACs_dec, "radioButton_listMACs_dec");
            this.radioButton_listMACs_dec.Checked = true;
            this.radioButton_listMACs_dec.Name = "radioButton_listMACs_dec";
            this.radioButton_listMACs_dec.TabStop = true;
            this.radioButton_listMACs_dec.UseVisualStyleBackColor = true;
            this.radioButton_listMACs_dec.CheckedChanged += new System.EventHandler(this.radioButton_listMACs_dec_CheckedChanged);
            // 
            // label_listMACs_notation
            // 
            resources.ApplyResources(this.label_listMACs_notation, "label_listMACs_notation");
            this.label_listMACs_notation.Name = "label_listMACs_notation";
            // 
            // button_applyMACs
            // 
            resources.ApplyResources(this.button_applyMACs, "button_applyMACs");
            this.button_applyMACs.Name = "button_applyMACs";
            this.button_applyMACs.UseVisualStyleBackColor = true;
            this.button_applyMACs.Click += new System.EventHandler(this.button_applyMACs_Click);
            // 
            // button_cancelMACs
            // 
            resources.ApplyResources(this.button_cancelMACs, "button_cancelMACs");
            this.button_cancelMACs.Name = "button_cancelMACs";
            this.button_cancelMACs.UseVisualStyleBackColor = true;
            this.button_cancelMACs.Click += new System.EventHandler(this.button_cancelMACs_Click);
            // 
            // textBox_listMACs
            // 
            this.textBox_listMACs.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_listMACs, "textBox_listMACs");
            this.textBox_listMACs.Name = "textBox_listMACs";
            this.textBox_listMACs.TextChanged += new System.EventHandler(this.textBox_listMACs_TextChanged);
            this.textBox_listMACs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_listMACs_KeyPress);
            this.textBox_listMACs.Leave += new System.EventHandler(this.textBox_listMACs_Leave);
            // 
            // tabPage_routes
            // 
            resources.ApplyResources(this.tabPage_routes, "tabPage_routes");
            this.tabPage_routes.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_routes.Controls.Add(this.splitContainer5);
            this.tabPage_routes.Name = "tabPage_routes";
            // 
            // tabPage_devices
            // 
            resources.ApplyResources(this.tabPage_devices, "tabPage_devices");
            this.tabPage_devices.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_devices.Controls.Add(this.splitContainer3);
            this.tabPage_devices.Name = "tabPage_devices";
            // 
            // tabPage_config
            // 
            resources.ApplyResources(this.tabPage_config, "tabPage_config");
            this.tabPage_config.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_config.Controls.Add(this.splitContainer1);
            this.tabPage_config.Name = "tabPage_config";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPage_config);
            this.tabControl.Controls.Add(this.tabPage_devices);
            this.tabControl.Controls.Add(this.tabPage_routes);
            this.tabControl.Controls.Add(this.tabPage_listMACs);
            this.tabControl.Controls.Add(this.tabPage_bootLoader);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // RouterToolForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.Name = "RouterToolForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RouterToolForm_FormClosing);
            this.Shown += new System.EventHandler(this.RouterToolForm_Shown);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            this.splitContainer8.ResumeLayout(false);
            this.groupBox_FW.ResumeLayout(false);
            this.groupBox_FW.PerformLayout();
            this.groupBox_FWselect.ResumeLayout(false);
            this.groupBox_FWselect.PerformLayout();
            this.groupBox_versionInfo.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_routes)).EndInit();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.groupBox_actionsRoutes.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_devices)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.groupBox_actionsDevices.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox_router.ResumeLayout(false);
            this.groupBox_router.PerformLayout();
            this.groupBox_regTime.ResumeLayout(false);
            this.groupBox_regTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_specRegTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_notSpecRegTime)).EndInit();
            this.groupBox_routingTime.ResumeLayout(false);
            this.groupBox_routingTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_routingTimeSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_finalRoutingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_startRoutingTime)).EndInit();
            this.groupBox_windows.ResumeLayout(false);
            this.groupBox_windows.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_floodRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_winRecurring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_winInitial)).EndInit();
            this.groupBox_attempts.ResumeLayout(false);
            this.groupBox_attempts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_searchAttempts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_routingAttempts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxHops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_repeatsOnTO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_threshold)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox_modem.ResumeLayout(false);
            this.groupBox_modem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_netNNL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_answTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_byteTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctsTime)).EndInit();
            this.groupBox_host.ResumeLayout(false);
            this.groupBox_host.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_startOffset)).EndInit();
            this.groupBox_hca.ResumeLayout(false);
            this.groupBox_hca.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hca4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hca3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hca2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hca1)).EndInit();
            this.groupBox_actionsConfig.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.tabPage_bootLoader.ResumeLayout(false);
            this.tabPage_listMACs.ResumeLayout(false);
            this.tabPage_listMACs.PerformLayout();
            this.tabPage_routes.ResumeLayout(false);
            this.tabPage_devices.ResumeLayout(false);
            this.tabPage_config.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
