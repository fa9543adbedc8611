/*
 * Reads and writes a remote station's modem settings over the serial link, through routes that
 * start at the base station. forEachRoute tries the reserve route when the main one times out. The
 * settings field carries data between the public methods and the route callbacks, so a Read
 * overwrites what a Write stored.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings {
    using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;
    using Zalvivia.Enkm2AR.Config.Domain;

    public class RemoteSettingsManager {

        private Enkm2ArConfig config;
        private ModemSettings settings;
        private Station baseStation;

        public RemoteSettingsManager(Enkm2ArConfig config) {

            this.config = config;

            baseStation = config.BaseStation;    
            // The base station is required because routes are converted relative to its id.
            if (baseStation == null)
                throw new Enkm2ArConfigException("В конфигурации отсутствует базовая станция.");
        }

        public ModemSettings Read(byte stationId) {

            ControllerBase.forEachRoute(config, stationId, readSettings);

            return settings;
        }

        private void readSettings(byte id, Route r) {

            settings = Enkm2ArSerial.RemoteReadSettings(config.SerialSettings, id, r.ToEnkmRoute(this.baseStation.Id));
        }

        private void setSettings(byte id, Route r) {

            Enkm2ArSerial.RemoteWriteSettings(config.SerialSettings, id, r.ToEnkmRoute(this.baseStation.Id), settings);
        }

        public void Write(byte stationId, ModemSettings settings) {

            this.settings = settings;

            ControllerBase.forEachRoute(config, stationId, setSettings);
        }
    }
}
