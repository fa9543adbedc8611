/*
 * Wizard step view, built on IView, that holds an initial name and supplies its SerialView.
 */
using Zalvivia.Enkm2AR.Config.Presentation.Settings;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Wizard
{
	public interface INameSerialSettingsView : IView
	{
		string InitialName { get; set; }
		SerialView GetSerialView();
	}
}
