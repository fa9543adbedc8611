/*
 * Runs the base action only when no controller is attached or the attached controller's Validate
 * returns true; otherwise execution is skipped without notice.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic {
    public class ActionEx : Ixnovio.Utils.ESAction {

        public ActionEx() {
        }

        public ActionEx(ControllerBase controller) {

            Controller = controller;
        }

        public ControllerBase Controller {

            get; set;		
	    }

        protected override void OnExecute() {
            
            if (Controller != null && !Controller.Validate())
                return;

            base.OnExecute();
        }
    }
}
