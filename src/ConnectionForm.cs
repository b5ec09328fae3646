/*
 * Lets the user edit one set of connection parameters. The constructor copies the passed
 * ConnectionParams into the form's own instance. The Shown handler fills the port list and loads
 * that instance into the controls, clamping numbers to each control's range. The Apply click
 * writes the controls back into the instance, and the caller reads it from ConnParams. The channel
 * radio buttons enable only the controls for the chosen link, and the key-press and leave handlers
 * keep the phone, IP and port boxes to text that the Apply parsing accepts; timeouts are stored in
 * milliseconds but edited in whole seconds.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace RouterTool
{
  public partial class ConnectionForm : Form
  {
    public ConnectionParams ConnParams
    {
      get { return _connParams; }
      set { _connParams = value; }
    }

    public ConnectionForm(ConnectionParams connParams)
    {
      InitializeComponent();
      // Builds a new instance from the fields of connParams, so the form's edits go to this
      // instance and not to connParams.
      _connParams = new ConnectionParams(
        connParams.ConnType,
        connParams.PortName,
        connParams.BaudRate,
        connParams.DataBits,
        connParams.Parity,
        connParams.StopBits,
        connParams.PhoneNumber,
        connParams.WaitTO,
        connParams.IP1,
        connParams.IP2,
        connParams.IP3,
        connParams.IP4,
        connParams.PortTCP,
        connParams.ExtraTO,
        connParams.Repeats);
    }

    private void ConnectionForm_Shown(object sender, EventArgs e)
    {      
      string[] ports = SerialPort.GetPortNames();
      for (int i = 0; i < ports.Length; i++)
      {
        // The list is sorted, and this check keeps a port name from being added twice when the
        // dialog is shown again.
        if (!comboBox_portName.Items.Contains(ports[i]))
        {
          comboBox_portName.Items.Add(ports[i]);
        }
      }

      // под связью
      switch (_connParams.ConnType)
      {
        case CONNECTION_TYPES.RS_232:
          radioButton_rs232.Checked = true;
          break;

        case CONNECTION_TYPES.GSM:
          radioButton_gsm.Checked = true;
          break;

        case CONNECTION_TYPES.ETHERNET:
          radioButton_ethernet.Checked = true;
          break;
      }

      // значения компонентов из параметров связи
      comboBox_portName.Text = _connParams.PortName;
      comboBox_baudRate.Text = _connParams.BaudRate.ToString();
      // NumericUpDown.Value throws if set outside Minimum..Maximum, so the stored value is clamped
      // to 5..8 first, and the clamped value is also written back into _connParams.
      if (_connParams.DataBits < (int)numericUpDown_dataBits.Minimum) _connParams.DataBits = (int)numericUpDown_dataBits.Minimum;
      if (_connParams.DataBits > (int)numericUpDown_dataBits.Maximum) _connParams.DataBits = (int)numericUpDown_dataBits.Maximum;
      numericUpDown_dataBits.Value = _connParams.DataBits;
      // The list holds three items, so this works only for Parity values 0 to 2 (None, Odd, Even);
      // the index and the enum value are treated as the same number here and in Apply.
      comboBox_parity.SelectedIndex = (int)_connParams.Parity;
      // Only One and Two are mapped; any other StopBits value leaves the control at its current
      // value, which the designer sets to 1.
      switch (_connParams.StopBits)
      {
        case StopBits.One:
          numericUpDown_stopBits.Value = 1;
          break;

        case StopBits.Two:
          numericUpDown_stopBits.Value = 2;
          break;
      }
      textBox_phoneNumber.Text = _connParams.PhoneNumber;
      // WaitTO is in milliseconds and the control is in seconds (0..60), so the clamp runs on
      // ×1000 bounds. For example, 45500 ms shows as 45, because of integer division, and Apply
      // stores it back as 45000.
      if (_connParams.WaitTO < (int)(numericUpDown_waitTO.Minimum * 1000)) _connParams.WaitTO = (int)(numericUpDown_waitTO.Minimum * 1000);
      if (_connParams.WaitTO > (int)(numericUpDown_waitTO.Maximum * 1000)) _connParams.WaitTO = (int)(numericUpDown_waitTO.Maximum * 1000);
      numericUpDown_waitTO.Value = _connParams.WaitTO / 1000;
      textBox_ip1.Text = _connParams.IP1.ToString();
      textBox_ip2.Text = _connParams.IP2.ToString();
      textBox_ip3.Text = _connParams.IP3.ToString();
      textBox_ip4.Text = _connParams.IP4.ToString();
      textBox_portTCP.Text = _connParams.PortTCP.ToString();
      // Same scheme as WaitTO, with bounds of 0..500000 ms.
      if (_connParams.ExtraTO < (int)(numericUpDown_extraTO.Minimum * 1000)) _connParams.ExtraTO = (int)(numericUpDown_extraTO.Minimum * 1000);
      if (_connParams.ExtraTO > (int)(numericUpDown_extraTO.Maximum * 1000)) _connParams.ExtraTO = (int)(numericUpDown_extraTO.Maximum * 1000);
      numericUpDown_extraTO.Value = _connParams.ExtraTO / 1000;
      if (_connParams.Repeats < (byte)numericUpDown_repeats.Minimum) _connParams.Repeats = (byte)numericUpDown_repeats.Minimum;
      if (_connParams.Repeats > (byte)numericUpDown_repeats.Maximum) _connParams.Repeats = (byte)numericUpDown_repeats.Maximum;
      numericUpDown_repeats.Value = _connParams.Repeats;
    }

    private void button_apply_Click(object sender, EventArgs e)
    {
      // под связью
      if (comboBox_portName.Text != string.Empty) _connParams.PortName = comboBox_portName.Text;
      // The three radio buttons share one group box, so only one of them is checked and only one
      // of these assignments takes effect.
      if (radioButton_rs232.Checked) _connParams.ConnType = CONNECTION_TYPES.RS_232;
      if (radioButton_gsm.Checked) _connParams.ConnType = CONNECTION_TYPES.GSM;
      if (radioButton_ethernet.Checked) _connParams.ConnType = CONNECTION_TYPES.ETHERNET;

      // параметры связи
      _connParams.BaudRate = int.Parse(comboBox_baudRate.Text);
      _connParams.DataBits = (int)numericUpDown_dataBits.Value;
      _connParams.Parity = (Parity)comboBox_parity.SelectedIndex;
      if (numericUpDown_stopBits.Value == 1) _connParams.StopBits = StopBits.One;
      if (numericUpDown_stopBits.Value == 2) _connParams.StopBits = StopBits.Two;
      _connParams.PhoneNumber = textBox_phoneNumber.Text;
      _connParams.WaitTO = (int)numericUpDown_waitTO.Value * 1000;
      // The Leave handlers have already turned empty text into "0" and capped the value at 255, so
      // byte.Parse gets a value in range.
      _connParams.IP1 = byte.Parse(textBox_ip1.Text);
      _connParams.IP2 = byte.Parse(textBox_ip2.Text);
      _connParams.IP3 = byte.Parse(textBox_ip3.Text);
      _connParams.IP4 = byte.Parse(textBox_ip4.Text);
      _connParams.PortTCP = ushort.Parse(textBox_portTCP.Text);
      _connParams.ExtraTO = (int)numericUpDown_extraTO.Value * 1000;
      _connParams.Repeats = (byte)numericUpDown_repeats.Value;
    }

    /// <summary>
    /// All three buttons raise this handler, both the one being unchecked and the one being
    /// checked. The serial-port controls are enabled for RS-232 and GSM, the phone and wait-timeout
    /// controls only for GSM, and the IP and TCP-port controls only for Ethernet.
    /// </summary>
    private void radioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButton_rs232.Checked | radioButton_gsm.Checked)
      {
        // параметры последовательного порта
        label_portName.Enabled = comboBox_portName.Enabled = true;
        label_baudRate.Enabled = comboBox_baudRate.Enabled = true;
        label_dataBits.Enabled = numericUpDown_dataBits.Enabled = true;
        label_parity.Enabled = comboBox_parity.Enabled = true;
        label_stopBits.Enabled = numericUpDown_stopBits.Enabled = true;
      }
      else
      {
        // параметры последовательного порта
        label_portName.Enabled = comboBox_portName.Enabled = false;
        label_baudRate.Enabled = comboBox_baudRate.Enabled = false;
        label_dataBits.Enabled = numericUpDown_dataBits.Enabled = false;
        label_parity.Enabled = comboBox_parity.Enabled = false;
        label_stopBits.Enabled = numericUpDown_stopBits.Enabled = false;
      }

      if (radioButton_gsm.Checked)
      {
        // параметры GSM
        label_phoneNumber.Enabled = textBox_phoneNumber.Enabled = true;
        label_waitTO.Enabled = numericUpDown_waitTO.Enabled = true;
      }
      else
      {
        // параметры GSM
        label_phoneNumber.Enabled = textBox_phoneNumber.Enabled = false;
        label_waitTO.Enabled = numericUpDown_waitTO.Enabled = false;
      }

      if (radioButton_ethernet.Checked)
      {
        // параметры TCP/IP
        label_ip.Enabled = true;
        label_ip_point1.Enabled = true;
        label_ip_point2.Enabled = true;
        label_ip_point3.Enabled = true;
        textBox_ip1.Enabled = true;
        textBox_ip2.Enabled = true;
        textBox_ip3.Enabled = true;
        textBox_ip4.Enabled = true;
        label_portTCP.Enabled = true;
        textBox_portTCP.Enabled = true;
      }
      else
      {
        // параметры TCP/IP
        label_ip.Enabled = false;
        label_ip_point1.Enabled = false;
        label_ip_point2.Enabled = false;
        label_ip_point3.Enabled = false;
        textBox_ip1.Enabled = false;
        textBox_ip2.Enabled = false;
        textBox_ip3.Enabled = false;
        textBox_ip4.Enabled = false;
        label_portTCP.Enabled = false;
        textBox_portTCP.Enabled = false;
      }
    }

    private void textBox_phoneNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
      //Переводим символ в верхний регистр
      e.KeyChar = Char.ToUpper(e.KeyChar);

      //Пропускаем только допустимые символы
      e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || "+*#ABC".IndexOf(e.KeyChar) != -1);
    }

    /// <summary>
    /// Shared by the four IP boxes and the TCP-port box, which take only digits.
    /// </summary>
    private void textBox_ip_KeyPress(object sender, KeyPressEventArgs e)
    {
      //Пропускаем только цифры и управляющие символы
      e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
    }

    // проверка диапазона значения в текстовом поле
    private void textBox_ip_Leave(object sender, EventArgs e)
    {
      // One handler serves all four IP boxes through sender. An empty box becomes "0", and a value
      // such as "300" is capped to "255".
      if (((TextBox)sender).Text == string.Empty) ((TextBox)sender).Text = "0";
      else
      {
        if (int.Parse(((TextBox)sender).Text) > 255) ((TextBox)sender).Text = "255";
      }
    }

    // проверка диапазона значения в текстовом поле
    private void textBox_port_Leave(object sender, EventArgs e)
    {
      if (textBox_portTCP.Text == string.Empty) textBox_portTCP.Text = "0";
      else
      {
        // The cap at 65535 keeps the ushort.Parse in Apply in range.
        if (int.Parse(textBox_portTCP.Text) > 65535) textBox_portTCP.Text = "65535";
      }
    }
  }
}
