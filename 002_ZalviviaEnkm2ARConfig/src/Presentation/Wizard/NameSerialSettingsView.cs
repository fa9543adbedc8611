/*
 * Edits a configuration name in a text box bound to a source property and hosts a SerialView for
 * RS-485 settings. Bind and ClearBindings manage that one binding. Checking the name is left to
 * subscribers of the Validate event. InitialName is the baseline: it is always accepted, and
 * Escape restores it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Wizard;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;

namespace Zalvivia.Enkm2AR.Config.Presentation.Wizard
{
    public partial class NameSerialSettingsView : UserControl, INameSerialSettingsView
    {
        private ConfigurationSettingsController controller;

        public Settings.SerialView GetSerialView()
        {
            return serialView;
        }

        public string InitialName
        {
            get;
            set;
        }

        /// <see>
        ///		<cref>INameSerialSettingsView.Bind</cref>
        /// </see>
        public void Bind(object source, string name)
        {
            textConfigurationName.DataBindings.Add("Text", source, name);
        }

        /// <see>
        ///		<cref>INameSerialSettingsView.ClearBindings</cref>
        /// </see>
        public void ClearBindings()
        {
            textConfigurationName.DataBindings.Clear();
        }

        /// <see>
        ///		<cref>INameSerialSettingsView.Controller</cref>
        /// </see>
        public ControllerBase Controller
        {
            get { return controller; }
            // The `as` cast leaves the field null when the value is not a
            // ConfigurationSettingsController.
            set { controller = value as ConfigurationSettingsController; }
        }

        /// <see>
        ///		<cref>INameSerialSettingsView.Validate</cref>
        /// </see>
        public event ValidateEventHandler Validate;

        public NameSerialSettingsView()
        {
            InitializeComponent();
        }

        private void textConfigurationName_Validated(object sender, EventArgs e)
        {
            ValidationErrorTip.Show(textConfigurationName, string.Empty);
        }

        private void textConfigurationName_Validating(object sender, CancelEventArgs e)
        {
            ValidateEventArgs args = new ValidateEventArgs(null, this.textConfigurationName.Text);
            if (Validate != null) Validate(this, args);
            // An error is shown only if a subscriber cancels and the text differs from
            // InitialName. Keeping the initial name unchanged therefore always passes, even when a
            // handler rejects it.
            if (args.Cancel && InitialName != textConfigurationName.Text)
            {
                e.Cancel = true;
                ValidationErrorTip.Show(textConfigurationName, args.ErrorText);
            }
        }

        private void textConfigurationName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Restores only the text box; the bound property changes only when the binding
                // writes the text back.
                textConfigurationName.Text = InitialName;
            }
        }
    }
}
