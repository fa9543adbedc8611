namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	/// <summary>
	/// Progress view of the meter poll test that also shows the result of each station.
	/// </summary>
	public interface ITestMetersPollActionView : IProlongedActionView
	{
		/// <summary>
		/// Shows test result for station
		/// </summary>
		/// <param name="stationId">Station id</param>
		/// <param name="success">Test result</param>
		/// <param name="serial">Serial number if test passed, otherwise - empty</param>
		void ReportTest(byte stationId, bool success, string serial);
	}

}
