/*
 * Edits a configuration name through a bound view, rejecting any value the list manager's
 * IsNameValid refuses and passing its error text back to the view.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings {
    using Zalvivia.Enkm2AR.Config.Domain;

    public class ConfigurationSettingsController : ControllerBase {

        private IView view;
        private string name;
        private ConfigsListManager configMan;

        public ConfigurationSettingsController(IView view, ConfigsListManager configMan) {

            this.view = view;
            view.Controller = this;
            this.configMan = configMan;

            initialize();
        }

        private void initialize() {

            view.Validate += new ValidateEventHandler(view_Validate);
            view.ClearBindings();
            view.Bind(this, "Name");
        }
        
        private void view_Validate(IView sender, ValidateEventArgs e) {

            // e.Value.ToString() throws on a null value; the out argument fills e.ErrorText
            // directly.
            e.Cancel = !configMan.IsNameValid(e.Value.ToString(), out e.ErrorText);
        }

        public string Name {

            get { return name; }
            set { name = value; }
        }
    }
}
