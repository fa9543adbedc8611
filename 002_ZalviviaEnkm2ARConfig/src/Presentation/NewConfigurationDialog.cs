using System;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;

namespace Zalvivia.Enkm2AR.Config.Presentation
{
    /// <summary>
    /// Ввод имени новой конфигурации; имя проверяется обработчиком Validate перед закрытием.
    /// </summary>
    public partial class NewConfigurationDialog : Form, IView
    {
        /// <summary>
        /// Имя, которое всегда проходит проверку (прежнее имя при переименовании).
        /// </summary>
        protected string originalName;

        public NewConfigurationDialog()
        {
            InitializeComponent();
        }

        public bool OpenConfigurationWizard
        {
            get { return chbOpenWizard.Checked; }
        }

        #region IView members

        public void Bind(object source, string name)
        {
            textName.DataBindings.Add("Text", source, name);
        }

        public void ClearBindings()
        {
            textName.DataBindings.Clear();
        }

        public ControllerBase Controller { get; set; }

        public event ValidateEventHandler Validate;

        #endregion

        private void NewConfigurationDialog_Load(object sender, EventArgs e)
        {
            // The controller sets the name after binding, so the box reads it again here.
            foreach (Binding b in textName.DataBindings)
            {
                b.ReadValue();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ValidateEventArgs args = new ValidateEventArgs("Name", textName.Text);
            if (Validate != null) Validate(this, args);
            if (args.Cancel && originalName != textName.Text)
            {
                ValidationErrorTip.Show(textName, args.ErrorText);
                return;
            }
            ValidationErrorTip.Show(textName, string.Empty);
            foreach (Binding b in textName.DataBindings)
            {
                b.WriteValue();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
