/*
 * A panel of modem-setting fields that meets IView with empty members. Bind and ClearBindings do
 * nothing, and Controller always returns null and ignores any value set on it. Its input fields
 * are internal, so other code in the assembly fills and reads them directly.
 */
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;

namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    public partial class ModemSettingsView : UserControl, IView
    {
        public ModemSettingsView()
        {
            InitializeComponent();
        }

        #region IView members

        public void Bind(object source, string name)
        {

        }

        public void ClearBindings()
        {

        }

        public ControllerBase Controller
        {
            get { return null; }
            set { }
        }

        #endregion

        protected virtual void OnValidate(ValidateEventArgs e)
        {
            if (Validate != null) Validate(this, e);
        }

        public event ValidateEventHandler Validate;
    }
}
