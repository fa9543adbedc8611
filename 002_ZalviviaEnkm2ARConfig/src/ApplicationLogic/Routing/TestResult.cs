/*
 * Outcome of a station test: not yet tested, succeeded, or not available.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
	public enum TestResult
	{
		NotTested = 0,
		Success = 1,
		NotAvailable = 2,
	}
}
