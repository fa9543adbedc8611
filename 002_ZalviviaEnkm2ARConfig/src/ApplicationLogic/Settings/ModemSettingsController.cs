/*
 * Fills the lists in the modem settings window and binds its controls to a private copy of a
 * ModemSettings object, so edits change the copy held by the controller and not the object passed
 * in. The controls are prepared once in the constructor, and the bindings are rebuilt each time
 * Settings is assigned.
 */
using System.Collections.Generic;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Presentation.Settings;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings
{
    /// <summary>
    /// Контроллер окна настроек модема.
    /// </summary>
    public class ModemSettingsController
    {
        private ModemSettingsView view;
        private ModemSettings settings = ModemSettings.Default;

        public ModemSettingsController(ModemSettingsView view)
        {
            this.view = view;
            initialize();
        }

        private void initialize()
        {
            // Each baud-rate list gets its own range: 4800 to 115200 for the serial port and 2400
            // to 115200 for the radio link.
            new BaudrateControlManager(view.comboSerialBaudrate, 4800, 115200);
            new BaudrateControlManager(view.comboBaudrate, 2400, 115200);
            view.comboPower.Items.AddRange(TransmitterPowerTuple.All);
        }
        
        /// <summary>
        /// Настройки модема.
        /// </summary>
        public ModemSettings Settings
        {
            get { return settings; }
            set
            {
                // The value is cloned, so the caller reads Settings back to get the edited values.
                settings = value.Clone();
                createBindings();
            }
        }

        /// <summary>
        /// Серийный номер модема. Используется только для получения информации, менять его нельзя.
        /// </summary>
        public string Serial
        {
            // uint.MaxValue marks an unset serial and is shown as placeholder text instead of a
            // number.
            get { return settings.Serial == uint.MaxValue ? "Не задан" : settings.Serial.ToString(); }
        }

        private void createBindings()
        {
            // Old bindings are cleared first because WinForms rejects a second binding to the same
            // control property. Members are bound by name, so renaming a ModemSettings property
            // fails only at run time.
            view.textSerial.DataBindings.Clear();
            view.textFirmwareVersion.DataBindings.Clear();
            view.numAddress.DataBindings.Clear();
            view.comboDeviceType.DataBindings.Clear();
            view.numReadTimeout.DataBindings.Clear();
            view.comboBaudrate.DataBindings.Clear();
            view.comboSerialBaudrate.DataBindings.Clear();
            view.numLinkChannel.DataBindings.Clear();
            view.comboPower.DataBindings.Clear();

            // The serial is bound to the controller rather than to the settings, so the formatted
            // Serial text is what gets displayed.
            view.textSerial.DataBindings.Add("Text", this, "Serial");
            view.textFirmwareVersion.DataBindings.Add("Text", settings, "FirmwareVersion");
            view.numAddress.DataBindings.Add("Value", settings, "Address");
            view.comboDeviceType.DataBindings.Add("SelectedIndex", settings, "DeviceType");
            view.numReadTimeout.DataBindings.Add("Value", settings, "ReadTimeout");
            view.comboSerialBaudrate.DataBindings.Add("SelectedItem", settings, "SerialBaudrate");
            view.comboBaudrate.DataBindings.Add("SelectedItem", settings, "RadiolinkBaudrate");
            view.numLinkChannel.DataBindings.Add("Value", settings, "LinkChannel");
            view.comboPower.DataBindings.Add("SelectedItem", settings, "TransmitterPower");
        }
    }
}
