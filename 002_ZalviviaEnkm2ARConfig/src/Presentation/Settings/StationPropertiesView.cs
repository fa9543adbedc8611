/*
 * User control that shows a station's properties in a property grid and passes refresh requests to
 * StationPropertiesController.
 */
using System;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.Presentation.Settings
{
    /// <summary>
    /// Свойства станции в сетке свойств; кнопка обновления читает настройки модема станции.
    /// </summary>
    public partial class StationPropertiesView : UserControl
    {
        public StationPropertiesView()
        {
            InitializeComponent();
        }

        public StationPropertiesController Controller { get; set; }

        public void ShowProperties(StationProperties properties)
        {
            // PropertyGrid edits the selected object in place, so user edits change this instance
            // directly.
            propertyGrid.SelectedObject = properties;
        }

        public void ShowError(string text)
        {
            MessageBox.Show(text, FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The view reads nothing itself. Results reach it only through ShowProperties or
            // ShowError.
            Controller.Update();
        }
    }
}
