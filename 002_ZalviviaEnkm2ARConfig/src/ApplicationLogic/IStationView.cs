namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
	/// <summary>
	/// A station editing view that can validate its own controls.
	/// </summary>
	public interface IStationView : IView
	{
		/// <summary>
		/// Validates controls
		/// </summary>
		/// <returns>True if validation is successful</returns>
		bool ValidateControls();
	}
}
