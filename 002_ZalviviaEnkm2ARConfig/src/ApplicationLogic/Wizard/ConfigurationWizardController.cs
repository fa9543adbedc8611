/*
 * Drives a three-step wizard for a new configuration: name and serial port, modem settings, then
 * build environment. Each step has its own controller built on the step view. Next reads or writes
 * the modem before advancing, and Finish copies the collected values into the selected
 * configuration.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Wizard {
    using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;
    using Zalvivia.Enkm2AR.Config.Domain;
    using Zalvivia.Enkm2AR.Config.Presentation.Settings;

    public class ConfigurationWizardController {

        private IConfigurationWizardView view;
        private ConfigsListManager configMan;

        private ConfigurationSettingsController configSettingsController;
        private EnkmSettingsController enkmSettingsController;
        private BuildEnvironmentController buildEnvironmentController;

        public ConfigurationWizardController(IConfigurationWizardView view, ConfigsListManager configMan) {

            this.view = view;
            this.configMan = configMan;

            initialize();
        }

        private void initialize() {

            view.Controller = this;

            #region NameSerial Settings
            // The as casts yield null if a step view has another type, and the next member access
            // then throws.
            INameSerialSettingsView nameSerialView = view.GetStepView(ConfigurationWizardStep.NameSerialSettings) as INameSerialSettingsView;
            configSettingsController = new ConfigurationSettingsController(nameSerialView, configMan);
            configSettingsController.Name = configMan.SelectedName;
            nameSerialView.InitialName = configMan.SelectedName;
            #endregion

            #region Modem Setings
            ModemSettingsView modemView = view.GetStepView(ConfigurationWizardStep.ModemSettings) as ModemSettingsView;
            modemView.comboDeviceType.Enabled = false;
            // The modem controller is given the first step's serial view rather than a view of its
            // own.
            enkmSettingsController = new EnkmSettingsController(nameSerialView.GetSerialView(), modemView);
            enkmSettingsController.ModemSettings = ModemSettings.Default;
            #endregion

            #region BuildEnvironment Settings
            BuildEnvironmentView environmentView = view.GetStepView(ConfigurationWizardStep.BuildingEnvironmentSettings) as BuildEnvironmentView;
            buildEnvironmentController = new BuildEnvironmentController(environmentView);
            buildEnvironmentController.Settings = BuildEnvironmentSettings.Default;
            #endregion

            // As setEnabled shows, the first argument enables going back and the second going
            // forward, so the first step starts with back disabled.
            view.SetEnabled(false, true, true);
            view.Step = ConfigurationWizardStep.NameSerialSettings;
        }

        public string ConfigName {

            get { return configSettingsController.Name; }
        }

        public bool BuildEnvironment {

            get { return view.Step == ConfigurationWizardStep.BuildingEnvironmentSettings; }
        }

        public void Back() {

            // Stepping relies on the step enum values being consecutive in wizard order; the
            // states set by setEnabled keep Back off on the first step and Next off on the last.
            view.Step--;
            setEnabled();
        }

        public void Next() {

            switch (view.Step) {

                case ConfigurationWizardStep.NameSerialSettings:

                    // A failed read keeps the wizard on the first step; on success the device type
                    // is forced to Sputnik.
                    if (!enkmSettingsController.Read())
                        return;

                    enkmSettingsController.ModemSettings.DeviceType = DeviceType.Sputnik;
                    break;

                case ConfigurationWizardStep.ModemSettings:

                    // Without authentication nothing is written, and the wizard still advances.
                    if (ControllerBase.Authenticated && !enkmSettingsController.Write())
                        return;
                    break;
            }

            view.Step++;
            setEnabled();
        }

        private void setEnabled() {

            view.SetEnabled(view.Step != ConfigurationWizardStep.NameSerialSettings, view.Step != ConfigurationWizardStep.BuildingEnvironmentSettings, true);
        }

        public void Finish() {

            // The serial settings are cloned, while the modem and environment settings are stored
            // as the same objects the controllers hold.
            configMan.Selected.SerialSettings = enkmSettingsController.ComPortSettings.Clone();
            configMan.Selected.Settings = enkmSettingsController.ModemSettings;
            configMan.Selected.BuildEnvironmentSettings = buildEnvironmentController.Settings;
        }
    }
}
