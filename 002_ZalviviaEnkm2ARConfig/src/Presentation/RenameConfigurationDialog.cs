namespace Zalvivia.Enkm2AR.Config.Presentation
{
    /// <summary>
    /// Ввод нового имени текущей конфигурации; прежнее имя проходит проверку.
    /// </summary>
    public partial class RenameConfigurationDialog : NewConfigurationDialog
    {
        public RenameConfigurationDialog()
        {
            InitializeComponent();
        }

        public string OriginalName
        {
            get { return originalName; }
            set { originalName = value; }
        }
    }
}
