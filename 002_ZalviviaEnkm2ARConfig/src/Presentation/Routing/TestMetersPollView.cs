/*
 * Lets the user poll meters through a TestMetersPollController and edit meter addresses in a grid
 * bound to a DataTable. Toolbar and context-menu commands are ActionEx objects: each Update
 * handler enables its command from the controller's Config and Working state, and each Execute
 * handler forwards to the controller. Controller must be set before the actions can enable. The
 * poll timeout and meter-address cells are checked in Validating handlers, so the PollTimeout and
 * Controller calls see only text that passed those checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;

namespace Zalvivia.Enkm2AR.Config.Presentation.Routing
{
    public partial class TestMetersPollView : UserControl, ITestMetersPollView
    {
        private TestMetersPollController controller;
        /// <summary>
        /// Each ActionEx links one toolbar button or menu item to an Execute handler and an Update
        /// handler that decides whether it is enabled.
        /// </summary>
        private ActionEx acStart;
        private ActionEx acStop;
        private ActionEx acSave;
        private ActionEx acTestStation;

        public TestMetersPollView()
        {
            InitializeComponent();
            acStart = new ActionEx();
            acStart.Associate(toolbtnStart);
            acStart.Execute += new EventHandler(acStart_Execute);
            acStart.Update += new Ixnovio.Utils.ActionUpdateEventHandler(acStart_Update);
            acStop = new ActionEx();
            acStop.Associate(toolbtnStop);
            acStop.Execute += new EventHandler(acStop_Execute);
            acStop.Update += new Ixnovio.Utils.ActionUpdateEventHandler(acStop_Update);
            acSave = new ActionEx();
            acSave.Associate(tsbtnSave);
            acSave.Execute += new EventHandler(acSave_Execute);
            acSave.Update += new Ixnovio.Utils.ActionUpdateEventHandler(acSave_Update);
            acTestStation = new ActionEx();
            acTestStation.Associate(cntxTestStation);
            acTestStation.Execute += new EventHandler(acTestStation_Execute);
            acTestStation.Update += new Ixnovio.Utils.ActionUpdateEventHandler(acTestStation_Update);
        }

        void acTestStation_Update(object sender, Ixnovio.Utils.ActionUpdateEventArgs e)
        {
            // Needs a current row because Execute reads the station from it, and a right-click
            // over a cell makes that row current.
            e.Enabled = controller != null && controller.Config != null && gridMeters.CurrentRow != null;
        }

        void acTestStation_Execute(object sender, EventArgs e)
        {
            // Cells[0] is the station column, and the unboxing cast needs its value to be stored
            // as a byte, or it throws InvalidCastException.
            controller.Test((byte)gridMeters.CurrentRow.Cells[0].Value);
        }

        void acSave_Update(object sender, Ixnovio.Utils.ActionUpdateEventArgs e)
        {
            // Start and Save share this rule while Stop uses the opposite Working test, so only
            // one of the two groups is enabled at a time.
            e.Enabled = controller != null && controller.Config != null && !controller.Working;
        }

        void acSave_Execute(object sender, EventArgs e)
        {
            // Proposes "<ConfigName>.txt", e.g. "Main.txt" for ConfigName "Main"; the report is
            // written only if the dialog returns OK.
            saveFileDialog1.FileName = string.Format("{0}.txt", controller.ConfigName);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                controller.CreateReport(saveFileDialog1.FileName);
            }
        }

        void acStop_Update(object sender, Ixnovio.Utils.ActionUpdateEventArgs e)
        {
            e.Enabled = controller != null && controller.Config != null && controller.Working;
        }

        void acStop_Execute(object sender, EventArgs e)
        {
            controller.Stop();
        }

        void acStart_Update(object sender, Ixnovio.Utils.ActionUpdateEventArgs e)
        {
            e.Enabled = controller != null && controller.Config != null && !controller.Working;
        }

        void acStart_Execute(object sender, EventArgs e)
        {
            controller.Test();
        }

        public int PollTimeout {
            // int.Parse throws on text that did not pass tooltxtTimeout_Validating, e.g. an empty
            // box.
            get { return int.Parse(tooltxtTimeout.Text); }
            set { tooltxtTimeout.Text = value.ToString(); }
        }

        public bool ReadSerialNumbers
        {
            get { return toolbtnReadSerials.Checked; }
            set { toolbtnReadSerials.Checked = value; }
        }

        public void Bind(DataTable source)
        {
            gridMeters.DataSource = source;
            // Rows are shown sorted ascending by the first column, the station.
            gridMeters.Sort(gridMeters.Columns[0], ListSortDirection.Ascending);
        }

        public void ClearBinding()
        {
            gridMeters.DataSource = null;
            // The DataSource is nulled first because Rows.Clear throws while the grid is
            // data-bound.
            gridMeters.Rows.Clear();
        }

        public TestMetersPollController Controller {
            get { return controller; }
            set {
                controller = value;
                // Only the start and stop actions receive the controller here.
                acStart.Controller = value;
                acStop.Controller = value;
            }
        }

        public void ShowError(string text)
        {
            MessageBox.Show(text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        
        public bool Validate()
        {
            // Runs every child's Validating handler. With AutoValidate set to
            // EnablePreventFocusChange, it returns false if any of them cancels, such as a bad
            // timeout.
            return ValidateChildren();
        }

        private void gridMeters_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the row error that gridMeters_CellValidating set, once the row is accepted or
            // the edit ends.
            gridMeters.Rows[e.RowIndex].ErrorText = null;
        }

        private void gridMeters_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridMeters.Rows[e.RowIndex].ErrorText = null;
        }

        private void gridMeters_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validate the MeterId cells in a Meter column.
            if (e.ColumnIndex == 2)
            {
                string errorMsg = null;
                if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    return;
                }
                try
                {
                    // "300" or "-1" overflow a byte and "abc" fails to parse. Zero is turned into
                    // an OverflowException so that it gets the 1–255 message too.
                    byte value = byte.Parse(e.FormattedValue.ToString());
                    if(value == 0) 
                        throw new OverflowException();
                }
                catch (FormatException)
                {
                    errorMsg = "Введенное значение имеет неверный формат.";
                }
                catch (OverflowException)
                {
                    errorMsg = "Адрес счетчика от 1 до 255.";
                }

                if (errorMsg != null)
                {
                    // Cancel the user's input if the adress is invalid.
                    e.Cancel = true;
                    gridMeters.Rows[e.RowIndex].ErrorText = errorMsg;
                }
            }
        }

        private void tooltxtTimeout_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Only checks that the text parses as a uint that fits PollTimeout's int. An empty
                // string fails as a format error, a negative or too large number as an overflow,
                // and "0" is accepted.
                int to = checked((int)uint.Parse(tooltxtTimeout.Text));
            }
            catch(FormatException)
            {
                // Cancelling keeps focus in the timeout box until the text is valid.
                e.Cancel = true;
                ValidationErrorTip.Show(tooltxtTimeout.Control, "Введенное значение имеет неверный формат.", false, false);
            }
            catch (OverflowException)
            {
                e.Cancel = true;
                ValidationErrorTip.Show(tooltxtTimeout.Control, "Введенное значение должно быть положительным.", false, false);
            }

        }

        private void tooltxtTimeout_Validated(object sender, EventArgs e)
        {
            // Validated runs only when Validating was not cancelled, so the error tip is reset
            // with empty text after a good value.
            ValidationErrorTip.Show(tooltxtTimeout.Control, string.Empty);
        }

        private void gridMeters_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Set the currently selected cell equal to the cell over
                // which the user clicked.
                DataGridView.HitTestInfo hit = gridMeters.HitTest(e.X, e.Y);
                // Clicks on headers or empty grid area leave the current cell unchanged, so the
                // context menu's test still uses the previous row.
                if (hit.Type == DataGridViewHitTestType.Cell)
                    gridMeters.CurrentCell = gridMeters.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
            }
        }
    }
}
