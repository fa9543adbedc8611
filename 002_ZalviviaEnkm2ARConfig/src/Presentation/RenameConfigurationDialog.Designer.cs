namespace Zalvivia.Enkm2AR.Config.Presentation
{
    partial class RenameConfigurationDialog
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // chbOpenWizard
            // 
            this.chbOpenWizard.Checked = false;
            this.chbOpenWizard.Visible = false;
            // 
            // RenameConfigurationDialog
            // 
            this.Name = "RenameConfigurationDialog";
            this.Text = "Переименовать конфигурацию";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
