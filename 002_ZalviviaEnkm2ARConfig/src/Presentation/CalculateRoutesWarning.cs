using System.Windows.Forms;

namespace Zalvivia.Enkm2AR.Config.Presentation
{
    /// <summary>
    /// Предупреждение перед расчетом маршрутов, когда маршруты уже есть: Да - пересчитать все,
    /// Нет - оставить имеющиеся, Отмена - не рассчитывать.
    /// </summary>
    public partial class CalculateRoutesWarning : Form
    {
        public CalculateRoutesWarning()
        {
            InitializeComponent();
        }
    }
}
