/*
 * Sends text commands to a router or GSM modem over the link held by a ConnectionProcessor and
 * turns the replies into typed values. Each public method builds one command string and calls
 * request. request adds a CRC to table-write commands, checks the CRC on table-read replies and
 * retries unrecognised-command errors. It in turn calls requestOnce, which writes the bytes to the
 * serial port or network stream and reads the reply byte by byte until an end rule chosen from the
 * command's form. Most router methods wrap request in a loop that retries only when no answer
 * arrives, while the mode switches and GSM methods send once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.Threading;
using System.Net.Sockets;

namespace RouterTool
{
	/// <summary>
	/// Class implements AT commands set.
	/// </summary>
	class AT_commands
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="p"></param>
		public AT_commands(ConnectionProcessor p) {
			// Only the ConnectionProcessor is stored, and every command reads its connection
			// state, parameters and streams at call time, so later changes to it apply to the next
			// command.
			this.connProcessor = p;
		}

		/// <summary>
		/// "reboot" command.
		/// </summary>
		public void reboot() {
			// Sent once with no retry loop, so a missing reply surfaces to the caller as
			// NOANSWERException; the trimmed reply line must equal ok in any letter case.
			if (request("reboot").ToLower() != "ok") {
				throw new Exception("unmatched answer");
			}
		}
		/// <summary>
		/// "ato" command.
		/// </summary>
		public void exitATmode() {
			// The expected reply here is connect rather than ok, so any other text, including ok,
			// is treated as a failure.
			if (request("ato").ToLower() != "connect") {
				throw new Exception("unmatched answer");
			}
		}
		
		/// <summary>
		/// "***" command.
		/// </summary>
		public void entryATmode() {
			// requestOnce writes this escape string without a carriage return, with one second of
			// quiet before it and three seconds after it, then reads its reply as a single line.
			if (request("***").ToLower() != "ok") {
				throw new Exception("unmatched answer");
			}
		}
		
		/// <summary>
		/// "at+na" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_MAC_set(RouterParams pars) {
			// The loop runs Repeats + 1 times, e.g. Repeats = 2 gives three attempts. Only
			// NOANSWERException is caught and retried, so an unexpected reply, an ERROR reply or a
			// parse failure leaves the method at once. When every attempt gets no answer, the
			// Command failed exception after the loop is thrown.
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+na={0}", pars.MAC)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+na?" command.
		/// </summary>
		/// <returns>MAC.</returns>
		public uint opts_MAC_get() {
			string ans;
			uint src;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+na?");
					// The text after the first colon is parsed as hexadecimal, e.g. 1a2b gives
					// 6699. A reply with no colon throws IndexOutOfRangeException, which is not
					// retried.
					src = Convert.ToUInt32(ans.Split(':')[1], 16);
					return src;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		
		/// <summary>
		/// "ati" command.
		/// </summary>
		/// <returns>Returns parameters of modem.</returns>
		public ROUTER_VERSION ver_get() {
			// ati is read with the OK_STR rule, so the returned text keeps every line up to and
			// including the final OK and is not trimmed; this method has no retry loop.
			string ans = request("ati");
			string[] src = ans.Split('\n')[1].Split(' '), divVer;
			ROUTER_VERSION ver;

			divVer = src[1].Split('.');
			ver.productId = Convert.ToByte(divVer[0]);
			ver.productVersion = Convert.ToByte(divVer[1]);
			ver.productVariant = Convert.ToByte(divVer[2]);
			ver.productHard = Convert.ToByte(divVer[3]);
			ver.revision = Convert.ToUInt16(src[3]);

			return ver;
		}

		/// <summary>
		/// "at&w" command.
		/// </summary>
		public void opts_write() {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request("at&w").ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+ipr" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_BaudRate_set(RouterParams pars) {
			// Enum values outside the three cases keep the 2400 default, so an unknown rate goes
			// out as at+ipr=2400.
			int val = 2400;
			switch (pars.BaudRate) {
				case MODEM_BAUD_RATES.BAUD_2400: val = 2400; break;
				case MODEM_BAUD_RATES.BAUD_4800: val = 4800; break;
				case MODEM_BAUD_RATES.BAUD_9600: val = 9600; break;
			}

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// The numeric rate is formatted in decimal, e.g. BAUD_4800 is sent as
					// at+ipr=4800.
					if (request(string.Format("at+ipr={0}", val)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+ipr?" command.
		/// </summary>
		/// <returns>Baud rate.</returns>
		public MODEM_BAUD_RATES opts_BaudRate_get() {
			string ans;
			MODEM_BAUD_RATES res;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+ipr?");

					// Only the exact strings 2400, 4800 and 9600 are recognised; any other value,
					// including one with spaces around it, falls back to BAUD_2400 instead of
					// failing.
					switch (ans.Split(':')[1]) {
						case "2400": res = MODEM_BAUD_RATES.BAUD_2400; break;
						case "4800": res = MODEM_BAUD_RATES.BAUD_4800; break;
						case "9600": res = MODEM_BAUD_RATES.BAUD_9600; break;
						default: res = MODEM_BAUD_RATES.BAUD_2400; break;
					}
					return res;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		
		/// <summary>
		/// "at+icf" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_ByteFmt_set(RouterParams pars) {
			// Enum values not listed keep the 8n1 default, while the getter below falls back to
			// F8N2 for unknown replies, so the two defaults differ.
			string val = "8n1";
			
			switch (pars.ByteFmt) {
				case MODEM_BYTE_FORMATS.F7O1: val = "7o1"; break;
				case MODEM_BYTE_FORMATS.F7Е1: val = "7e1"; break;
				case MODEM_BYTE_FORMATS.F8N1: val = "8n1"; break;
				case MODEM_BYTE_FORMATS.F8N2: val = "8n2"; break;
			}

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// The frame format goes out in lowercase, e.g. F8N2 is sent as at+icf=8n2.
					if (request(string.Format("at+icf={0}", val)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+icf?" command.
		/// </summary>
		/// <returns>byte-frame format.</returns>
		public MODEM_BYTE_FORMATS opts_ByteFmt_get() {
			string ans;
			MODEM_BYTE_FORMATS res;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+icf?");

					// The value is lower-cased before matching, so a reply in either case maps to
					// the same format.
					switch (ans.Split(':')[1].ToLower()) {
						case "8n2": res = MODEM_BYTE_FORMATS.F8N2; break;
						case "8n1": res = MODEM_BYTE_FORMATS.F8N1; break;
						case "7o1": res = MODEM_BYTE_FORMATS.F7O1; break;
						case "7e1": res = MODEM_BYTE_FORMATS.F7Е1; break;
						default: res = MODEM_BYTE_FORMATS.F8N2; break;
					}
					return res;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		
		/// <summary>
		/// "at+ctsht" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_CTSTime_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// The time is sent in units of ten, rounded half up, e.g. CTSTime 125 gives
					// 12.5 + 0.5 = 13, sent as at+ctsht=13; the getter multiplies back, so it
					// reads as 130.
					if (request(string.Format("at+ctsht={0}", (int)(pars.CTSTime / 10.0 + 0.5))).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+ctsht?" command.
		/// </summary>
		/// <returns>CTS timeout.</returns>
		public ushort opts_CTSTime_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+ctsht?");

					// The device value must fit a byte, so the largest readable time is 255 * 10 =
					// 2550; a larger reply makes Convert.ToByte throw OverflowException, which is
					// not retried.
					val = (ushort)(Convert.ToByte(ans.Split(':')[1]) * 10);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+ito" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_ByteTime_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// The same ten-unit rounding as the CTS time applies, e.g. 44 gives 4.4 + 0.5
					// = 4.9, cast to 4, so it reads back as 40.
					if (request(string.Format("at+ito={0}", (int)(pars.ByteTime / 10.0 + 0.5))).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+ito?" command.
		/// </summary>
		/// <returns>Byte send timeout.</returns>
		public ushort opts_ByteTime_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+ito?");

					// Device units of ten are converted back, e.g. 4 becomes 40.
					val = (ushort)(Convert.ToByte(ans.Split(':')[1]) * 10);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+mode" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_Mode_set(RouterParams pars) {
			string val = "";
			
			// An enum value not listed keeps the empty string, so the command goes out as at+mode=
			// with no argument. MODEM is written as device and read back from device.
			switch (pars.Mode) {
				case DEVICE_MODES.HOST: val = "host"; break;
				case DEVICE_MODES.MODEM: val = "device"; break;
				case DEVICE_MODES.ROUTER: val = "router"; break;
				case DEVICE_MODES.TRANSPARENT: val ="transp"; break;
			}

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+mode={0}", val)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+mode?" command.
		/// </summary>
		/// <returns>Device mode.</returns>
		public DEVICE_MODES opts_Mode_get() {
			string ans;
			DEVICE_MODES res;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+mode?");

					// Lower-cased before matching; any unknown mode name falls back to MODEM.
					switch (ans.Split(':')[1].ToLower()) {
						case "router": res = DEVICE_MODES.ROUTER; break;
						case "host": res = DEVICE_MODES.HOST; break;
						case "transp": res = DEVICE_MODES.TRANSPARENT; break;
						case "device": res = DEVICE_MODES.MODEM; break;
						default: res = DEVICE_MODES.MODEM; break;
					}
					return res;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+itat" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_AnswTime_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// Answer time uses units of one hundred with half-up rounding, e.g. 1250 gives
					// 12.5 + 0.5 = 13, which reads back as 1300.
					if (request(string.Format("at+itat={0}", (int)(pars.AnswTime / 100.0 + 0.5))).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+itat?" command.
		/// </summary>
		/// <returns>Time to answer.</returns>
		public ushort opts_AnswTime_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+itat?");

					// Only byte-sized replies parse, so the largest readable answer time is 255 *
					// 100 = 25500.
					val = (ushort)(Convert.ToByte(ans.Split(':')[1]) * 100);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+net" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_NetNNL_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+net={0}", pars.NetNNL)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+net?" command.
		/// </summary>
		/// <returns>NNL.</returns>
		public byte opts_NetNNL_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+net?");

					// Parsed as a byte, so a reply above 255 or with stray characters throws and
					// is not retried.
					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+hrm" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_RoutesMode_set(RouterParams pars) {
			int val = 0; 
			
			// OLD is sent as 0 and NEW as 1; any other enum value keeps 0.
			switch (pars.RoutesMode) {
				case ROUTES_MODES.OLD: val = 0; break;
				case ROUTES_MODES.NEW: val = 1; break;
			}

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+hrm={0}", val)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+hrm?" command.
		/// </summary>
		/// <returns>Routes mode:
		/// ROUTES_MODES.OLD - two bytes (number and last bit);
		/// ROUTES_MODES.NEW - 14 bits (number), 1 bit (last bit), 1 bit (confirm bit).</returns>
		public ROUTES_MODES opts_RoutesMode_get() {
			string ans;
			ROUTES_MODES val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+hrm?");

					// Only an exact 0 means OLD; any other text after the colon, including 1 or an
					// unexpected value, gives NEW.
					if (ans.Split(':')[1] == "0")
						val = ROUTES_MODES.OLD;
					else
						val = ROUTES_MODES.NEW;

					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+hso" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_StartOffset_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// requestOnce gives commands containing at+hso= a 5000 ms base read timeout
					// instead of 1300 ms, plus ExtraTO.
					if (request(string.Format("at+hso={0}", pars.StartOffset)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+hso?" command.
		/// </summary>
		/// <returns>Starting offset in routes tables.</returns>
		public byte opts_StartOffset_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+hso?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+hto" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_MaxAnswer_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+hto={0}", pars.MaxAnswer)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+hto?" command.
		/// </summary>
		/// <returns>Maximum answer from search.</returns>
		public byte opts_MaxAnswer_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+hto?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+hca1" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_HCA1_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// HCA1 is sent in tenths and the cast truncates rather than rounds, e.g. 1.25
					// becomes 12.5 and then 12, which the getter reads back as 1.2.
					if (request(string.Format("at+hca1={0}", (byte)(pars.HCA1 * 10))).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+hca1?" command.
		/// </summary>
		/// <returns>
		/// Possible deviation coefficient (relative) in search period.
		/// It is used to estimate the size of the "window of probability".
		/// </returns>
		public decimal opts_HCA1_get() {
			string ans;
			decimal val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+hca1?");

					// The division is done in decimal, so 12 becomes 1.2 with no rounding.
					val = Convert.ToDecimal(ans.Split(':')[1]) / 10;
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+hca2" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_HCA2_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// HCA2 is sent unscaled, unlike HCA1 and HCA3.
					if (request(string.Format("at+hca2={0}", pars.HCA2)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+hca2?" command.
		/// </summary>
		/// <returns>A coefficient used in the search for determining the interval of "probability window" (= factor/10).</returns>
		public byte opts_HCA2_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+hca2?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+hca3" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_HCA3_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// HCA3 is sent in halves and truncated, e.g. 2.7 gives 5.4, sent as 5, and
					// read back as 2.5.
					if (request(string.Format("at+hca3={0}", (byte)(pars.HCA3 * 2))).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+hca3?"
		/// </summary>
		/// <returns>
		/// The longest interval of "probability window" - the threshold of 
		/// the ratio throughput to power consumption (= threshold*2).
		/// It is used to widen the "window of probability" when "frequency lock" does not exist.
		/// </returns>
		public decimal opts_HCA3_get() {
			string ans;
			decimal val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+hca3?");

					// Decimal division keeps the half, e.g. 5 / 2 gives 2.5.
					val = Convert.ToDecimal(ans.Split(':')[1]) / 2;
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+hca4" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_HCA4_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+hca4={0}", pars.HCA4)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+hca4?" command.
		/// </summary>
		/// <returns>The number of hits in the "zero" interval of "window of probability", at which the algorithm takes this "window".</returns>
		public byte opts_HCA4_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+hca4?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr0" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_Threshold_set(RouterParams pars) {
			// Threshold is scaled by 48/100 and rounded to the device value, e.g. 50 gives 24 and
			// 30 gives 14.4, sent as 14.
			decimal x = (decimal)pars.Threshold * 48 / 100;
			byte qTh = (byte)decimal.Round(x);

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr0={0}", qTh)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr0?" command.
		/// </summary>
		/// <returns>Threshold of quality.</returns>
		public byte opts_Threshold_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr0?");

					// The reverse scaling uses integer division, so 14 gives 1400 / 48 = 29 and a
					// set of 30 reads back as 29, while 24 reads back exactly as 50.
					val = (byte)(Convert.ToByte(ans.Split(':')[1]) * 100 / 48);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		
		/// <summary>
		/// "at+rtr7" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_WinInitial_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// Window sizes are passed and parsed without scaling.
					if (request(string.Format("at+rtr7={0}", pars.WinInitial)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr7?" command.
		/// </summary>
		/// <returns>Size of initial "window of probability".</returns>
		public ushort opts_WinInitial_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr7?");

					// The reply must fit an unsigned 16-bit value.
					val = Convert.ToUInt16(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr8" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_WinRecurring_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr8={0}", pars.WinRecurring)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr8?" command.
		/// </summary>
		/// <returns>Size of not initial "window of probability".</returns>
		public ushort opts_WinRecurring_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr8?");

					val = Convert.ToUInt16(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtra" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_FloodRange_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtra={0}", pars.FloodRange)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtra?" command.
		/// </summary>
		/// <returns>
		/// If this value is non-zero, then the propagation of broadcast messages can be greater
		/// then value of "max hops" field in route structure times factor "at+rtrc".
		/// </returns>
		public ushort opts_FloodRange_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtra?");

					val = Convert.ToUInt16(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr1" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_SearchAttempts_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr1={0}", pars.SearchAttempts)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr1?" command.
		/// </summary>
		/// <returns>The number of attempts to find a node in search.</returns>
		public byte opts_SearchAttempts_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr1?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr2" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_RoutingAttempts_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr2={0}", pars.RoutingAttempts)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr2?" command.
		/// </summary>
		/// <returns>The number of attempts to update the routing tables.</returns>
		public byte opts_RoutingAttempts_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr2?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr4" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_RepeatsOnTO_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr4={0}", pars.RepeatsOnTO)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr4?" command.
		/// </summary>
		/// <returns>Number of attempts to search (in search - "SearchAttempts") to start when the "window of probability" has expired..</returns>
		public byte opts_RepeatsOnTO_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr4?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr9" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_NotSpecRegTime_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr9={0}", pars.NotSpecRegTime)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr9?" command.
		/// </summary>
		/// <returns>Not specified device registration time.</returns>
		public ushort opts_NotSpecRegTime_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr9?");

					val = Convert.ToUInt16(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtrd" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_SpecRegTime_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtrd={0}", pars.SpecRegTime)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtrd?" command.
		/// </summary>
		/// <returns>
		/// If not equal zero, then "window of probability" opens through 
		/// n seconds after the first range request from this device.
		/// On the value it's understood whether the device is specified or not.
		/// </returns>
		public short opts_SpecRegTime_get() {
			string ans;
			short val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtrd?");

					// Parsed as a signed 16-bit value, unlike the other times here, so a negative
					// reply is accepted.
					val = Convert.ToInt16(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr3" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_StartRoutingTime_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr3={0}", pars.StartRoutingTime)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr3?" command.
		/// </summary>
		/// <returns>Start routing time.</returns>
		public ushort opts_StartRoutingTime_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr3?");

					val = Convert.ToUInt16(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtrb" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_FinalRoutingTime_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtrb={0}", pars.FinalRoutingTime)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtrb?" command.
		/// </summary>
		/// <returns>Final routing time.</returns>
		public ushort opts_FinalRoutingTime_get() {
			string ans;
			ushort val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtrb?");

					val = Convert.ToUInt16(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtrc" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_RoutingTimeSteps_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtrc={0}", pars.RoutingTimeSteps)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtrc?" command.
		/// </summary>
		/// <returns>
		/// Goes to increase the time interval (multiplied to a number of hops in the "hops field"):
		/// the time of starting to update the routing tables to final.
		/// </returns>
		public byte opts_RoutingTimeSteps_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtrc?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr5" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_MaxHops_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr5={0}", pars.MaxHops)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr5?" command.
		/// </summary>
		/// <returns>Max hops.</returns>
		public byte opts_MaxHops_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr5?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtr6" command.
		/// </summary>
		/// <param name="pars"></param>
		public void opts_Flags_set(RouterParams pars) {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtr6={0}", pars.Flags)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "at+rtr6?" command.
		/// </summary>
		/// <returns>Service parameters.</returns>
		public byte opts_Flags_get() {
			string ans;
			byte val;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("at+rtr6?");

					val = Convert.ToByte(ans.Split(':')[1]);
					return val;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "rtcl" command.
		/// </summary>
		public void routes_clear() {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// Unlike btcl and dtcl, rtcl gets the ordinary 1300 ms base read timeout in
					// requestOnce.
					if (request("rtcl").ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "rt0" command.
		/// </summary>
		public void routes_start() {
			// This class keeps no table cursor of its own, so the start, next and clear commands
			// for each table act only on position state held by the device.
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request("rt0").ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "rtxt" command.
		/// </summary>
		/// <returns>Next record of routes table.</returns>
		public ROUT_RECORD routes_next() {
			string ans;
			string[] src;
			ROUT_RECORD rec;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// rtxt replies carry a four-digit CRC that request checks and removes before
					// this split; a CRC mismatch is retried inside request, not by this loop.
					ans = request("rtxt");

					// Fields are tab-separated number, offset and last flag, where any nonzero
					// flag means true, e.g. 12, 3 and 1 give no 12, offset 3, last true.
					src = ans.Split('\t');
					rec = new ROUT_RECORD();
					rec.no = Convert.ToUInt16(src[0]);
					rec.offset = Convert.ToByte(src[1]);
					rec.last = Convert.ToInt32(src[2]) != 0;
					return rec;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+rtwr" command.
		/// </summary>
		/// <param name="rec"></param>
		public void routes_set(ROUT_RECORD rec) {
			// The last flag goes out as 1 or 0; request then appends a space and the CRC of the
			// whole string because the command contains rtwr.
			int val = rec.last ? 1 : 0;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(string.Format("at+rtwr={0} {1} {2}", rec.no, rec.offset, val)).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "btcl" command.
		/// </summary>
		public void broutes_clear() {
			// btcl gets the longer 5000 ms base read timeout in requestOnce.
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request("btcl").ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		
		/// <summary>
		/// "bt0" command.
		/// </summary>
		public void broutes_start() {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request("bt0").ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "btxt" command.
		/// </summary>
		/// <returns>Next record of broadcast routes table.</returns>
		public BROUT_RECORD broutes_next() {
			string ans;
			string[] src, srcMac;
			BROUT_RECORD rec;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// Lower-cased so the hexadecimal MAC fields parse uniformly, and trimmed so
					// spaces or line breaks at either end are not carried into the first or last
					// field.
					ans = request("btxt").ToLower().Trim();

					src = ans.Split('\t');
					rec = new BROUT_RECORD();
					rec.no = Convert.ToUInt16(src[0]);
					rec.flags = Convert.ToByte(src[1]);

					// The third field is a space-separated list of hexadecimal MACs, e.g. 1a 2b
					// gives two entries, 26 and 43; the array is sized to the list.
					srcMac = src[2].Split(' ');
					rec.macs = new uint[srcMac.Length];
					for (int i = 0; i < srcMac.Length; i++) {
						rec.macs[i] = Convert.ToUInt32(srcMac[i], 16);
					}
					return rec;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+btwr" command.
		/// </summary>
		/// <param name="rec"></param>
		public void broutes_set(BROUT_RECORD rec) {
			// MACs are appended as lowercase hex without padding, the form broutes_next parses;
			// request adds the CRC because the command contains btwr.
			string cmd = string.Format("at+btwr={0} {1}", rec.no, rec.flags);

			for (int i = 0; i < rec.macs.Length; i++) {
				cmd += string.Format(" {0:x}", rec.macs[i]);
			}

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(cmd).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "dtcl" command.
		/// </summary>
		public void devices_clear() {
			// dtcl also gets the 5000 ms base read timeout in requestOnce.
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request("dtcl").ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "rl0" command.
		/// </summary>
		public void devices_start() {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request("rl0").ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}
		/// <summary>
		/// "rnt" command.
		/// </summary>
		/// <returns>Number of device that can be accessed directly.</returns>
		public int devices_getCnt() {
			string ans;
			string[] src;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					// The count follows the first colon; a reply with no colon throws
					// IndexOutOfRangeException, which is not retried.
					ans = request("rnt").ToLower();

					src = ans.Split(':');
					return Convert.ToInt32(src[1]);
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "rxt" command.
		/// </summary>
		/// <param name="rVer"></param>
		/// <returns>Next record of devices table.</returns>
		public DEVICE_RECORD devices_next(byte rVer) {
			string ans;
			string[] src;
			DEVICE_RECORD rec;
			int j;

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					ans = request("rxt").ToLower();

					src = ans.Split('\t');
					rec = new DEVICE_RECORD();
					// j walks the tab-separated fields in order, so when rVer is 7 or more the
					// extra isSpecified column shifts every later field by one.
					j = 0;
					// The device MAC here is parsed as hexadecimal into 16 bits, while
					// opts_MAC_get parses its value into 32 bits.
					rec.mac = Convert.ToUInt16(src[j++], 16);
					rec.isFound = src[j++] != "0";
					rec.isLost = src[j++] != "0";
					if (rVer >= 7)
						rec.isSpecified = src[j++] != "0";
					rec.pointer = Convert.ToUInt16(src[j++]);
					rec.searchAttempts = Convert.ToByte(src[j++]);
					rec.index = Convert.ToUInt16(src[j++]);
					rec.routingAttempts = Convert.ToByte(src[j++]);
					rec.routes[0].no = Convert.ToUInt16(src[j++]);
					// Route quality uses the same integer scaling as opts_Threshold_get, e.g. a
					// raw 24 gives 50.
					rec.routes[0].quality = (byte)(Convert.ToByte(src[j++]) * 100 / 48);
					rec.routes[1].no = Convert.ToUInt16(src[j++]);
					rec.routes[1].quality = (byte)(Convert.ToByte(src[j++]) * 100 / 48);
					rec.routes[2].no = Convert.ToUInt16(src[j++]);
					rec.routes[2].quality = (byte)(Convert.ToByte(src[j++]) * 100 / 48);
					return rec;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "at+dtwr" command.
		/// </summary>
		/// <param name="no"></param>
		/// <param name="rec"></param>
		/// <param name="rVer"></param>
		public void devices_set(ushort no, DEVICE_RECORD rec, byte rVer) {
			int isFound = rec.isFound ? 1 : 0;
			int isLost = rec.isLost ? 1 : 0;
			int isSpecified = rec.isSpecified ? 1 : 0;
			// Qualities are scaled back by 48/100 and rounded, so 50 gives 24 and 30 gives 14.4,
			// sent as 14.
			decimal q1 = (decimal)rec.routes[0].quality * 48 / 100, q2 = (decimal)rec.routes[1].quality * 48 / 100, q3 = (decimal)rec.routes[2].quality * 48 / 100;
			byte qq1 = (byte)decimal.Round(q1), qq2 = (byte)decimal.Round(q2), qq3 = (byte)decimal.Round(q3);
			string cmd;

			// For rVer below 7 the isSpecified field is left out, matching the columns
			// devices_next reads; the MAC goes out as lowercase hex, and request adds the CRC
			// since the command contains dtwr.
			if (rVer < 7)
				cmd = string.Format("at+dtwr={0} {1:x} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11} {12} {13}", no, rec.mac, isFound, isLost,
					rec.pointer, rec.searchAttempts, rec.index, rec.routingAttempts, rec.routes[0].no, qq1, rec.routes[1].no, qq2, rec.routes[2].no, qq3);
			else
				cmd = string.Format("at+dtwr={0} {1:x} {2} {3} {4} {5} {6} {7} {8} {9} {10} {11} {12} {13} {14}", no, rec.mac, isFound, isLost, isSpecified,
					rec.pointer, rec.searchAttempts, rec.index, rec.routingAttempts, rec.routes[0].no, qq1, rec.routes[1].no, qq2, rec.routes[2].no, qq3);

			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request(cmd).ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "btl" command.
		/// </summary>
		public void btl_enter() {
			for (int k = 0; k <= connProcessor.CurrentConnParams.Repeats; k++) {
				try {
					if (request("btl").ToLower() != "ok") {
						throw new Exception("unmatched answer");
					}
					return;
				} catch (NOANSWERException) {
					continue;
				}
			}
			throw new Exception("Command failed");
		}

		/// <summary>
		/// "AT" command.
		/// </summary>
		public void gsm_enterATmode() {
			// AT is tried first, and only if it gets no answer at all is the +++ escape sent, with
			// the pauses requestOnce adds around it. Other failures of the first AT, such as an
			// unexpected reply, are not caught here.
			try {
				if (request("AT").ToLower() != "ok") {
					throw new Exception("unmatched answer");
				}
			} catch (NOANSWERException) {
				// +++ is read with the GSM_STR rule, so any text before the first line break is
				// dropped before the ok comparison.
				if (request("+++").ToLower() != "ok") {
					throw new Exception("unmatched answer");
				}
			}
		}
		/// <summary>
		/// "ATH0" command.
		/// </summary>
		public void gsm_hangUp() {
			// Uppercase AT commands are read with the GSM_STR rule: requestOnce drops the text
			// before the first line break and trims the rest, so an echoed command line is gone
			// before the ok comparison.
			if (request("ATH0").ToLower() != "ok") {
				throw new Exception("unmatched answer");
			}
		}
		/// <summary>
		/// "ATE0" command.
		/// </summary>
		public void gsm_echoOff() {
			if (request("ATE0").ToLower() != "ok") {
				throw new Exception("unmatched answer");
			}
		}

		/// <summary>
		/// "ATX" command.
		/// </summary>
		/// <param name="m"></param>
		public void gsm_callMonitoringMode_set(int m) {
			// m is appended with no separator, e.g. 0 gives ATX0.
			if (request(string.Format("ATX{0}", m)).ToLower() != "ok") {
				throw new Exception("unmatched answer");
			}
		}
		/// <summary>
		/// "ATS6" command.
		/// </summary>
		/// <param name="p"></param>
		public void gsm_blindDialingPause_set(int p) {
			if (request(string.Format("ATS6={0}", p)).ToLower() != "ok") {
				throw new Exception("unmatched answer");
			}
		}
		/// <summary>
		/// "ATS7" command.
		/// </summary>
		public void gsm_waitTO_set() {
			// WaitTO is an integer count of milliseconds, so the integer division drops the
			// remainder, e.g. 30000 gives 30 and 1500 gives 1.
			if (request(string.Format("ATS7={0}", connProcessor.CurrentConnParams.WaitTO / 1000)).ToLower() != "ok") {
				throw new Exception("unmatched answer");
			}
		}
		/// <summary>
		/// "AT&D" command.
		/// </summary>
		/// <param name="m"></param>
		public void gsm_DTRmode_set(int m) {
			// The reply is read but not checked, so any text is accepted; only exceptions from
			// request, such as no answer or an ERROR reply, reach the caller.
			request(string.Format("AT&D{0}", m));
		}
		/// <summary>
		/// "AT&C" command.
		/// </summary>
		/// <param name="m"></param>
		public void gsm_DCDmode_set(int m) {
			request(string.Format("AT&C{0}", m));
		}
		/// <summary>
		/// "AT&S" command.
		/// </summary>
		/// <param name="m"></param>
		public void gsm_DSRmode_set(int m) {
			request(string.Format("AT&S{0}", m));
		}
		/// <summary>
		/// "AT\Q" command.
		/// </summary>
		/// <param name="m"></param>
		public void gsm_flowControl_set(int m) {
			// If AT\Q gets a reply other than ok, AT+IFC=0,m is sent instead and its reply is
			// ignored; an exact ERROR reply throws from request before this fallback is reached.
			if (request(string.Format("AT\\Q{0}", m)).ToLower() != "ok") {
				request(string.Format("AT+IFC=0,{0}", m));
			}
		}
		/// <summary>
		/// "ATD" command.
		/// </summary>
		public void gsm_call() {
			// ATD replies are returned untrimmed and may span several lines, so the check uses
			// Contains rather than equality; no carrier and busy both count as failures.
			if (!request(string.Format("ATD{0}", connProcessor.CurrentConnParams.PhoneNumber)).ToLower().Contains("connect")) {
				throw new Exception("unmatched answer");
			}
		}
		
		#region Private methods

		/// <summary>
		/// Computes a CRC-16 with polynomial 0x8005, initial value 0xFFFF, most significant bit
		/// first and no final XOR. Only the low byte of each char enters the sum, because the
		/// shifted value is cast to ushort. len lets a caller leave out a tail, as request does
		/// with received CRC digits.
		/// </summary>
		ushort GetCRC16_8005(char[] data, int len) {
			ushort crc = 0xFFFF;

			for (int i = 0; i < len; i++) {
				crc ^= (ushort)(data[i] << 8);
				for (int j = 0; j < 8; j++) {
					if ((crc & 0x8000) != 0) {
						crc = (ushort)((crc << 1) ^ 0x8005);
					} else {
						crc <<= 1;
					}
				}
			}

			return crc;
		}

		/// <summary>
		/// Wraps requestOnce with CRC handling and up to five tries. ERRORunregException is
		/// retried, while ERRORException and NOANSWERException pass straight to the caller.
		/// </summary>
		string request(string req) {
			int k = 5;
			string ans;
			bool isRepeats = false;

			if (req.Contains("rtwr") || req.Contains("btwr") || req.Contains("dtwr")) {
				// The space is added before the CRC is computed, so the checksum covers the
				// command plus that separator; the CRC then follows as four lowercase hex digits
				// padded with zeros.
				req += " ";
				ushort crc = GetCRC16_8005(req.ToCharArray(), req.Length);
				req += string.Format("{0:x4}", crc);
			}

			for (; k > 0; k--) {
				try {
					ans = requestOnce(req);
					// Ordinary commands return their first reply. Table reads, and any repeat
					// after a bad CRC, take the CRC path: the last four characters are parsed as
					// hex and compared with the CRC of everything before them.
					if (req != "rxt" && req != "rtxt" && req != "btxt" && !isRepeats) {
						return ans;
					} else {
						ushort crc = 0;
						try {
							// A reply shorter than four characters, or one ending in non-hex
							// digits, throws here and is handled like a mismatch.
							crc = Convert.ToUInt16(ans.Substring(ans.Length - 4), 16);
							if (crc == GetCRC16_8005(ans.ToCharArray(), ans.Length - 4)) {
								// On a match the CRC digits are removed, so callers see only the
								// data fields.
								return ans.Remove(ans.Length - 4);
							} else {
								// After a mismatch the next try sends . instead of the original
								// command, and isRepeats keeps the CRC check on for its reply,
								// since . is not one of the three read names.
								req = ".";
								isRepeats = true;
								continue;
							}
						} catch (Exception) {
							req = ".";
							isRepeats = true;
							continue;
						}
					}
				} catch (ERRORunregException) {
					// An unrecognised-command reply uses up one of the five tries, and the same
					// request is sent again.
					continue;
				} catch (ERRORException ex) {
					throw ex;
				}
			}
			// Reached after five failed tries, including tries lost to CRC mismatches, so a CRC
			// that keeps failing is also reported as ERRORunregException.
			throw new ERRORunregException();
		}

		/// <summary>
		/// Sends one command and collects its reply byte by byte. The form of the command picks
		/// both the read timeout and the rule that ends the reply. A timeout with nothing received
		/// becomes NOANSWERException, while a partial reply is processed and returned.
		/// </summary>
		string requestOnce(string req) {
			string ans = string.Empty;
			RESULT_TYPE type = RESULT_TYPE.ONE_STR;
			byte[] byte_in = new byte[1];

			// The connection is opened on demand, so callers need not connect first.
			if (!connProcessor.ConnectionSet) {
				connProcessor.Connect();
			}

			if (req == "***" || req == "+++") {
				Thread.Sleep(1000);
				// Ethernet links write ASCII bytes to the network stream, and every other
				// connection type writes the string to the serial port.
				if (connProcessor.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET) {
					connProcessor.ActivePort.Write(req);
				} else {
					connProcessor.NetStream.Write(Encoding.ASCII.GetBytes(req), 0, Encoding.ASCII.GetBytes(req).Length);
				}
			} else {
				// The comparison is case-sensitive, so only uppercase GSM commands get the 250 ms
				// pause, and lowercase router commands such as at+na do not.
				if (req.Length >= 2 && req.Substring(0, 2) == "AT") {
					Thread.Sleep(250);
				}
				if (connProcessor.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET) {
					connProcessor.ActivePort.Write(req + "\r");
				} else {
					connProcessor.NetStream.Write(Encoding.ASCII.GetBytes(req + "\r"), 0, Encoding.ASCII.GetBytes(req + "\r").Length);
				}
			}

			// start is taken after the write and before the escape pause, so for ATD the WaitTO
			// window counts from the end of the write.
			DateTime start = DateTime.Now;
			// WaitTO is in milliseconds, as the read timeouts below add it. It bounds the ATD wait.
			TimeSpan ts = TimeSpan.FromMilliseconds(connProcessor.CurrentConnParams.WaitTO);
			TimeSpan els = new TimeSpan();

			if (req == "***" || req == "+++") {
				// Three more seconds of quiet follow the escape before reading begins.
				Thread.Sleep(3000);
			}

			// ati waits for a final OK line, uppercase AT commands and +++ use the two-line GSM
			// rule, and everything else, including lowercase at+ commands, ***, table reads and .,
			// ends at the first CR LF.
			if (req == "ati") {
				type = RESULT_TYPE.OK_STR;
			} else if ((req.Length >= 2 && req.Substring(0, 2) == "AT") || req == "+++") {
				type = RESULT_TYPE.GSM_STR;
			} else {
				type = RESULT_TYPE.ONE_STR;
			}

			if ((req.Length >= 2 && req.Substring(0, 2) == "AT") || req == "+++") {
				if (connProcessor.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET) {
					// AT commands and +++ get a fixed 2000 ms read timeout with no ExtraTO.
					connProcessor.ActivePort.ReadTimeout = 2000;
				} else {
					connProcessor.NetStream.ReadTimeout = 2000;
				}
				// ATD switches to the ATD_STR rule and adds WaitTO to the read timeout, e.g.
				// WaitTO 30000 gives 32000 ms for each byte read.
				if (req.Length > 3 && req.Substring(0, 3) == "ATD") {
					type = RESULT_TYPE.ATD_STR;
					if (connProcessor.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET) {
						connProcessor.ActivePort.ReadTimeout += connProcessor.CurrentConnParams.WaitTO;
					} else {
						connProcessor.NetStream.ReadTimeout += connProcessor.CurrentConnParams.WaitTO;
					}
				}
			} else {
				// btcl, dtcl and at+hso= commands wait 5000 ms per byte and every other router
				// command 1300 ms; ExtraTO is then added to either value.
				if (req == "btcl" || req == "dtcl" || req.Contains("at+hso=")) {
					if (connProcessor.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET) {
						connProcessor.ActivePort.ReadTimeout = 5000;
					} else {
						connProcessor.NetStream.ReadTimeout = 5000;
					}
				} else {
					if (connProcessor.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET) {
						connProcessor.ActivePort.ReadTimeout = 1300;
					} else {
						connProcessor.NetStream.ReadTimeout = 1300;
					}
				}
				if (connProcessor.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET) {
					connProcessor.ActivePort.ReadTimeout += connProcessor.CurrentConnParams.ExtraTO;
				} else {
					connProcessor.NetStream.ReadTimeout += connProcessor.CurrentConnParams.ExtraTO;
				}
			}

			bool isContinue = true, isFirstStringGSM = false;
			int in_byte, i;
			// lst holds the last three bytes read, oldest first, and starts as zeros, so no end
			// pattern can match before enough bytes have arrived.
			int[] lst = new int[3];

			// The socket is set to blocking mode so each Read waits for data up to ReadTimeout.
			if (connProcessor.CurrentConnParams.ConnType == CONNECTION_TYPES.ETHERNET) 
				connProcessor.ActiveClient.Client.Blocking = true;
			while (isContinue) {
				try {
					if (connProcessor.CurrentConnParams.ConnType != CONNECTION_TYPES.ETHERNET) {
						// A serial read timeout raises TimeoutException and a network stream
						// timeout raises IOException; both are handled the same way below.
						in_byte = connProcessor.ActivePort.ReadByte();
					} else {
						// A read of no bytes means the peer closed the connection.
						if (connProcessor.NetStream.Read(byte_in, 0, 1) == 0) {
							throw new IOException();
						}
						in_byte = byte_in[0];
					}
					switch (type) {
						case RESULT_TYPE.ONE_STR:
							// ONE_STR ends when an LF follows a CR, e.g. ok then CR LF; the LF is
							// still appended below before the loop exits.
							if (lst[lst.Length - 1] == 13 && in_byte == 10) {
								isContinue = false;
							}
							break;
						case RESULT_TYPE.OK_STR:
							// OK_STR ends only on the exact bytes O, K, CR, LF, so earlier lines
							// of the reply do not end it; the match is case-sensitive.
							if (lst[0] == 'O' && lst[1] == 'K' && lst[2] == 13 && in_byte == 10) {
								isContinue = false;
							}
							break;
						case RESULT_TYPE.GSM_STR:
							if (lst[lst.Length - 1] == 13 && in_byte == 10) {
								// GSM_STR ignores the first CR LF and ends at the second, e.g. CR
								// LF OK CR LF ends after the final LF, and an echoed ATE0 CR
								// followed by CR LF OK CR LF also ends after OK.
								if (!isFirstStringGSM) {
									isFirstStringGSM = true;
								} else {
									isContinue = false;
								}
							}
							break;
						case RESULT_TYPE.ATD_STR:
							els = DateTime.Now - start;
							// The loop continues only while WaitTO milliseconds have not yet passed
							// since the command was sent. This is checked only when a byte
							// arrives, so a silent line still ends through the read timeout.
							isContinue = els < ts;
							// When a line ends, the text so far is searched for a line starting
							// with connect, no carrier or busy; the LF that ends that line is
							// appended afterwards, so the search sees the text up to its CR.
							if (lst[lst.Length - 1] == 13 && in_byte == 10) {
								if (ans.ToLower().Contains("\r\nconnect") || ans.ToLower().Contains("\r\nno carrier") || ans.ToLower().Contains("\r\nbusy")) {
									isContinue = false;
								}
							}
							break;
					}

					// Only tab, LF, CR and printable ASCII are kept in the reply; other bytes are
					// dropped from ans but still enter lst.
					if (in_byte == 9 || in_byte == 10 || in_byte == 13 || (in_byte >= 32 && in_byte <= 126)) {
						ans += (Char)in_byte;
					}

					if (in_byte == 10) {
						// The whole reply must equal an error line to stop early here, so error
						// text that follows other lines does not match and reading goes on.
						if (ans.ToLower() == "error unrecognized command\r\n") {
							break;
						} else if (ans.ToLower() == "error\r\n") {
							break;
						}
					}

					// The window shifts left by one and the new byte goes in last, e.g. a, b, c
					// followed by d becomes b, c, d.
					for (i = 0; i < lst.Length - 1; i++) {
						lst[i] = lst[i + 1];
					}
					lst[lst.Length - 1] = in_byte;
				} catch (IOException) {
					// With no bytes yet, or for an ati reply that never reached its final OK, a
					// timeout or closed stream means no answer; otherwise the partial reply is
					// kept and processed below.
					if (ans.Length == 0 || type == RESULT_TYPE.OK_STR) {
						throw new NOANSWERException();
					} else {
						break;
					}
				} catch (TimeoutException) {
					if (ans.Length == 0 || type == RESULT_TYPE.OK_STR) {
						throw new NOANSWERException();
					} else {
						break;
					}
				}
			}

			// Error replies become exceptions: ERRORunregException, which request retries, or
			// ERRORException, which request passes on.
			if (ans.ToLower() == "error unrecognized command\r\n") {
				throw new ERRORunregException();
			} else if (ans.ToLower() == "error\r\n") {
				throw new ERRORException();
			} else {
				if (type == RESULT_TYPE.GSM_STR) {
					// For GSM replies the text before the first CR LF, such as an echoed command,
					// is dropped; ONE_STR and GSM_STR replies are then trimmed of CR and LF at
					// both ends, while OK_STR and ATD_STR replies keep their line breaks.
					ans = ans.Substring(ans.IndexOf("\r\n"));
				}
				if (type == RESULT_TYPE.ONE_STR || type == RESULT_TYPE.GSM_STR) {
					ans = ans.Trim(new char[] { '\r', '\n' });
				}
			}

			return ans;
		}

		#endregion

		#region Variables

		/// <summary>
		/// Supplies the connection state, the port or network stream, and the CurrentConnParams
		/// values Repeats, WaitTO, ExtraTO, ConnType and PhoneNumber that the commands read.
		/// </summary>
		ConnectionProcessor connProcessor;

		#endregion
	}
}
