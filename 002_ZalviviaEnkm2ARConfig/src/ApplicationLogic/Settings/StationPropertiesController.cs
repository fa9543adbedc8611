/*
 * Loads a station's properties into a view and refreshes them from the device on request. The
 * constructor registers itself as the view's controller and shows properties at once. Update reads
 * fresh settings, then redisplays them.
 */
using System;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Presentation.Settings;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings
{
    public class StationPropertiesController
    {
        private Enkm2ArConfig config;
        private StationPropertiesView view;
        private Station station;

        public StationPropertiesController(Enkm2ArConfig config, StationPropertiesView view, Station station)
        {
            this.config = config;
            this.view = view;
            this.station = station;

            initialize();
        }

        private void initialize()
        {
            view.Controller = this;

            if (station.IsBaseStation)
            {
                // this is needed because bs's f/w version is displayed in station's properties
                station.Settings = config.Settings;
            }

            var properties = new StationProperties(config, station);
            view.ShowProperties(properties);
        }

        public void Update()
        {
            try
            {
                var settingsMgr = new RemoteSettingsManager(config);
                // A base station is read over the serial link using config.SerialSettings; any
                // other station is read remotely by its Id. If the read throws, station.Settings
                // keeps its previous value and the view is not refreshed.
                station.Settings = station.IsBaseStation ? Enkm2ArSerial.ReadSettings(config.SerialSettings) : settingsMgr.Read(station.Id);

                view.ShowProperties(new StationProperties(config, station));
            }
            catch (TimeoutException)
            {
                view.ShowError("Устройство не отвечает.");
            }
            catch (System.IO.IOException ex)
            {
                view.ShowError(ex.Message);
            }
            catch (Enkm2ArConfigException ex)
            {
                view.ShowError(ex.Message);
            }
        }
    }
}
