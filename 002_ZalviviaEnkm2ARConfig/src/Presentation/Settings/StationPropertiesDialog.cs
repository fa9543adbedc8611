/*
 * Non-modal window hosting a StationPropertiesView; Execute attaches a new controller for the
 * given station, which fills the view, and then shows the form.
 */
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;

namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    public partial class StationPropertiesDialog : Form
    {
        public StationPropertiesDialog()
        {
            InitializeComponent();
        }

        public void Execute(Enkm2ArConfig config, Station station)
        {
            // The controller is not stored here; the view's Controller property keeps a reference
            // to it.
            new StationPropertiesController(config, stationPropertiesView, station);
            Show();
        }
    }
}
