/*
 * Modal password dialog that repeats until the controller accepts the password or the user
 * cancels.
 */
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Authentication;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.Presentation.Authentication
{
    public partial class AuthenticationView : Form, IAuthenticationView
    {
        public AuthenticationView()
        {
            InitializeComponent();
        }

        public AuthenticationController Controller { get; set; }

        /// <summary>
        /// Спрашивает пароль, пока контроллер его не примет; отмена - false.
        /// </summary>
        public bool ShowView()
        {
            // After a rejected password the dialog opens again. Cancel or closing the form returns
            // false.
            while (ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // An Enkm2ArConfigException from Authenticate means rejection. Any other
                    // exception propagates out of ShowView.
                    Controller.Authenticate(textPassword.Text);
                    return true;
                }
                catch (Enkm2ArConfigException ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Clears the field so the retry starts empty.
                    textPassword.Clear();
                }
            }
            return false;
        }
    }
}
