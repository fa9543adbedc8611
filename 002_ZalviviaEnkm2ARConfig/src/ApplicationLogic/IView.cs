/*
 * Bindable view contract: binds a source under a name, clears bindings, holds a ControllerBase,
 * and raises Validate with ValidateEventArgs.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
	public interface IView
	{
		void Bind(object source, string name);
		void ClearBindings();
		ControllerBase Controller { get; set; }
		event ValidateEventHandler Validate;
	}

	public delegate void ValidateEventHandler(IView sender, ValidateEventArgs e);
}
