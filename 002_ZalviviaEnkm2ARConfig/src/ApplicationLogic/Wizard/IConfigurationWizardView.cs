/*
 * Wizard view contract: enables or disables back, next and finish, tracks the current step,
 * returns each step's IView, shows errors and holds its controller.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Wizard
{
	public interface IConfigurationWizardView
	{
		void SetEnabled(bool back, bool next, bool finish);
		ConfigurationWizardStep Step { get; set; }
		IView GetStepView(ConfigurationWizardStep step);
		void ShowError(string text);
		ConfigurationWizardController Controller { get; set; }
	}
}
