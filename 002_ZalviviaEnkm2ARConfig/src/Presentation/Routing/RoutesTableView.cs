/*
 * Form that shows one route table in a grid and sends the user's commands to
 * RoutesTableController: switching between the main and reserve tables, refresh, opening or saving
 * XML, and reading from or writing to the modem. The read, write and stop buttons are bound to
 * ActionEx objects, whose Update handlers enable each button from Controller.Working and, for
 * writing, from ControllerBase.Authenticated. Long actions come back through the
 * IProlongedActionView members: SetProgress and SetState fill the status strip, and Completed
 * hides the strip and reports the result. Controller must be set before any handler runs, because
 * the handlers use it without a null check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Security;
using System.Windows.Forms;

using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.Presentation.Routing
{
	public partial class RoutesTableView : Form, IRoutesTableView, IProlongedActionView
	{
		public RoutesTableView()
		{
			InitializeComponent();

			// Both dialogs start in the routes folder under the executable's directory.
			openFileDialog.InitialDirectory =
				saveFileDialog.InitialDirectory = Application.StartupPath + @"\routes";

			// Each ActionEx ties a toolbar button to an Execute handler and to an Update handler
			// that sets whether the button is enabled.
			ActionEx acRead = new ActionEx();
			acRead.Associate(
				toolbtnRead);
			acRead.Execute += new EventHandler(acRead_Execute);
			acRead.Update += new Ixnovio.Utils.ActionUpdateEventHandler(acRead_Update);

			ActionEx acWrite = new ActionEx();
			acWrite.Associate(
				toolbtnWrite);
			acWrite.Execute += new EventHandler(acWrite_Execute);
			acWrite.Update += new Ixnovio.Utils.ActionUpdateEventHandler(acWrite_Update);

			ActionEx acStop = new ActionEx();
			acStop.Associate(
				toolbtnStop);
			acStop.Execute += new EventHandler(acStop_Execute);
			acStop.Update += new Ixnovio.Utils.ActionUpdateEventHandler(acStop_Update);
		}

		#region IRoutesTableView Members

		public RoutesTableController Controller { get; set; }

		public event EventHandler ViewClosed;

		public void SetName(string name)
		{
			Text = string.Format("{0} - таблица маршрутов", name);
		}

		public void Bind(DataTable data)
		{
			gridRoutes.DataSource = data;
			// Sorting on the first column, the address, gives ascending rows whatever order the
			// table holds.
			gridRoutes.Sort(gridRoutes.Columns[0], ListSortDirection.Ascending);
		}

		/// <summary>
		/// PerformClick runs the menu handlers, so the checks, the caption and
		/// Controller.ShowRouteTable stay in step; clicking the item that is already checked does
		/// nothing.
		/// </summary>
		public void SetRouteType(bool reserve)
		{
			if (reserve)
			{
				miReserve.PerformClick();
			}
			else
			{
				miMain.PerformClick();
			}
		}

		#endregion

		#region IProlongedActionView Members

		/// <summary>
		/// Always reports percentage mode; the setter ignores its value.
		/// </summary>
		public bool ProgressPercentage
		{
			get
			{
				return true;
			}
			set
			{ }
		}

		public void SetAction(string action)
		{
			// Индикатор выполнения вызывается действием "Чтение" или "Запись".
		}

		public void SetProgress(int value)
		{
			// Goes straight to the progress bar, whose default range of 0–100 fits the percentages
			// RoutesWriter reports; values outside that range throw.
			toolpbActionProgress.Value = value;
		}

		public void SetState(string state)
		{
			toollblState.Text = state;
		}

		public void Completed(object state, bool error, bool canceled, string errorText)
		{
			// On success the last state text is shown as the result; a cancelled run closes with
			// no message.
			showActionStatus(false);
			if (error)
			{
				MessageBox.Show(errorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (!canceled)
			{
				MessageBox.Show(toollblState.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		#endregion

		#region Обработчики событий

		void acStop_Update(object sender, Ixnovio.Utils.ActionUpdateEventArgs e)
		{
			// Stop is enabled only while the controller is working.
			e.Enabled = Controller.Working;
		}

		void acStop_Execute(object sender, EventArgs e)
		{
			Controller.Stop();
		}

		void acWrite_Update(object sender, Ixnovio.Utils.ActionUpdateEventArgs e)
		{
			// Writing also requires ControllerBase.Authenticated and is blocked while another
			// action runs.
			e.Enabled = ControllerBase.Authenticated && !Controller.Working;
		}

		void acWrite_Execute(object sender, EventArgs e)
		{
			// Writing asks for confirmation first; reading does not.
			if (MessageBox.Show("Выполнить запись маршрутов в модем?",
				Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				// The status strip is shown before the controller starts so that progress is
				// visible; Completed hides it again.
				showActionStatus(true);
				toollblAction.Text = "Запись:";

				Controller.Write();
			}
		}

		void acRead_Update(object sender, Ixnovio.Utils.ActionUpdateEventArgs e)
		{
			e.Enabled = !Controller.Working;
		}

		void acRead_Execute(object sender, EventArgs e)
		{
			showActionStatus(true);
			toollblAction.Text = "Чтение:";

			Controller.Read();
		}

		private void RoutesTableView_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The null check avoids an exception when no handler is subscribed.
			if (ViewClosed != null)
			{
				ViewClosed(this, EventArgs.Empty);
			}
		}

		private void miMain_Click(object sender, EventArgs e)
		{
			// Returning early on the checked item prevents a repeated ShowRouteTable call.
			if (miMain.Checked)
			{
				return;
			}

			tooldropbtnRouteType.Text = miMain.Text;

			miMain.Checked = true;
			miReserve.Checked = false;

			Controller.ShowRouteTable(false);
		}

		private void miReserve_Click(object sender, EventArgs e)
		{
			if (miReserve.Checked)
			{
				return;
			}

			tooldropbtnRouteType.Text = miReserve.Text;

			miReserve.Checked = true;
			miMain.Checked = false;

			Controller.ShowRouteTable(true);
		}

		private void toolbtnTopMost_Click(object sender, EventArgs e)
		{
			// With CheckOnClick, Checked is already toggled when Click fires, so the form follows
			// the button's new state.
			TopMost = toolbtnTopMost.Checked;
		}

		private void toolbtnRefresh_Click(object sender, EventArgs e)
		{
			Controller.Refresh();
		}

		private void toolbtnOpen_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Configuration and access errors are shown in message boxes; other exceptions
					// are not caught here.
					Controller.Open(openFileDialog.FileName);
				}
				catch (Enkm2ArConfigException ex)
				{
					MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (SecurityException)
				{
					MessageBox.Show("Отказано в доступе.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void toolbtnSave_Click(object sender, EventArgs e)
		{
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Unlike Open, only SecurityException is caught here.
					Controller.Save(saveFileDialog.FileName);
				}
				catch (SecurityException)
				{
					MessageBox.Show("Отказано в доступе.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion

		/// <summary>
		/// Shows or hides the three status strip items together; they start hidden.
		/// </summary>
		private void showActionStatus(bool show)
		{
			toollblAction.Visible = show;
			toolpbActionProgress.Visible = show;
			toollblState.Visible = show;
		}
	}
}
