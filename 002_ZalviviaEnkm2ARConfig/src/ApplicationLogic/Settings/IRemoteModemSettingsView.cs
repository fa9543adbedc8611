/*
 * Remote modem settings view: shows the given ModemSettings, displays itself and holds its
 * controller.
 */
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings
{
	public interface IRemoteModemSettingsView
	{
		void SetSettings(ModemSettings settings);
		RemoteModemSettingsController Controller { get; set; }
		void ShowView();
	}
}
