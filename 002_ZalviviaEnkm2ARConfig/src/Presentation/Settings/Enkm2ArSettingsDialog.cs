/*
 * Shows serial-port and modem settings on two tabs and hands both views to one
 * EnkmSettingsController, which holds the settings and reads or writes them. Callers set
 * SerialSettings and EnkmSettings before showing the dialog and read them back afterwards, since
 * both properties go straight to the controller.
 */
using System;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    public partial class Enkm2ArSettingsDialog : Form
    {
        private EnkmSettingsController controller;

        public Enkm2ArSettingsDialog()
        {
            InitializeComponent();
            controller = new EnkmSettingsController(serialView, modemSettingsView);
            // Authentication is checked only once, when the dialog is built, so a later change
            // does not enable or disable Write.
            btnWrite.Enabled = Config.ApplicationLogic.ControllerBase.Authenticated;
        }
        
        public ModemSettings EnkmSettings{
            get { return controller.ModemSettings; }
            set {  controller.ModemSettings = value; }
        }

        public SerialSettings SerialSettings
        {
            get { return controller.ComPortSettings; }
            set { controller.ComPortSettings = value; }
        }

        private void Enkm2ArSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Moving focus out of the active control in each view raises its validation events,
            // which should commit a half-typed edit before the caller reads the settings.
            serialView.SelectNextControl(tabControl, true, false, true, true);
            modemSettingsView.SelectNextControl(tabControl, true, false, true, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (controller.Read())
            {
                // After a successful read the modem tab is brought to the front.
                tabControl.SelectedTab = tabPageModemSettings;
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (controller.Write())
            {
                MessageBox.Show("Настройки успешно записаны.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
