/*
 * Binds a serial-port panel and a modem settings page to SerialSettings and ModemSettings objects,
 * and reads or writes the modem's settings over the selected port. The constructor fills the port
 * list and the baud-rate box, then applies defaults through the same properties used later.
 * ComPortSettings merges the control values into a copy of the last assigned settings. Read and
 * Write run their Enkm2ArSerial call through perform, which shows port and protocol failures on
 * the serial view and returns false.
 */
using System;
using Ixnovio.Utils;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Presentation.Settings;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings
{
	/// <summary>
	/// Контроллер настроек последовательного порта и модема; читает и записывает настройки модема.
	/// </summary>
	public class EnkmSettingsController
	{
		private SerialView serialView;
		private ModemSettingsController modemController;
		private SerialSettings comPortSettings;

		public EnkmSettingsController(SerialView serialView, ModemSettingsView modemView)
		{
			this.serialView = serialView;
			serialView.comboPort.Items.AddRange(SerialPortUtils.GetExistingPorts());
			// Limits the baud-rate choices to 2400..115200. The manager instance is not kept.
			new BaudrateControlManager(serialView.comboBaudrate, 2400, 115200);
			modemController = new ModemSettingsController(modemView);
			ModemSettings = ModemSettings.Default;
			// This assignment initializes comPortSettings. The getter clones that field, so it
			// cannot be used before this line.
			ComPortSettings = SerialSettings.Default;
		}

		/// <summary>
		/// Настройки модема, показанные на странице модема.
		/// </summary>
		public ModemSettings ModemSettings
		{
			get { return modemController.Settings; }
			set { modemController.Settings = value; }
		}

		/// <summary>
		/// Настройки порта: читаются из представления порта и показываются в нем.
		/// </summary>
		public SerialSettings ComPortSettings
		{
			get
			{
				// Starts from a copy of the stored settings. Fields with no control keep their
				// values, and callers cannot change the stored copy.
				SerialSettings s = comPortSettings.Clone();
				// With nothing selected, the stored port or baud rate is kept.
				if (serialView.comboPort.SelectedItem != null)
					s.Port = serialView.comboPort.SelectedItem.ToString();
				if (serialView.comboBaudrate.SelectedItem != null)
					s.Baudrate = (int)serialView.comboBaudrate.SelectedItem;
				s.StopBits = serialView.rbtnTwoBits.Checked ? 2 : 1;
				s.Parity = serialView.rbtnParity.Checked;
				// ParityType is taken from rbtnOdd even when parity is switched off.
				s.ParityType = serialView.rbtnOdd.Checked ? ParityTypeEnum.Odd : ParityTypeEnum.Even;
				s.Timeout = (int)serialView.numTimeout.Value;
				return s;
			}
			set
			{
				comPortSettings = value.Clone();
				serialView.comboPort.SelectedItem = value.Port;
				serialView.comboBaudrate.SelectedItem = value.Baudrate;
				// Any StopBits value other than 2 is shown as one stop bit.
				serialView.rbtnOneBit.Checked = value.StopBits != 2;
				serialView.rbtnTwoBits.Checked = value.StopBits == 2;
				serialView.rbtnNoParity.Checked = !value.Parity;
				serialView.rbtnParity.Checked = value.Parity;
				serialView.rbtnEven.Checked = value.ParityType == ParityTypeEnum.Even;
				serialView.rbtnOdd.Checked = value.ParityType == ParityTypeEnum.Odd;
				// Clamps the timeout into the control's range, because NumericUpDown throws on a
				// Value outside Minimum..Maximum. For example, a timeout below Minimum is shown as
				// Minimum.
				serialView.numTimeout.Value = Math.Max(serialView.numTimeout.Minimum, Math.Min(serialView.numTimeout.Maximum, value.Timeout));
			}
		}

		/// <summary>
		/// Читает настройки из модема; при ошибке показывает ее и возвращает false.
		/// </summary>
		public bool Read()
		{
			// Reads using the port settings currently shown. The modem page changes only if the
			// read succeeds.
			return perform(delegate { ModemSettings = Enkm2ArSerial.ReadSettings(ComPortSettings); });
		}

		/// <summary>
		/// Записывает настройки в модем; при ошибке показывает ее и возвращает false.
		/// </summary>
		public bool Write()
		{
			return perform(delegate { Enkm2ArSerial.WriteSettings(ComPortSettings, ModemSettings); });
		}

		private bool perform(Action action)
		{
			try
			{
				action();
				return true;
			}
			catch (System.IO.IOException ex)
			{
				serialView.ShowError(ex.Message);
			}
			catch (TimeoutException ex)
			{
				serialView.ShowError(ex.Message);
			}
			catch (UnauthorizedAccessException ex)
			{
				serialView.ShowError(ex.Message);
			}
			catch (Enkm2ArException ex)
			{
				serialView.ShowError(ex.Message);
			}
			// Reached only after one of the four caught exception types. Any other exception
			// propagates to the caller.
			return false;
		}
	}
}
