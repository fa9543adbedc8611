/*
 * Modal dialog holding a BuildEnvironmentView and a start-scan button whose DialogResult is OK.
 * Clicking the button closes the form, so a modal caller gets OK. The IView members are empty:
 * binding calls do nothing, and Controller is always null, with its setter ignored.
 */
using System;

using System.Windows.Forms;

using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing;

using Zalvivia.Enkm2AR.Config.Presentation;
using Zalvivia.Enkm2AR.Config.Properties;

namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    public partial class BuildEnvironmentDialog : Form, IView
    {
        public BuildEnvironmentDialog()
        {
            InitializeComponent();
        }

        private void btnStartScan_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region IView Members

        public void Bind(object source, string name)
        {
        }

        public void ClearBindings()
        {
        }

        public ControllerBase Controller
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Raised only through OnValidate, and only when a handler is attached.
        /// </summary>
        public event ValidateEventHandler Validate;
        protected virtual void OnValidate(ValidateEventArgs e)
        {
            if (Validate != null)
                Validate(this, e);
        }

        #endregion
    }
}
