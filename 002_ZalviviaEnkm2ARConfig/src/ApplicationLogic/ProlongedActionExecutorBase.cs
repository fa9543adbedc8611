/*
 * Runs a subclass's doWork on a BackgroundWorker thread and passes its progress, state text,
 * cancellation and error to an IProlongedActionView. When Execute is called on the UI thread, the
 * view is also updated on that thread. Execute resets the per-run fields, sets up the view and
 * starts the worker. While doWork runs, it reports through reportProgress and setExecState,
 * records an error with setError, and can stop early with cancelImmediate. When the worker
 * finishes, complete passes the caller's state object and the outcome to view.Completed. The
 * fields are reused on every run, so Execute must not start a new run while Working is true.
 */
using System;
using System.ComponentModel;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
	/// <summary>
	/// Выполняет длительное действие doWork в фоновом потоке и сообщает о ходе его выполнения
	/// представлению в потоке интерфейса.
	/// </summary>
	public abstract class ProlongedActionExecutorBase : IProlongedActionExecutor
	{
		/// <summary>
		/// Прерывает doWork как отмененное; не является InvalidOperationException, которое
		/// перехватывают наследники.
		/// </summary>
		private class CancelException : Exception
		{
		}

		/// <summary>
		/// Текст состояния, переданный из фонового потока.
		/// </summary>
		private class ExecState
		{
			public string Text;
		}

		private BackgroundWorker worker = new BackgroundWorker();
		private string action;
		private bool progressPercentage;
		private object state;
		/// <summary>
		/// Last reported percentage. setExecState reuses it, so a state-text report does not reset
		/// the progress bar to zero.
		/// </summary>
		private int percent;

		protected IProlongedActionView view;
		/// <summary>
		/// Текст ошибки; null - ошибки нет.
		/// </summary>
		protected string error;

		protected ProlongedActionExecutorBase(string action, bool progressPercentage)
		{
			this.action = action;
			this.progressPercentage = progressPercentage;

			worker.WorkerReportsProgress = true;
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += new DoWorkEventHandler(worker_DoWork);
			worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
		}

		protected abstract void doWork(object parameter);

		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				doWork(e.Argument);
			}
			catch (CancelException)
			{
				// A CancelException marks the run as cancelled rather than failed, so e.Error
				// stays null and view.Completed receives cancelled = true.
				e.Cancel = true;
			}
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A state-text report is handled on its own and never reaches SetProgress or
			// handleProgressChanged.
			if (e.UserState is ExecState)
			{
				view.SetState(((ExecState)e.UserState).Text);
				return;
			}
			if (progressPercentage)
			{
				view.SetProgress(e.ProgressPercentage);
			}
			if (e.UserState != null)
			{
				handleProgressChanged(e.UserState);
			}
		}

		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			complete(e);
		}

		protected virtual void handleProgressChanged(object userState)
		{
		}

		protected virtual void complete(RunWorkerCompletedEventArgs e)
		{
			// An error recorded by setError takes priority over an exception that escaped doWork.
			// For example, setError("no answer") followed by an IOException reports "no answer".
			string text = error ?? (e.Error != null ? e.Error.Message : null);
			view.Completed(state, text != null, e.Cancelled, text);
		}

		protected bool cancellationPending
		{
			get { return worker.CancellationPending; }
		}

		protected void setExecState(string text)
		{
			worker.ReportProgress(percent, new ExecState { Text = text });
		}

		protected void setError(string text)
		{
			error = text;
		}

		protected void cancelImmediate()
		{
			// Throws, so nothing after a call to cancelImmediate in doWork runs.
			throw new CancelException();
		}

		protected void reportProgress(int percent)
		{
			reportProgress(percent, null);
		}

		protected void reportProgress(int percent, object userState)
		{
			this.percent = percent;
			worker.ReportProgress(percent, userState);
		}

		#region IProlongedActionExecutor Members

		public void Execute(IProlongedActionView view, object parameter, object state)
		{
			this.view = view;
			this.state = state;
			// Clears the previous run's error and percentage so they cannot carry over into this
			// run.
			error = null;
			percent = 0;
			view.ProgressPercentage = progressPercentage;
			view.SetAction(action);
			// BackgroundWorker throws if it is still busy, so a second Execute during a run fails
			// here.
			worker.RunWorkerAsync(parameter);
		}

		public virtual void Cancel()
		{
			worker.CancelAsync();
		}

		public bool Working
		{
			get { return worker.IsBusy; }
		}

		#endregion
	}
}
