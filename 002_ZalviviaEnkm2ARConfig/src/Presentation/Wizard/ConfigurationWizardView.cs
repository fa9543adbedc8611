/*
 * Shows the three wizard pages in one dialog and lets a ConfigurationWizardController drive it.
 * The controller sets Step, which shows the matching page and hides the others, and switches the
 * Back, Next and Finish buttons through SetEnabled. Each button hands control back to the
 * controller. Next and Finish first run the form's validation, so an invalid field keeps the
 * wizard where it is. Cancel closes the dialog through CancelButton without calling the
 * controller. Controller must be set before any button is pressed.
 */
using System;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Wizard;

namespace Zalvivia.Enkm2AR.Config.Presentation.Wizard
{
    /// <summary>
    /// Мастер настройки конфигурации: имя и порт, настройки модема, построение окружения.
    /// </summary>
    public partial class ConfigurationWizardView : Form, IConfigurationWizardView
    {
        /// <summary>
        /// Backing value of Step; page visibility is worked out from it only when Step is assigned.
        /// </summary>
        private ConfigurationWizardStep step;

        public ConfigurationWizardView()
        {
            InitializeComponent();
        }

        public ConfigurationWizardController Controller { get; set; }

        public void SetEnabled(bool back, bool next, bool finish)
        {
            btnBack.Enabled = back;
            btnNext.Enabled = next;
            btnFinish.Enabled = finish;
        }

        /// <summary>
        /// Текущий шаг: показывается только его представление.
        /// </summary>
        public ConfigurationWizardStep Step
        {
            get { return step; }
            set
            {
                step = value;
                // Each page gets a visibility on every assignment, so exactly one page shows for
                // each of the three steps and none for any other value.
                nameSerialSettingsView.Visible = step == ConfigurationWizardStep.NameSerialSettings;
                modemSettingsView.Visible = step == ConfigurationWizardStep.ModemSettings;
                buildEnvironmentView.Visible = step == ConfigurationWizardStep.BuildingEnvironmentSettings;
            }
        }

        /// <summary>
        /// Returns null for a step without a page instead of throwing, so callers must check the
        /// result.
        /// </summary>
        public IView GetStepView(ConfigurationWizardStep step)
        {
            switch (step)
            {
                case ConfigurationWizardStep.NameSerialSettings:
                    return nameSerialSettingsView;
                case ConfigurationWizardStep.ModemSettings:
                    return modemSettingsView;
                case ConfigurationWizardStep.BuildingEnvironmentSettings:
                    return buildEnvironmentView;
            }
            return null;
        }

        public void ShowError(string text)
        {
            MessageBox.Show(text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back has CausesValidation off in the designer, so leaving a page with bad input is
            // allowed and no validation runs here.
            Controller.Back();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // ValidateChildren raises Validating on the page controls; if any handler cancels, the
            // controller is not called and the step stays.
            if (ValidateChildren())
                Controller.Next();
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (ValidateChildren())
            {
                // DialogResult is set only after Finish returns, so an exception from Finish
                // leaves the dialog open.
                Controller.Finish();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
