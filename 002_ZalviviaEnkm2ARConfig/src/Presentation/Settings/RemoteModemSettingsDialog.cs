/*
 * Modal modem settings form implementing IRemoteModemSettingsView. The controller pushes values in
 * through SetSettings. The Set button validates the three combos, copies every control value into
 * Controller.Settings, and calls Controller.Set, reporting the outcome in a message box.
 * Controller must be assigned before the form is shown, because Shown and both buttons dereference
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;

namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    public partial class RemoteModemSettingsDialog : Form, IRemoteModemSettingsView
    {
        public RemoteModemSettingsDialog()
        {
            InitializeComponent();

            // The managers receive the combos with minimum and maximum rates, 4800–115200 for
            // RS-485 and 2400–115200 for the radio link, and are not stored.
            new BaudrateControlManager(comboSerialBaudrate, 4800, 115200);
            new BaudrateControlManager(comboBaudrate, 2400, 115200);

            comboPower.Items.AddRange(TransmitterPowerTuple.All);

            // Authentication is checked once here; the Set button's state is not updated
            // afterwards.
            btnSet.Enabled = ControllerBase.Authenticated;
        }

        #region IRemoteModemSettingsView Members

        public void SetSettings(ModemSettings settings)
        {
            // btnSet_Click casts SelectedItem back with (int), so the baud combos hold boxed ints
            // matched to these values by Equals.
            comboSerialBaudrate.SelectedItem = settings.SerialBaudrate;
            comboBaudrate.SelectedItem = settings.RadiolinkBaudrate;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside its designer range,
            // which is 1 to 32 for the channel and 10 or more for the timeout.
            numLinkChannel.Value = settings.LinkChannel;
            comboPower.SelectedItem = settings.TransmitterPower;
            numReadTimeout.Value = settings.ReadTimeout;
        }

        public void ShowMessage(string text, bool success)
        {
            // The form's caption is reused as the box title, with an information icon on success
            // and an error icon otherwise.
            MessageBox.Show(text, Text, MessageBoxButtons.OK, success ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        public void ShowView()
        {
            // ShowDialog blocks until the form closes.
            ShowDialog();
        }

        public RemoteModemSettingsController Controller { get; set; }

        #endregion

        private void btnSet_Click(object sender, EventArgs e)
        {
            // validate controls
            if (!ValidateCombo(comboSerialBaudrate) ||
                !ValidateCombo(comboBaudrate) ||
                !ValidateCombo(comboPower))
            {
                // Because || short-circuits, only the first empty combo gets an error tip.
                return;
            }

            // save new settings
            Controller.Settings.SerialBaudrate = (int)comboSerialBaudrate.SelectedItem;
            Controller.Settings.RadiolinkBaudrate = (int)comboBaudrate.SelectedItem;
            Controller.Settings.LinkChannel = (byte)numLinkChannel.Value;
            Controller.Settings.TransmitterPower = (TransmitterPowerTuple)comboPower.SelectedItem;
            Controller.Settings.ReadTimeout = (ushort)numReadTimeout.Value;

            // set new settings
            try
            {
                // Settings are written before Set runs, so if it throws, Controller.Settings still
                // holds the new values; only Enkm2ArConfigException is caught here.
                Controller.Set();
                ShowMessage("Настройки успешно установлены!", true);
            }
            catch (Enkm2ArConfigException ex)
            {
                ShowMessage(ex.Message, false);
            }
        }

        private bool ValidateCombo(ComboBox combo)
        {
            if (combo.SelectedItem == null)
            {
                ValidationErrorTip.Show(combo, "Выберите в списке одно из значений!");
                return false;
            }
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty message clears any validation tip once the user picks a value.
            ValidationErrorTip.Show(sender as Control, string.Empty);
        }

        private void RemoteModemSettingsDialog_Shown(object sender, EventArgs e)
        {
            // This is read on Shown instead of in the constructor, because Controller is still
            // unset during construction.
            btnUpdate.Enabled = Controller.CanUpdate;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                Controller.Update();
            }
            catch (Enkm2ArConfigException ex)
            {
                ShowMessage(ex.Message, false);
            }
        }
    }
}
