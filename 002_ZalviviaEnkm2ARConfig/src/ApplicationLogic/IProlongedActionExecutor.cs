/*
 * Contract for running a long action against a progress view with a parameter and a state,
 * cancelling it, and reporting whether it is still working.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
	public interface IProlongedActionExecutor
	{
		void Execute(IProlongedActionView view, object parameter, object state);
		void Cancel();
		bool Working { get; }
	}
}
