using System.IO.Ports;
using System.Windows.Forms;

namespace RouterTool
{
  partial class ConnectionForm
  {

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionForm));
      this.button_cancel = new System.Windows.Forms.Button();
      this.button_apply = new System.Windows.Forms.Button();
      this.label_portName = new System.Windows.Forms.Label();
      this.comboBox_portName = new System.Windows.Forms.ComboBox();
      this.comboBox_baudRate = new System.Windows.Forms.ComboBox();
      this.label_baudRate = new System.Windows.Forms.Label();
      this.label_dataBits = new System.Windows.Forms.Label();
      this.label_parity = new System.Windows.Forms.Label();
      this.label_stopBits = new System.Windows.Forms.Label();
      this.numericUpDown_dataBits = new System.Windows.Forms.NumericUpDown();
      this.comboBox_parity = new System.Windows.Forms.ComboBox();
      this.numericUpDown_stopBits = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown_extraTO = new System.Windows.Forms.NumericUpDown();
      this.label_extraTO = new System.Windows.Forms.Label();
      this.numericUpDown_waitTO = new System.Windows.Forms.NumericUpDown();
      this.label_waitTO = new System.Windows.Forms.Label();
      this.textBox_phoneNumber = new System.Windows.Forms.TextBox();
      this.label_phoneNumber = new System.Windows.Forms.Label();
      this.groupBox_channel = new System.Windows.Forms.GroupBox();
      this.radioButton_ethernet = new System.Windows.Forms.RadioButton();
      this.radioButton_gsm = new System.Windows.Forms.RadioButton();
      this.radioButton_rs232 = new System.Windows.Forms.RadioButton();
      this.label_ip = new System.Windows.Forms.Label();
      this.textBox_ip1 = new System.Windows.Forms.TextBox();
      this.label_ip_point1 = new System.Windows.Forms.Label();
      this.textBox_ip2 = new System.Windows.Forms.TextBox();
      this.label_ip_point2 = new System.Windows.Forms.Label();
      this.textBox_ip3 = new System.Windows.Forms.TextBox();
      this.label_ip_point3 = new System.Windows.Forms.Label();
      this.textBox_ip4 = new System.Windows.Forms.TextBox();
      this.textBox_portTCP = new System.Windows.Forms.TextBox();
      this.label_portTCP = new System.Windows.Forms.Label();
      this.numericUpDown_repeats = new System.Windows.Forms.NumericUpDown();
      this.label_repeats = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dataBits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_stopBits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extraTO)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_waitTO)).BeginInit();
      this.groupBox_channel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_repeats)).BeginInit();
      this.SuspendLayout();
      // 
      // button_cancel
      // 
      resources.ApplyResources(this.button_cancel, "button_cancel");
      this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_cancel.Name = "button_cancel";
      this.button_cancel.UseVisualStyleBackColor = true;
      // 
      // button_apply
      // 
      resources.ApplyResources(this.button_apply, "button_apply");
      this.button_apply.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.button_apply.Name = "button_apply";
      this.button_apply.UseVisualStyleBackColor = true;
      this.button_apply.Click += new System.EventHandler(this.button_apply_Click);
      // 
      // label_portName
      // 
      resources.ApplyResources(this.label_portName, "label_portName");
      this.label_portName.Name = "label_portName";
      // 
      // comboBox_portName
      // 
      resources.ApplyResources(this.comboBox_portName, "comboBox_portName");
      this.comboBox_portName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_portName.FormattingEnabled = true;
      this.comboBox_portName.Name = "comboBox_portName";
      this.comboBox_portName.Sorted = true;
      // 
      // comboBox_baudRate
      // 
      resources.ApplyResources(this.comboBox_baudRate, "comboBox_baudRate");
      this.comboBox_baudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_baudRate.FormattingEnabled = true;
      this.comboBox_baudRate.Items.AddRange(new object[] {
            resources.GetString("comboBox_baudRate.Items"),
            resources.GetString("comboBox_baudRate.Items1"),
            resources.GetString("comboBox_baudRate.Items2"),
            resources.GetString("comboBox_baudRate.Items3"),
            resources.GetString("comboBox_baudRate.Items4"),
            resources.GetString("comboBox_baudRate.Items5"),
            resources.GetString("comboBox_baudRate.Items6")});
      this.comboBox_baudRate.Name = "comboBox_baudRate";
      // 
      // label_baudRate
      // 
      resources.ApplyResources(this.label_baudRate, "label_baudRate");
      this.label_baudRate.Name = "label_baudRate";
      // 
      // label_dataBits
      // 
      resources.ApplyResources(this.label_dataBits, "label_dataBits");
      this.label_dataBits.Name = "label_dataBits";
      // 
      // label_parity
      // 
      resources.ApplyResources(this.label_parity, "label_parity");
      this.label_parity.Name = "label_parity";
      // 
      // label_stopBits
      // 
      resources.ApplyResources(this.label_stopBits, "label_stopBits");
      this.label_stopBits.Name = "label_stopBits";
      // 
      // numericUpDown_dataBits
      // 
      resources.ApplyResources(this.numericUpDown_dataBits, "numericUpDown_dataBits");
      this.numericUpDown_dataBits.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
      this.numericUpDown_dataBits.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.numericUpDown_dataBits.Name = "numericUpDown_dataBits";
      this.numericUpDown_dataBits.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
      // 
      // comboBox_parity
      // 
      resources.ApplyResources(this.comboBox_parity, "comboBox_parity");
      this.comboBox_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_parity.FormattingEnabled = true;
      this.comboBox_parity.Items.AddRange(new object[] {
            resources.GetString("comboBox_parity.Items"),
            resources.GetString("comboBox_parity.Items1"),
            resources.GetString("comboBox_parity.Items2")});
      this.comboBox_parity.Name = "comboBox_parity";
      // 
      // numericUpDown_stopBits
      // 
      resources.ApplyResources(this.numericUpDown_stopBits, "numericUpDown_stopBits");
      this.numericUpDown_stopBits.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.numericUpDown_stopBits.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDown_stopBits.Name = "numericUpDown_stopBits";
      this.numericUpDown_stopBits.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // numericUpDown_extraTO
      // 
      resources.ApplyResources(this.numericUpDown_extraTO, "numericUpDown_extraTO");
      this.numericUpDown_extraTO.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
      this.numericUpDown_extraTO.Name = "numericUpDown_extraTO";
      // 
      // label_extraTO
      // 
      resources.ApplyResources(this.label_extraTO, "label_extraTO");
      this.label_extraTO.Name = "label_extraTO";
      // 
      // numericUpDown_waitTO
      // 
      resources.ApplyResources(this.numericUpDown_waitTO, "numericUpDown_waitTO");
      this.numericUpDown_waitTO.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
      this.numericUpDown_waitTO.Name = "numericUpDown_waitTO";
      this.numericUpDown_waitTO.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
      // 
      // label_waitTO
      // 
      resources.ApplyResources(this.label_waitTO, "label_waitTO");
      this.label_waitTO.Name = "label_waitTO";
      // 
      // textBox_phoneNumber
      // 
      resources.ApplyResources(this.textBox_phoneNumber, "textBox_phoneNumber");
      this.textBox_phoneNumber.Name = "textBox_phoneNumber";
      this.textBox_phoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_phoneNumber_KeyPress);
      // 
      // label_phoneNumber
      // 
      resources.ApplyResources(this.label_phoneNumber, "label_phoneNumber");
      this.label_phoneNumber.Name = "label_phoneNumber";
      // 
      // groupBox_channel
      // 
      resources.ApplyResources(this.groupBox_channel, "groupBox_channel");
      this.groupBox_channel.Controls.Add(this.radioButton_ethernet);
      this.groupBox_channel.Controls.Add(this.radioButton_gsm);
      this.groupBox_channel.Controls.Add(this.radioButton_rs232);
      this.groupBox_channel.Name = "groupBox_channel";
      this.groupBox_channel.TabStop = false;
      // 
      // radioButton_ethernet
      // 
      resources.ApplyResources(this.radioButton_ethernet, "radioButton_ethernet");
      this.radioButton_ethernet.Name = "radioButton_ethernet";
      this.radioButton_ethernet.UseVisualStyleBackColor = true;
      this.radioButton_ethernet.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // radioButton_gsm
      // 
      resources.ApplyResources(this.radioButton_gsm, "radioButton_gsm");
      this.radioButton_gsm.Name = "radioButton_gsm";
      this.radioButton_gsm.UseVisualStyleBackColor = true;
      this.radioButton_gsm.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // radioButton_rs232
      // 
      resources.ApplyResources(this.radioButton_rs232, "radioButton_rs232");
      this.radioButton_rs232.Checked = true;
      this.radioButton_rs232.Name = "radioButton_rs232";
      this.radioButton_rs232.TabStop = true;
      this.radioButton_rs232.UseVisualStyleBackColor = true;
      this.radioButton_rs232.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // label_ip
      // 
      resources.ApplyResources(this.label_ip, "label_ip");
      this.label_ip.Name = "label_ip";
      // 
      // textBox_ip1
      // 
      resources.ApplyResources(this.textBox_ip1, "textBox_ip1");
      this.textBox_ip1.Name = "textBox_ip1";
      this.textBox_ip1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_KeyPress);
      this.textBox_ip1.Leave += new System.EventHandler(this.textBox_ip_Leave);
      // 
      // label_ip_point1
      // 
      resources.ApplyResources(this.label_ip_point1, "label_ip_point1");
      this.label_ip_point1.BackColor = System.Drawing.SystemColors.Control;
      this.label_ip_point1.Name = "label_ip_point1";
      // 
      // textBox_ip2
      // 
      resources.ApplyResources(this.textBox_ip2, "textBox_ip2");
      this.textBox_ip2.Name = "textBox_ip2";
      this.textBox_ip2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_KeyPress);
      this.textBox_ip2.Leave += new System.EventHandler(this.textBox_ip_Leave);
      // 
      // label_ip_point2
      // 
      resources.ApplyResources(this.label_ip_point2, "label_ip_point2");
      this.label_ip_point2.BackColor = System.Drawing.SystemColors.Control;
      this.label_ip_point2.Name = "label_ip_point2";
      // 
      // textBox_ip3
      // 
      resources.ApplyResources(this.textBox_ip3, "textBox_ip3");
      this.textBox_ip3.Name = "textBox_ip3";
      this.textBox_ip3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_KeyPress);
      this.textBox_ip3.Leave += new System.EventHandler(this.textBox_ip_Leave);
      // 
      // label_ip_point3
      // 
      resources.ApplyResources(this.label_ip_point3, "label_ip_point3");
      this.label_ip_point3.BackColor = System.Drawing.SystemColors.Control;
      this.label_ip_point3.Name = "label_ip_point3";
      // 
      // textBox_ip4
      // 
      resources.ApplyResources(this.textBox_ip4, "textBox_ip4");
      this.textBox_ip4.Name = "textBox_ip4";
      this.textBox_ip4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_KeyPress);
      this.textBox_ip4.Leave += new System.EventHandler(this.textBox_ip_Leave);
      // 
      // textBox_portTCP
      // 
      resources.ApplyResources(this.textBox_portTCP, "textBox_portTCP");
      this.textBox_portTCP.Name = "textBox_portTCP";
      this.textBox_portTCP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ip_KeyPress);
      this.textBox_portTCP.Leave += new System.EventHandler(this.textBox_port_Leave);
      // 
      // label_portTCP
      // 
      resources.ApplyResources(this.label_portTCP, "label_portTCP");
      this.label_portTCP.Name = "label_portTCP";
      // 
      // numericUpDown_repeats
      // 
      resources.ApplyResources(this.numericUpDown_repeats, "numericUpDown_repeats");
      this.numericUpDown_repeats.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numericUpDown_repeats.Name = "numericUpDown_repeats";
      this.numericUpDown_repeats.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // label_repeats
      // 
      resources.ApplyResources(this.label_repeats, "label_repeats");
      this.label_repeats.Name = "label_repeats";
      // 
      // ConnectionForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.numericUpDown_repeats);
      this.Controls.Add(this.label_repeats);
      this.Controls.Add(this.label_portTCP);
      this.Controls.Add(this.textBox_portTCP);
      this.Controls.Add(this.textBox_ip4);
      this.Controls.Add(this.label_ip_point3);
      this.Controls.Add(this.textBox_ip3);
      this.Controls.Add(this.label_ip_point2);
      this.Controls.Add(this.textBox_ip2);
      this.Controls.Add(this.label_ip_point1);
      this.Controls.Add(this.textBox_ip1);
      this.Controls.Add(this.label_ip);
      this.Controls.Add(this.groupBox_channel);
      this.Controls.Add(this.numericUpDown_waitTO);
      this.Controls.Add(this.label_waitTO);
      this.Controls.Add(this.textBox_phoneNumber);
      this.Controls.Add(this.label_phoneNumber);
      this.Controls.Add(this.numericUpDown_extraTO);
      this.Controls.Add(this.label_extraTO);
      this.Controls.Add(this.numericUpDown_stopBits);
      this.Controls.Add(this.numericUpDown_dataBits);
      this.Controls.Add(this.label_stopBits);
      this.Controls.Add(this.comboBox_parity);
      this.Controls.Add(this.label_parity);
      this.Controls.Add(this.label_dataBits);
      this.Controls.Add(this.comboBox_baudRate);
      this.Controls.Add(this.label_baudRate);
      this.Controls.Add(this.comboBox_portName);
      this.Controls.Add(this.label_portName);
      this.Controls.Add(this.button_apply);
      this.Controls.Add(this.button_cancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "ConnectionForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Shown += new System.EventHandler(this.ConnectionForm_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dataBits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_stopBits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_extraTO)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_waitTO)).EndInit();
      this.groupBox_channel.ResumeLayout(false);
      this.groupBox_channel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_repeats)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private Button button_cancel;
    private Button button_apply;
    private Label label_portName;
    private System.Windows.Forms.ComboBox comboBox_portName;
    private System.Windows.Forms.ComboBox comboBox_baudRate;
    private Label label_baudRate;
    private Label label_dataBits;
    private Label label_parity;
    private Label label_stopBits;
    private NumericUpDown numericUpDown_dataBits;
    private System.Windows.Forms.ComboBox comboBox_parity;
    private NumericUpDown numericUpDown_stopBits;
    private NumericUpDown numericUpDown_extraTO;
    private Label label_extraTO;
    private NumericUpDown numericUpDown_waitTO;
    private Label label_waitTO;
    private TextBox textBox_phoneNumber;
    private Label label_phoneNumber;
    private System.Windows.Forms.GroupBox groupBox_channel;
    private RadioButton radioButton_ethernet;
    private RadioButton radioButton_gsm;
    private RadioButton radioButton_rs232;
    private Label label_ip;
    private TextBox textBox_ip1;
    private Label label_ip_point1;
    private TextBox textBox_ip2;
    private Label label_ip_point2;
    private TextBox textBox_ip3;
    private Label label_ip_point3;
    private TextBox textBox_ip4;
    private TextBox textBox_portTCP;
    private Label label_portTCP;
    private NumericUpDown numericUpDown_repeats;
    private Label label_repeats;
    ConnectionParams _connParams;
  }
}
