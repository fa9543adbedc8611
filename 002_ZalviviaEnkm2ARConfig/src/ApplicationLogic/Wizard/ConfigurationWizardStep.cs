/*
 * Configuration wizard steps: None, then name and serial, modem, and building environment
 * settings.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Wizard
{
	public enum ConfigurationWizardStep
	{
		None,
		NameSerialSettings,
		ModemSettings,
		BuildingEnvironmentSettings
	}
}
