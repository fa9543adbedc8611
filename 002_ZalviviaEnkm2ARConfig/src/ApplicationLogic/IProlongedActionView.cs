namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
	/// <summary>
	/// View shown during a long-running action, fed progress, state text and the final outcome.
	/// </summary>
	public interface IProlongedActionView
	{
		/// <summary>
		/// Enables/disables progress percentage
		/// </summary>
		bool ProgressPercentage { get; set; }
		/// <summary>
		/// Sets the text of next action
		/// </summary>
		/// <param name="action">Action name text</param>
		void SetAction(string action);
		/// <summary>
		/// Sets progress indicator
		/// </summary>
		/// <param name="value">percentage</param>
		void SetProgress(int value);
		/// <summary>
		/// Displays current action state
		/// </summary>
		/// <param name="state"></param>
		void SetState(string state);
		/// <summary>
		/// Closes prolonged action view.
		/// </summary>
		/// <param name="state">Indicates execution state when view is completed</param>
		/// <param name="error">True if error has been occurred or action canceled</param>
		/// <param name="canceled">True if action was canceled</param>
		/// <param name="errorText">Error description</param>
		void Completed(object state, bool error, bool canceled, string errorText);
	}
}
