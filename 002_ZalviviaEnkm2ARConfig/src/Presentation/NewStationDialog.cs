using System;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.Presentation
{
    /// <summary>
    /// Ввод идентификатора, описания и признака базовой для новой станции.
    /// </summary>
    public partial class NewStationDialog : Form
    {
        private StationController controller;

        public NewStationDialog(StationsController stations)
        {
            InitializeComponent();
            stationView.NewStation = true;
            controller = new StationController(stationView, stations);
            controller.Station = new Station { Id = stations.NextId };
        }

        public Station Station
        {
            get { return controller.Station; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The id is checked before the bindings take the typed values.
            if (controller.Validate() && ValidateChildren())
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
