using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Settings
{
	public class RemoteModemSettingsController
	{
		private IRemoteModemSettingsView view;
		private SerialSettings serialSettings;
		private Enkm2ArConfig config;
		private Station station;
		private RemoteSettingsManager remoteSettingsMan;
		/// <summary>
		/// The settings the view shows and Set writes; Activate gives a station that has not yet
		/// had settings read the defaults.
		/// </summary>
		private ModemSettings settings;

		public RemoteModemSettingsController(IRemoteModemSettingsView view,
				SerialSettings serialSettings, Enkm2ArConfig config)
		{
			this.view = view;
			this.serialSettings = serialSettings;
			this.config = config;
			remoteSettingsMan = new RemoteSettingsManager(config);
			initialize();
		}

		private void initialize()
		{
			view.Controller = this;
		}

		public void Activate(Station station)
		{
			this.station = station;
			// A copy is edited, so the station keeps its settings until Set is called.
			if (station.Settings != null)
				settings = station.Settings.Clone();
			else
				settings = new ModemSettings() { LinkChannel = 1, ReadTimeout = 1000 };
			view.SetSettings(settings);
			view.ShowView();
		}

		public void Update()
		{
			ModemSettings s = remoteSettingsMan.Read(station.Id);
			// The station keeps its own copy, while the view edits s, which Set writes.
			settings = s;
			station.Settings = s.Clone();
			view.SetSettings(s);
		}

		public bool CanUpdate
		{
			get { return true; }
		}

		public void Set()
		{
			// The stored copy is updated only after the write returns without an exception.
			remoteSettingsMan.Write(station.Id, settings);
			station.Settings = settings.Clone();
		}

		public ModemSettings Settings
		{
			get { return settings; }
		}
	}
}
