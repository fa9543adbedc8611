/*
 * Edits one station's id, description and base-station flag through WinForms data binding. Checks
 * on the id go to whoever subscribes to Validate. The constructor calls ClearBindings, so the view
 * starts empty and read-only until Bind is called. The base-station click and the Escape key cast
 * Controller to StationController, so Controller must hold one before either is used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;

namespace Zalvivia.Enkm2AR.Config.Presentation
{
    public partial class StationView : UserControl, IStationView
    {
        public StationView()
        {
            InitializeComponent();
            ClearBindings();
        }

        /// <summary>
        /// Chooses how a checkbox click behaves: a new station toggles freely, while an existing
        /// one can only be switched on, through the controller.
        /// </summary>
        public bool NewStation { get; set; }

        #region IView members
        /// <summary>
        /// Only "Id", "Description" and "IsBaseStation" are handled; any other name is ignored.
        /// Binding a field also makes it editable. The id binding only shows the value: the
        /// controller applies an accepted id.
        /// </summary>
        public void Bind(object source, string name)
        {
            if (name == "Id")
            {
                textModemId.DataBindings.Add("Text", source, "Id", false, DataSourceUpdateMode.Never);
                textModemId.ReadOnly = false;
                return;
            }

            if (name == "Description")
            {
                textModemComment.DataBindings.Add("Text", source, "Description");
                textModemComment.ReadOnly = false;
                return;
            }

            if (name == "IsBaseStation")
            {
                // This uses the default update mode, so unlike the id, a changed Checked value is
                // pushed back into the source.
                chbBaseStation.DataBindings.Add("Checked", source, name);
                chbBaseStation.Enabled = true;
                return;
            }
        }

        public void ClearBindings()
        {
            textModemId.DataBindings.Clear();
            textModemId.Clear();
            textModemId.ReadOnly = true;
            chbBaseStation.DataBindings.Clear();
            chbBaseStation.Checked = false;
            // The designer turns AutoCheck off, so a click never changes the box by itself;
            // chbBaseStation_Click sets the state.
            chbBaseStation.Enabled = false;
            textModemComment.DataBindings.Clear();
            textModemComment.Clear();
            textModemComment.ReadOnly = true;
        }

        protected virtual void OnValidate(ValidateEventArgs e)
        {
            if (Validate != null) Validate(this, e);
        }

        public bool ValidateControls()
        {
            var v = new ValidateEventArgs("Id", textModemId.Text);
            OnValidate(v);
            // Returns true when no handler cancelled, which includes the case where no handler is
            // attached at all.
            return !v.Cancel;
        }

        public event ValidateEventHandler Validate;

        public void ShowError(string name, string error)
        {

        }

        public ControllerBase Controller { get; set; }
        #endregion

        private void textModemId_Validating(object sender, CancelEventArgs e)
        {
            var v = new ValidateEventArgs("Id", textModemId.Text);
            OnValidate(v);
            if (v.Cancel)
            {
                // Cancelling the Validating event keeps focus in the id box, and the handler's
                // ErrorText is shown beside it.
                e.Cancel = true;
                errorProvider.SetError(textModemId, v.ErrorText);
            }
        }

        private void textModemId_Validated(object sender, EventArgs e)
        {
            // Runs only after the id passed validation, so any earlier error mark is removed.
            errorProvider.SetError(textModemId, String.Empty);
        }

        private void chbBaseStation_Click(object sender, EventArgs e)
        {
            if (!chbBaseStation.Enabled) return;

            if (NewStation)
            {
                chbBaseStation.Checked = !chbBaseStation.Checked;
            }
            else
            {
                // For an existing station a checked box is left as it is: a click can make it the
                // base station but never unsets it.
                if (!chbBaseStation.Checked)
                {
                    ((StationController)Controller).SetStationBase();
                    chbBaseStation.Checked = true;
                }
            }
        }

        private void textModemId_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape puts back the controller's OriginalId and clears the error mark, which
                // undoes a rejected entry.
                textModemId.Text = ((StationController)Controller).OriginalId.ToString();
                errorProvider.SetError(textModemId, String.Empty);
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return runs the same Validating check as leaving the box, without moving focus.
                ValidateChildren();
            }
        }
    }
}
